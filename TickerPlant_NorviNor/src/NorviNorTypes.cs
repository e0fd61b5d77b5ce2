using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_NorviNor
{
    // This class used to store ticker news wire constants (field lengths without the closing null)
    public class CNorviNorConstants
    {
        // Message length of the instrument list (instruments separated by comma)
        public const int INFOFEED_NORVINOR_INSTRUMENT_LIST_LEN = 100;
        // Message length of the category codes (codes separated by comma)
        public const int INFOFEED_NORVINOR_CATEGORY_LEN = 500;
        // Message length of the news caption (headline)
        public const int INFOFEED_NORVINOR_CAPTION_LEN = 128;
        // Message length of the FT codes (codes separated by comma)
        public const int INFOFEED_NORVINOR_FT_CODE_LEN = 50;
        // Message length of the sector codes (codes separated by comma)
        public const int INFOFEED_NORVINOR_SECTOR_CODE_LEN = 50;
        // Message length of the house code
        public const int INFOFEED_NORVINOR_HOUSE_CODE_LEN = 50;
        // Message length of the scheme code
        public const int INFOFEED_NORVINOR_SCHEME_CODE_LEN = 50;
        // Message length of the state code
        public const int INFOFEED_NORVINOR_STATE_CODE_LEN = 50;
        // Message length of the story data and of the story text
        public const int INFOFEED_NORVINOR_STORY_LEN = 45000;
        // Message length of the ISIN codes (codes separated by comma)
        public const int INFOFEED_NORVINOR_ISIN_CODE_LEN = 300;
        // Message length of the keyword codes (codes separated by comma)
        public const int INFOFEED_NORVINOR_KEYWORD_CODE_LEN = 200;
        // Number of profile request slots a control broadcast request carries
        public const int INFOFEED_NORVINOR_MAX_PROFILE_REQ = 50;
    }

    // The enumeration defines ticker news control broadcast request codes
    // (the add/delete request codes the other feeds' user control broadcast requests carry)
    public enum ENUM_NORVINOR_MESSAGE_CODES
    {
        // User adds request for ticker news
        ENUM_INFOFEED_NORVINOR_CCB_REQ = 1000,
        // User deletes request for ticker news
        ENUM_INFOFEED_NORVINOR_DCB_REQ = 1001,
    }

    // This structure used to store the story of a ticker news message
    // Structure defines ticker news status structure format
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNorviNorStatus
    {
        // This member variable defines story data
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNorviNorConstants.INFOFEED_NORVINOR_STORY_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] StoryData;
        // This member variable defines story text
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNorviNorConstants.INFOFEED_NORVINOR_STORY_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] StoryText;
    }

    // This structure used to store ticker news headline and story information
    // Structure defines ticker news info feed message structure format
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNorviNorMsg
    {
        // This member variable defines infofeed message header
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        // This member variable defines instruments list
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNorviNorConstants.INFOFEED_NORVINOR_INSTRUMENT_LIST_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentList;
        // This member variable defines category codes
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNorviNorConstants.INFOFEED_NORVINOR_CATEGORY_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Category;
        // This member variable defines time of publishing the news (seconds since 1 Jan 1980)
        public int NewsTime;
        // This member variable defines serial number
        public int SerialNo;
        // This member variable defines last update time
        public int LastUpdateTime;
        // This member variable defines active flag ('Y' / 'N')
        public byte ActiveFlag;
        // This member variable defines update flag ('Y' / 'N')
        public byte UpdateFlag;
        // This member variable defines caption (headline)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNorviNorConstants.INFOFEED_NORVINOR_CAPTION_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Caption;
        // This member variable defines FT codes
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNorviNorConstants.INFOFEED_NORVINOR_FT_CODE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] FTCode;
        // This member variable defines sector codes
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNorviNorConstants.INFOFEED_NORVINOR_SECTOR_CODE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] SectorCode;
        // This member variable defines house code
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNorviNorConstants.INFOFEED_NORVINOR_HOUSE_CODE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] HouseCode;
        // This member variable defines scheme code
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNorviNorConstants.INFOFEED_NORVINOR_SCHEME_CODE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] SchemeCode;
        // This member variable defines state code
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNorviNorConstants.INFOFEED_NORVINOR_STATE_CODE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] StateCode;
        // This member variable defines story data and story text
        public tagInfoFeedNorviNorStatus NorviNorStatus;
        // This member variable defines ISIN codes
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNorviNorConstants.INFOFEED_NORVINOR_ISIN_CODE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] ISINCode;
        // This member variable defines keyword codes
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNorviNorConstants.INFOFEED_NORVINOR_KEYWORD_CODE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] KeyWordCode;
        // This member variable defines number of attachments
        public int NoOfAttachments;
    }

    // This structure used to store the older ticker news message, sent before the ISIN codes,
    // keyword codes and number of attachments were added at its end
    // Structure defines older ticker news info feed message structure format
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNorviNorMsg_old
    {
        // This member variable defines infofeed message header
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        // This member variable defines instruments list
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNorviNorConstants.INFOFEED_NORVINOR_INSTRUMENT_LIST_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] InstrumentList;
        // This member variable defines category codes
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNorviNorConstants.INFOFEED_NORVINOR_CATEGORY_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Category;
        // This member variable defines time of publishing the news
        public int NewsTime;
        // This member variable defines serial number
        public int SerialNo;
        // This member variable defines last update time
        public int LastUpdateTime;
        // This member variable defines active flag
        public byte ActiveFlag;
        // This member variable defines update flag
        public byte UpdateFlag;
        // This member variable defines caption (headline)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNorviNorConstants.INFOFEED_NORVINOR_CAPTION_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] Caption;
        // This member variable defines FT codes
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNorviNorConstants.INFOFEED_NORVINOR_FT_CODE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] FTCode;
        // This member variable defines sector codes
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNorviNorConstants.INFOFEED_NORVINOR_SECTOR_CODE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] SectorCode;
        // This member variable defines house code
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNorviNorConstants.INFOFEED_NORVINOR_HOUSE_CODE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] HouseCode;
        // This member variable defines scheme code
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNorviNorConstants.INFOFEED_NORVINOR_SCHEME_CODE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] SchemeCode;
        // This member variable defines state code
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNorviNorConstants.INFOFEED_NORVINOR_STATE_CODE_LEN + 1, ArraySubType = UnmanagedType.U1)]
        public byte[] StateCode;
        // This member variable defines story data and story text
        public tagInfoFeedNorviNorStatus NorviNorStatus;
    }

    // This structure store ticker news request profile
    // Structure defines Info Feed Profile Request format
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNorviNorProfileReq
    {
        // Requested ticker news segment id
        public int RequestedSegmentId;
        // Requested ticker news instrument type
        public int RequestedInstrumentType;
    }

    // This structure used to store control broadcast request message of ticker news
    // Structure defines ticker news info feed control broadcast request message structure format
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagInfoFeedNorviNorCntrlBCastReqMsg
    {
        // This member variable defines infofeed message header
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        // This member variable defines message tag
        public Int16 MessageTag;
        // This member variable defines number of records
        public int NoOfRecords;
        // This member variable defines ticker news profile requests
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = CNorviNorConstants.INFOFEED_NORVINOR_MAX_PROFILE_REQ)]
        public tagInfoFeedNorviNorProfileReq[] NorviNorProfileReq;
    }
}
