/*
 * Reads and writes single fixed-size binary records of a contract master file, using 1-based
 * record positions. A record's size is the marshalled size of tagInfoFeedGBOTScripInfo, so record
 * n starts at byte (n - 1) * size. A read copies the file bytes into unmanaged memory, marshals
 * them into the struct, and then copies each field into the caller's CTickerPlantGBOTScripInfo. A
 * write runs the same steps in reverse. Every call goes through the one instance from
 * GetObj_CGetGBOTFAOScripFromFile and shares its open FileStream, so each call moves that stream's
 * position.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace TickerPlant_GBOT
{
    /// <summary>
    /// Reads and writes single records of the GBOT contract master file by position, after
    /// the BFX part's CGetBFXFAOScripFromFile.
    /// </summary>
    public class CGetGBOTFAOScripFromFile
    {
        /// <summary>
        /// Lazily created single instance. Because this static field keeps it reachable, the file
        /// stays open for as long as the type is loaded.
        /// </summary>
        static CGetGBOTFAOScripFromFile m_objCGetGBOTFAOScripFromFile;
        /// <summary>
        /// Shared by reads and writes despite its name. It is public, so outside code can also seek
        /// on it and change the position that the next call starts from.
        /// </summary>
        public FileStream l_ReadFileGBOTFAO;
        /// <summary>
        /// Scratch struct reused by reads. GetStructureFromFileStream measures its marshalled size
        /// and overwrites it on each call. Writes declare a local of the same name and never touch
        /// this field.
        /// </summary>
        tagInfoFeedGBOTScripInfo m_stInfoFeedGBOTFAOScripInfo;
        /// <summary>
        /// Holds the boxed struct that PtrToStructure returns on the last read. It keeps only that
        /// most recent result.
        /// </summary>
        object l_objGBOTFAOScrip;

        /// <summary>
        /// Private constructor, so the only way to get an instance is the static accessor below.
        /// </summary>
        private CGetGBOTFAOScripFromFile()
        {
            // The path is relative, so it resolves against the process's current directory.
            // OpenOrCreate makes an empty file if none exists, but the folder itself must already
            // exist. With only a mode and an access given, FileStream shares the file for reading
            // only, so another writer cannot open it while this stream is open.
            l_ReadFileGBOTFAO = new FileStream("MarketViewTerminalMasters\\GBOTFAOScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }

        /// <summary>
        /// Returns the shared instance and creates it on the first call. The file is opened at that
        /// moment, so any error from opening it is raised from here.
        /// </summary>
        public static CGetGBOTFAOScripFromFile GetObj_CGetGBOTFAOScripFromFile()
        {
            // On the first call only, the constructor runs and opens the file. Later calls return
            // the same object and never reopen the file.
            if (m_objCGetGBOTFAOScripFromFile == null)
            {
                m_objCGetGBOTFAOScripFromFile = new CGetGBOTFAOScripFromFile();
            }
            return m_objCGetGBOTFAOScripFromFile;
        }
        /// <summary>
        /// Fills the caller's object from record number f_longPositionInFile, which counts from 1.
        /// The result is delivered by changing the existing object's fields and arrays, not by
        /// replacing the reference. It always returns 0, so any failure reaches the caller as an
        /// exception.
        /// </summary>
        public Int16 GetStructureFromFileStream(Int64 f_longPositionInFile, ref CTickerPlantGBOTScripInfo f_objCTickerPlantGBOTFAOScripInfo)
        {
            // The buffer is exactly one record long, sized from the marshalled layout of the
            // struct. This is the same size the write path uses, so records written there line up
            // with records read here.
            byte[] l_byteGBOTFAOToReadData = new byte[Marshal.SizeOf(m_stInfoFeedGBOTFAOScripInfo)];
            // Converts the 1-based position to a byte offset. For example, with a 600-byte record,
            // position 1 seeks to 0 and position 5 seeks to 2400. Position 0 or less gives a
            // negative offset, and seeking before the start of the file throws.
            l_ReadFileGBOTFAO.Seek((f_longPositionInFile - 1) * l_byteGBOTFAOToReadData.Length, SeekOrigin.Begin);
            // The count of bytes read is not checked. At or past the end of the file, fewer bytes
            // or none arrive, and the rest of the buffer keeps its zero bytes, which are then
            // marshalled as a record.
            l_ReadFileGBOTFAO.Read(l_byteGBOTFAOToReadData, 0, l_byteGBOTFAOToReadData.Length);

            // Gives the field a fresh instance so that its GetType and marshalled size are
            // available for the unmanaged steps below.
            m_stInfoFeedGBOTFAOScripInfo = new tagInfoFeedGBOTScripInfo();

            // Unmanaged block of one record's size. It is needed because PtrToStructure reads from
            // a pointer, not from a managed byte array.
            IntPtr l_ReadIntPtrGBOTFAO = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedGBOTFAOScripInfo));
            // Copies the whole raw record into the unmanaged block before it is marshalled.
            Marshal.Copy(l_byteGBOTFAOToReadData, 0, l_ReadIntPtrGBOTFAO, Marshal.SizeOf(m_stInfoFeedGBOTFAOScripInfo));
            // Builds a managed struct from the raw bytes according to the struct's marshalling
            // layout. The result arrives boxed as an object.
            l_objGBOTFAOScrip = Marshal.PtrToStructure(l_ReadIntPtrGBOTFAO, m_stInfoFeedGBOTFAOScripInfo.GetType());

            m_stInfoFeedGBOTFAOScripInfo = (tagInfoFeedGBOTScripInfo)l_objGBOTFAOScrip;
            // After the data has been copied out, this frees any memory that the marshalled fields
            // hold inside the block. It must come before FreeCoTaskMem, which frees only the block
            // itself.
            Marshal.DestroyStructure(l_ReadIntPtrGBOTFAO, m_stInfoFeedGBOTFAOScripInfo.GetType());
            // Releases the block allocated above, so each read allocates and frees its own memory.
            Marshal.FreeCoTaskMem(l_ReadIntPtrGBOTFAO);
            
            // Copies into the caller's existing arrays rather than replacing them. This is why the
            // caller's object must already hold arrays of at least the lengths that
            // ConvertStructToClassInfo copies.
            ConvertStructToClassInfo(m_stInfoFeedGBOTFAOScripInfo, f_objCTickerPlantGBOTFAOScripInfo);
            // Fixed success code. No path in this method returns anything else.
            return 0;
        }

        /// <summary>
        /// Writes the caller's object as record number f_longPositionInFile, counting from 1, using
        /// the same offset rule as the read. The object is only read, so no ref is needed. It
        /// always returns 0 and reports failures as exceptions.
        /// </summary>
        public Int16 WriteStructureFromFileStream(Int64 f_longPositionInFile, CTickerPlantGBOTScripInfo f_objCTickerPlantGBOTFAOScripInfo)
        {
            // This local hides the member field of the same name, so a write leaves the struct
            // from the last read untouched.
            tagInfoFeedGBOTScripInfo m_stInfoFeedGBOTFAOScripInfo;

            m_stInfoFeedGBOTFAOScripInfo = new tagInfoFeedGBOTScripInfo();

            // Fills the struct from the class object. The struct gets new arrays, so it shares no
            // buffers with the caller.
            ConvertClassToStructInfo(f_objCTickerPlantGBOTFAOScripInfo, ref m_stInfoFeedGBOTFAOScripInfo);

            // One record's worth of bytes, sized from a fresh instance. The read path computes the
            // same size, so both agree on record boundaries.
            byte[] m_arrWriteByteArrayGBOTFAO = new byte[Marshal.SizeOf(new tagInfoFeedGBOTScripInfo())];
            // Unmanaged staging block that StructureToPtr writes into.
            IntPtr l_WriteIntPtrGBOTFAO = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedGBOTFAOScripInfo));
            // Marshals the struct into the block. The last argument is false because the block is
            // new and holds no earlier structure data to free first.
            Marshal.StructureToPtr(m_stInfoFeedGBOTFAOScripInfo, l_WriteIntPtrGBOTFAO, false);
            // Copies the marshalled bytes back into managed memory so that FileStream.Write can
            // use them.
            Marshal.Copy(l_WriteIntPtrGBOTFAO, m_arrWriteByteArrayGBOTFAO, 0, m_arrWriteByteArrayGBOTFAO.Length);

            // Uses the same 1-based offset as the read, so writing position n and then reading
            // position n hits the same bytes. A position past the current end makes the file grow
            // to reach it.
            l_ReadFileGBOTFAO.Seek((f_longPositionInFile - 1) * m_arrWriteByteArrayGBOTFAO.Length, SeekOrigin.Begin);
            // The bytes may stay in the stream's buffer until it is flushed or disposed. Reads
            // through this same stream see them, but other openers of the file may not see them
            // until then.
            l_ReadFileGBOTFAO.Write(m_arrWriteByteArrayGBOTFAO, 0, m_arrWriteByteArrayGBOTFAO.Length);

            // Frees any memory that StructureToPtr allocated for the struct's fields inside the
            // block, before the block itself is freed.
            Marshal.DestroyStructure(l_WriteIntPtrGBOTFAO, m_stInfoFeedGBOTFAOScripInfo.GetType());
            Marshal.FreeCoTaskMem(l_WriteIntPtrGBOTFAO);
            // Fixed success code, the same as the read.
            return 0;
        }

        /// <summary>
        /// Copies every header and detail field from the class object into the struct, including
        /// the reserved ones. Because of this, a record that is read and then written back keeps
        /// those values. It always returns 0.
        /// </summary>
        private Int16 ConvertClassToStructInfo(CTickerPlantGBOTScripInfo f_objTickerPlantGBOTScripInfo, ref tagInfoFeedGBOTScripInfo f_stInfoFeedGBOTScripinfo)
        {
            // Scalar header fields are copied one by one with no conversion. Their types must
            // match on both sides for these assignments to compile.
            f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            // A new 12-byte array is created for the version. BlockCopy then needs the source
            // m_btMsgVersion to hold at least 12 bytes. A shorter array throws ArgumentException,
            // and a null one throws ArgumentNullException.
            f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            // Copies exactly 12 bytes, matching the array just created. Any bytes past the 12th in
            // the source are ignored.
            Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.MsgVersion,
                            0, 12);
            f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

            // The detail scalars come from m_objGBOTFAOScripDetail, so that sub-object must be
            // set, or this line throws NullReferenceException.
            f_stInfoFeedGBOTScripinfo.ScripDetail.FTCode = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nFTCode;
            f_stInfoFeedGBOTScripinfo.ScripDetail.InstrumentId = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nInstrumentId;
            f_stInfoFeedGBOTScripinfo.ScripDetail.UniqueIdentifier = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nUniqueIdentifier;
            f_stInfoFeedGBOTScripinfo.ScripDetail.UnderlyingUniqueIdentifier = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nUnderlyingUniqueIdentifier;
            f_stInfoFeedGBOTScripinfo.ScripDetail.StrikePrice = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nStrikePrice;
            f_stInfoFeedGBOTScripinfo.ScripDetail.ContractExpiry = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nContractExpiry;
            f_stInfoFeedGBOTScripinfo.ScripDetail.BasePrice = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nBasePrice;
            f_stInfoFeedGBOTScripinfo.ScripDetail.QuotationQty = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nQuotationQty;
            // Reserved1, Reserved2 and Reserved4 are carried across like any other field and are
            // not zeroed.
            f_stInfoFeedGBOTScripinfo.ScripDetail.Reserved1 = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nReserved1;
            f_stInfoFeedGBOTScripinfo.ScripDetail.Reserved2 = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nReserved2;
            f_stInfoFeedGBOTScripinfo.ScripDetail.Reserved4 = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nReserved4;
            f_stInfoFeedGBOTScripinfo.ScripDetail.TradableLot = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTradableLot;
            f_stInfoFeedGBOTScripinfo.ScripDetail.PriceTick = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nPriceTick;
            f_stInfoFeedGBOTScripinfo.ScripDetail.NearMonthProduct = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nNearMonthProduct;
            f_stInfoFeedGBOTScripinfo.ScripDetail.FarMonthProduct = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nFarMonthProduct;
            f_stInfoFeedGBOTScripinfo.ScripDetail.ProductStartDate = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nProductStartDate;
            f_stInfoFeedGBOTScripinfo.ScripDetail.ProductEndDate = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nProductEndDate;
            f_stInfoFeedGBOTScripinfo.ScripDetail.TenderStartDate = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTenderStartDate;
            f_stInfoFeedGBOTScripinfo.ScripDetail.TenderEndDate = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTenderEndDate;
            f_stInfoFeedGBOTScripinfo.ScripDetail.DeliveryStartDate = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDeliveryStartDate;
            f_stInfoFeedGBOTScripinfo.ScripDetail.DeliveryEndDate = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDeliveryEndDate;
            f_stInfoFeedGBOTScripinfo.ScripDetail.ExpiryProcessDate = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nExpiryProcessDate;
            // The margin indicator is assigned directly, like the scalars, and is not copied byte
            // by byte.
            f_stInfoFeedGBOTScripinfo.ScripDetail.MarginIndicator = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btMarginIndicator;
            f_stInfoFeedGBOTScripinfo.ScripDetail.RegularBuyMargin = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nRegularBuyMargin;
            f_stInfoFeedGBOTScripinfo.ScripDetail.RegularSellMargin = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nRegularSellMargin;
            f_stInfoFeedGBOTScripinfo.ScripDetail.SpecialBuyMargin = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nSpecialBuyMargin;
            f_stInfoFeedGBOTScripinfo.ScripDetail.SpecialSellMargin = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nSpecialSellMargin;
            f_stInfoFeedGBOTScripinfo.ScripDetail.TenderBuyMargin = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTenderBuyMargin;
            f_stInfoFeedGBOTScripinfo.ScripDetail.TenderSellMargin = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTenderSellMargin;
            f_stInfoFeedGBOTScripinfo.ScripDetail.DeliveryBuyMargin = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDeliveryBuyMargin;
            f_stInfoFeedGBOTScripinfo.ScripDetail.DeliverySellMargin = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDeliverySellMargin;
            f_stInfoFeedGBOTScripinfo.ScripDetail.LimitForAllClient = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLimitForAllClient;
            f_stInfoFeedGBOTScripinfo.ScripDetail.LimitForOnlyAllClient = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLimitForOnlyAllClient;
            f_stInfoFeedGBOTScripinfo.ScripDetail.LimitForOnlyAllOwn = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLimitForOnlyAllOwn;
            f_stInfoFeedGBOTScripinfo.ScripDetail.LimitPerClientAccount = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLimitPerClientAccount;
            f_stInfoFeedGBOTScripinfo.ScripDetail.LimitPerOwnAccount = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLimitPerOwnAccount;
            // SpreadBenefitAllowed and RecordDeleted are plain assignments. Whatever value the
            // class holds goes straight into the record.
            f_stInfoFeedGBOTScripinfo.ScripDetail.SpreadBenefitAllowed = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btSpreadBenefitAllowed;
            // A record marked deleted is still written in full. This method does not filter on
            // this flag.
            f_stInfoFeedGBOTScripinfo.ScripDetail.RecordDeleted = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btRecordDeleted;
            f_stInfoFeedGBOTScripinfo.ScripDetail.PriceNumerator = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nPriceNumerator;
            f_stInfoFeedGBOTScripinfo.ScripDetail.PriceDenominator = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nPriceDenominator;
            f_stInfoFeedGBOTScripinfo.ScripDetail.GeneralNumerator = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nGeneralNumerator;
            f_stInfoFeedGBOTScripinfo.ScripDetail.GeneralDenominator = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nGeneralDenominator;
            f_stInfoFeedGBOTScripinfo.ScripDetail.LotNumerator = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLotNumerator;
            f_stInfoFeedGBOTScripinfo.ScripDetail.LotDenominator = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLotDenominator;
            f_stInfoFeedGBOTScripinfo.ScripDetail.DecimalLocator = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDecimalLocator;
            f_stInfoFeedGBOTScripinfo.ScripDetail.BlockDeal = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nBlockDeal;
            f_stInfoFeedGBOTScripinfo.ScripDetail.DeliveryWeight = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDeliveryWeight;
            f_stInfoFeedGBOTScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLastUpdateTime;
            f_stInfoFeedGBOTScripinfo.ScripDetail.RealTimeProcessFlag = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nRealTimeProcessFlag;
            f_stInfoFeedGBOTScripinfo.ScripDetail.TPPrecision = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTPPrecision;

            // Each text field follows the same pattern: a new array of fixed length, then a
            // BlockCopy of that many bytes. For each one, the source array in the class object
            // must hold at least that length.
            f_stInfoFeedGBOTScripinfo.ScripDetail.RecordType = new byte[7];
            // Copies 7 bytes. Only the first 7 bytes of the source are taken, even if it holds
            // more.
            Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btRecordType, 0, f_stInfoFeedGBOTScripinfo.ScripDetail.RecordType,
                0, 7);
            f_stInfoFeedGBOTScripinfo.ScripDetail.ProductCode = new byte[11];
            Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btProductCode, 0, f_stInfoFeedGBOTScripinfo.ScripDetail.ProductCode,
                0, 11);
            f_stInfoFeedGBOTScripinfo.ScripDetail.UnderlyingAsset = new byte[11];
            Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btUnderlyingAsset, 0, f_stInfoFeedGBOTScripinfo.ScripDetail.UnderlyingAsset,
                0, 11);
            f_stInfoFeedGBOTScripinfo.ScripDetail.UnderlyingGroup = new byte[26];
            Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btUnderlyingGroup, 0, f_stInfoFeedGBOTScripinfo.ScripDetail.UnderlyingGroup,
                0, 26);
            f_stInfoFeedGBOTScripinfo.ScripDetail.OptionType = new byte[3];
            Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btOptionType, 0, f_stInfoFeedGBOTScripinfo.ScripDetail.OptionType,
                0, 3);
            f_stInfoFeedGBOTScripinfo.ScripDetail.ProductDescription = new byte[26];
            Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btProductDescription, 0, f_stInfoFeedGBOTScripinfo.ScripDetail.ProductDescription,
                0, 26);
            f_stInfoFeedGBOTScripinfo.ScripDetail.QuotationUnit = new byte[6];
            Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btQuotationUnit, 0, f_stInfoFeedGBOTScripinfo.ScripDetail.QuotationUnit,
                0, 6);
            f_stInfoFeedGBOTScripinfo.ScripDetail.Reserved3 = new byte[6];
            Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btReserved3, 0, f_stInfoFeedGBOTScripinfo.ScripDetail.Reserved3,
                0, 6);
            f_stInfoFeedGBOTScripinfo.ScripDetail.Remarks = new byte[26];
            Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btRemarks, 0, f_stInfoFeedGBOTScripinfo.ScripDetail.Remarks,
                0, 26);
            f_stInfoFeedGBOTScripinfo.ScripDetail.TradingCurrencyCode = new byte[4];
            Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btTradingCurrencyCode, 0, f_stInfoFeedGBOTScripinfo.ScripDetail.TradingCurrencyCode,
                0, 4);
            f_stInfoFeedGBOTScripinfo.ScripDetail.SettlingCurrency = new byte[4];
            Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btSettlingCurrency, 0, f_stInfoFeedGBOTScripinfo.ScripDetail.SettlingCurrency,
                0, 4);
            f_stInfoFeedGBOTScripinfo.ScripDetail.DeliveryUnit = new byte[6];
            Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btDeliveryUnit, 0, f_stInfoFeedGBOTScripinfo.ScripDetail.DeliveryUnit,
                0, 6);
            f_stInfoFeedGBOTScripinfo.ScripDetail.DisplaySymbol = new byte[31];
            Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btDisplaySymbol, 0, f_stInfoFeedGBOTScripinfo.ScripDetail.DisplaySymbol,
                0, 31);
            // Description is the longest field copied, at 101 bytes, so the source m_btDescription
            // needs at least 101 bytes.
            f_stInfoFeedGBOTScripinfo.ScripDetail.Description = new byte[101];
            Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btDescription, 0, f_stInfoFeedGBOTScripinfo.ScripDetail.Description,
                0, 101);
            f_stInfoFeedGBOTScripinfo.ScripDetail.SpreadMonth = new byte[26];
            Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btSpreadMonth, 0, f_stInfoFeedGBOTScripinfo.ScripDetail.SpreadMonth,
                0, 26);
            f_stInfoFeedGBOTScripinfo.ScripDetail.ContractMonth = new byte[11];
            Buffer.BlockCopy(f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btContractMonth, 0, f_stInfoFeedGBOTScripinfo.ScripDetail.ContractMonth,
                0, 11);
            // Fixed return value. The caller does not check it.
            return 0;
        }

        /// <summary>
        /// Mirror of ConvertClassToStructInfo. It copies struct fields into the existing object's
        /// header, detail scalars and pre-allocated arrays. The object is a reference type, so the
        /// changes are visible to the caller without ref. It always returns 0.
        /// </summary>
        private Int16 ConvertStructToClassInfo(tagInfoFeedGBOTScripInfo f_stInfoFeedGBOTScripinfo, CTickerPlantGBOTScripInfo f_objTickerPlantGBOTScripInfo)
        {

            // The header is written through m_objTickerPlantMsgHeader, so that sub-object must
            // already exist on the caller's object.
            f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Copies into the caller's own version array. Both that array and the struct's
            // MsgVersion must hold at least 12 bytes, or BlockCopy throws.
            Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion,
                0, 12);
            f_objTickerPlantGBOTScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedGBOTScripinfo.InfoFeedMsgHeader.MsgLength;
            
            // Detail values are written into the existing m_objGBOTFAOScripDetail. Fields that
            // this method never assigns keep whatever the object held before.
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nFTCode = f_stInfoFeedGBOTScripinfo.ScripDetail.FTCode;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nInstrumentId = f_stInfoFeedGBOTScripinfo.ScripDetail.InstrumentId;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nUniqueIdentifier = f_stInfoFeedGBOTScripinfo.ScripDetail.UniqueIdentifier;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nUnderlyingUniqueIdentifier = f_stInfoFeedGBOTScripinfo.ScripDetail.UnderlyingUniqueIdentifier;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nStrikePrice = f_stInfoFeedGBOTScripinfo.ScripDetail.StrikePrice;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nContractExpiry = f_stInfoFeedGBOTScripinfo.ScripDetail.ContractExpiry;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nBasePrice = f_stInfoFeedGBOTScripinfo.ScripDetail.BasePrice;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nQuotationQty = f_stInfoFeedGBOTScripinfo.ScripDetail.QuotationQty;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nReserved1 = f_stInfoFeedGBOTScripinfo.ScripDetail.Reserved1;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nReserved2 = f_stInfoFeedGBOTScripinfo.ScripDetail.Reserved2;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nReserved4 = f_stInfoFeedGBOTScripinfo.ScripDetail.Reserved4;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTradableLot = f_stInfoFeedGBOTScripinfo.ScripDetail.TradableLot;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nPriceTick = f_stInfoFeedGBOTScripinfo.ScripDetail.PriceTick;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nNearMonthProduct = f_stInfoFeedGBOTScripinfo.ScripDetail.NearMonthProduct;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nFarMonthProduct = f_stInfoFeedGBOTScripinfo.ScripDetail.FarMonthProduct;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nProductStartDate = f_stInfoFeedGBOTScripinfo.ScripDetail.ProductStartDate;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nProductEndDate = f_stInfoFeedGBOTScripinfo.ScripDetail.ProductEndDate;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTenderStartDate = f_stInfoFeedGBOTScripinfo.ScripDetail.TenderStartDate;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTenderEndDate = f_stInfoFeedGBOTScripinfo.ScripDetail.TenderEndDate;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDeliveryStartDate = f_stInfoFeedGBOTScripinfo.ScripDetail.DeliveryStartDate;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDeliveryEndDate = f_stInfoFeedGBOTScripinfo.ScripDetail.DeliveryEndDate;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nExpiryProcessDate = f_stInfoFeedGBOTScripinfo.ScripDetail.ExpiryProcessDate;
            // The margin indicator is assigned directly back, mirroring the write path.
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btMarginIndicator = f_stInfoFeedGBOTScripinfo.ScripDetail.MarginIndicator;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nRegularBuyMargin = f_stInfoFeedGBOTScripinfo.ScripDetail.RegularBuyMargin;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nRegularSellMargin = f_stInfoFeedGBOTScripinfo.ScripDetail.RegularSellMargin;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nSpecialBuyMargin = f_stInfoFeedGBOTScripinfo.ScripDetail.SpecialBuyMargin;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nSpecialSellMargin = f_stInfoFeedGBOTScripinfo.ScripDetail.SpecialSellMargin;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTenderBuyMargin = f_stInfoFeedGBOTScripinfo.ScripDetail.TenderBuyMargin;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTenderSellMargin = f_stInfoFeedGBOTScripinfo.ScripDetail.TenderSellMargin;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDeliveryBuyMargin = f_stInfoFeedGBOTScripinfo.ScripDetail.DeliveryBuyMargin;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDeliverySellMargin = f_stInfoFeedGBOTScripinfo.ScripDetail.DeliverySellMargin;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLimitForAllClient = f_stInfoFeedGBOTScripinfo.ScripDetail.LimitForAllClient;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLimitForOnlyAllClient = f_stInfoFeedGBOTScripinfo.ScripDetail.LimitForOnlyAllClient;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLimitForOnlyAllOwn = f_stInfoFeedGBOTScripinfo.ScripDetail.LimitForOnlyAllOwn;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLimitPerClientAccount = f_stInfoFeedGBOTScripinfo.ScripDetail.LimitPerClientAccount;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLimitPerOwnAccount = f_stInfoFeedGBOTScripinfo.ScripDetail.LimitPerOwnAccount;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btSpreadBenefitAllowed = f_stInfoFeedGBOTScripinfo.ScripDetail.SpreadBenefitAllowed;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btRecordDeleted = f_stInfoFeedGBOTScripinfo.ScripDetail.RecordDeleted;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nPriceNumerator = f_stInfoFeedGBOTScripinfo.ScripDetail.PriceNumerator;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nPriceDenominator = f_stInfoFeedGBOTScripinfo.ScripDetail.PriceDenominator;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nGeneralNumerator = f_stInfoFeedGBOTScripinfo.ScripDetail.GeneralNumerator;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nGeneralDenominator = f_stInfoFeedGBOTScripinfo.ScripDetail.GeneralDenominator;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLotNumerator = f_stInfoFeedGBOTScripinfo.ScripDetail.LotNumerator;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLotDenominator = f_stInfoFeedGBOTScripinfo.ScripDetail.LotDenominator;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDecimalLocator = f_stInfoFeedGBOTScripinfo.ScripDetail.DecimalLocator;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nBlockDeal = f_stInfoFeedGBOTScripinfo.ScripDetail.BlockDeal;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nDeliveryWeight = f_stInfoFeedGBOTScripinfo.ScripDetail.DeliveryWeight;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nLastUpdateTime = f_stInfoFeedGBOTScripinfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedGBOTScripinfo.ScripDetail.RealTimeProcessFlag;
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nTPPrecision = f_stInfoFeedGBOTScripinfo.ScripDetail.TPPrecision;
            // From here on, the text fields are copied into the caller's arrays using the same
            // lengths as the write path. Each array on the class side must already be allocated
            // with at least that many bytes.
            Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.RecordType, 0, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btRecordType,
                0, 7);
            Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.ProductCode, 0, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btProductCode,
                0, 11);
            Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.UnderlyingAsset, 0, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btUnderlyingAsset,
                0, 11);
            Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.UnderlyingGroup, 0, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btUnderlyingGroup,
                0, 26);
            Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.OptionType, 0, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btOptionType,
                0, 3);
            Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.ProductDescription, 0, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btProductDescription,
                0, 26);
            Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.QuotationUnit, 0, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btQuotationUnit,
                0, 6);
            Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.Reserved3, 0, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btReserved3,
                0, 6);
            Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.Remarks, 0, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btRemarks,
                0, 26);
            Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.TradingCurrencyCode, 0, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btTradingCurrencyCode,
                0, 4);
            Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.SettlingCurrency, 0, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btSettlingCurrency,
                0, 4);
            Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.DeliveryUnit, 0, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btDeliveryUnit,
                0, 6);
            Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.DisplaySymbol, 0, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btDisplaySymbol,
                0, 31);
            // The 101-byte description is the largest copy, so the caller's m_btDescription needs
            // at least 101 bytes.
            Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.Description, 0, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btDescription,
                0, 101);
            Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.SpreadMonth, 0, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btSpreadMonth,
                0, 26);
            Buffer.BlockCopy(f_stInfoFeedGBOTScripinfo.ScripDetail.ContractMonth, 0, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btContractMonth,
                0, 11);
            
            // Fixed return value. GetStructureFromFileStream ignores it.
            return 0;
        }

        /// <summary>
        /// The finalizer closes the shared file. The static field keeps the instance reachable, so
        /// this does not run while the type keeps its reference.
        /// </summary>
        ~CGetGBOTFAOScripFromFile()
        {
            // The null check covers the case where the constructor failed to open the file and so
            // never assigned the stream.
            if (l_ReadFileGBOTFAO != null)
            {
                l_ReadFileGBOTFAO.Dispose();
            }
        }
    }
}
