/*
 * Declares fixed-layout value types that mirror binary records, which the interop marshaler copies
 * between memory buffers and managed code. Every struct uses sequential layout with Pack = 1, so
 * fields sit back to back with no alignment padding, and field order alone sets each byte offset.
 * Most types wrap a single tagTerminalTimeInfo, which gives each master list its own type over
 * identical bytes. Three declare flat records (company master, contract detail, contributor
 * detail) whose text-like fields are fixed-length inline byte arrays. Nothing here reads or writes
 * data itself; each struct's declared order and sizes are its whole binary contract.
 */
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_Global
{
    /// <summary>
    /// The only field sits at offset zero, so this struct's marshaled size and bytes equal those of
    /// tagTerminalTimeInfo, and the wrapper adds only a distinct type. The same holds for every
    /// later struct whose sole field is TerminalTimeInfo, so a change to tagTerminalTimeInfo
    /// changes all of them at once.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalCSEEQIndexMasterTimeInfo
    {
        /// <summary>
        /// Being a value type, this field is copied whole on assignment, so editing a copy leaves
        /// the wrapper it came from unchanged.
        /// </summary>
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalCSEEQScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalCommodityCatalogMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalCompanyCatalogMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    /// <summary>
    /// Marshals to 258 bytes. Its 16 four-byte ints make 64 bytes, and its six byte arrays add 36 +
    /// 26 + 9 + 16 + 6 + 101 = 194. Pack = 1 matters here: FinType ends at offset 82, so DematInfo
    /// starts at 82. Default alignment would push DematInfo to 84 and shift every later field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalCompanyMaster
    {
        public int FTCode;
        /// <summary>
        /// ByValArray embeds exactly SizeConst bytes inline rather than a pointer. U1 means raw
        /// bytes with no character conversion, so turning CompanyName into text and trimming any
        /// trailing fill is left to the caller. These 36 bytes occupy offsets 4 through 39.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36, ArraySubType = UnmanagedType.U1)]
        public byte[] CompanyName;
        /// <summary>
        /// Starts at offset 40, directly after the 36-byte CompanyName. SecCode, HseCode, MarketLot
        /// and FV then fill offsets 40 to 55.
        /// </summary>
        public int SecCode;
        public int HseCode;
        public int MarketLot;
        public int FV;
        /// <summary>
        /// new tagTerminalCompanyMaster() leaves every array field null. Copying the struct copies
        /// the array references, so two copies share and mutate the same bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.U1)]
        public byte[] FinType;
        public int DematInfo;
        public int DERStock;
        public int ADR;
        public int GDR;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.U1)]
        public byte[] ListInfo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public byte[] CBNMark;
        public int IncYear;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public byte[] FinMonth;
        public int KeyIdChairman;
        public int KeyIdCoSec;
        /// <summary>
        /// The largest inline field: 101 bytes at offsets 141 to 241, so AGMTime follows at 242.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] WebUrl;
        public int AGMTime;
        public int UpdateFlag;
        public int CreationTime;
        /// <summary>
        /// Occupies the final four bytes, 254 to 257. Adding or resizing any earlier field moves it
        /// and changes the record's total size.
        /// </summary>
        public int LastUpdateTime;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalCompanyMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    /// <summary>
    /// Marshals to 86 bytes. The six leading ints fill offsets 0 to 23, ExchnageSymbol takes 24 to
    /// 44, LastUpdateTime takes 45 to 48, ReservedBytes takes 49 to 69, and the four Reserved ints
    /// take 70 to 85.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalContractInfoMasterDetail
    {
        public int ContractType;
        public int SegmentId;
        public int InstrumentType;
        public int FTCode;
        public int ExpiryDate;
        public int IdentifierOfTheUnderlying;
        /// <summary>
        /// These 21 bytes end at offset 44, which leaves LastUpdateTime at 45, not a multiple of
        /// four. The layout therefore depends on Pack = 1.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] ExchnageSymbol;
        public int LastUpdateTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] ReservedBytes;
        public int Reserved1;
        public int Reserved2;
        public int Reserved3;
        public int Reserved4;
    }

    /// <summary>
    /// Adds no header: ScripDetail sits at offset 0, so this struct marshals to the same 86 bytes
    /// as tagTerminalContractInfoMasterDetail.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalContractInfoMasterInfo
    {
        public tagTerminalContractInfoMasterDetail ScripDetail;
    }

    /// <summary>
    /// Like every single-field wrapper here, converting this to another wrapper needs only a copy
    /// of TerminalTimeInfo, because no other field exists.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalDCEScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalDGCXFAOScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalDGCXFNOScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalDJIndustryCodeMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalDJRegionCodeMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalDJStatisticsCodeMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalDJSubectCodeMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalDJSubjectCategoryCodeMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalECOINDINDIAScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalECONINDMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalFBILBenchmarkIndexScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalFIMMDABenchmarkIndexScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    /// <summary>
    /// A default instance has TerminalTimeInfo with every field zeroed, as for any struct field in
    /// C#.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalGBOTFAOScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalGBOTIndexMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalGeneralFeedCDScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalGeneralFeedCPScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalGeneralFeedCommodityScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalGeneralFeedMoneyMarketsScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalGeneralFeedRBIRefRateScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalGeneralFeedTERMScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalGlobalIndicesScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalGroupSectorLinkMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalGroupSectorMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalHouseMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalICEFuturesCommodityScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalICEFuturesEuropeCommodityScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalICEFuturesEuropeFXScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalICEFuturesScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalICEXFAOScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    /// <summary>
    /// Despite lacking the TimeInfo suffix, this struct holds only TerminalTimeInfo and marshals
    /// identically to the suffixed wrappers. The same is true of the company, country and precious
    /// metal variants below.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalIndustryProductionAutomobilesMaster
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalIndustryProductionBaseMetalMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalIndustryProductionCompanyMaster
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalIndustryProductionCountryMaster
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalIndustryProductionEnergyTypeMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalIndustryProductionIndustryStationTypeMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalIndustryProductionLocationMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalIndustryProductionLocationTypeMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalIndustryProductionPreciousMetalMaster
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalIndustryProductionRegionTypeMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalIndustryProductionSectorTypeMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalIndustryProductionStateTypeMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    /// <summary>
    /// On a lone field at offset 0, Pack = 1 inserts or removes nothing. The internal offsets of
    /// TerminalTimeInfo are set by tagTerminalTimeInfo's own layout, not by this struct's Pack
    /// value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalInsurnaceFundOptionMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalInsurnaceInsurerMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalInsurnacePlanMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalInsurnaceScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    /// <summary>
    /// Marshals to 157 bytes: four ints (16) plus byte arrays of 11 + 11 + 11 + 101 + 7 = 141. Each
    /// code int is directly followed by its 11-byte description. For example, ContributorCode is at
    /// 0 to 3, its description at 4 to 14, and CityCode starts at 15.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalIntlContributorScripDetail
    {
        public int ContributorCode;
        /// <summary>
        /// Like every array field in this file, the three 11-byte descriptions are raw U1 bytes of
        /// fixed length, so any text decoding and trimming is done by whoever reads them.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] ContributorCodeDescription;
        public int CityCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] CityCodeDescription;
        public int RegionCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11, ArraySubType = UnmanagedType.U1)]
        public byte[] RegionCodeDescription;
        /// <summary>
        /// SourceName spans offsets 45 to 145 and ShortSourceName spans 146 to 152, which places
        /// LastUpdateTime at 153 to 156.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] SourceName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.U1)]
        public byte[] ShortSourceName;
        public int LastUpdateTime;
    }

    /// <summary>
    /// Unlike tagTerminalContractInfoMasterInfo, this pairs the detail with a leading
    /// tagInfoFeedMsgHeader. ScripDetail therefore starts at an offset equal to the header's
    /// marshaled size, and the total size is that header size plus 157.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalIntlContributorScripInfo
    {
        /// <summary>
        /// Declared first, so the header occupies offset 0. Swapping the two fields would move the
        /// header behind the 157 detail bytes and change where each field is read.
        /// </summary>
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        public tagTerminalIntlContributorScripDetail ScripDetail;
    }

    /// <summary>
    /// Holds only the time information for the contributor list; the per-entry record is
    /// tagTerminalIntlContributorScripDetail.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalIntlContributorScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalIntlForexFwdScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalIntlForexSpotScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalLIFFEFAOScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalLMECurrencyCodeMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalLMEMetalScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalLMEMetalSpreadsAdminstrationScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalLMEMetalSpreadsInterOfficeScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalLMEMetalSpreadsKerbScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalLMEMetalSpreadsReportScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalLMEMetalSpreadsRingScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalLMEMetalSpreadsSelectScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    /// <summary>
    /// Because all these wrappers share one layout, passing the wrong wrapper type to the marshaler
    /// gives no error; the bytes still fit, so the type chosen must match the list being handled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalLMEMonthCodeMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalLMEPlasticScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalLMEPromptDateMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalLMESteelScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalLMEWarehouseGradeCodeMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalLMEWarehouseLocationMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMCXFAOScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMCXIndexMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMCXSEDEBTScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMCXSEDERScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMCXSEEQMBMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMCXSEEQScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMCXSEFAOScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMCXSEIRDScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMCXSEIndexFTCodeLinkMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMCXSEIndexMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMCXSpotScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    /// <summary>
    /// Last of the single-field wrappers. A new list that follows this pattern needs only another
    /// struct with the same two attributes and one tagTerminalTimeInfo field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMandiScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }
}
