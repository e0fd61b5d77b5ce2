/*
 * Declares fixed-layout, byte-packed structures for native marshalling that record timing
 * information for the terminal's master data sets, plus one record that carries monthly fund-wise
 * assets-under-management data. Most structs here wrap exactly one tagTerminalTimeInfo. Giving
 * each master its own wrapper type lets the aggregate struct tagTerminalMastersTimeInfo hold one
 * strongly typed slot per master, and the compiler rejects a slot filled with another master's
 * entry. Every struct except the AUM packet sets Sequential layout with Pack = 1. Their marshaled
 * size is therefore the plain sum of their fields, and field order fixes every byte offset.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using System.Net.Sockets;

namespace TickerPlant_Global
{
    #region TimeInfo
    /// <summary>
    /// Sequential layout with Pack = 1 marshals the fields in declared order with no padding
    /// between them. The aggregate's marshaled size is therefore the sum of all its member structs,
    /// and each member's offset is the total size of the members declared before it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMastersTimeInfo
    {
        /// <summary>
        /// First slot, at offset 0 of the marshaled aggregate. Inserting, removing or reordering
        /// any field in this struct moves the offset of every later field, so any byte image
        /// written or read with the old layout no longer lines up. Adding a field only at the end
        /// leaves existing offsets unchanged.
        /// </summary>
        public tagTerminalBSEEQScripMasterTimeInfo TerminalBSEEQScripMasterTimeInfo;
        public tagTerminalGarnoTecMasterTimeInfo TerminalGarnoTecMasterTimeInfo;
        public tagTerminalNSEIndexMasterTimeInfo TerminalNSEIndexMasterTimeInfo;
        public tagTerminalNSEEQScripMasterTimeInfo TerminalNSEEQScripMasterTimeInfo;
        public tagTerminalNSEFAOScripMasterTimeInfo TerminalNSEFAOScripMasterTimeInfo;
        public tagTerminalMCXFAOScripMasterTimeInfo TerminalMCXFAOScripMasterTimeInfo;
        public tagTerminalMCXSpotScripMasterTimeInfo TerminalMCXSpotScripMasterTimeInfo;
        public tagTerminalMCXIndexMasterTimeInfo TerminalMCXIndexMasterTimeInfo;
        public tagTerminalCOMEXScripMasterTimeInfo TerminalCOMEXScripMasterTimeInfo;
        public tagTerminalNCDEXFAOScripMasterTimeInfo TerminalNCDEXFAOScripMasterTimeInfo;
        public tagTerminalNCDEXSpotScripMasterTimeInfo TerminalNCDEXSpotScripMasterTimeInfo;
        public tagTerminalNCDEXIndexMasterTimeInfo TerminalNCDEXIndexMasterTimeInfo;
        public tagTerminalNYMEXScripMasterTimeInfo TerminalNYMEXScripMasterTimeInfo;
        public tagTerminalPreciousMetalScripMasterTimeInfo TerminalPreciousMetalScripMasterTimeInfo;
        public tagTerminalLMEMetalScripMasterTimeInfo TerminalLMEMetalScripMasterTimeInfo;
        public tagTerminalLMEPlasticScripMasterTimeInfo TerminalLMEPlasticScripMasterTimeInfo;
        public tagTerminalLMESteelScripMasterTimeInfo TerminalLMESteelScripMasterTimeInfo;
        public tagTerminalLMECurrencyCodeMasterTimeInfo TerminalLMECurrencyCodeMasterTimeInfo;
        public tagTerminalLMEPromptDateMasterTimeInfo TerminalLMEPromptDateMasterTimeInfo;
        public tagTerminalLMEMonthCodeMasterTimeInfo TerminalLMEMonthCodeMasterTimeInfo;
        public tagTerminalLMEWarehouseGradeCodeMasterTimeInfo TerminalLMEWarehouseGradeCodeMasterTimeInfo;
        public tagTerminalLMEWarehouseLocationMasterTimeInfo TerminalLMEWarehouseLocationMasterTimeInfo;
        public tagTerminalIntlForexFwdScripMasterTimeInfo TerminalIntlForexFwdScripMasterTimeInfo;
        public tagTerminalIntlForexSpotScripMasterTimeInfo TerminalIntlForexSpotScripMasterTimeInfo;
        public tagTerminalADSMScripMasterTimeInfo TerminalADSMScripMasterTimeInfo;
        public tagTerminalADSMIndexMasterTimeInfo TerminalADSMIndexMasterTimeInfo;
        public tagTerminalNMCEScripMasterTimeInfo TerminalNMCEScripMasterTimeInfo;
        public tagTerminalTPContributorsSpotScripMasterTimeInfo TerminalTPContributorsSpotScripMasterTimeInfo;
        public tagTerminalTPContributorsFwdScripMasterTimeInfo TerminalTPContributorsFwdScripMasterTimeInfo;
        public tagTerminalTPContributorsCrossCurrencyScripMasterTimeInfo TerminalTPContributorsCrossCurrencyScripMasterTimeInfo;
        public tagTerminalCCILRBINDSOMScripMasterTimeInfo TerminalCCILRBINDSOMScripMasterTimeInfo;
        public tagTerminalCCILRBINDSCALLMONEYScripMasterTimeInfo TerminalCCILRBINDSCALLMONEYScripMasterTimeInfo;
        public tagTerminalCCILCBLOScripMasterTimeInfo TerminalCCILCBLOScripMasterTimeInfo;
        public tagTerminalCCILREPOScripMasterTimeInfo TerminalCCILREPOScripMasterTimeInfo;
        public tagTerminalCCILCALLScripMasterTimeInfo TerminalCCILCALLScripMasterTimeInfo;
        public tagTerminalCCILFOREXSPOTScripMasterTimeInfo TerminalCCILFOREXSPOTScripMasterTimeInfo;
        /// <summary>
        /// The field type is the plural tagTerminalMoneyMarketsScripMasterTimeInfo, not the
        /// singular tagTerminalMoneyMarketScripMasterTimeInfo declared further down. Both wrap one
        /// tagTerminalTimeInfo and so have the same size. Swapping the type would keep the byte
        /// layout but break any code that assigns a value of the current type to this field.
        /// </summary>
        public tagTerminalMoneyMarketsScripMasterTimeInfo TerminalMoneyMarketScripMasterTimeInfo;
        public tagTerminalSectorMasterScripMasterTimeInfo TerminalSectorMasterScripMasterTimeInfo;
        public tagTerminalMutualFundInfoTimeInfo TerminalMutualFundInfoTimeInfo;
        public tagTerminalMutualFundSchemeTypeMasterTimeInfo TerminalMutualFundSchemeTypeMasterTimeInfo;
        public tagTerminalMutualFundSchemeCategoryMasterTimeInfo TerminalMutualFundSchemeCategoryMasterTimeInfo;
        public tagTerminalMutualFundScripMasterTimeInfo TerminalMutualFundScripMasterTimeInfo;
        public tagTerminalMutualFundNewFundOfferMasterTimeInfo TerminalMutualFundNewFundOfferMasterTimeInfo;
        public tagTerminalMonthlyFundwiseMFAUMInfoMasterTimeInfo TerminalMonthlyFundwiseMFAUMInfoMasterTimeInfo;
        public tagTerminalMonthlyFundwiseMFAUMGrandTotalInfoMasterTimeInfo TerminalMonthlyFundwiseMFAUMGrandTotalInfoMasterTimeInfo;
        public tagTerminalMonthlyIndividualMFAUMInfoMasterTimeInfo TerminalMonthlyIndividualMFAUMInfoMasterTimeInfo;
        public tagTerminalAgriWatchScripMasterTimeInfo TerminalAgriWatchScripMasterTimeInfo;
        public tagTerminalNCXFAOScripMasterTimeInfo TerminalNCXFAOScripMasterTimeInfo;
        public tagTerminalMCXSEFAOScripMasterTimeInfo TerminalMCXSEFAOScripMasterTimeInfo;
        public tagTerminalMCXSEIRDScripMasterTimeInfo TerminalMCXSEIRDScripMasterTimeInfo;
        public tagTerminalGarnoTecFTCodeLinkMasterTimeInfo TerminalGarnoTecFTCodeLinkMasterTimeInfo;
        public tagTerminalMoneyMarketsTypeCodeMasterTimeInfo TerminalMoneyMarketsTypeCodeMasterTimeInfo;
        public tagTerminalCompanyCatalogMasterTimeInfo TerminalCompanyCatalogMasterTimeInfo;
        public tagTerminalCommodityCatalogMasterTimeInfo TerminalCommodityCatalogMasterTimeInfo;
        public tagTerminalCompanyMasterTimeInfo TerminalCompanyMasterTimeInfo;
        public tagTerminalNSEIndexFTCodeLinkMasterTimeInfo TerminalNSEIndexFTCodeLinkMasterTimeInfo;
        public tagTerminalTullettForexFWDScripMasterTimeInfo TerminalTullettForexFWDScripMasterTimeInfo;
        public tagTerminalTullettForexSpotScripMasterTimeInfo TerminalTullettForexSpotScripMasterTimeInfo;
        public tagTerminalTullettMoneyMarketScripMasterTimeInfo TerminalTullettMoneyMarketScripMasterTimeInfo;
        public tagTerminalTullettBondScripMasterTimeInfo TerminalTullettBondScripMasterTimeInfo;
        public tagTerminalTPContributorsFOREXMIFORScripMasterTimeInfo TerminalTPContributorsFOREXMIFORScripMasterTimeInfo;
        public tagTerminalTPContributorsFOREXMIOISScripMasterTimeInfo TerminalTPContributorsFOREXMIOISScripMasterTimeInfo;
        public tagTerminalFIMMDABenchmarkIndexScripMasterTimeInfo TerminalFIMMDABenchmarkIndexScripMasterTimeInfo;
        public tagTerminalFBILBenchmarkIndexScripMasterTimeInfo TerminalFBILBenchmarkIndexScripMasterTimeInfo;
        public tagTerminalGlobalIndicesScripMasterTimeInfo TerminalGlobalIndicesScripMasterTimeInfo;
        public tagTerminalNCXIRDScripMasterTimeInfo TerminalNCXIRDScripMasterTimeInfo;
        public tagTerminalNSEWDMScripMasterTimeInfo TerminalNSEWDMScripMasterTimeInfo;
        public tagTerminalTWHouseCodesMasterTimeInfo TerminalTWHouseCodesMasterTimeInfo;
        public tagTerminalTWCategoryInstrumentMappingMasterTimeInfo TerminalTWCategoryInstrumentMappingMasterTimeInfo;
        public tagTerminalTWCategoryMasterTimeInfo TerminalTWCategoryMasterTimeInfo;
        public tagTerminalTWSubCategoryMasterTimeInfo TerminalTWSubCategoryMasterTimeInfo;
        public tagTerminalTWStateCodeMasterTimeInfo TerminalTWStateCodeMasterTimeInfo;
        public tagTerminalTWSchemeCodeMasterTimeInfo TerminalTWSchemeCodeMasterTimeInfo;
        public tagTerminalTWSectorCodeMasterTimeInfo TerminalTWSectorCodeMasterTimeInfo;
        public tagTerminalTWCompanyCodeMasterTimeInfo TerminalTWCompanyCodeMasterTimeInfo;
        public tagTerminalDJIndustryCodeMasterTimeInfo TerminalDJIndustryCodeMasterTimeInfo;
        public tagTerminalDJSubectCodeMasterTimeInfo TerminalDJSubectCodeMasterTimeInfo;
        public tagTerminalDJSubjectCategoryCodeMasterTimeInfo TerminalDJSubjectCategoryCodeMasterTimeInfo;
        public tagTerminalDJRegionCodeMasterTimeInfo TerminalDJRegionCodeMasterTimeInfo;
        public tagTerminalDJStatisticsCodeMasterTimeInfo TerminalDJStatisticsCodeMasterTimeInfo;
        public tagTerminalAgriWatchCategoryCodeMasterTimeInfo TerminalAgriWatchCategoryCodeMasterTimeInfo;
        public tagTerminalAgriWatchSubCategoryCodeMasterTimeInfo TerminalAgriWatchSubCategoryCodeMasterTimeInfo;
        public tagTerminalPTICategoryCodeMasterTimeInfo TerminalPTICategoryCodeMasterTimeInfo;
        public tagTerminalBSECategoryCodeMasterTimeInfo TerminalBSECategoryCodeMasterTimeInfo;
        public tagTerminalTPContentCategoryCodeMasterTimeInfo TerminalTPContentCategoryCodeMasterTimeInfo;
        public tagTerminalTPContentSubCategoryCodeMasterTimeInfo TerminalTPContentSubCategoryCodeMasterTimeInfo;
        public tagTerminalTullettFXOptionScripMasterTimeInfo TerminalTullettFXOptionScripMasterTimeInfo;
        public tagTerminalSGXFAOScripMasterTimeInfo TerminalSGXFAOScripMasterTimeInfo;
        public tagTerminalICEFuturesScripMasterTimeInfo TerminalICEFuturesScripMasterTimeInfo;
        public tagTerminalGeneralFeedCPScripMasterTimeInfo TerminalGeneralFeedCPScripMasterTimeInfo;
        public tagTerminalGeneralFeedCDScripMasterTimeInfo TerminalGeneralFeedCDScripMasterTimeInfo;
        public tagTerminalGeneralFeedTERMScripMasterTimeInfo TerminalGeneralFeedTERMScripMasterTimeInfo;
        public tagTerminalInsurnaceScripMasterTimeInfo TerminalInsurnaceScripMasterTimeInfo;
        public tagTerminalInsurnaceInsurerMasterTimeInfo TerminalInsurnaceInsurerMasterTimeInfo;
        public tagTerminalInsurnacePlanMasterTimeInfo TerminalInsurnacePlanMasterTimeInfo;
        public tagTerminalInsurnaceFundOptionMasterTimeInfo TerminalInsurnaceFundOptionMasterTimeInfo;
        public tagTerminalICEFuturesCommodityScripMasterTimeInfo TerminalICEFuturesCommodityScripMasterTimeInfo;
        public tagTerminalCBOTFXIDXScripMasterTimeInfo TerminalCBOTFXIDXScripMasterTimeInfo;
        public tagTerminalCBOTCommodityScripMasterTimeInfo TerminalCBOTCommodityScripMasterTimeInfo;
        public tagTerminalIntlContributorScripMasterTimeInfo TerminalIntlContributorScripMasterTimeInfo;
        public tagTerminalCMECurFAOScripMasterTimeInfo TerminalCMECurFAOScripMasterTimeInfo;
        public tagTerminalCMECurIRDScripMasterTimeInfo TerminalCMECurIRDScripMasterTimeInfo;
        public tagTerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo TerminalBURSAMALAYSIACommodityFAOScripMasterTimeInfo;
        public tagTerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo TerminalBURSAMALAYSIACommoditySPREADScripMasterTimeInfo;
        public tagTerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo TerminalBURSAMALAYSIAFinancialFAOScripMasterTimeInfo;
        public tagTerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo TerminalBURSAMALAYSIAFinancialSPREADScripMasterTimeInfo;
        public tagTerminalGeneralFeedMoneyMarketsScripMasterTimeInfo TerminalGeneralFeedMoneyMarketsScripMasterTimeInfo;
        public tagTerminalGeneralFeedRBIRefRateScripMasterTimeInfo TerminalGeneralFeedRBIRefRateScripMasterTimeInfo;
        public tagTerminalTWKeyWordMasterTimeInfo TerminalTWKeyWordMasterTimeInfo;
        public tagTerminalTWCommonCategoryMasterTimeInfo TerminalTWCommonCategoryMasterTimeInfo;
        public tagTerminalICEFuturesEuropeFXScripMasterTimeInfo TerminalICEFuturesEuropeFXScripMasterTimeInfo;
        public tagTerminalICEFuturesEuropeCommodityScripMasterTimeInfo TerminalICEFuturesEuropeCommodityScripMasterTimeInfo;
        public tagTerminalSMXFAOScripMasterTimeInfo TerminalSMXFAOScripMasterTimeInfo;
        public tagTerminalLIFFEFAOScripMasterTimeInfo TerminalLIFFEFAOScripMasterTimeInfo;
        public tagTerminalTWNewsPreDefinedFilterMasterTimeInfo TerminalTWNewsPreDefinedFilterMasterTimeInfo;
        public tagTerminalDGCXFAOScripMasterTimeInfo TerminalDGCXFAOScripMasterTimeInfo;
        public tagTerminalGBOTFAOScripMasterTimeInfo TerminalGBOTFAOScripMasterTimeInfo;
        public tagTerminalBFXFAOScripMasterTimeInfo TerminalBFXFAOScripMasterTimeInfo;
        public tagTerminalBFXIndexMasterTimeInfo TerminalBFXIndexMasterTimeInfo;
        public tagTerminalGBOTIndexMasterTimeInfo TerminalGBOTIndexMasterTimeInfo;
        public tagTerminalCCILCROMSScripMasterTimeInfo TerminalCCILCROMSScripMasterTimeInfo;
        public tagTerminalBCXFAOScripMasterTimeInfo TerminalBCXFAOScripMasterTimeInfo;
        public tagTerminalBondScheduleTimeInfo TerminalBondScheduleTimeInfo;
        public tagTerminalBSEEQMBMasterTimeInfo TerminalBSEEQMBMasterTimeInfo;
        public tagTerminalNSEEQMBMasterTimeInfo TerminalNSEEQMBMasterTimeInfo;
        /// <summary>
        /// Only the declared type decides this slot's size and offset. The field name takes no part
        /// in marshalling, so the spelling difference between the type and the field changes
        /// nothing in the layout.
        /// </summary>
        public tagTerminalECONINDMasterTimeInfo TerminalECOINDScripMasterTimeInfo;
        public tagTerminalDCEScripMasterTimeInfo TerminalDCEScripMasterTimeInfo;
        public tagTerminalCSEEQScripMasterTimeInfo TerminalCSEEQScripMasterTimeInfo;
        public tagTerminalGeneralFeedCommodityScripMasterTimeInfo TerminalGeneralFeedCommodityScripMasterTimeInfo;
        public tagTerminalCSEEQIndexMasterTimeInfo TerminalCSEEQIndexMasterTimeInfo;
        public tagTerminalNSECOMFAOScripMasterTimeInfo TerminalNSECOMFAOScripMasterTimeInfo;
        public tagTerminalBSECOMFAOScripMasterTimeInfo TerminalBSECOMFAOScripMasterTimeInfo;
        /// <summary>
        /// Fields from here on use names without the TimeInfo suffix. Code elsewhere must use these
        /// exact names, and renaming them breaks that code even though the byte layout stays the
        /// same.
        /// </summary>
        public tagTerminalGroupSectorMasterTimeInfo TerminalGroupSectorMaster;
        public tagTerminalGroupSectorLinkMasterTimeInfo TerminalGroupSectorLinkMaster;
        public tagTerminalHouseMasterTimeInfo TerminalHouseMaster;
        public tagTerminalIndustryProductionBaseMetalMasterTimeInfo TerminalIndustryProductionBaseMetalMasterTimeInfo;
        public tagTerminalIndustryProductionEnergyTypeMasterTimeInfo TerminalIndustryProductionEnergyTypeMasterTimeInfo;
        public tagTerminalIndustryProductionIndustryStationTypeMasterTimeInfo TerminalIndustryProductionIndustryStationTypeMasterTimeInfo;
        public tagTerminalIndustryProductionLocationMasterTimeInfo TerminalIndustryProductionLocationMasterTimeInfo;
        public tagTerminalIndustryProductionLocationTypeMasterTimeInfo TerminalIndustryProductionIndustryLocationTypeMasterTimeInfo;
        public tagTerminalIndustryProductionRegionTypeMasterTimeInfo TerminalIndustryProductionIndustryRegionTypeMasterTimeInfo;
        public tagTerminalIndustryProductionSectorTypeMasterTimeInfo TerminalIndustryProductionSectorTypeMasterTimeInfo;
        public tagTerminalIndustryProductionStateTypeMasterTimeInfo TerminalIndustryProductionStateTypeMasterTimeInfo;
        /// <summary>
        /// The four slots from here use types whose names do not end in TimeInfo. Their marshaled
        /// size comes from their own declarations, not from tagTerminalTimeInfo, so the offsets of
        /// all later fields depend on those types as well.
        /// </summary>
        public tagTerminalIndustryProductionCompanyMaster TerminalIndustryProductionCompanyMaster;
        public tagTerminalIndustryProductionAutomobilesMaster TerminalIndustryProductionAutomobilesMaster;
        public tagTerminalIndustryProductionPreciousMetalMaster TerminalIndustryProductionPreciousMetalMaster;
        public tagTerminalIndustryProductionCountryMaster TerminalIndustryProductionCountryMaster;
        public tagTerminalTPContributorsFOREXTDRScripMasterTimeInfo TerminalTPContributorsFOREXTDRScripMasterTimeInfo;
        public tagTerminalACEFAOScripMasterTimeInfo TerminalACEFAOScripMasterTimeInfo;
        public tagTerminalNSELSpotScripMasterTimeInfo TerminalNSELSpotScripMasterTimeInfo;
        public tagTerminalMCXSEIndexMasterTimeInfo TerminalMCXSEIndexMasterTimeInfo;
        public tagTerminalMCXSEIndexFTCodeLinkMasterTimeInfo TerminalMCXSEIndexFTCodeLinkMasterTimeInfo;
        public tagTerminalMCXSEEQMBMasterTimeInfo TerminalMCXSEEQMBMasterTimeInfo;
        public tagTerminalMCXSEEQScripMasterTimeInfo TerminalMCXSEEQScripMasterTimeInfo;
        public tagTerminalMCXSEDERScripMasterTimeInfo TerminalMCXSEDERScripMasterTimeInfo;
        public tagTerminalDGCXFNOScripMasterTimeInfo TerminalDGCXFNOScripMasterTimeInfo;
        public tagTerminalTPILCompanyshareDetailsTimeInfo TerminalWELNORIXCompanyshareDetailsTimeInfo;
        public tagTerminalECOINDINDIAScripMasterTimeInfo TerminalECOINDINDIAScripMasterTimeInfo;
        public tagTerminalNSEDEBTScripMasterTimeInfo TerminalNSEDEBTScripMasterTimeInfo;
        public tagTerminalMCXSEDEBTScripMasterTimeInfo TerminalMCXSEDEBTScripMasterTimeInfo;
        public tagTerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo TerminalLMEMetalSpreadsRingKerbScripMasterTimeInfo;
        public tagTerminalLMEMetalSpreadsRingScripMasterTimeInfo TerminalLMEMetalSpreadsRingScripMasterTimeInfo;
        public tagTerminalLMEMetalSpreadsKerbScripMasterTimeInfo TerminalLMEMetalSpreadsKerbScripMasterTimeInfo;
        public tagTerminalLMEMetalSpreadsSelectScripMasterTimeInfo TerminalLMEMetalSpreadsSelectScripMasterTimeInfo;
        public tagTerminalLMEMetalSpreadsAdminstrationScripMasterTimeInfo TerminalLMEMetalSpreadsAdminstrationScripMasterTimeInfo;
        public tagTerminalLMEMetalSpreadsInterOfficeScripMasterTimeInfo TerminalLMEMetalSpreadsInterOfficeScripMasterTimeInfo;
        public tagTerminalLMEMetalSpreadsReportScripMasterTimeInfo TerminalLMEMetalSpreadsReportScripMasterTimeInfo;
        public tagTerminalMandiScripMasterTimeInfo TerminalMandiScripMasterTimeInfo;
        public tagTerminalBSEINXScripMasterTimeInfo TerminalBSEINXScripMasterTimeInfo;
        public tagTerminalNSECORPBONDBCASTScripMasterTimeInfo TerminalNSECORPBONDBCASTScripMasterTimeInfo;
        public tagTerminalNSESpreadScripMasterTimeInfo TerminalNSESpreadScripMasterTimeInfo;
        /// <summary>
        /// Last slot, so it ends the marshaled aggregate. A new master entry appended after it
        /// keeps every earlier offset intact. Inserting one anywhere above shifts this field and
        /// everything between.
        /// </summary>
        public tagTerminalICEXFAOScripMasterTimeInfo TerminalICEXFAOScripMasterTimeInfo;
    }

    /// <summary>
    /// Each single-field wrapper with Pack = 1 marshals to exactly the size of tagTerminalTimeInfo,
    /// with no leading or trailing padding. A wrapper can stand in for a bare tagTerminalTimeInfo
    /// in byte terms, yet is a distinct type in C#.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMoneyMarketScripMasterTimeInfo
    {
        /// <summary>
        /// The only member, at offset 0 of the wrapper. Because structs are value types, the
        /// aggregate stores this data inline, and copying the aggregate copies every master's time
        /// info with it.
        /// </summary>
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMoneyMarketTypeCodeScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    /// <summary>
    /// This plural-named wrapper is the type the aggregate actually uses for its money-market slot.
    /// The singular-named wrappers above are separate types that this file's aggregate does not
    /// reference.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMoneyMarketsScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMoneyMarketsTypeCodeMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    /// <summary>
    /// Two wrappers cover the grand-total AUM timing: this one, named with Master, which the
    /// aggregate holds, and the next one, without Master. They have identical layouts but are not
    /// interchangeable in C# assignments.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMonthlyFundwiseMFAUMGrandTotalInfoMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMonthlyFundwiseMFAUMGrandTotalInfoTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMonthlyFundwiseMFAUMInfoMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    /// <summary>
    /// Fixed-size AUM detail record. With Pack = 1 its marshaled size is 4 + 4 + 101 + 21 + 8 + 8 +
    /// 1 + 4 = 151 bytes. The offsets are FTCode 0, MutualFundId 4, MutualFundName 8, AUMMonth 109,
    /// AvgExcludingFundOfFunds 130, AvgFundOfFunds 138, AUMValueFlag 146 and LastUpdateTime 147.
    /// None of the doubles or ints sit on a natural alignment boundary after the name fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMonthlyFundwiseMFAUMInfoScripDetail
    {
        /// <summary>
        /// 32-bit signed integer, 4 bytes at offset 0 of the packed record.
        /// </summary>
        public Int32 FTCode;

        /// <summary>
        /// 4 bytes at offset 4, right after FTCode.
        /// </summary>
        public Int32 MutualFundId;
        /// <summary>
        /// ByValArray embeds the name as exactly 101 bytes inside the struct, not as a pointer. The
        /// managed byte[] holds raw bytes, so any text encoding or terminator handling is up to the
        /// code that reads it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101, ArraySubType = UnmanagedType.U1)]
        public byte[] MutualFundName;

        /// <summary>
        /// Another inline fixed array, 21 bytes at offset 109. It is stored as raw bytes, like the
        /// name field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.U1)]
        public byte[] AUMMonth;

        /// <summary>
        /// 8-byte double at offset 130. Pack = 1 leaves it unaligned in the marshaled image.
        /// </summary>
        public double AvgExcludingFundOfFunds;

        /// <summary>
        /// 8-byte double at offset 138, directly after the previous average.
        /// </summary>
        public double AvgFundOfFunds;

        /// <summary>
        /// StructLayout here uses the default CharSet.Ansi, so this Char marshals as a single byte
        /// at offset 146, not as the 2-byte UTF-16 char it is in managed memory. Changing the
        /// CharSet to Unicode would make it 2 bytes and shift LastUpdateTime.
        /// </summary>
        public Char AUMValueFlag;

        /// <summary>
        /// 4 bytes at offset 147, the last field, which brings the record to 151 bytes.
        /// </summary>
        public Int32 LastUpdateTime;
    }

    /// <summary>
    /// Packet form of the AUM record: the message header comes first, then the 151-byte detail.
    /// Unlike the structs around it, this one has no StructLayout attribute. It still gets
    /// sequential layout, C#'s default for structs, but with default packing instead of Pack = 1.
    /// Any padding before the detail therefore depends on the alignment of tagInfoFeedMsgHeader.
    /// </summary>
    public struct tagTerminalMonthlyFundwiseMFAUMInfoScripInfo
    {
        // Packet Header
        public tagInfoFeedMsgHeader TerminalMsgHeader;

        // Scrip Details
        public tagTerminalMonthlyFundwiseMFAUMInfoScripDetail ScripDetail;
    }
    /// <summary>
    /// Timing wrapper for the AUM info, separate from the Master-named wrapper that the aggregate
    /// holds. Both contain one tagTerminalTimeInfo and marshal to the same size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMonthlyFundwiseMFAUMInfoTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMonthlyIndividualMFAUMInfoMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMonthlyIndividualMFAUMInfoTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }
    /// <summary>
    /// The mutual-fund wrappers from here down each give one aggregate slot its own type. Each adds
    /// exactly one tagTerminalTimeInfo to the aggregate's marshaled size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMutualFundInfoTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMutualFundNewFundOfferMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMutualFundSchemeCategoryMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMutualFundSchemeTypeMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalMutualFundScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }
    /// <summary>
    /// The three NCDEX wrappers (FAO, Index, Spot) have identical layouts. Only their C# type
    /// identity tells their slots in the aggregate apart.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalNCDEXFAOScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalNCDEXIndexMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalNCDEXSpotScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalNCXFAOScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalNCXIRDScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalNMCEScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }
    /// <summary>
    /// The NSE wrappers below follow the same one-field pattern. The aggregate places them in its
    /// own declared order, not the alphabetical order used here, so reordering these declarations
    /// does not move any byte offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalNSECOMFAOScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalNSECORPBONDBCASTScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalNSEDEBTScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    /// <summary>
    /// Wrapper for the NSE equity MB master timing. It has the same single-field, byte-packed
    /// layout as the rest.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalNSEEQMBMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalNSEEQScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalNSEFAOScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalNSEIndexFTCodeLinkMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalNSEIndexMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalNSELSpotScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    /// <summary>
    /// Last wrapper in the file. It backs the aggregate's NSE spread slot and, like the others,
    /// marshals to exactly one tagTerminalTimeInfo.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tagTerminalNSESpreadScripMasterTimeInfo
    {
        public tagTerminalTimeInfo TerminalTimeInfo;
    }

    #endregion
}
