/*
 * Holds one instance of each master (company catalog, commodity catalog, company master, sector
 * master, bond schedule, company share details, contract and international contributor data)
 * behind wrappers that mostly return -1 for failure and 0 for success. Calls on the sector,
 * company catalog, company master, bond schedule and share details masters mostly run under one of
 * five static locks shared by every instance, while commodity, contract and contributor calls take
 * none here. The ConvertStructToClassInfo overloads copy feed structs field by field into ticker
 * plant message objects and set each outgoing message code. Company names found by FT code are
 * cached per instance.
 */
namespace TickerPlant_Global
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.OleDb;
    using System.Threading;
    using TickerPlant_Common;

    /// <summary>
    /// Each master object is created per instance in the constructor and only the lock objects are
    /// static. Loads and lookups must therefore go through the same instance to see the same data.
    /// </summary>
    public class CGlobalDataInfo
    {
        /// <summary>
        /// Reader for the direct sector query. It is reassigned on each GetSectorMasterFileInfo
        /// call and closed there once all rows are read.
        /// </summary>
        private System.Data.OleDb.OleDbDataReader m_objDataReader;
        /// <summary>
        /// Holds the last SQL text built by GetSectorMasterFileInfo. It is an instance field, so it
        /// keeps that text after the call returns.
        /// </summary>
        private string m_strQueryString = "";
        /// <summary>
        /// The WriteLog calls in this class pass the same text as a literal instead of this
        /// constant, so renaming it does not change their log entries.
        /// </summary>
        public const string TERMINAL_FILE_NAME_GLOBAL_DATA_INFO = "GlobalDatainfo.cs";
        /// <summary>
        /// Taken from CDataLayer.DataLayer when an instance is built. GetSectorMasterFileInfo casts
        /// its query result to OleDbDataReader, so the layer must hand back that reader type or
        /// null; any other type makes the cast throw InvalidCastException.
        /// </summary>
        private TickerPlant_Common.CDataLayer m_objDataLayer = TickerPlant_Common.CDataLayer.DataLayer;
        /// <summary>
        /// FT code to company name cache filled by GetCompanyName. Keys are the code's decimal
        /// text, so 1234 is stored as "1234", and values are non-empty names. Nothing in this class
        /// removes an entry, and none of the Update methods here clear it.
        /// </summary>
        private Hashtable m_objHashTableFTCodeCompanyName = new Hashtable();
        public CCommodityCatalogMasterInfo m_objCommodityCatalogMasterInfo;
        public CCompanyCatalogMasterInfo m_objCompanyCatalogMasterInfo;
        /// <summary>
        /// Private, so share details reach callers only through the wrappers below. All of them
        /// except the file size check run under m_objMRECompanyShareDetails.
        /// </summary>
        private CCompanyShareDetails m_objCompanyShareDetails = null;
        public CCompanyMasterInfo m_objCompanyMasterInfo;
        /// <summary>
        /// This class reads and cleans the contract master without any lock. Callers must order
        /// Cleanup against lookups themselves.
        /// </summary>
        public CContractInfoMaster m_objContractInfoMaster = null;
        public CIntlContributorMasterInfo m_objIntlContributorMasterInfo = null;
        private TickerPlant_Common.CLINKLIST m_objLinkListForTempRecord = null;
        public CBondScheduleInfo m_objBondScheduleInfo;
        public CBondScheduleInfo m_objBondScheduleTempInfo;
        // Sector master, company catalog master, company master, bond schedule and company share
        // details reads and updates lock on these objects, boxed once when the class loads.
        public static object m_objMREBondMaster = 1;
        /// <summary>
        /// Each initializer boxes the value 1 into a new object, so the five locks are distinct
        /// objects even though they hold equal values. Entering one never blocks another.
        /// </summary>
        public static object m_objMREComCMaster = 1;
        public static object m_objMRECompanyMaster = 1;
        public static object m_objMRECompanyShareDetails = 1;
        public static object m_objMRESectorMaster = 1;
        public CSectorMasterInfo m_objSectorMasterInfo;
        public CCompanyCatalogMasterInfo m_objTempCompanyCatalogMasterInfo;
        public TickerPlant_Common.CLINKLIST m_objTempCompanyCatalogMasterList;
        private int m_nMutualFundInfoMaxLastUpdateTime;
        private int m_nMutualFundSchemeTypeMaxLastUpdateTime;
        private int m_nMutualFundSchemeCategoryMaxLastUpdateTime;
        private int m_nMonthlyFundwiseMFAUMInfoMaxLastUpdateTime;

        /// <summary>
        /// Delegates straight to the contributor master with no lock, unlike the max-time getters
        /// further down, which take a master's lock.
        /// </summary>
        public int IntlContributorMasterMaxLastUpdateTime
        {
            get
            {
                return this.m_objIntlContributorMasterInfo.IntlContributorMasterMaxLastUpdateTime;
            }
        }

        public int MutualFundInfoMaxLastUpdateTime
        {
            get
            {
                return this.m_nMutualFundInfoMaxLastUpdateTime;
            }
        }

        public int MutualFundSchemeTypeMaxLastUpdateTime
        {
            get
            {
                return this.m_nMutualFundSchemeTypeMaxLastUpdateTime;
            }
        }

        public int MutualFundSchemeCategoryMaxLastUpdateTime
        {
            get
            {
                return this.m_nMutualFundSchemeCategoryMaxLastUpdateTime;
            }
        }

        public int MonthlyFundwiseMFAUMInfoMaxLastUpdateTime
        {
            get
            {
                return this.m_nMonthlyFundwiseMFAUMInfoMaxLastUpdateTime;
            }
        }

        /// <summary>
        /// Reads the contract master's time with no lock, like the other contract master calls in
        /// this class.
        /// </summary>
        public int ContractInfoMasterMaxLastUpdateTime
        {
            get
            {
                return this.m_objContractInfoMaster.ContractInfoMasterMaxLastUpdateTime;
            }
        }

        /// <summary>
        /// Every wrapper below dereferences these objects without a null check, so they are all
        /// created here before any call can reach them.
        /// </summary>
        public CGlobalDataInfo()
        {
            this.m_objCompanyCatalogMasterInfo = new CCompanyCatalogMasterInfo();
            this.m_objCommodityCatalogMasterInfo = new CCommodityCatalogMasterInfo();
            this.m_objSectorMasterInfo = new CSectorMasterInfo();
            this.m_objBondScheduleInfo = new CBondScheduleInfo();
            this.m_objBondScheduleTempInfo = new CBondScheduleInfo();
            this.m_objTempCompanyCatalogMasterInfo = new CCompanyCatalogMasterInfo();
            this.m_objTempCompanyCatalogMasterList = new TickerPlant_Common.CLINKLIST();
            this.m_objCompanyMasterInfo = new CCompanyMasterInfo();
            this.m_objIntlContributorMasterInfo = new CIntlContributorMasterInfo();
            this.m_objLinkListForTempRecord = new TickerPlant_Common.CLINKLIST();
            this.m_objContractInfoMaster = new CContractInfoMaster();
            this.m_objCompanyShareDetails = new CCompanyShareDetails();
        }

        /// <summary>
        /// Runs the contributor master's own cleanup without a lock. Whatever that cleanup returns
        /// is discarded, since this method is void.
        /// </summary>
        public void CleanUPIntlContributroMaster()
        {
            this.m_objIntlContributorMasterInfo.Cleanup();
        }

        /// <summary>
        /// Returns the catalog's integrity code unchanged as an int, and takes no lock, unlike the
        /// catalog reads that take m_objMREComCMaster.
        /// </summary>
        public int CheckCompanyCatalogFileSizeIntegrity(long f_nFileSize)
        {
            return this.m_objCompanyCatalogMasterInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        /// <summary>
        /// Passes the share details integrity code straight through. This is the one share details
        /// call here that does not take m_objMRECompanyShareDetails.
        /// </summary>
        public short CheckCompanyShareDetailsMasterFileSizeIntegrity(long f_nFileSize)
        {
            return this.m_objCompanyShareDetails.CheckFileSizeIntegrity(f_nFileSize);
        }

        /// <summary>
        /// Collapses the contract master's result to two values: -1 stays -1 and any other result,
        /// for example 1, becomes 0. GetArrayList, GetContractMasterInfo and both
        /// GetIntlContributorScripInfo overloads follow the same rule.
        /// </summary>
        public short CleanupContractMasterInfo()
        {
            if (-1 == this.m_objContractInfoMaster.Cleanup())
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Copies a block deal feed struct into a ticker plant block deal object. The header
        /// message code is fixed at 1 instead of taken from the feed, while instrument type,
        /// category, length, time stamp and segment are copied. Byte fields use fixed counts: 12
        /// for the version, 16 for the symbol and 3 for the series. Both source and destination
        /// arrays must hold at least that many bytes, or Buffer.BlockCopy throws. Returns 0
        /// whenever nothing throws.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedBlockDealInfo f_stInfoFeedBlockDealInfo, CTickerPlantBlockDealInfo f_objTickerPlantBlockDealInfo)
        {
            f_objTickerPlantBlockDealInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBlockDealInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantBlockDealInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBlockDealInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantBlockDealInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantBlockDealInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBlockDealInfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantBlockDealInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBlockDealInfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantBlockDealInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBlockDealInfo.InfoFeedMsgHeader.SegmentId;
            Buffer.BlockCopy(f_stInfoFeedBlockDealInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBlockDealInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantBlockDealInfo.m_nEventId = f_stInfoFeedBlockDealInfo.EventId;
            f_objTickerPlantBlockDealInfo.m_nFTCode = f_stInfoFeedBlockDealInfo.FTCode;
            Buffer.BlockCopy(f_stInfoFeedBlockDealInfo.Symbol, 0, f_objTickerPlantBlockDealInfo.m_btSymbol, 0, 0x10);
            Buffer.BlockCopy(f_stInfoFeedBlockDealInfo.Series, 0, f_objTickerPlantBlockDealInfo.m_btSeries, 0, 3);
            f_objTickerPlantBlockDealInfo.m_nOpenPrice = f_stInfoFeedBlockDealInfo.OpenPrice;
            f_objTickerPlantBlockDealInfo.m_nHighPrice = f_stInfoFeedBlockDealInfo.HighPrice;
            f_objTickerPlantBlockDealInfo.m_nLowPrice = f_stInfoFeedBlockDealInfo.LowPrice;
            f_objTickerPlantBlockDealInfo.m_nClosePrice = f_stInfoFeedBlockDealInfo.ClosePrice;
            f_objTickerPlantBlockDealInfo.m_nLastTradedPrice = f_stInfoFeedBlockDealInfo.LastTradedPrice;
            f_objTickerPlantBlockDealInfo.m_nPreviousClosePrice = f_stInfoFeedBlockDealInfo.PreviousClosePrice;
            f_objTickerPlantBlockDealInfo.m_nTotalVolume = f_stInfoFeedBlockDealInfo.TotalVolume;
            f_objTickerPlantBlockDealInfo.m_nNoOfDeals = f_stInfoFeedBlockDealInfo.NoOfDeals;
            f_objTickerPlantBlockDealInfo.m_nAvgPrice = f_stInfoFeedBlockDealInfo.AvgPrice;
            f_objTickerPlantBlockDealInfo.m_nLastBlockDealQty = f_stInfoFeedBlockDealInfo.LastBlockDealQty;
            f_objTickerPlantBlockDealInfo.m_nTotalBlockDealQty = f_stInfoFeedBlockDealInfo.TotalBlockDealQty;
            f_objTickerPlantBlockDealInfo.m_nTotalBlockDealValue = f_stInfoFeedBlockDealInfo.TotalBlockDealValue;
            f_objTickerPlantBlockDealInfo.PreviousBDLTP = f_stInfoFeedBlockDealInfo.PreviousBDLTP;
            f_objTickerPlantBlockDealInfo.BuySellIndicator = f_stInfoFeedBlockDealInfo.BuySellIndicator;
            return 0;
        }

        /// <summary>
        /// Copies a multi-record price analysis feed into its ticker plant object, with the header
        /// code fixed at 11. NumberOfRecords is copied first and then bounds the loop. A count of 3
        /// copies entries 0, 1 and 2; a count of 0 copies only the header.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedEQMultiPriceAnalysisInfo f_stInfoFeedEQMultiPriceAnalysisInfo, CTickerPlantEQMultiPriceAnalysisInfo f_objTickerPlantEQMultiPriceAnalysisInfo)
        {
            f_objTickerPlantEQMultiPriceAnalysisInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantEQMultiPriceAnalysisInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantEQMultiPriceAnalysisInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 11;
            f_objTickerPlantEQMultiPriceAnalysisInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantEQMultiPriceAnalysisInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantEQMultiPriceAnalysisInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedMsgHeader.SegmentId;
            Buffer.BlockCopy(f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantEQMultiPriceAnalysisInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantEQMultiPriceAnalysisInfo.NumberOfRecords = f_stInfoFeedEQMultiPriceAnalysisInfo.NumberOfRecords;
            // Every index below the copied count must exist in both detail arrays. A count larger
            // than either array throws IndexOutOfRangeException partway through, and the entries
            // copied before that point stay copied.
            for (int i = 0; i < f_objTickerPlantEQMultiPriceAnalysisInfo.NumberOfRecords; i++)
            {
                // Each record takes 16 bytes of symbol and 3 bytes of group. The numeric fields
                // follow one for one.
                Buffer.BlockCopy(f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[i].Symbol, 0, f_objTickerPlantEQMultiPriceAnalysisInfo.m_objTickerPlantEQPriceAnalysisDetail[i].m_btSymbol, 0, 0x10);
                Buffer.BlockCopy(f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[i].Group, 0, f_objTickerPlantEQMultiPriceAnalysisInfo.m_objTickerPlantEQPriceAnalysisDetail[i].m_btGroup, 0, 3);
                f_objTickerPlantEQMultiPriceAnalysisInfo.m_objTickerPlantEQPriceAnalysisDetail[i].m_nOpenPrice = f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[i].OpenPrice;
                f_objTickerPlantEQMultiPriceAnalysisInfo.m_objTickerPlantEQPriceAnalysisDetail[i].m_nClosePrice = f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[i].ClosePrice;
                f_objTickerPlantEQMultiPriceAnalysisInfo.m_objTickerPlantEQPriceAnalysisDetail[i].m_nFTCode = f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[i].FTCode;
                f_objTickerPlantEQMultiPriceAnalysisInfo.m_objTickerPlantEQPriceAnalysisDetail[i].m_nHighPrice = f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[i].HighPrice;
                f_objTickerPlantEQMultiPriceAnalysisInfo.m_objTickerPlantEQPriceAnalysisDetail[i].m_nLowPrice = f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[i].LowPrice;
                f_objTickerPlantEQMultiPriceAnalysisInfo.m_objTickerPlantEQPriceAnalysisDetail[i].m_nPreviousClosePrice = f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[i].PreviousClosePrice;
                f_objTickerPlantEQMultiPriceAnalysisInfo.m_objTickerPlantEQPriceAnalysisDetail[i].m_nScripCode = f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[i].ScripCode;
                f_objTickerPlantEQMultiPriceAnalysisInfo.m_objTickerPlantEQPriceAnalysisDetail[i].m_nTotalVolume = f_stInfoFeedEQMultiPriceAnalysisInfo.InfoFeedEQPriceAnalysisDetail[i].TotalVolume;
            }
            return 0;
        }

        /// <summary>
        /// Copies an equity event feed struct into an event tracker. Unlike the block deal
        /// converters, the outgoing message code is chosen from the feed's MsgCode by the switch
        /// below.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedEquityEventInfo f_stInfoFeedEquityEventInfo, CTickerPlantEventTracker f_objTickerPlantEventTracker)
        {
            short l_nMsgCode = 0;
            f_objTickerPlantEventTracker.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedEquityEventInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantEventTracker.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedEquityEventInfo.InfoFeedMsgHeader.MsgCategory;
            // Maps feed codes to tracker codes case by case. Most follow feed minus 79999 (80001
            // gives 2, 80035 gives 36), but the later ones do not (80041 gives 41, 80048 gives
            // 46), so a new event needs its own case. A code with no case leaves l_nMsgCode at 0,
            // and that 0 is written to the header without any error.
            switch (f_stInfoFeedEquityEventInfo.InfoFeedMsgHeader.MsgCode)
            {
                case 80001:
                    l_nMsgCode = 2;
                    break;

                case 80002:
                    l_nMsgCode = 3;
                    break;

                case 80003:
                    l_nMsgCode = 4;
                    break;

                case 80004:
                    l_nMsgCode = 5;
                    break;

                case 80005:
                    l_nMsgCode = 6;
                    break;

                case 80006:
                    l_nMsgCode = 7;
                    break;

                case 80013:
                    l_nMsgCode = 14;
                    break;

                case 80035:
                    l_nMsgCode = 36;
                    break;

                case 80038:
                    l_nMsgCode = 39;
                    break;

                case 80039:
                    l_nMsgCode = 40;
                    break;

                case 80036:
                    l_nMsgCode = 37;
                    break;

                case 80037:
                    l_nMsgCode = 38;
                    break;

                case 80041:
                    l_nMsgCode = 41;
                    break;

                case 80044:
                    l_nMsgCode = 42;
                    break;

                case 80045:
                    l_nMsgCode = 43;
                    break;

                case 80048:
                    l_nMsgCode = 46;
                    break;

                case 80049:
                    l_nMsgCode = 47;
                    break;
            }
            f_objTickerPlantEventTracker.m_objTickerPlantMsgHeader.m_nMsgCode = l_nMsgCode;
            f_objTickerPlantEventTracker.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedEquityEventInfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantEventTracker.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedEquityEventInfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantEventTracker.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedEquityEventInfo.InfoFeedMsgHeader.SegmentId;
            Buffer.BlockCopy(f_stInfoFeedEquityEventInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantEventTracker.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantEventTracker.m_nEventId = f_stInfoFeedEquityEventInfo.EventId;
            f_objTickerPlantEventTracker.m_nFTCode = f_stInfoFeedEquityEventInfo.FTCode;
            Buffer.BlockCopy(f_stInfoFeedEquityEventInfo.Symbol, 0, f_objTickerPlantEventTracker.m_btSymbol, 0, 0x10);
            Buffer.BlockCopy(f_stInfoFeedEquityEventInfo.Series, 0, f_objTickerPlantEventTracker.m_btSeries, 0, 3);
            // 0x81 is 129 bytes of message text. The symbol and series counts match the block deal
            // converter.
            Buffer.BlockCopy(f_stInfoFeedEquityEventInfo.Message, 0, f_objTickerPlantEventTracker.m_btMessage, 0, 0x81);
            f_objTickerPlantEventTracker.m_nClosePrice = f_stInfoFeedEquityEventInfo.ClosePrice;
            f_objTickerPlantEventTracker.m_nPreviousClosePrice = f_stInfoFeedEquityEventInfo.PreviousClosePrice;
            f_objTickerPlantEventTracker.m_nOpenGap = f_stInfoFeedEquityEventInfo.OpenGap;
            f_objTickerPlantEventTracker.m_nCurrentVolume = f_stInfoFeedEquityEventInfo.CurrentVolume;
            return 0;
        }

        /// <summary>
        /// Same shape as the equity event converter, but for index events. It copies a 21 byte
        /// (0x15) index name instead of symbol and series, and carries index values and the open
        /// gap instead of prices and volume.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedEquityIndexEventInfo f_stInfoFeedEquityIndexEventInfo, CTickerPlantEventTrackerEquityIndex f_objTickerPlantEventTracker)
        {
            short l_nMsgCode = 0;
            f_objTickerPlantEventTracker.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedEquityIndexEventInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantEventTracker.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedEquityIndexEventInfo.InfoFeedMsgHeader.MsgCategory;
            // Here 80018 to 80023 map to feed minus 79999, so 80022 gives 23. From 80046 onwards
            // the mapping is feed minus 80002, so 80050 gives 48. An unlisted code writes 0 as the
            // message code.
            switch (f_stInfoFeedEquityIndexEventInfo.InfoFeedMsgHeader.MsgCode)
            {
                case 80022:
                    l_nMsgCode = 23;
                    break;

                case 80023:
                    l_nMsgCode = 24;
                    break;

                case 80020:
                    l_nMsgCode = 21;
                    break;

                case 80021:
                    l_nMsgCode = 22;
                    break;

                case 80019:
                    l_nMsgCode = 20;
                    break;

                case 80018:
                    l_nMsgCode = 19;
                    break;

                case 80046:
                    l_nMsgCode = 44;
                    break;

                case 80047:
                    l_nMsgCode = 45;
                    break;

                case 80050:
                    l_nMsgCode = 48;
                    break;

                case 80051:
                    l_nMsgCode = 49;
                    break;
            }
            f_objTickerPlantEventTracker.m_objTickerPlantMsgHeader.m_nMsgCode = l_nMsgCode;
            f_objTickerPlantEventTracker.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedEquityIndexEventInfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantEventTracker.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedEquityIndexEventInfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantEventTracker.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedEquityIndexEventInfo.InfoFeedMsgHeader.SegmentId;
            Buffer.BlockCopy(f_stInfoFeedEquityIndexEventInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantEventTracker.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantEventTracker.m_nEventId = f_stInfoFeedEquityIndexEventInfo.EventId;
            f_objTickerPlantEventTracker.m_nFTCode = f_stInfoFeedEquityIndexEventInfo.FTCode;
            Buffer.BlockCopy(f_stInfoFeedEquityIndexEventInfo.IndexName, 0, f_objTickerPlantEventTracker.m_btIndexName, 0, 0x15);
            Buffer.BlockCopy(f_stInfoFeedEquityIndexEventInfo.Message, 0, f_objTickerPlantEventTracker.m_btMessage, 0, 0x81);
            f_objTickerPlantEventTracker.m_nCloseIndexValue = f_stInfoFeedEquityIndexEventInfo.CloseIndexValue;
            f_objTickerPlantEventTracker.m_nPreviousCloseIndexValue = f_stInfoFeedEquityIndexEventInfo.PreviousCloseIndexValue;
            f_objTickerPlantEventTracker.m_nOpenGap = f_stInfoFeedEquityIndexEventInfo.OpenGap;
            return 0;
        }

        /// <summary>
        /// Copies an F&amp;O block deal struct, with the header code fixed at 8. Beyond the equity
        /// block deal fields it carries the contract description (7 byte instrument, strike, 3 byte
        /// option type, expiry, market type), the contracts traded and the two instrument
        /// identifiers.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedFAOBlockDealInfo f_stInfoFeedFAOBlockDealInfo, CTickerPlantFAOBlockDealInfo f_objTickerPlantFAOBlockDealInfo)
        {
            f_objTickerPlantFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedFAOBlockDealInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedFAOBlockDealInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 8;
            f_objTickerPlantFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedFAOBlockDealInfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedFAOBlockDealInfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedFAOBlockDealInfo.InfoFeedMsgHeader.SegmentId;
            Buffer.BlockCopy(f_stInfoFeedFAOBlockDealInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantFAOBlockDealInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantFAOBlockDealInfo.m_nEventId = f_stInfoFeedFAOBlockDealInfo.EventId;
            f_objTickerPlantFAOBlockDealInfo.m_nFTCode = f_stInfoFeedFAOBlockDealInfo.FTCode;
            Buffer.BlockCopy(f_stInfoFeedFAOBlockDealInfo.Symbol, 0, f_objTickerPlantFAOBlockDealInfo.m_btSymbol, 0, 0x10);
            Buffer.BlockCopy(f_stInfoFeedFAOBlockDealInfo.Instrument, 0, f_objTickerPlantFAOBlockDealInfo.m_btInstrument, 0, 7);
            f_objTickerPlantFAOBlockDealInfo.m_nStrikePrice = f_stInfoFeedFAOBlockDealInfo.StrikePrice;
            Buffer.BlockCopy(f_stInfoFeedFAOBlockDealInfo.OptionType, 0, f_objTickerPlantFAOBlockDealInfo.m_btOptionType, 0, 3);
            f_objTickerPlantFAOBlockDealInfo.m_nExpiryDate = f_stInfoFeedFAOBlockDealInfo.ExpiryDate;
            f_objTickerPlantFAOBlockDealInfo.m_btMarketType = f_stInfoFeedFAOBlockDealInfo.MarketType;
            f_objTickerPlantFAOBlockDealInfo.BuySellIndicator = f_stInfoFeedFAOBlockDealInfo.BuySellIndicator;
            f_objTickerPlantFAOBlockDealInfo.m_nOpenPrice = f_stInfoFeedFAOBlockDealInfo.OpenPrice;
            f_objTickerPlantFAOBlockDealInfo.m_nHighPrice = f_stInfoFeedFAOBlockDealInfo.HighPrice;
            f_objTickerPlantFAOBlockDealInfo.m_nLowPrice = f_stInfoFeedFAOBlockDealInfo.LowPrice;
            f_objTickerPlantFAOBlockDealInfo.m_nClosePrice = f_stInfoFeedFAOBlockDealInfo.ClosePrice;
            f_objTickerPlantFAOBlockDealInfo.m_nPreviousClosePrice = f_stInfoFeedFAOBlockDealInfo.PreviousClosePrice;
            f_objTickerPlantFAOBlockDealInfo.m_nTotalVolume = f_stInfoFeedFAOBlockDealInfo.TotalVolume;
            f_objTickerPlantFAOBlockDealInfo.m_nNoOfDeals = f_stInfoFeedFAOBlockDealInfo.NoOfDeals;
            f_objTickerPlantFAOBlockDealInfo.m_nAvgPrice = f_stInfoFeedFAOBlockDealInfo.AvgPrice;
            f_objTickerPlantFAOBlockDealInfo.PreviousBDLTP = f_stInfoFeedFAOBlockDealInfo.PreviousBDLTP;
            f_objTickerPlantFAOBlockDealInfo.m_nLastBlockDealQty = f_stInfoFeedFAOBlockDealInfo.LastBlockDealQty;
            f_objTickerPlantFAOBlockDealInfo.m_nTotalBlockDealQty = f_stInfoFeedFAOBlockDealInfo.TotalBlockDealQty;
            f_objTickerPlantFAOBlockDealInfo.m_nTotalBlockDealValue = f_stInfoFeedFAOBlockDealInfo.TotalBlockDealValue;
            f_objTickerPlantFAOBlockDealInfo.m_nContractTraded = f_stInfoFeedFAOBlockDealInfo.ContractTraded;
            f_objTickerPlantFAOBlockDealInfo.m_nInstrumentIdentifier = f_stInfoFeedFAOBlockDealInfo.InstrumentIdentifier;
            f_objTickerPlantFAOBlockDealInfo.m_nIdentifierOfTheUnderlying = f_stInfoFeedFAOBlockDealInfo.IdentifierOfTheUnderlying;
            return 0;
        }

        /// <summary>
        /// F&amp;O event converter. It carries the contract description, underlying value, volume,
        /// open interest and the 129 byte message, which lands in the tracker's l_btMessage field.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedFAOEventInfo f_stInfoFeedFAOEventInfo, CTickerPlantEventTrackerFAO f_objTickerPlantEventTrackerFAO)
        {
            short l_nMsgCode = 0;
            f_objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedFAOEventInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedFAOEventInfo.InfoFeedMsgHeader.MsgCategory;
            // 80008, 80009, 80016 and 80017 map to feed minus 79999, so 80016 gives 17. 80030 and
            // 80031 map to 15 and 16. 80052 to 80062 map to feed minus 80002, so 80057 gives 55.
            // Unlisted codes yield 0.
            switch (f_stInfoFeedFAOEventInfo.InfoFeedMsgHeader.MsgCode)
            {
                case 80008:
                    l_nMsgCode = 9;
                    break;

                case 80009:
                    l_nMsgCode = 10;
                    break;

                case 80016:
                    l_nMsgCode = 17;
                    break;

                case 80017:
                    l_nMsgCode = 18;
                    break;

                case 80030:
                    l_nMsgCode = 15;
                    break;

                case 80031:
                    l_nMsgCode = 16;
                    break;

                case 80052:
                    l_nMsgCode = 50;
                    break;

                case 80053:
                    l_nMsgCode = 51;
                    break;

                case 80054:
                    l_nMsgCode = 52;
                    break;

                case 80055:
                    l_nMsgCode = 53;
                    break;

                case 80056:
                    l_nMsgCode = 54;
                    break;

                case 80057:
                    l_nMsgCode = 55;
                    break;

                case 80058:
                    l_nMsgCode = 56;
                    break;

                case 80059:
                    l_nMsgCode = 57;
                    break;

                case 80060:
                    l_nMsgCode = 58;
                    break;

                case 80061:
                    l_nMsgCode = 59;
                    break;

                case 80062:
                    l_nMsgCode = 60;
                    break;
            }
            f_objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgCode = l_nMsgCode;
            f_objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedFAOEventInfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedFAOEventInfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedFAOEventInfo.InfoFeedMsgHeader.SegmentId;
            Buffer.BlockCopy(f_stInfoFeedFAOEventInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantEventTrackerFAO.m_nEventId = f_stInfoFeedFAOEventInfo.EventId;
            f_objTickerPlantEventTrackerFAO.m_nFTCode = f_stInfoFeedFAOEventInfo.FTCode;
            Buffer.BlockCopy(f_stInfoFeedFAOEventInfo.Symbol, 0, f_objTickerPlantEventTrackerFAO.m_btSymbol, 0, 0x10);
            Buffer.BlockCopy(f_stInfoFeedFAOEventInfo.Instrument, 0, f_objTickerPlantEventTrackerFAO.m_btInstrument, 0, 7);
            f_objTickerPlantEventTrackerFAO.m_nStrikePrice = f_stInfoFeedFAOEventInfo.StrikePrice;
            Buffer.BlockCopy(f_stInfoFeedFAOEventInfo.OptionType, 0, f_objTickerPlantEventTrackerFAO.m_btOptionType, 0, 3);
            f_objTickerPlantEventTrackerFAO.m_nExpiryDate = f_stInfoFeedFAOEventInfo.ExpiryDate;
            f_objTickerPlantEventTrackerFAO.m_btMarketType = f_stInfoFeedFAOEventInfo.MarketType;
            f_objTickerPlantEventTrackerFAO.m_nClosePrice = f_stInfoFeedFAOEventInfo.ClosePrice;
            f_objTickerPlantEventTrackerFAO.m_nPreviousClosePrice = f_stInfoFeedFAOEventInfo.PreviousClosePrice;
            f_objTickerPlantEventTrackerFAO.m_nUnderlyingValue = f_stInfoFeedFAOEventInfo.UnderlyingValue;
            f_objTickerPlantEventTrackerFAO.m_nCurrentVolume = f_stInfoFeedFAOEventInfo.CurrentVolume;
            f_objTickerPlantEventTrackerFAO.m_nCurrentOI = f_stInfoFeedFAOEventInfo.CurrentOI;
            f_objTickerPlantEventTrackerFAO.m_nOpenGap = f_stInfoFeedFAOEventInfo.OpenGap;
            Buffer.BlockCopy(f_stInfoFeedFAOEventInfo.Message, 0, f_objTickerPlantEventTrackerFAO.l_btMessage, 0, 0x81);
            f_objTickerPlantEventTrackerFAO.m_nInstrumentIdentifier = f_stInfoFeedFAOEventInfo.InstrumentIdentifier;
            f_objTickerPlantEventTrackerFAO.m_nIdentifierOfTheUnderlying = f_stInfoFeedFAOEventInfo.IdentifierOfTheUnderlying;
            return 0;
        }

        /// <summary>
        /// Fills the caller's list from the contract master for one segment and instrument type,
        /// with no lock taken.
        /// </summary>
        public short GetArrayList(int f_nSegmentID, int f_nInstrumentType, ref ArrayList f_objArrayList)
        {
            if (-1 == this.m_objContractInfoMaster.GetArrayList(f_nSegmentID, f_nInstrumentType, ref f_objArrayList))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Reads one bond's schedule into the caller's DataSet while holding m_objMREBondMaster, so
        /// it cannot interleave with UpdateBondScheduleFileInfo. The return inside try still
        /// releases the lock, because the finally block runs before the method exits.
        /// </summary>
        public short GetBondScheduleInfo(int f_nTPNTCode, ref DataSet f_objScheduleInfoDataSet)
        {
            object l_objLock;
            // The lock object is copied into a local as it is entered, so Exit releases exactly
            // the object that was entered even if the public static field is reassigned meanwhile.
            // Enter sits outside try, so a failed Enter never reaches the Exit in finally.
            Monitor.Enter(l_objLock = m_objMREBondMaster);
            try
            {
                if (-1 == this.m_objBondScheduleInfo.GetBondScheduleInfo(f_nTPNTCode, ref f_objScheduleInfoDataSet))
                {
                    return -1;
                }
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return 0;
        }

        /// <summary>
        /// Returns the bond master's maximum update time under the bond lock. There is no catch, so
        /// an exception from the master propagates after the lock is released.
        /// </summary>
        public int GetBondScheduleMaxLastUpdateTime()
        {
            int l_nMaxLastUpdateTime = 0;
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMREBondMaster);
            try
            {
                l_nMaxLastUpdateTime = this.m_objBondScheduleInfo.GetMaxLastUpdateTime();
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return l_nMaxLastUpdateTime;
        }

        /// <summary>
        /// The commodity catalog read takes no lock, unlike the company catalog read below. A
        /// failure is logged and -1 is returned.
        /// </summary>
        public short GetCommodityCatalogMaster(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, TickerPlant_Common.CLINKLIST f_objLinkListCommodityCatalogMaster)
        {
            if (-1 == this.m_objCommodityCatalogMasterInfo.GetCommodityCatalogMaster(f_objTickerPlantPortFolioInfo, f_objLinkListCommodityCatalogMaster))
            {
                TickerPlant_Common.CErrorLog.WriteLog("GlobalDatainfo.cs", " GetCommodityCatalogMaster()", "GetCommodityCatalogMaster() Failed.", 4);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Fills the caller's list from the company catalog for a portfolio under
        /// m_objMREComCMaster, and passes f_bIsSymbolExists through unchanged. The failure log is
        /// written while the lock is still held.
        /// </summary>
        public short GetCompanyCatalogMaster(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, TickerPlant_Common.CLINKLIST f_objLinkListCompanyCatalogMaster, bool f_bIsSymbolExists)
        {
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMREComCMaster);
            try
            {
                if (-1 == this.m_objCompanyCatalogMasterInfo.GetCompanyCatalogMaster(f_objTickerPlantPortFolioInfo, f_objLinkListCompanyCatalogMaster, f_bIsSymbolExists))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("GlobalDatainfo.cs", " GetCompanyCatalogMaster()", "GetCompanyCatalogMaster() Failed.", 4);
                    return -1;
                }
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return 0;
        }

        /// <summary>
        /// This method and the two temp variants below take m_objMREComCMaster and ask the main
        /// catalog object. Any exception propagates once the lock is released.
        /// </summary>
        public int GetCompanyCatalogMaxLastUpadateTime()
        {
            int l_nMaxLastUpdateTime = 0;
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMREComCMaster);
            try
            {
                l_nMaxLastUpdateTime = this.m_objCompanyCatalogMasterInfo.CompanyCatalogMaxLastUpdateTime();
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return l_nMaxLastUpdateTime;
        }

        public int GetCompanyCatalogTempMaxLastUpadateTime()
        {
            int l_nMaxLastUpdateTime = 0;
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMREComCMaster);
            try
            {
                l_nMaxLastUpdateTime = this.m_objCompanyCatalogMasterInfo.GetCompanyCatalogTempMaxLastUpdateTime();
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return l_nMaxLastUpdateTime;
        }

        public int GetCompanyCatalogTempMinLastUpadateTime()
        {
            int l_nMinLastUpdateTime = 0;
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMREComCMaster);
            try
            {
                l_nMinLastUpdateTime = this.m_objCompanyCatalogMasterInfo.GetCompanyCatalogTempMinLastUpdateTime();
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return l_nMinLastUpdateTime;
        }

        /// <summary>
        /// This method and the two temp variants below take m_objMRECompanyMaster, so they wait
        /// while an incremental company master update is running.
        /// </summary>
        public int GetCompanyMasterMaxLastUpadateTime()
        {
            int l_nMaxLastUpdateTime = 0;
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMRECompanyMaster);
            try
            {
                l_nMaxLastUpdateTime = this.m_objCompanyMasterInfo.GetCompanyMasterMaxLastUpdateTime();
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return l_nMaxLastUpdateTime;
        }

        public int GetCompanyMasterTempMaxLastUpadateTime()
        {
            int l_nMaxLastUpdateTime = 0;
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMRECompanyMaster);
            try
            {
                l_nMaxLastUpdateTime = this.m_objCompanyMasterInfo.GetCompanyMasterTempMaxLastUpdateTime();
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return l_nMaxLastUpdateTime;
        }

        public int GetCompanyMasterTempMinLastUpadateTime()
        {
            int l_nMinLastUpdateTime = 0;
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMRECompanyMaster);
            try
            {
                l_nMinLastUpdateTime = this.m_objCompanyMasterInfo.GetCompanyMasterTempMinLastUpdateTime();
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return l_nMinLastUpdateTime;
        }

        /// <summary>
        /// Resolves an FT code to a display name in three steps: the cache, then the company master
        /// under its lock, then the commodity catalog. A cache hit takes no lock at all. A -1 from
        /// either source returns -1 and caches nothing.
        /// </summary>
        public short GetCompanyName(int f_nFTCode, ref string f_strCompanyName)
        {
            // The cache check reads the table without taking a lock. Writes at the end lock the
            // table object itself, not m_objMRECompanyMaster.
            if (this.m_objHashTableFTCodeCompanyName.Contains(f_nFTCode.ToString()))
            {
                // Only non-empty strings are ever stored, so a hit always yields a non-empty name.
                f_strCompanyName = (string)this.m_objHashTableFTCodeCompanyName[f_nFTCode.ToString()];
            }
            else
            {
                object l_objLock;
                Monitor.Enter(l_objLock = m_objMRECompanyMaster);
                try
                {
                    // The company master lock covers only this lookup. The commodity fallback and
                    // the cache write below run after the lock is released.
                    if (-1 == this.m_objCompanyMasterInfo.GetCompanyName(f_nFTCode, ref f_strCompanyName))
                    {
                        return -1;
                    }
                }
                finally
                {
                    Monitor.Exit(l_objLock);
                }
                // The commodity catalog is tried only when the company master returned success
                // with an empty name. An empty result from both sources is not cached.
                if ((f_strCompanyName == "") && (-1 == this.m_objCommodityCatalogMasterInfo.GetCommodityName(f_nFTCode, ref f_strCompanyName)))
                {
                    return -1;
                }
                // Writers are serialised on the table, and an existing key is overwritten.
                if (f_strCompanyName != "")
                {
                    lock (this.m_objHashTableFTCodeCompanyName)
                    {
                        this.m_objHashTableFTCodeCompanyName[f_nFTCode.ToString()] = f_strCompanyName;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Fills the caller's list with the company master's scrips for one sector code, under the
        /// company master lock.
        /// </summary>
        public short GetCompanyScripMasterList(int f_nSectorCode, ref TickerPlant_Common.CLINKLIST f_objCompanyScripMasterList)
        {
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMRECompanyMaster);
            try
            {
                if (-1 == this.m_objCompanyMasterInfo.GetCompanyScripMasterList(f_nSectorCode, ref f_objCompanyScripMasterList))
                {
                    return -1;
                }
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return 0;
        }

        /// <summary>
        /// Unlike the temp variants further down, an exception here is logged and turned into -1,
        /// so a caller sees -1 on failure instead of 0.
        /// </summary>
        public int GetCompanyShareDetailsMasterMaxLastUpdateTime()
        {
            int l_nMaxLastUpdateTime = 0;
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMRECompanyShareDetails);
            try
            {
                try
                {
                    l_nMaxLastUpdateTime = this.m_objCompanyShareDetails.GetMaxLastUpdateTime();
                }
                catch (Exception)
                {
                    CErrorLog.WriteLog("GlobalDatainfo.cs", " GetCompanyShareDetailsMasterMaxLastUpdateTime()", " Failed.", 4);
                    return -1;
                }
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return l_nMaxLastUpdateTime;
        }

        /// <summary>
        /// A -1 result and an exception are logged with the same text and both return -1, so the
        /// log does not show which one happened.
        /// </summary>
        public short GetCompanyShareDetailsScripMasterList(int f_nFTCode, ref TickerPlant_Common.CLINKLIST f_objCompanyShareDetailsMasterList)
        {
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMRECompanyShareDetails);
            try
            {
                try
                {
                    if (-1 == this.m_objCompanyShareDetails.GetCompanyShareDetailsScripMasterList(f_nFTCode, ref f_objCompanyShareDetailsMasterList))
                    {
                        CErrorLog.WriteLog("GlobalDatainfo.cs", " GetCompanyShareDetailsScripMasterList()", " Failed.", 4);
                        return -1;
                    }
                }
                catch (Exception)
                {
                    CErrorLog.WriteLog("GlobalDatainfo.cs", " GetCompanyShareDetailsScripMasterList()", " Failed.", 4);
                    return -1;
                }
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return 0;
        }

        /// <summary>
        /// Looks up an expiry date by key in the contract master with no lock. f_nExpiryDate is
        /// written only by the contract master.
        /// </summary>
        public short GetContractMasterInfo(string f_strKey, ref int f_nExpiryDate)
        {
            if (-1 == this.m_objContractInfoMaster.GetContractMasterInfo(f_strKey, ref f_nExpiryDate))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// The catalog's result is not checked, so this returns 0 whenever no exception escapes,
        /// whether or not the FT code was found. Callers must judge the outcome from
        /// f_strCompanyName.
        /// </summary>
        public short GetFTDescr(int f_nFTCode, ref string f_strCompanyName)
        {
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMREComCMaster);
            try
            {
                this.m_objCompanyCatalogMasterInfo.GetFTDescr(f_nFTCode, ref f_strCompanyName);
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return 0;
        }

        /// <summary>
        /// Fills the caller's list with the catalog's descriptions for one FT code under the
        /// catalog lock. A failure is logged and -1 is returned.
        /// </summary>
        public short GetFTDescription(int f_nFTCode, TickerPlant_Common.CLINKLIST f_objLinkListFTDescription)
        {
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMREComCMaster);
            try
            {
                if (-1 == this.m_objCompanyCatalogMasterInfo.GetFTDescription(f_nFTCode, f_objLinkListFTDescription))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("GlobalDatainfo.cs", " GetFTDescription()", "GetFTDescription() Failed.", 4);
                    return -1;
                }
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return 0;
        }

        /// <summary>
        /// Looks up one contributor scrip by contributor, city and region code, with no lock. The
        /// result comes back through the ref parameter.
        /// </summary>
        public short GetIntlContributorScripInfo(int f_nContributorCode, int f_nCityCode, int f_nRegionCode, ref CTickerPlantIntlContributorScripInfo f_objTickerPlantIntlContributorScripInfo)
        {
            if (-1 == this.m_objIntlContributorMasterInfo.GetIntlContributorScripInfo(f_nContributorCode, f_nCityCode, f_nRegionCode, ref f_objTickerPlantIntlContributorScripInfo))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Passes the caller's table by ref to the contributor master, with no lock taken.
        /// </summary>
        public short GetIntlContributorScripInfo(ref Hashtable f_objIntlContributorMasterHashTable)
        {
            if (-1 == this.m_objIntlContributorMasterInfo.GetIntlContributorScripInfo(ref f_objIntlContributorMasterHashTable))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// The name-to-code lookup runs on the sector master under the sector lock. The FT code
        /// overload below uses the company master and its lock instead.
        /// </summary>
        public short GetSectorCode(string f_strSectorName, ref int f_nSectorCode)
        {
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMRESectorMaster);
            try
            {
                if (-1 == this.m_objSectorMasterInfo.GetSectorCode(f_strSectorName, ref f_nSectorCode))
                {
                    return -1;
                }
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return 0;
        }

        /// <summary>
        /// Finds the sector of one FT code through the company master, so it waits on
        /// m_objMRECompanyMaster, not the sector lock.
        /// </summary>
        public short GetSectorCode(int f_nFTCode, ref int f_nSectorCode)
        {
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMRECompanyMaster);
            try
            {
                if (-1 == this.m_objCompanyMasterInfo.GetSectorCode(f_nFTCode, ref f_nSectorCode))
                {
                    return -1;
                }
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return 0;
        }

        /// <summary>
        /// Builds a SectorMaster table straight from the database, not from the cached sector
        /// master, under the sector lock: the masters download and the post-login work call it at once, and the query's
        /// reader is the instance's. Rows with nUpdFlag equal to 1 are left out.
        /// </summary>
        public short GetSectorMasterFileInfo(DataSet f_objSectorMasterDataSet)
        {
            // The three columns are built without a DataType, so they default to string. A sector
            // code of 12 is stored as the text "12".
            DataTable l_objSectorTable = new DataTable("SectorMaster");
            DataColumn l_objSecCodeColumn = new DataColumn("SecCode");
            DataColumn l_objSecNameColumn = new DataColumn("SecName");
            DataColumn l_objSecLNameColumn = new DataColumn("SecLName");
            l_objSectorTable.Columns.Add(l_objSecCodeColumn);
            l_objSectorTable.Columns.Add(l_objSecNameColumn);
            l_objSectorTable.Columns.Add(l_objSecLNameColumn);
            int l_nSecCode = 0;
            string l_strSecLName = "";
            string l_strSecName = "";
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMRESectorMaster);
            try
            {
                // The concatenation yields select * from SectorMaster where nUpdFlag !=1. Under
                // SQL comparison rules, rows whose nUpdFlag is NULL are excluded as well.
                this.m_strQueryString = "select * from SectorMaster where nUpdFlag !=" + 1;
                this.m_objDataReader = (OleDbDataReader)this.m_objDataLayer.ExecuteQuery(this.m_strQueryString);
                // A null reader skips the loop and still returns 0, so the caller receives an
                // empty SectorMaster table instead of an error.
                if (this.m_objDataReader != null)
                {
                    while (this.m_objDataReader.Read())
                    {
                        // GetInt32 needs nSecCode to be a 32-bit integer column, or it throws
                        // InvalidCastException. The name columns go through GetValue and ToString,
                        // so any column type works, and a DBNull becomes an empty string.
                        l_nSecCode = this.m_objDataReader.GetInt32(this.m_objDataReader.GetOrdinal("nSecCode"));
                        l_strSecName = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSecName")).ToString().Trim();
                        l_strSecLName = this.m_objDataReader.GetValue(this.m_objDataReader.GetOrdinal("sSecLName")).ToString().Trim();
                        DataRow l_objRow = null;
                        l_objRow = l_objSectorTable.NewRow();
                        l_objRow[l_objSecCodeColumn] = l_nSecCode;
                        l_objRow[l_objSecNameColumn] = l_strSecName;
                        l_objRow[l_objSecLNameColumn] = l_strSecLName;
                        l_objSectorTable.Rows.Add(l_objRow);
                    }
                    // The reader is closed while the lock is still held, before another thread can
                    // reassign m_objDataReader.
                    this.m_objDataReader.Close();
                    this.m_objDataReader.Dispose();
                }
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            // The table is added after the lock is released. If the DataSet already has a table
            // named SectorMaster, Tables.Add throws DuplicateNameException, so each call needs a
            // DataSet without one.
            f_objSectorMasterDataSet.Tables.Add(l_objSectorTable);
            return 0;
        }

        /// <summary>
        /// Passes the caller's sector table by ref to the sector master under the sector lock. A
        /// failure is logged and -1 is returned.
        /// </summary>
        public short GetSectorName(ref Hashtable f_objSectorHashTable)
        {
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMRESectorMaster);
            try
            {
                if (-1 == this.m_objSectorMasterInfo.GetSectorName(ref f_objSectorHashTable))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("GlobalDatainfo.cs", " GetSectorName()", "GetSectorName() Failed.", 4);
                    return -1;
                }
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return 0;
        }

        /// <summary>
        /// Looks up one sector's name by code. On failure it writes the same log text as the table
        /// overload, so the two cannot be told apart in the log.
        /// </summary>
        public short GetSectorName(int f_nSectorCode, ref string f_strSectorName)
        {
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMRESectorMaster);
            try
            {
                if (-1 == this.m_objSectorMasterInfo.GetSectorName(f_nSectorCode, ref f_strSectorName))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("GlobalDatainfo.cs", " GetSectorName()", "GetSectorName() Failed.", 4);
                    return -1;
                }
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return 0;
        }

        /// <summary>
        /// Reads the sector master's max update time under the sector lock. There is no catch, so
        /// exceptions propagate after the lock is released.
        /// </summary>
        public int GetSectorMasterMaxLastUpdateTime()
        {
            int l_nMaxLastUpdateTime = 0;
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMRESectorMaster);
            try
            {
                l_nMaxLastUpdateTime = this.m_objSectorMasterInfo.GetMaxLastUpdateTime();
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return l_nMaxLastUpdateTime;
        }

        /// <summary>
        /// The temp bond bounds, here and in the Min method below, come from
        /// m_objBondScheduleInfo's own temp accessors, under the bond lock.
        /// </summary>
        public int GetTempBondScheduleMaxLastUpdateTime()
        {
            int l_nMaxLastUpdateTime = 0;
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMREBondMaster);
            try
            {
                l_nMaxLastUpdateTime = this.m_objBondScheduleInfo.GetTempMaxLastUpdateTime();
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return l_nMaxLastUpdateTime;
        }

        public int GetTempBondScheduleMinLastUpdateTime()
        {
            int l_nMinLastUpdateTime = 0;
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMREBondMaster);
            try
            {
                l_nMinLastUpdateTime = this.m_objBondScheduleInfo.GetTempMinLastUpdateTime();
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return l_nMinLastUpdateTime;
        }

        /// <summary>
        /// If the share details object throws, the error is logged and 0 is returned, because the result
        /// keeps its initial value. The Min variant below behaves the same way.
        /// </summary>
        public int GetTempCompanyShareDetailsMaxLastUpdateTime()
        {
            int l_nMaxLastUpdateTime = 0;
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMRECompanyShareDetails);
            try
            {
                try
                {
                    l_nMaxLastUpdateTime = this.m_objCompanyShareDetails.GetCompanyShareDetailsTempMaxLastUpdateTime();
                }
                catch (Exception)
                {
                    CErrorLog.WriteLog("GlobalDatainfo.cs", " GetTempCompanyShareDetailsMaxLastUpdateTime()", " Failed.", 4);
                }
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return l_nMaxLastUpdateTime;
        }

        public int GetTempCompanyShareDetailsMinLastUpdateTime()
        {
            int l_nMinLastUpdateTime = 0;
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMRECompanyShareDetails);
            try
            {
                try
                {
                    l_nMinLastUpdateTime = this.m_objCompanyShareDetails.GetCompanyShareDetailsTempMinLastUpdateTime();
                }
                catch (Exception)
                {
                    CErrorLog.WriteLog("GlobalDatainfo.cs", " GetTempCompanyShareDetailsMinLastUpdateTime()", " Failed.", 4);
                }
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return l_nMinLastUpdateTime;
        }

        /// <summary>
        /// Loads in two steps: the catalog first reads its file into a fresh list, then loads
        /// itself from that list. If reading fails, the load is not attempted, and each failure is
        /// logged with its step name. No lock is taken, so lookups running during the load are not
        /// held back.
        /// </summary>
        public short InitializeCommodityCatalogMasterFileInfo()
        {
            TickerPlant_Common.CLINKLIST l_objMasterList = new TickerPlant_Common.CLINKLIST();
            if (-1 == this.m_objCommodityCatalogMasterInfo.GetCommodityCatalogMasterFileInfo(l_objMasterList))
            {
                TickerPlant_Common.CErrorLog.WriteLog("GlobalDatainfo.cs", " InitializeCommodityCatalogMasterFileInfo()", "GetCommodityCatalogMasterFileInfo() Failed.", 4);
                return -1;
            }
            if (-1 == this.m_objCommodityCatalogMasterInfo.LoadCommodityCatalogMasterFileInfo(l_objMasterList))
            {
                TickerPlant_Common.CErrorLog.WriteLog("GlobalDatainfo.cs", " InitializeCommodityCatalogMasterFileInfo()", "LoadCommodityCatalogMasterFileInfo() Failed.", 4);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Same two-step pattern as the commodity catalog, applied to the contract master. The
        /// temporary list is dropped on return.
        /// </summary>
        public short InitializeContractInfoMasterFileInfo()
        {
            TickerPlant_Common.CLINKLIST l_objMasterList = new TickerPlant_Common.CLINKLIST();
            if (-1 == this.m_objContractInfoMaster.GetContractInfoMasterFileInfo(l_objMasterList))
            {
                TickerPlant_Common.CErrorLog.WriteLog("GlobalDatainfo.cs", " InitializeContractInfoMasterFileInfo()", "GetContractInfoMasterFileInfo() Failed.", 4);
                return -1;
            }
            if (-1 == this.m_objContractInfoMaster.LoadContractInfoMasterFileInfo(l_objMasterList))
            {
                TickerPlant_Common.CErrorLog.WriteLog("GlobalDatainfo.cs", " InitializeContractInfoMasterFileInfo()", "LoadContractInfoMasterFileInfo() Failed.", 4);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Same two-step pattern for the international contributor master, also without a lock.
        /// </summary>
        public short InitializeIntlContributorFileInfo()
        {
            TickerPlant_Common.CLINKLIST l_objMasterList = new TickerPlant_Common.CLINKLIST();
            if (-1 == this.m_objIntlContributorMasterInfo.GetIntlContributorMasterFileInfo(l_objMasterList))
            {
                TickerPlant_Common.CErrorLog.WriteLog("GlobalDatainfo.cs", " InitializeIntlContributorFileInfo()", "GetIntlContributorMasterFileInfo() Failed.", 4);
                return -1;
            }
            if (-1 == this.m_objIntlContributorMasterInfo.LoadIntlContributorMasterFileInfo(l_objMasterList))
            {
                TickerPlant_Common.CErrorLog.WriteLog("GlobalDatainfo.cs", " InitializeIntlContributorFileInfo()", "LoadIntlContributorMasterFileInfo() Failed.", 4);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Applies a bond schedule file under the bond lock, so bond schedule reads wait until it
        /// finishes. The log entry names InitializeBondScheduleFileInfo and
        /// LoadBondScheduleFileInfo, so search for those texts when tracing a failure.
        /// </summary>
        public short UpdateBondScheduleFileInfo(string f_strFileName)
        {
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMREBondMaster);
            try
            {
                if (-1 == this.m_objBondScheduleInfo.UpdateBondScheduleFileInfo(f_strFileName))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("GlobalDatainfo.cs", " InitializeBondScheduleFileInfo()", "LoadBondScheduleFileInfo() Failed.", 4);
                    return -1;
                }
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return 0;
        }

        /// <summary>
        /// Applies an incremental share details file under the share details lock. A -1 result and
        /// an exception log the same text and both return -1.
        /// </summary>
        public short UpdateCompanyShareDetailsScripMasterIncrementalFileInfo(string f_strFileName)
        {
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMRECompanyShareDetails);
            try
            {
                try
                {
                    if (-1 == this.m_objCompanyShareDetails.UpdateCompanyShareDetailsScripMasterIncrementalFileInfo(f_strFileName))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog("GlobalDatainfo.cs", " UpdateCompanyShareDetailsScripMasterIncrementalFileInfo()", " Failed.", 4);
                        return -1;
                    }
                }
                catch (Exception)
                {
                    TickerPlant_Common.CErrorLog.WriteLog("GlobalDatainfo.cs", " UpdateCompanyShareDetailsScripMasterIncrementalFileInfo()", " Failed.", 4);
                    return -1;
                }
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return 0;
        }

        /// <summary>
        /// Applies an incremental scrip master file to the company master under
        /// m_objMRECompanyMaster. Names already in the FT code cache are left as they were.
        /// </summary>
        public short UpdateScripMasterIncrementalCompanyMasterFileInfo(string f_strFileName)
        {
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMRECompanyMaster);
            try
            {
                if (-1 == this.m_objCompanyMasterInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("GlobalDatainfo.cs", " UpdateScripMasterIncrementalFileInfo()", " UpdateScripMasterIncrementalFileInfo() Failed.", 4);
                    return -1;
                }
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return 0;
        }

        /// <summary>
        /// Applies an incremental scrip master file to the company catalog under
        /// m_objMREComCMaster. Its log text matches that of the company master update above, so the
        /// log line alone does not show which master failed.
        /// </summary>
        public short UpdateScripMasterIncrementalFileInfo(string f_strFileName)
        {
            object l_objLock;
            Monitor.Enter(l_objLock = m_objMREComCMaster);
            try
            {
                if (-1 == this.m_objCompanyCatalogMasterInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("GlobalDatainfo.cs", " UpdateScripMasterIncrementalFileInfo()", " UpdateScripMasterIncrementalFileInfo() Failed.", 4);
                    return -1;
                }
            }
            finally
            {
                Monitor.Exit(l_objLock);
            }
            return 0;
        }
    }
}
