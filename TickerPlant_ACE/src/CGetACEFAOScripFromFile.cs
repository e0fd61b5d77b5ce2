/*
 * Reads and writes fixed-size scrip records in a binary master file, each record being the byte
 * image of a marshaled tagInfoFeedACEScripInfo. A single lazily created instance owns one
 * read-write FileStream, and every call seeks on it, so reads and writes share the stream
 * position. A read seeks to a 1-based record slot, turns its bytes into the struct through
 * unmanaged memory, then copies fields into the caller's CTickerPlantACEScripInfo. A write runs
 * the same path backwards, from class to struct to bytes to the slot. Each slot's offset is the
 * record number less one, times the struct's marshaled size.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using TickerPlant_Common;

namespace TickerPlant_ACE
{
    /// <summary>
    /// Callers get the instance through GetObj_CGetACEFAOScripFromFile, since the constructor is
    /// private.
    /// </summary>
    public class CGetACEFAOScripFromFile
    {
        /// <summary>
        /// Holds the one instance; stays null until the first call to the accessor succeeds.
        /// </summary>
        private static CGetACEFAOScripFromFile m_objCGetACEFAOScripFromFile = null;

        /// <summary>
        /// Opened once in the constructor and shared by reads and writes; each call seeks before
        /// touching it, so the position left by an earlier call does not matter.
        /// </summary>
        public FileStream l_ReadFileACEFAO;

        /// <summary>
        /// Holds the record decoded by the most recent read; writes use a local struct and leave
        /// this unchanged.
        /// </summary>
        private tagInfoFeedACEScripInfo m_stInfoFeedACEFAOScripInfo;
        /// <summary>
        /// Boxed result of PtrToStructure, kept only so it can be unboxed into the struct field.
        /// </summary>
        private Object l_objACEFAOScrip;

        private CGetACEFAOScripFromFile()
        {
            // The path is relative, so it resolves against the process's current directory.
            // OpenOrCreate makes an empty file if none exists, and ReadWrite lets this one stream
            // serve both directions. If the folder is missing, FileStream throws
            // DirectoryNotFoundException, the accessor stores no instance, and the next call tries
            // again.
            l_ReadFileACEFAO = new System.IO.FileStream(@"MarketViewTerminalMasters\ACEFAOScripMaster.dat", System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite);
        }

        public static CGetACEFAOScripFromFile GetObj_CGetACEFAOScripFromFile()
        {
            // The first call builds the instance and opens the file; every later call returns that
            // same object.
            if (m_objCGetACEFAOScripFromFile == null) 
            {
                m_objCGetACEFAOScripFromFile = new CGetACEFAOScripFromFile();
            }
            return m_objCGetACEFAOScripFromFile;
        }

        /// <summary>
        /// Fills the caller's object from the record at a 1-based slot and returns 0. Failures
        /// surface as exceptions, not as a return code. The ref parameter is never reassigned; only
        /// the fields of the object it refers to are written.
        /// </summary>
        public short GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantACEScripInfo f_objCTickerPlantACEFAOScripInfo)
        {
            byte[] l_btACEFAOScrip;
            IntPtr l_IntPointerStructure;
            // Slots are numbered from 1: with a marshaled size of S bytes, position 1 seeks to
            // offset 0 and position 3 to 2*S. Position 0 or less gives a negative offset, which
            // makes Seek throw IOException.
            l_ReadFileACEFAO.Seek((f_longPositionInFile - 1) * (Marshal.SizeOf(typeof(tagInfoFeedACEScripInfo))), System.IO.SeekOrigin.Begin);
            // The buffer length equals the marshaled size, so one read covers exactly one record.
            l_btACEFAOScrip = new byte[Marshal.SizeOf(typeof(tagInfoFeedACEScripInfo))];
            // The count returned by Read is not used. If the file ends inside the slot, the rest
            // of the newly allocated buffer stays zero, so a slot past the end decodes as an
            // all-zero record.
            l_ReadFileACEFAO.Read(l_btACEFAOScrip, 0, l_btACEFAOScrip.Length);
            m_stInfoFeedACEFAOScripInfo = new tagInfoFeedACEScripInfo();
            // Raw bytes cannot be cast to the struct directly. They are staged in a COM task
            // memory block of the struct's marshaled size, and PtrToStructure then builds the
            // managed struct according to its marshaling layout.
            l_IntPointerStructure = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedACEFAOScripInfo));
            System.Runtime.InteropServices.Marshal.Copy(l_btACEFAOScrip, 0, l_IntPointerStructure, Marshal.SizeOf(m_stInfoFeedACEFAOScripInfo));
            l_objACEFAOScrip = Marshal.PtrToStructure(l_IntPointerStructure, m_stInfoFeedACEFAOScripInfo.GetType());
            m_stInfoFeedACEFAOScripInfo = (tagInfoFeedACEScripInfo)l_objACEFAOScrip;
            // Runs before FreeCoTaskMem because it reads the block to find field allocations to
            // release; once the block is freed it must not be touched.
            Marshal.DestroyStructure(l_IntPointerStructure, m_stInfoFeedACEFAOScripInfo.GetType());
            Marshal.FreeCoTaskMem(l_IntPointerStructure);
            // Copies the decoded struct into the caller's object; only the header and part of the
            // scrip fields are set there, as ConvertStructToClassInfo shows.
            ConvertStructToClassInfo(m_stInfoFeedACEFAOScripInfo, f_objCTickerPlantACEFAOScripInfo);
            // No path in this method returns anything but 0.
            return 0;
        }

        /// <summary>
        /// Stores the caller's object at a 1-based slot, overwriting whatever record was there, and
        /// returns 0; errors propagate as exceptions. When the slot lies at or past the current
        /// end, the write extends the file.
        /// </summary>
        public short WriteStructureFromFileStream(long f_longPositionInFile, CTickerPlantACEScripInfo f_objCTickerPlantACEFAOScripInfo)
        {
            tagInfoFeedACEScripInfo l_stInfoFeedFAOScripInfo;
            byte[] l_btACEFAOScrip;
            IntPtr l_IntPointerStructure;

            l_stInfoFeedFAOScripInfo = new tagInfoFeedACEScripInfo();
            // A default struct starts with every array field null, so ConvertClassToStructInfo
            // must allocate and fill them before StructureToPtr runs.
            ConvertClassToStructInfo(f_objCTickerPlantACEFAOScripInfo, ref l_stInfoFeedFAOScripInfo);

            l_btACEFAOScrip = new byte[Marshal.SizeOf(typeof(tagInfoFeedACEScripInfo))];

            l_IntPointerStructure = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedFAOScripInfo));
            // fDeleteOld is false because the block is fresh and holds no earlier structure whose
            // allocations would need releasing.
            System.Runtime.InteropServices.Marshal.StructureToPtr(l_stInfoFeedFAOScripInfo, l_IntPointerStructure, false);
            // Copying out exactly the marshaled size gives the same byte image the read path
            // expects, so a record written here decodes back through GetStructureFromFileStream.
            System.Runtime.InteropServices.Marshal.Copy(l_IntPointerStructure, l_btACEFAOScrip, 0, l_btACEFAOScrip.Length);
            // Same slot formula as the read path: position 2 writes at offset S, where S is the
            // buffer length, and position 0 or below makes Seek throw IOException.
            l_ReadFileACEFAO.Seek((f_longPositionInFile - 1) * (l_btACEFAOScrip.Length), System.IO.SeekOrigin.Begin);
            // The bytes go through the FileStream and may stay in its buffer until the stream
            // flushes or is disposed.
            l_ReadFileACEFAO.Write(l_btACEFAOScrip, 0, l_btACEFAOScrip.Length);
            // Releases what StructureToPtr allocated for the struct's fields before the block
            // itself is freed.
            Marshal.DestroyStructure(l_IntPointerStructure, l_stInfoFeedFAOScripInfo.GetType());
            Marshal.FreeCoTaskMem(l_IntPointerStructure);
            return 0;
        }

        /// <summary>
        /// Copies the header and scrip fields from the class into the struct and returns 0. Each
        /// byte array in the struct is newly allocated at a fixed length and filled by BlockCopy
        /// with exactly that many bytes. A null source array makes BlockCopy throw
        /// ArgumentNullException, and one shorter than the count makes it throw ArgumentException.
        /// Either way the struct is left only partly filled.
        /// </summary>
        private short ConvertClassToStructInfo(CTickerPlantACEScripInfo f_objTickerPlantACEScripInfo, ref tagInfoFeedACEScripInfo f_stInfoFeedACEScripinfo)
        {
            /*---------- MessageHeader. ----------*/
            f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            // Twelve bytes are copied whatever the source length, so a longer source array is cut
            // at 12 bytes.
            f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
            f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

            /*-------- ScripDetail --------*/
            f_stInfoFeedACEScripinfo.ScripDetail.FTCode = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nFTCode;
            f_stInfoFeedACEScripinfo.ScripDetail.SecurityType = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nSecurityType;
            // This name field takes 26 bytes, unlike the 31-byte text fields below. The matching
            // BlockCopy in ConvertStructToClassInfo uses the same count, so a change here must be
            // made there as well.
            f_stInfoFeedACEScripinfo.ScripDetail.SecurityTypeNAme = new byte[26];
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btSecurityTypeNAme, 0, f_stInfoFeedACEScripinfo.ScripDetail.SecurityTypeNAme, 0, 26);

            f_stInfoFeedACEScripinfo.ScripDetail.UniqueIdentifier = new byte[31];
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btUniqueIdentifier, 0, f_stInfoFeedACEScripinfo.ScripDetail.UniqueIdentifier, 0, 31);

            f_stInfoFeedACEScripinfo.ScripDetail.SecurityId = new byte[31];
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btSecurityId, 0, f_stInfoFeedACEScripinfo.ScripDetail.SecurityId, 0, 31);

            f_stInfoFeedACEScripinfo.ScripDetail.Symbol = new byte[31];
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btSymbol, 0, f_stInfoFeedACEScripinfo.ScripDetail.Symbol, 0, 31);

            f_stInfoFeedACEScripinfo.ScripDetail.CommodityGroup = new byte[31];
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btCommodityGroup, 0, f_stInfoFeedACEScripinfo.ScripDetail.CommodityGroup, 0, 31);

            f_stInfoFeedACEScripinfo.ScripDetail.ExpiryDate = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nExpiryDate;
            f_stInfoFeedACEScripinfo.ScripDetail.StrikePrice = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nStrikePrice;

            // The option type takes only 3 bytes, and the read path copies the same 3 back.
            f_stInfoFeedACEScripinfo.ScripDetail.OptionType = new byte[3];
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btOptionType, 0, f_stInfoFeedACEScripinfo.ScripDetail.OptionType, 0, 3);

            f_stInfoFeedACEScripinfo.ScripDetail.BasePrice = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nBasePrice;

            f_stInfoFeedACEScripinfo.ScripDetail.ContractDescription = new byte[31];
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btContractDescription, 0, f_stInfoFeedACEScripinfo.ScripDetail.ContractDescription, 0, 31);

            f_stInfoFeedACEScripinfo.ScripDetail.QuotationUnit = new byte[31];
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btQuotationUnit, 0, f_stInfoFeedACEScripinfo.ScripDetail.QuotationUnit, 0, 31);

            f_stInfoFeedACEScripinfo.ScripDetail.TradingLot = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nTradingLot;

            f_stInfoFeedACEScripinfo.ScripDetail.TradingUnit = new byte[31];
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btTradingUnit, 0, f_stInfoFeedACEScripinfo.ScripDetail.TradingUnit, 0, 31);

            f_stInfoFeedACEScripinfo.ScripDetail.AuctionSeries = new byte[31];
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btAuctionSeries, 0, f_stInfoFeedACEScripinfo.ScripDetail.AuctionSeries, 0, 31);

            f_stInfoFeedACEScripinfo.ScripDetail.PriceTick = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nPriceTick;

            f_stInfoFeedACEScripinfo.ScripDetail.NearMonthContract = new byte[31];
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btNearMonthContract, 0, f_stInfoFeedACEScripinfo.ScripDetail.NearMonthContract, 0, 31);

            f_stInfoFeedACEScripinfo.ScripDetail.FarMonthContract = new byte[31];
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btFarMonthContract, 0, f_stInfoFeedACEScripinfo.ScripDetail.FarMonthContract, 0, 31);

            f_stInfoFeedACEScripinfo.ScripDetail.ContractStartDate = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nContractStartDate;
            f_stInfoFeedACEScripinfo.ScripDetail.ContractEndDate = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nContractEndDate;
            f_stInfoFeedACEScripinfo.ScripDetail.TenderStartDate = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nTenderStartDate;
            f_stInfoFeedACEScripinfo.ScripDetail.TenderEndDate = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nTenderEndDate;
            f_stInfoFeedACEScripinfo.ScripDetail.DeliveryStartDate = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nDeliveryStartDate;
            f_stInfoFeedACEScripinfo.ScripDetail.DeliveryEndDate = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nDeliveryEndDate;
            f_stInfoFeedACEScripinfo.ScripDetail.InitialMarginType = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nInitialMarginType;
            f_stInfoFeedACEScripinfo.ScripDetail.InitialMargin = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nInitialMargin;
            f_stInfoFeedACEScripinfo.ScripDetail.InitialMarginPercentage = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nInitialMarginPercentage;
            f_stInfoFeedACEScripinfo.ScripDetail.CSBenefit = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nCSBenefit;
            f_stInfoFeedACEScripinfo.ScripDetail.CSBenefitPercentage = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nCSBenefitPercentage;
            f_stInfoFeedACEScripinfo.ScripDetail.DeliveryMarginPercentage = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nDeliveryMarginPercentage;
            f_stInfoFeedACEScripinfo.ScripDetail.DeliveryMargin = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nDeliveryMargin;
            f_stInfoFeedACEScripinfo.ScripDetail.RegulatoryMarginMethod = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nRegulatoryMarginMethod;
            f_stInfoFeedACEScripinfo.ScripDetail.RegulatoryMarginEnabled = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nRegulatoryMarginEnabled;
            f_stInfoFeedACEScripinfo.ScripDetail.RegulatoryMargin = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nRegulatoryMargin;
            f_stInfoFeedACEScripinfo.ScripDetail.RegulatoryMarginPercentage = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nRegulatoryMarginPercentage;
            f_stInfoFeedACEScripinfo.ScripDetail.AddMarginMethod = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nAddMarginMethod;
            f_stInfoFeedACEScripinfo.ScripDetail.AdditionalMarginEnabled = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nAdditionalMarginEnabled;
            f_stInfoFeedACEScripinfo.ScripDetail.AdditionalMargin = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nAdditionalMargin;
            f_stInfoFeedACEScripinfo.ScripDetail.AdditionalMarginPercentage = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nAdditionalMarginPercentage;
            f_stInfoFeedACEScripinfo.ScripDetail.LongMarginMethod = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLongMarginMethod;
            f_stInfoFeedACEScripinfo.ScripDetail.LongMarginEnabled = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLongMarginEnabled;
            f_stInfoFeedACEScripinfo.ScripDetail.LongMargin = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLongMargin;
            f_stInfoFeedACEScripinfo.ScripDetail.LongMarginPercentage = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLongMarginPercentage;
            f_stInfoFeedACEScripinfo.ScripDetail.ShortMarginMethod = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nShortMarginMethod;
            f_stInfoFeedACEScripinfo.ScripDetail.ShortMarginEnabled = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nShortMarginEnabled;
            f_stInfoFeedACEScripinfo.ScripDetail.ShortMargin = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nShortMargin;
            f_stInfoFeedACEScripinfo.ScripDetail.ShortMarginPercentage = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nShortMarginPercentage;
            f_stInfoFeedACEScripinfo.ScripDetail.CashMarginMethod = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nCashMarginMethod;
            f_stInfoFeedACEScripinfo.ScripDetail.CashMarginEnabled = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nCashMarginEnabled;
            f_stInfoFeedACEScripinfo.ScripDetail.CashMargin = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nCashMargin;
            f_stInfoFeedACEScripinfo.ScripDetail.CashMarginPercentage = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nCashMarginPercentage;
            f_stInfoFeedACEScripinfo.ScripDetail.LimitforAllClient = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLimitforAllClient;
            f_stInfoFeedACEScripinfo.ScripDetail.LimitforOnlyAllClient = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLimitforOnlyAllClient;
            f_stInfoFeedACEScripinfo.ScripDetail.LimitforOnlyAllOwn = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLimitforOnlyAllOwn;
            f_stInfoFeedACEScripinfo.ScripDetail.LimitperClientAccount = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLimitperClientAccount;
            f_stInfoFeedACEScripinfo.ScripDetail.LimitperOwnAccount = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLimitperOwnAccount;
            f_stInfoFeedACEScripinfo.ScripDetail.Status = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nStatus;
            f_stInfoFeedACEScripinfo.ScripDetail.Multiplier = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nMultiplier;
            f_stInfoFeedACEScripinfo.ScripDetail.PriceBandPercentage = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nPriceBandPercentage;

            f_stInfoFeedACEScripinfo.ScripDetail.BaseDeliveryCenter = new byte[31];
            Buffer.BlockCopy(f_objTickerPlantACEScripInfo.m_objScripDetail.m_btBaseDeliveryCenter, 0, f_stInfoFeedACEScripinfo.ScripDetail.BaseDeliveryCenter, 0, 31);

            f_stInfoFeedACEScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLastUpdateTime;
            return 0;
        }

        /// <summary>
        /// Copies the header and part of the scrip fields from the struct into the existing object,
        /// returning 0. Destination arrays are not allocated here, so each must already exist with
        /// at least the copied length. Some fields are not touched: BasePrice, TradingLot,
        /// PriceBandPercentage, the margin and limit values, Status, Multiplier, and text such as
        /// ContractDescription, QuotationUnit, AuctionSeries and the near- and far-month contracts.
        /// These keep whatever the object held before the read.
        /// </summary>
        private short ConvertStructToClassInfo(tagInfoFeedACEScripInfo f_stInfoFeedACEScripinfo, CTickerPlantACEScripInfo f_objTickerPlantACEScripInfo)
        {
            /*---------- MessageHeader. ----------*/
            f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Copies into the object's existing version array rather than replacing it, so
            // anything else holding that array sees the new bytes.
            Buffer.BlockCopy(f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantACEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedACEScripinfo.InfoFeedMsgHeader.MsgLength;

            /*-------- ScripDetail --------*/
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nFTCode = f_stInfoFeedACEScripinfo.ScripDetail.FTCode;
            // The scalar scrip fields are assigned in a different order from the write path. Each
            // assignment is independent, so the order has no effect.
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nExpiryDate = f_stInfoFeedACEScripinfo.ScripDetail.ExpiryDate;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nSecurityType = f_stInfoFeedACEScripinfo.ScripDetail.SecurityType;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nPriceTick = f_stInfoFeedACEScripinfo.ScripDetail.PriceTick;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nStrikePrice = f_stInfoFeedACEScripinfo.ScripDetail.StrikePrice;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nDeliveryStartDate = f_stInfoFeedACEScripinfo.ScripDetail.DeliveryStartDate;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nDeliveryEndDate = f_stInfoFeedACEScripinfo.ScripDetail.DeliveryEndDate;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nTenderStartDate = f_stInfoFeedACEScripinfo.ScripDetail.TenderStartDate;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nTenderEndDate = f_stInfoFeedACEScripinfo.ScripDetail.TenderEndDate;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nContractStartDate = f_stInfoFeedACEScripinfo.ScripDetail.ContractStartDate;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nContractEndDate = f_stInfoFeedACEScripinfo.ScripDetail.ContractEndDate;
            f_objTickerPlantACEScripInfo.m_objScripDetail.m_nLastUpdateTime = f_stInfoFeedACEScripinfo.ScripDetail.LastUpdateTime;

            // Counts mirror the write path: 31 bytes for most text fields, 26 for the security
            // type name and 3 for the option type.
            Buffer.BlockCopy(f_stInfoFeedACEScripinfo.ScripDetail.Symbol, 0, f_objTickerPlantACEScripInfo.m_objScripDetail.m_btSymbol, 0, 31);
            Buffer.BlockCopy(f_stInfoFeedACEScripinfo.ScripDetail.UniqueIdentifier, 0, f_objTickerPlantACEScripInfo.m_objScripDetail.m_btUniqueIdentifier, 0, 31);
            Buffer.BlockCopy(f_stInfoFeedACEScripinfo.ScripDetail.SecurityTypeNAme, 0, f_objTickerPlantACEScripInfo.m_objScripDetail.m_btSecurityTypeNAme, 0, 26);
            Buffer.BlockCopy(f_stInfoFeedACEScripinfo.ScripDetail.TradingUnit, 0, f_objTickerPlantACEScripInfo.m_objScripDetail.m_btTradingUnit, 0, 31);
            Buffer.BlockCopy(f_stInfoFeedACEScripinfo.ScripDetail.BaseDeliveryCenter, 0, f_objTickerPlantACEScripInfo.m_objScripDetail.m_btBaseDeliveryCenter, 0, 31);
            Buffer.BlockCopy(f_stInfoFeedACEScripinfo.ScripDetail.OptionType, 0, f_objTickerPlantACEScripInfo.m_objScripDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedACEScripinfo.ScripDetail.CommodityGroup, 0, f_objTickerPlantACEScripInfo.m_objScripDetail.m_btCommodityGroup, 0, 31);
            Buffer.BlockCopy(f_stInfoFeedACEScripinfo.ScripDetail.SecurityId, 0, f_objTickerPlantACEScripInfo.m_objScripDetail.m_btSecurityId, 0, 31);
            return 0;
        }

        /// <summary>
        /// The static field keeps the single instance reachable, so this finalizer cannot run while
        /// that field still refers to it. Disposing the stream also flushes any written bytes still
        /// in its buffer.
        /// </summary>
        ~CGetACEFAOScripFromFile()
        {
            // The null check covers an object whose constructor threw before the stream was
            // assigned, since the finalizer still runs for such an object.
            if (l_ReadFileACEFAO != null)
            {
                l_ReadFileACEFAO.Dispose();
            }
        }
    }
}
