/*
 * Keeps the NSEL spot scrip master as a file of fixed-size binary records and moves scrip data
 * between that file and CTickerPlantNSELScripInfo objects. Callers get one shared instance through
 * GetObj_CGetNSELSPOTScripFromFile, and that instance owns one read/write FileStream. A write
 * converts the caller's object to tagInfoFeedNSELScripInfo, marshals it to bytes and stores it at
 * a 1-based record slot. A read seeks to a slot the same way, unmarshals the bytes and copies
 * fields back into the caller's object. Both paths size a record with Marshal.SizeOf of that
 * struct, so the file layout follows the struct's marshalling layout.
 */
using System;

using System.IO;
using System.Runtime.InteropServices;
namespace TickerPlant_NSEL
{
    /// <summary>
    /// Reads and writes whole records by slot number; it keeps no index of which slots hold data.
    /// </summary>
    public class CGetNSELSPOTScripFromFile
    {
        /// <summary>
        /// Created lazily on first request; every caller of GetObj_CGetNSELSPOTScripFromFile shares
        /// it, and so shares one stream and its position.
        /// </summary>
        private static CGetNSELSPOTScripFromFile m_objCGetNSELSPOTScripFromFile;
        /// <summary>
        /// Opened once in the constructor and used for both reads and writes.
        /// </summary>
        public FileStream l_ReadFileNSELSPOT;
        /// <summary>
        /// Scratch struct reused by GetStructureFromFileStream; its type also gives the record size
        /// through Marshal.SizeOf.
        /// </summary>
        tagInfoFeedNSELScripInfo m_stInfoFeedNSELSPOTScripInfo;
        /// <summary>
        /// Boxed result of PtrToStructure before it is unboxed into the scratch struct.
        /// </summary>
        object l_objNSELSPOTScrip;

        private CGetNSELSPOTScripFromFile()
        {
            // The path is relative, so it resolves against the process's current directory.
            // OpenOrCreate makes an empty file on first run, and reading any slot of an empty file
            // yields no bytes.
            l_ReadFileNSELSPOT = new FileStream("MarketViewTerminalMasters\\NSELSPOTScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }

        /// <summary>
        /// Creates the instance, and with it opens the file, only on the first call; later calls
        /// return the same object.
        /// </summary>
        public static CGetNSELSPOTScripFromFile GetObj_CGetNSELSPOTScripFromFile()
        {
            if (null == m_objCGetNSELSPOTScripFromFile)
            {
                m_objCGetNSELSPOTScripFromFile = new CGetNSELSPOTScripFromFile();
            }
            return (m_objCGetNSELSPOTScripFromFile);
        }

        /// <summary>
        /// Reads record number f_longPositionInFile, counting from 1, into the caller's object and
        /// returns 0. The byte offset is (position - 1) times the record size: with a record size
        /// of S, position 1 starts at 0 and position 3 starts at 2*S. The bytes pass through
        /// unmanaged memory because Marshal.PtrToStructure works from a pointer. That block is
        /// destroyed and freed before the fields are copied across. The object reference is not
        /// replaced; only its fields change.
        /// </summary>
        public short GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantNSELScripInfo f_objCTickerPlantNSELSPOTScripInfo)
        {
            // Record size in bytes, taken from the unmanaged size of the struct type.
            byte[] l_byteArrayNSELScripFromFile = new byte[(Marshal.SizeOf(m_stInfoFeedNSELSPOTScripInfo))];
            // Seek is absolute from the start of the file, so the position left by any earlier
            // read or write has no effect.
            l_ReadFileNSELSPOT.Seek((f_longPositionInFile - 1) * l_byteArrayNSELScripFromFile.Length, SeekOrigin.Begin);

            // If the file ends before a full record, the unread tail of the buffer keeps its zero
            // bytes and is unmarshalled as they are.
            l_ReadFileNSELSPOT.Read(l_byteArrayNSELScripFromFile, 0, l_byteArrayNSELScripFromFile.Length);
            m_stInfoFeedNSELSPOTScripInfo = new tagInfoFeedNSELScripInfo();
            // Unmanaged block of exactly one record, filled from the byte array so PtrToStructure
            // can read it.
            IntPtr bufferFileScrip = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedNSELSPOTScripInfo));
            Marshal.Copy(l_byteArrayNSELScripFromFile, 0, bufferFileScrip, Marshal.SizeOf(m_stInfoFeedNSELSPOTScripInfo));

            l_objNSELSPOTScrip = Marshal.PtrToStructure(bufferFileScrip, m_stInfoFeedNSELSPOTScripInfo.GetType());
            m_stInfoFeedNSELSPOTScripInfo = (tagInfoFeedNSELScripInfo)l_objNSELSPOTScrip;
            // Frees unmanaged memory held by marshalled subfields before the block itself is
            // released; the managed struct already holds its own copy of the data.
            Marshal.DestroyStructure(bufferFileScrip, m_stInfoFeedNSELSPOTScripInfo.GetType());
            Marshal.FreeCoTaskMem(bufferFileScrip);

            // Only part of the scrip detail is copied back; ConvertStructToClassInfo lists which
            // fields.
            ConvertStructToClassInfo(m_stInfoFeedNSELSPOTScripInfo, f_objCTickerPlantNSELSPOTScripInfo);
            return 0;
        }

        /// <summary>
        /// Stores the caller's object as record number f_longPositionInFile, counting from 1, and
        /// returns 0. It uses the same offset rule as the read, so a record written at position n
        /// is the one read back at position n. Writing to a slot beyond the current end of the file
        /// grows the file. Flush pushes the bytes to the file before the method returns.
        /// </summary>
        public short WriteStructureFromFileStream(long f_longPositionInFile,
                                                  CTickerPlantNSELScripInfo f_objCTickerPlantNSELSPOTScripInfo)
        {

            tagInfoFeedNSELScripInfo l_objInfoFeedNSELSPOTScrip;
            l_objInfoFeedNSELSPOTScrip = new tagInfoFeedNSELScripInfo();

            // Every header and scrip field is copied, including the fixed-length byte arrays.
            ConvertClassToStructInfo(f_objCTickerPlantNSELSPOTScripInfo, ref l_objInfoFeedNSELSPOTScrip);

            byte[] l_byteArrayNSELScripFromFile = new byte[(Marshal.SizeOf(new tagInfoFeedNSELScripInfo()))];

            IntPtr bufferFileScrip = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_objInfoFeedNSELSPOTScrip));
            // false, because the block is freshly allocated and holds no earlier structure to
            // free.
            Marshal.StructureToPtr(l_objInfoFeedNSELSPOTScrip, bufferFileScrip, false);
            Marshal.Copy(bufferFileScrip, l_byteArrayNSELScripFromFile, 0, l_byteArrayNSELScripFromFile.Length);

            // Same (n - 1) * size offset as in GetStructureFromFileStream.
            l_ReadFileNSELSPOT.Seek((f_longPositionInFile - 1) * l_byteArrayNSELScripFromFile.Length, SeekOrigin.Begin);
            l_ReadFileNSELSPOT.Write(l_byteArrayNSELScripFromFile, 0, l_byteArrayNSELScripFromFile.Length);
            l_ReadFileNSELSPOT.Flush();
            // Releases what StructureToPtr allocated for subfields. It has to run before
            // FreeCoTaskMem because it reads the block.
            Marshal.DestroyStructure(bufferFileScrip, l_objInfoFeedNSELSPOTScrip.GetType());
            Marshal.FreeCoTaskMem(bufferFileScrip);

            return 0;
        }

        /// <summary>
        /// Fills the struct from the class, mapping every header field and every scrip field one to
        /// one, and returns 0. Each byte-array field gets a new array of a fixed size: 12, 14, 26,
        /// 1, 41, 26, 11, 7, 3, 6, 6, 6 and 101 bytes in order. Exactly that many bytes are copied,
        /// so each source array in the class must be at least that long. A shorter or null source
        /// makes Buffer.BlockCopy throw, and a longer source is cut to the fixed length.
        /// </summary>
        private short ConvertClassToStructInfo(CTickerPlantNSELScripInfo f_objTickerPlantNSELScripInfo, ref tagInfoFeedNSELScripInfo f_stInfoFeedNSELScripinfo)
        {

            f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            // A new array on each call, so the struct never shares an array with the class object.
            f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            System.Buffer.BlockCopy(f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
            f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

            f_stInfoFeedNSELScripinfo.ScripDetail.FTCode = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nFTCode;
            f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentIdentifier = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nInstrumentIdentifier;
            f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentType = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nInstrumentType;
            f_stInfoFeedNSELScripinfo.ScripDetail.PermitTrading = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nPermitTrading;
            f_stInfoFeedNSELScripinfo.ScripDetail.ContractStartDate = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nContractStartDate;
            f_stInfoFeedNSELScripinfo.ScripDetail.LastTradingDate = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nLastTradingDate;
            f_stInfoFeedNSELScripinfo.ScripDetail.LotSize = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nLotSize;
            f_stInfoFeedNSELScripinfo.ScripDetail.TickSize = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTickSize;
            f_stInfoFeedNSELScripinfo.ScripDetail.DeliveryStartDate = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nDeliveryStartDate;
            f_stInfoFeedNSELScripinfo.ScripDetail.DeliveryEndDate = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nDeliveryEndDate;
            f_stInfoFeedNSELScripinfo.ScripDetail.IndexFlag = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nIndexFlag;
            f_stInfoFeedNSELScripinfo.ScripDetail.DefaultIndex = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nDefaultIndex;
            f_stInfoFeedNSELScripinfo.ScripDetail.GroupIndex = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nGroupIndex;
            f_stInfoFeedNSELScripinfo.ScripDetail.FeedFlag = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nFeedFlag;
            f_stInfoFeedNSELScripinfo.ScripDetail.LastModifiedDate = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nLastModifiedDate;
            f_stInfoFeedNSELScripinfo.ScripDetail.MinimumLot = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nMinimumLot;
            f_stInfoFeedNSELScripinfo.ScripDetail.TenderPeriodStartDate = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTenderPeriodStartDate;
            f_stInfoFeedNSELScripinfo.ScripDetail.TenderPeriodEndDate = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTenderPeriodEndDate;
            f_stInfoFeedNSELScripinfo.ScripDetail.IdentifieroftheUnderlying = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying;
            f_stInfoFeedNSELScripinfo.ScripDetail.OriginalExpiryDate = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nOriginalExpiryDate;
            f_stInfoFeedNSELScripinfo.ScripDetail.StrikePrice = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nStrikePrice;
            f_stInfoFeedNSELScripinfo.ScripDetail.CALevel = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nCALevel;
            f_stInfoFeedNSELScripinfo.ScripDetail.PriceQuoteQuantity = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nPriceQuoteQuantity;
            f_stInfoFeedNSELScripinfo.ScripDetail.TermsofDailyPriceRange = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange;
            f_stInfoFeedNSELScripinfo.ScripDetail.DailyPriceRange = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nDailyPriceRange;
            f_stInfoFeedNSELScripinfo.ScripDetail.TenderPeriodIndicator = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTenderPeriodIndicator;
            f_stInfoFeedNSELScripinfo.ScripDetail.SettlementMethod = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nSettlementMethod;
            f_stInfoFeedNSELScripinfo.ScripDetail.TermsofMargin = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTermsofMargin;
            f_stInfoFeedNSELScripinfo.ScripDetail.MarginRate = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nMarginRate;
            f_stInfoFeedNSELScripinfo.ScripDetail.BasePrice = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nBasePrice;
            f_stInfoFeedNSELScripinfo.ScripDetail.MaximumSingleTransactionQuantity = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nMaximumSingleTransactionQuantity;
            f_stInfoFeedNSELScripinfo.ScripDetail.MaximumSingleTransactionValue = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nMaximumSingleTransactionValue;
            f_stInfoFeedNSELScripinfo.ScripDetail.NearMonthInstrumentIdentifier = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nNearMonthInstrumentIdentifier;
            f_stInfoFeedNSELScripinfo.ScripDetail.FarMonthInstrumentIdentifier = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nFarMonthInstrumentIdentifier;
            f_stInfoFeedNSELScripinfo.ScripDetail.TradingUnitFactor = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTradingUnitFactor;
            f_stInfoFeedNSELScripinfo.ScripDetail.PriceNumerator = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nPriceNumerator;
            f_stInfoFeedNSELScripinfo.ScripDetail.PriceDenominator = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nPriceDenominator;
            f_stInfoFeedNSELScripinfo.ScripDetail.GeneralNumerator = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nGeneralNumerator;
            f_stInfoFeedNSELScripinfo.ScripDetail.GeneralDenominator = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nGeneralDenominator;
            f_stInfoFeedNSELScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nLastUpdateTime;
            f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentCode = new byte[14];
            System.Buffer.BlockCopy(f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btInstrumentCode, 0, f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentCode, 0, 14);
            f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentDescription = new byte[26];
            System.Buffer.BlockCopy(f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btInstrumentDescription, 0, f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentDescription, 0, 26);
            f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentDeleted = new byte[1];
            System.Buffer.BlockCopy(f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btInstrumentDeleted, 0, f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentDeleted, 0, 1);
            f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentInfo = new byte[41];
            System.Buffer.BlockCopy(f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btInstrumentInfo, 0, f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentInfo, 0, 41);
            f_stInfoFeedNSELScripinfo.ScripDetail.CommodityGroup = new byte[26];
            System.Buffer.BlockCopy(f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btCommodityGroup, 0, f_stInfoFeedNSELScripinfo.ScripDetail.CommodityGroup, 0, 26);
            f_stInfoFeedNSELScripinfo.ScripDetail.NameofUnderlyingCommodity = new byte[11];
            System.Buffer.BlockCopy(f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btNameofUnderlyingCommodity, 0, f_stInfoFeedNSELScripinfo.ScripDetail.NameofUnderlyingCommodity, 0, 11);
            f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentName = new byte[7];
            System.Buffer.BlockCopy(f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btInstrumentName, 0, f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentName, 0, 7);
            f_stInfoFeedNSELScripinfo.ScripDetail.OptionType = new byte[3];
            System.Buffer.BlockCopy(f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btOptionType, 0, f_stInfoFeedNSELScripinfo.ScripDetail.OptionType, 0, 3);
            f_stInfoFeedNSELScripinfo.ScripDetail.PriceQuoteUnit = new byte[6];
            System.Buffer.BlockCopy(f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0, f_stInfoFeedNSELScripinfo.ScripDetail.PriceQuoteUnit, 0, 6);
            f_stInfoFeedNSELScripinfo.ScripDetail.TradingUnit = new byte[6];
            System.Buffer.BlockCopy(f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btTradingUnit, 0, f_stInfoFeedNSELScripinfo.ScripDetail.TradingUnit, 0, 6);
            f_stInfoFeedNSELScripinfo.ScripDetail.DeliveryUnit = new byte[6];
            System.Buffer.BlockCopy(f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btDeliveryUnit, 0, f_stInfoFeedNSELScripinfo.ScripDetail.DeliveryUnit, 0, 6);
            f_stInfoFeedNSELScripinfo.ScripDetail.Specification = new byte[101];
            System.Buffer.BlockCopy(f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btSpecification, 0, f_stInfoFeedNSELScripinfo.ScripDetail.Specification, 0, 101);
            return 0;
        }

        /// <summary>
        /// Copies all header fields back into the class, but only part of the scrip detail. The
        /// copied scrip fields are FTCode, InstrumentIdentifier, the contract start, delivery,
        /// tender period and original expiry dates, LotSize, TickSize and LastUpdateTime. The
        /// copied byte fields are InstrumentCode, InstrumentDescription, CommodityGroup,
        /// InstrumentName and DeliveryUnit. Other fields of the target keep the values they already
        /// held. The bytes go into arrays the target already owns, so those arrays must exist and
        /// be large enough. Returns 0.
        /// </summary>
        private short ConvertStructToClassInfo(tagInfoFeedNSELScripInfo f_stInfoFeedNSELScripinfo, CTickerPlantNSELScripInfo f_objTickerPlantNSELScripInfo)
        {
            f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            System.Buffer.BlockCopy(f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantNSELScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedNSELScripinfo.InfoFeedMsgHeader.MsgLength;

            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nFTCode = f_stInfoFeedNSELScripinfo.ScripDetail.FTCode;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nInstrumentIdentifier = f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentIdentifier;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nContractStartDate = f_stInfoFeedNSELScripinfo.ScripDetail.ContractStartDate;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nLotSize = f_stInfoFeedNSELScripinfo.ScripDetail.LotSize;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTickSize = f_stInfoFeedNSELScripinfo.ScripDetail.TickSize;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nDeliveryStartDate = f_stInfoFeedNSELScripinfo.ScripDetail.DeliveryStartDate;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nDeliveryEndDate = f_stInfoFeedNSELScripinfo.ScripDetail.DeliveryEndDate;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTenderPeriodStartDate = f_stInfoFeedNSELScripinfo.ScripDetail.TenderPeriodStartDate;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nTenderPeriodEndDate = f_stInfoFeedNSELScripinfo.ScripDetail.TenderPeriodEndDate;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nOriginalExpiryDate = f_stInfoFeedNSELScripinfo.ScripDetail.OriginalExpiryDate;
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nLastUpdateTime = f_stInfoFeedNSELScripinfo.ScripDetail.LastUpdateTime;
            System.Buffer.BlockCopy(f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentCode, 0, f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btInstrumentCode, 0, 14);
            System.Buffer.BlockCopy(f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentDescription, 0, f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btInstrumentDescription, 0, 26);
            System.Buffer.BlockCopy(f_stInfoFeedNSELScripinfo.ScripDetail.CommodityGroup, 0, f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btCommodityGroup, 0, 26);
            System.Buffer.BlockCopy(f_stInfoFeedNSELScripinfo.ScripDetail.InstrumentName, 0, f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btInstrumentName, 0, 7);
            System.Buffer.BlockCopy(f_stInfoFeedNSELScripinfo.ScripDetail.DeliveryUnit, 0, f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btDeliveryUnit, 0, 6);

            return 0;
        }

         /// <summary>
         /// Releases the file handle when the instance is finalized, if the stream was opened.
         /// </summary>
         ~CGetNSELSPOTScripFromFile()
        {
            if(null!=l_ReadFileNSELSPOT)
                l_ReadFileNSELSPOT.Dispose();
        }

    }
    
}
