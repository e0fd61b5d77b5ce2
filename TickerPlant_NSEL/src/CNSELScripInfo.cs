/*
 * Reads NSEL scrip master records from fixed-size binary files and fronts two CNSELSPOTScripInfo
 * stores, a main one and a temporary one. GetNSELScripMasterFileInfo finds the file under the
 * terminal's MarketViewTerminalMasters folder. ReadScripMasterRecords unpacks each record-sized
 * chunk into tagInfoFeedNSELScripInfo through unmanaged memory, and ConvertStructToClassInfo
 * copies it into a new CTickerPlantNSELScripInfo added to the caller's list. Most lookups forward
 * to the main store, log a -1 from it and return -1, and map any other result to 0. The Temp
 * methods act only on the second store.
 */
namespace TickerPlant_NSEL
{
    using System;
    using System.Collections;
    using System.IO;
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    public class CNSELScripInfo
    {
        /// <summary>
        /// Main store: all lookups, loads, writes and Cleanup go here.
        /// </summary>
        private CNSELSPOTScripInfo m_objNSELSPOTScripInfo;
        /// <summary>
        /// Second store, reached only through the Temp, ModifyTimeParam and
        /// GetNSELSPOTTempScripInfo methods; CleanupSPOT leaves it untouched.
        /// </summary>
        private CNSELSPOTScripInfo m_objTempNSELSPOTScripInfo;

        /// <summary>
        /// Both stores are created here, so every forwarding method has a non-null target.
        /// </summary>
        public CNSELScripInfo()
        {
            this.m_objNSELSPOTScripInfo = new CNSELSPOTScripInfo();
            this.m_objTempNSELSPOTScripInfo = new CNSELSPOTScripInfo();
        }

        /// <summary>
        /// Copies one unmarshalled record into the caller's object field by field, header first and
        /// then scrip detail. Scalars are assigned directly, and byte fields are copied with
        /// Buffer.BlockCopy using fixed counts. Both the source arrays and the destination's
        /// existing arrays must be at least as long as each count, or BlockCopy throws
        /// (ArgumentNullException on null, ArgumentException if too short). Always returns 0.
        /// </summary>
        private short ConvertStructToClassInfo(tagInfoFeedNSELScripInfo f_stInfoFeedNSELScripinfo, CTickerPlantNSELScripInfo f_objTickerPlantNSELScripInfo)
        {
            f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            // The 12-byte version is copied into the destination's own array rather than assigned,
            // so the destination never shares the struct's array.
            Buffer.BlockCopy(f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nFTCode = f_stInfoFeedNSELScripinfo.ScripDetail.FTCode;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nInstrumentIdentifier = f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentIdentifier;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nInstrumentType = f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentType;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nPermitTrading = f_stInfoFeedNSELScripinfo.ScripDetail.PermitTrading;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nContractStartDate = f_stInfoFeedNSELScripinfo.ScripDetail.ContractStartDate;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nLastTradingDate = f_stInfoFeedNSELScripinfo.ScripDetail.LastTradingDate;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nLotSize = f_stInfoFeedNSELScripinfo.ScripDetail.LotSize;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTickSize = f_stInfoFeedNSELScripinfo.ScripDetail.TickSize;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nDeliveryStartDate = f_stInfoFeedNSELScripinfo.ScripDetail.DeliveryStartDate;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nDeliveryEndDate = f_stInfoFeedNSELScripinfo.ScripDetail.DeliveryEndDate;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nIndexFlag = f_stInfoFeedNSELScripinfo.ScripDetail.IndexFlag;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nDefaultIndex = f_stInfoFeedNSELScripinfo.ScripDetail.DefaultIndex;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nGroupIndex = f_stInfoFeedNSELScripinfo.ScripDetail.GroupIndex;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nFeedFlag = f_stInfoFeedNSELScripinfo.ScripDetail.FeedFlag;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nLastModifiedDate = f_stInfoFeedNSELScripinfo.ScripDetail.LastModifiedDate;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nMinimumLot = f_stInfoFeedNSELScripinfo.ScripDetail.MinimumLot;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTenderPeriodStartDate = f_stInfoFeedNSELScripinfo.ScripDetail.TenderPeriodStartDate;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTenderPeriodEndDate = f_stInfoFeedNSELScripinfo.ScripDetail.TenderPeriodEndDate;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying = f_stInfoFeedNSELScripinfo.ScripDetail.IdentifieroftheUnderlying;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nOriginalExpiryDate = f_stInfoFeedNSELScripinfo.ScripDetail.OriginalExpiryDate;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nStrikePrice = f_stInfoFeedNSELScripinfo.ScripDetail.StrikePrice;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nCALevel = f_stInfoFeedNSELScripinfo.ScripDetail.CALevel;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nPriceQuoteQuantity = f_stInfoFeedNSELScripinfo.ScripDetail.PriceQuoteQuantity;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange = f_stInfoFeedNSELScripinfo.ScripDetail.TermsofDailyPriceRange;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nDailyPriceRange = f_stInfoFeedNSELScripinfo.ScripDetail.DailyPriceRange;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTenderPeriodIndicator = f_stInfoFeedNSELScripinfo.ScripDetail.TenderPeriodIndicator;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nSettlementMethod = f_stInfoFeedNSELScripinfo.ScripDetail.SettlementMethod;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTermsofMargin = f_stInfoFeedNSELScripinfo.ScripDetail.TermsofMargin;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nMarginRate = f_stInfoFeedNSELScripinfo.ScripDetail.MarginRate;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nBasePrice = f_stInfoFeedNSELScripinfo.ScripDetail.BasePrice;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nMaximumSingleTransactionQuantity = f_stInfoFeedNSELScripinfo.ScripDetail.MaximumSingleTransactionQuantity;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nMaximumSingleTransactionValue = f_stInfoFeedNSELScripinfo.ScripDetail.MaximumSingleTransactionValue;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nNearMonthInstrumentIdentifier = f_stInfoFeedNSELScripinfo.ScripDetail.NearMonthInstrumentIdentifier;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nFarMonthInstrumentIdentifier = f_stInfoFeedNSELScripinfo.ScripDetail.FarMonthInstrumentIdentifier;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTradingUnitFactor = f_stInfoFeedNSELScripinfo.ScripDetail.TradingUnitFactor;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nPriceNumerator = f_stInfoFeedNSELScripinfo.ScripDetail.PriceNumerator;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nPriceDenominator = f_stInfoFeedNSELScripinfo.ScripDetail.PriceDenominator;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nGeneralNumerator = f_stInfoFeedNSELScripinfo.ScripDetail.GeneralNumerator;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nGeneralDenominator = f_stInfoFeedNSELScripinfo.ScripDetail.GeneralDenominator;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nLastUpdateTime = f_stInfoFeedNSELScripinfo.ScripDetail.LastUpdateTime;
            // Each count is one larger than the like-named CNSELConstants length. For example,
            // InstrumentCode copies 14 against INFOFEED_NSEL_INSTRUMENT_CODE_LEN 13, and
            // Specification copies 0x65 (101) against 100. Resizing a field means changing both
            // places.
            Buffer.BlockCopy(f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentCode, 0, f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btInstrumentCode, 0, 14);
            Buffer.BlockCopy(f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentDescription, 0, f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btInstrumentDescription, 0, 0x1a);
            Buffer.BlockCopy(f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentDeleted, 0, f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btInstrumentDeleted, 0, 1);
            Buffer.BlockCopy(f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentInfo, 0, f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btInstrumentInfo, 0, 0x29);
            Buffer.BlockCopy(f_stInfoFeedNSELScripinfo.ScripDetail.CommodityGroup, 0, f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btCommodityGroup, 0, 0x1a);
            Buffer.BlockCopy(f_stInfoFeedNSELScripinfo.ScripDetail.NameofUnderlyingCommodity, 0, f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btNameofUnderlyingCommodity, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentName, 0, f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btInstrumentName, 0, 7);
            Buffer.BlockCopy(f_stInfoFeedNSELScripinfo.ScripDetail.OptionType, 0, f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedNSELScripinfo.ScripDetail.PriceQuoteUnit, 0, f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0, 6);
            Buffer.BlockCopy(f_stInfoFeedNSELScripinfo.ScripDetail.TradingUnit, 0, f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btTradingUnit, 0, 6);
            Buffer.BlockCopy(f_stInfoFeedNSELScripinfo.ScripDetail.DeliveryUnit, 0, f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btDeliveryUnit, 0, 6);
            Buffer.BlockCopy(f_stInfoFeedNSELScripinfo.ScripDetail.Specification, 0, f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btSpecification, 0, 0x65);
            return 0;
        }

        /// <summary>
        /// Fills f_objNSELScripMasterList with every record in the named file and always returns 0,
        /// even when nothing was read.
        /// </summary>
        public short GetNSELScripMasterFileInfo(string f_strFileName, CLINKLIST f_objNSELScripMasterList)
        {
            FileStream stream;
            string str = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters";
            // Creating the folder first keeps the CreateNew below from failing with
            // DirectoryNotFoundException on first use.
            if ((str != null) && !Directory.Exists(str))
            {
                Directory.CreateDirectory(str);
            }
            if (!str.EndsWith(@"\"))
            {
                str = str + @"\";
            }
            string strFilePath = str + f_strFileName;
            // An exact, case-sensitive name match picks the SPOT master, which is read through a
            // shared stream.
            if (f_strFileName == "NSELSPOTScripMaster.dat")
            {
                // A missing SPOT file is not an error: the list is left unchanged and 0 is
                // returned.
                if (!File.Exists(strFilePath))
                {
                    return 0;
                }
                // Reads through the stream held by the CGetNSELSPOTScripFromFile singleton instead
                // of opening strFilePath. That stream is rewound because its position is whatever
                // an earlier use left. It is not closed here because the singleton keeps it.
                stream = CGetNSELSPOTScripFromFile.GetObj_CGetNSELSPOTScripFromFile().l_ReadFileNSELSPOT;
                stream.Seek(0L, SeekOrigin.Begin);
                this.ReadScripMasterRecords(stream, f_objNSELScripMasterList);
            }
            else
            {
                // Any other missing file is created empty, so the Open below succeeds and the read
                // loop ends at once, leaving the list unchanged.
                if (!File.Exists(strFilePath))
                {
                    FileStream fs = new FileStream(strFilePath, FileMode.CreateNew);
                    fs.Close();
                }
                // Opened read-only and closed after reading, because this branch owns the stream,
                // unlike the shared SPOT stream above.
                stream = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);
                this.ReadScripMasterRecords(stream, f_objNSELScripMasterList);
                stream.Close();
            }
            return 0;
        }

        /// <summary>
        /// Reads from the stream's current position in record-sized chunks until Read returns 0,
        /// turning each chunk into a node for the list. The chunk size is Marshal.SizeOf of the
        /// struct, the same unit that CheckFileSizeIntegrity tests against.
        /// </summary>
        private void ReadScripMasterRecords(FileStream f_objStream, CLINKLIST f_objNSELScripMasterList)
        {
            byte[] btBuffer = new byte[Marshal.SizeOf(new tagInfoFeedNSELScripInfo())];
            while (f_objStream.Read(btBuffer, 0, btBuffer.Length) > 0)
            {
                // A fresh struct and destination object are made for each record, so each AddNode
                // call receives its own object.
                tagInfoFeedNSELScripInfo stInfoFeedNSELScripinfo = new tagInfoFeedNSELScripInfo();
                CTickerPlantNSELScripInfo f_objTickerPlantNSELScripInfo = new CTickerPlantNSELScripInfo();
                // The bytes pass through unmanaged memory because PtrToStructure reads only from a
                // pointer. It returns a managed copy, so the block can be released once the struct
                // is in hand.
                IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(stInfoFeedNSELScripinfo));
                Marshal.Copy(btBuffer, 0, ptr, Marshal.SizeOf(stInfoFeedNSELScripinfo));
                object obj2 = Marshal.PtrToStructure(ptr, stInfoFeedNSELScripinfo.GetType());
                stInfoFeedNSELScripinfo = (tagInfoFeedNSELScripInfo) obj2;
                // DestroyStructure frees memory the marshaler may hold inside the block, and
                // FreeCoTaskMem below frees the block itself. Both must stay paired with
                // AllocCoTaskMem, or every record leaks unmanaged memory.
                Marshal.DestroyStructure(ptr, stInfoFeedNSELScripinfo.GetType());
                this.ConvertStructToClassInfo(stInfoFeedNSELScripinfo, f_objTickerPlantNSELScripInfo);
                f_objNSELScripMasterList.AddNode(f_objTickerPlantNSELScripInfo);
                Marshal.FreeCoTaskMem(ptr);
            }
        }

        /// <summary>
        /// Looks up one SPOT scrip in the main store by FT code, instrument identifier and symbol
        /// bytes, filling the caller's object. Only an exact -1 from the store counts as failure
        /// and is logged; any other return becomes 0.
        /// </summary>
        public short GetNSELSPOTScripInfo(int f_nFTCode, int f_nInstrumentIdentifier, byte[] f_btSymbol, CTickerPlantNSELScripInfo f_objTickerPlantNSELScripInfo)
        {
            if (-1 == this.m_objNSELSPOTScripInfo.GetNSELSPOTScripInfo(f_nFTCode, f_nInstrumentIdentifier, f_btSymbol, f_objTickerPlantNSELScripInfo))
            {
                CErrorLog.WriteLog("NSELScripInfo.cs", "GetNSELSPOTScripInfo()", "GetNSELSPOTScripInfo() Failed.", 0x31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Symbol-string lookup. The object is passed by ref, so the store may replace the caller's
        /// reference rather than only fill it.
        /// </summary>
        public short GetNSELSPOTScripInfo(string f_strSymbol, ref CTickerPlantNSELScripInfo f_objTickerPlantNSELScripInfo)
        {
            if (-1 == this.m_objNSELSPOTScripInfo.GetNSELSPOTScripInfo(f_strSymbol, ref f_objTickerPlantNSELScripInfo))
            {
                CErrorLog.WriteLog("NSELScripInfo.cs", "GetNSELSPOTScripInfo()", "GetNSELSPOTScripInfo() Failed.", 0x31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Fills the ref list with SPOT scrips matched by a symbol key and portfolio info, using
        /// the same -1 rule.
        /// </summary>
        public short GetNSELSPOTScripInfo(string f_strSymbolInfoKey, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListNSELSPOTScripMaster)
        {
            if (-1 == this.m_objNSELSPOTScripInfo.GetNSELSPOTScripInfo(f_strSymbolInfoKey, f_objTickerPlantPortFolioInfo, ref f_objLinkListNSELSPOTScripMaster))
            {
                CErrorLog.WriteLog("NSELScripInfo.cs", "GetNSELSPOTScripInfo()", "GetNSELSPOTScripInfo() Failed.", 0x31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Portfolio-based search into the ref list; f_bExactStatus is forwarded unchanged to the
        /// store.
        /// </summary>
        public short GetNSELSPOTScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListNSELSPOTScripMaster, bool f_bExactStatus)
        {
            if (-1 == this.m_objNSELSPOTScripInfo.GetNSELSPOTScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListNSELSPOTScripMaster, f_bExactStatus))
            {
                CErrorLog.WriteLog("NSELScripInfo.cs", "GetNSELSPOTScripInfo()", "GetNSELSPOTScripInfo() Failed.", 0x31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Despite the shared overload name, this calls the store's GetNSELSPOTSymbol to fill the
        /// ref ArrayList for f_sInstrumentType, and its log text names that call.
        /// </summary>
        public short GetNSELSPOTScripInfo(string f_sInstrumentType, ref ArrayList f_strArrayListSymbol)
        {
            if (-1 == this.m_objNSELSPOTScripInfo.GetNSELSPOTSymbol(f_sInstrumentType, ref f_strArrayListSymbol))
            {
                CErrorLog.WriteLog("NSELScripInfo.cs", "GetNSELSPOTScripInfo()", "GetNSELSPOTSymbol() Failed.", 0x31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Unlike the other lookups, a failure here returns -1 without writing to the error log.
        /// </summary>
        public short GetNSELSPOTQuickWatch(string f_strSymbol, ref CTickerPlantNSELScripInfo f_objTickerPlantScripInfo)
        {
            if (-1 == this.m_objNSELSPOTScripInfo.GetNSELSPOTQuickWatch(f_strSymbol, ref f_objTickerPlantScripInfo))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Fills quote data for one scrip found by FT code, instrument identifier and symbol bytes;
        /// a -1 from the store is logged and returned.
        /// </summary>
        public short GetNSELSPOTGetQuoteScripDataInfo(int f_nFTCode, int f_nInstrumentIdentifier, byte[] f_btSymbol, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            if (-1 == this.m_objNSELSPOTScripInfo.GetNSELSPOTGetQuoteScripDataInfo(f_nFTCode, f_nInstrumentIdentifier, f_btSymbol, ref f_objGetQuoteScripDataInfo))
            {
                CErrorLog.WriteLog("NSELScripInfo.cs", "GetNSELSPOTGetQuoteScripDataInfo()", "GetNSELSPOTGetQuoteScripDataInfo() Failed.", 0x31);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Returns 0 when the size is a whole number of records and -1 otherwise. With record size
        /// S, a file of 3S bytes passes and 3S+1 fails, and an empty file passes.
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            if ((f_nFileSize % ((long) Marshal.SizeOf(new tagInfoFeedNSELScripInfo()))) == 0L)
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Passes the caller's transfer type and the main store's return code through unchanged.
        /// </summary>
        public short LoadNSELSPOTScripMasterFileInfo(CLINKLIST f_objNSELSPOTScripMasterList, TransferType f_enumTransferType)
        {
            return this.m_objNSELSPOTScripInfo.LoadNSELSPOTScripMasterFileInfo(f_objNSELSPOTScripMasterList, f_enumTransferType);
        }

        /// <summary>
        /// Returns the main store's result unchanged, without logging.
        /// </summary>
        public short AddInChangeRecordsHashNSELSPOT(CLINKLIST f_objNSELSPOTScripMasterList)
        {
            return this.m_objNSELSPOTScripInfo.AddInChangeRecordsHash(f_objNSELSPOTScripMasterList);
        }

        public short WriteNSELSPOTScrip()
        {
            return this.m_objNSELSPOTScripInfo.WriteNSELSPOTScrip();
        }

        public int GetNSELSPOTMaxLastUpdateTime()
        {
            return this.m_objNSELSPOTScripInfo.GetMaxLastUpdateTime();
        }

        /// <summary>
        /// f_enumTransferType is not passed on: the temporary store is always loaded with
        /// TRANSFER_TYPE_UPDATE.
        /// </summary>
        public short LoadNSELSPOTTempScripMasterFileInfo(CLINKLIST f_objNSELSPOTScripMasterList, TransferType f_enumTransferType)
        {
            return this.m_objTempNSELSPOTScripInfo.LoadNSELSPOTScripMasterFileInfo(f_objNSELSPOTScripMasterList, TransferType.TRANSFER_TYPE_UPDATE);
        }

        /// <summary>
        /// As above, TRANSFER_TYPE_UPDATE replaces the caller's transfer type when the temporary
        /// store's time parameters are changed.
        /// </summary>
        public short ModifyTimeParamForDownLoadNSELSPOTScripMasterFileInfo(CLINKLIST f_objNSELSPOTScripMasterList, TransferType f_enumTransferType)
        {
            return this.m_objTempNSELSPOTScripInfo.ModifyTimeParamForDownLoadNSELSPOTScripMasterFileInfo(f_objNSELSPOTScripMasterList, TransferType.TRANSFER_TYPE_UPDATE);
        }

        /// <summary>
        /// Fills the given list from the temporary store and returns that store's own result.
        /// </summary>
        public short GetNSELSPOTTempScripInfo(CLINKLIST f_objLinkListNSELSPOTScripMaster)
        {
            return this.m_objTempNSELSPOTScripInfo.GetNSELSPOTScripInfo(f_objLinkListNSELSPOTScripMaster);
        }

        /// <summary>
        /// Together with the Min method below, gives the range of last-update times held in the
        /// temporary store.
        /// </summary>
        public int GetNSELSPOTTempMaxLastUpdateTime()
        {
            return this.m_objTempNSELSPOTScripInfo.GetMaxLastUpdateTime();
        }

        public int GetNSELSPOTTempMinLastUpdateTime()
        {
            return this.m_objTempNSELSPOTScripInfo.GetMinLastUpdateTime();
        }

        /// <summary>
        /// Only the main store is cleaned up; the temporary store keeps its contents.
        /// </summary>
        public void CleanupSPOT()
        {
            this.m_objNSELSPOTScripInfo.Cleanup();
        }

        public short WriteOptimumNSELSPOTScripMaster()
        {
            return this.m_objNSELSPOTScripInfo.WriteOptimumNSELSPOTScrip();
        }
    }
}
