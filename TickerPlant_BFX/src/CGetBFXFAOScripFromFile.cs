/*
 * A single lazily created instance keeps one FileStream open on a master file of fixed-size
 * records and reads or writes one record at a time by its 1-based position. A read seeks to the
 * record's offset, pulls its bytes into unmanaged memory and marshals them into the struct with
 * PtrToStructure. ConvertStructToClassInfo then copies every field into the caller's class object.
 * A write runs the same path in reverse: ConvertClassToStructInfo fills a struct, StructureToPtr
 * turns it into bytes, and the bytes are written and flushed at the same offset formula. The
 * record length is Marshal.SizeOf of the struct, so the struct's marshalled layout defines the
 * file's layout.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace TickerPlant_BFX
{
    /// <summary>
    /// Holds the shared file handle and the conversion between the file's struct layout and the
    /// class object used by callers. Instances come only from GetObj_CGetBFXFAOScripFromFile,
    /// because the constructor is private.
    /// </summary>
    public class CGetBFXFAOScripFromFile
    {
        /// <summary>
        /// The one instance handed out by the getter. Because this static field keeps it reachable,
        /// the FileStream it owns stays open for as long as the process uses the class.
        /// </summary>
        static CGetBFXFAOScripFromFile m_objCGetBFXFAOScripFromFile;
        /// <summary>
        /// The stream that both reads and writes use. Each of them seeks from the beginning before
        /// touching it, so the position left by an earlier call has no effect on the next one.
        /// </summary>
        public FileStream l_ReadFileBFXFAO;
        /// <summary>
        /// This struct is overwritten on each read. After a read it holds the last record read, and
        /// the read path also uses it to get the record size and type. The write path uses its own
        /// local struct instead, so a write never changes this value.
        /// </summary>
        tagInfoFeedBFXScripInfo m_stInfoFeedBFXFAOScripInfo;
        /// <summary>
        /// Holds the boxed struct returned by PtrToStructure until it is unboxed into the field
        /// above.
        /// </summary>
        object l_objBFXFAOScrip;

        /// <summary>
        /// Opens the file once per instance with read and write access. The path is relative, so it
        /// resolves against the process's current directory. OpenOrCreate creates an empty file
        /// when none exists. If the folder itself is missing, the FileStream constructor throws,
        /// and the getter's first call fails with it.
        /// </summary>
        private CGetBFXFAOScripFromFile()
        {
            // The FileStream constructor's default sharing mode lets other handles read this file
            // while it is open, but not write to it.
            l_ReadFileBFXFAO = new FileStream("MarketViewTerminalMasters\\BFXFAOScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// As a result, all callers share one stream and one read struct.
        /// </summary>
        public static CGetBFXFAOScripFromFile GetObj_CGetBFXFAOScripFromFile()
        {
            // The file is opened only here, at the first request, not when the class is loaded.
            if (m_objCGetBFXFAOScripFromFile == null)
            {
                m_objCGetBFXFAOScripFromFile = new CGetBFXFAOScripFromFile();
            }
            return m_objCGetBFXFAOScripFromFile;
        }
        /// <summary>
        /// Reads record number f_longPositionInFile, counted from 1, and fills the caller's object
        /// in place. The ref parameter is never reassigned, so the caller's reference still points
        /// to the same object afterwards. Every normal return gives 0. Failures surface as
        /// exceptions from the stream or from the copy routines.
        /// </summary>
        public Int16 GetStructureFromFileStream(Int64 f_longPositionInFile, ref CTickerPlantBFXScripInfo f_objCTickerPlantBFXFAOScripInfo)
        {
            // The buffer size is the marshalled size of the struct type, which is also the record
            // length on disk. SizeOf is applied to the boxed field, but the size depends only on
            // the type, not on the values the field holds.
            byte[] l_byteBFXFAOToReadData = new byte[Marshal.SizeOf(m_stInfoFeedBFXFAOScripInfo)];
            // The offset is (position - 1) times the record length. If the struct marshals to 400
            // bytes, record 1 starts at byte 0 and record 3 starts at byte 800. Position 0 or
            // below gives a negative offset, and FileStream.Seek rejects it with an IOException.
            l_ReadFileBFXFAO.Seek((f_longPositionInFile - 1) * l_byteBFXFAOToReadData.Length, SeekOrigin.Begin);
            // Near or past the end of the file, Read returns fewer bytes than asked for. The bytes
            // it does not fill stay zero from the allocation, so a record past the end is
            // marshalled from zeros.
            l_ReadFileBFXFAO.Read(l_byteBFXFAOToReadData, 0, l_byteBFXFAOToReadData.Length);

            // A fresh struct value used only to supply the type and size for the marshalling calls
            // below. The data itself comes from the bytes just read.
            m_stInfoFeedBFXFAOScripInfo = new tagInfoFeedBFXScripInfo();

            // PtrToStructure works on unmanaged memory, so the bytes are staged in a CoTaskMem
            // block of exactly one record.
            IntPtr l_ReadIntPtrBFXFAO = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedBFXFAOScripInfo));
            // Copies the whole record into the block. The length matches the buffer because both
            // come from the same SizeOf.
            Marshal.Copy(l_byteBFXFAOToReadData, 0, l_ReadIntPtrBFXFAO, Marshal.SizeOf(m_stInfoFeedBFXFAOScripInfo));
            // Builds a new boxed struct from the block. Its array fields are new managed arrays
            // filled from the unmanaged bytes, so they do not point into the block that is freed
            // below.
            l_objBFXFAOScrip = Marshal.PtrToStructure(l_ReadIntPtrBFXFAO, m_stInfoFeedBFXFAOScripInfo.GetType());

            // Unboxes the result into the field. From here on the struct holds the record just
            // read.
            m_stInfoFeedBFXFAOScripInfo = (tagInfoFeedBFXScripInfo)l_objBFXFAOScrip;
            // Releases any sub-allocations that marshalling may tie to the unmanaged layout,
            // before the block itself is freed on the next line. Both calls are needed, in this
            // order, to return all the unmanaged memory taken above.
            Marshal.DestroyStructure(l_ReadIntPtrBFXFAO, m_stInfoFeedBFXFAOScripInfo.GetType());
            Marshal.FreeCoTaskMem(l_ReadIntPtrBFXFAO);
            
            // Copies the struct into the caller's object. That object's header and detail members,
            // and all their byte arrays, must already exist. Each byte array must be at least as
            // long as the count copied into it, or BlockCopy throws.
            ConvertStructToClassInfo(m_stInfoFeedBFXFAOScripInfo, f_objCTickerPlantBFXFAOScripInfo);
            // The result code does not reflect how many bytes the read actually returned.
            return 0;
        }

        /// <summary>
        /// Writes the caller's object as record number f_longPositionInFile, counted from 1, using
        /// the same offset formula as the read. A position past the current end of the file extends
        /// the file. Every normal return gives 0.
        /// </summary>
        public Int16 WriteStructureFromFileStream(Int64 f_longPositionInFile, CTickerPlantBFXScripInfo f_objCTickerPlantBFXFAOScripInfo)
        {
            // This local has the same name as the field and hides it inside this method. The write
            // therefore never changes the struct kept from the last read.
            tagInfoFeedBFXScripInfo m_stInfoFeedBFXFAOScripInfo;

            m_stInfoFeedBFXFAOScripInfo = new tagInfoFeedBFXScripInfo();

            // Fills every field of the struct from the class object. Each byte field gets a newly
            // allocated array, so the struct does not share buffers with the caller's object.
            ConvertClassToStructInfo(f_objCTickerPlantBFXFAOScripInfo, ref m_stInfoFeedBFXFAOScripInfo);

            //Converting structure to bytes
            byte[] m_arrWriteByteArrayBFXFAO = new byte[Marshal.SizeOf(new tagInfoFeedBFXScripInfo())];
            // An unmanaged block of one record's size, for StructureToPtr to write into.
            IntPtr l_WriteIntPtrBFXFAO = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedBFXFAOScripInfo));
            // The last argument is false because the block is new and holds no earlier structure
            // whose sub-allocations would need freeing first.
            Marshal.StructureToPtr(m_stInfoFeedBFXFAOScripInfo, l_WriteIntPtrBFXFAO, false);
            // Copies exactly one record length out of the block. The byte array is sized from the
            // same struct type as the read buffer, so reads and writes agree on where each record
            // begins and ends.
            Marshal.Copy(l_WriteIntPtrBFXFAO, m_arrWriteByteArrayBFXFAO, 0, m_arrWriteByteArrayBFXFAO.Length);

            // Uses the same (position - 1) times record length formula as the read. With a
            // 400-byte record, writing position 2 overwrites bytes 400 to 799.
            l_ReadFileBFXFAO.Seek((f_longPositionInFile - 1) * m_arrWriteByteArrayBFXFAO.Length, SeekOrigin.Begin);
            // Writes the full record in one call.
            l_ReadFileBFXFAO.Write(m_arrWriteByteArrayBFXFAO, 0, m_arrWriteByteArrayBFXFAO.Length);
            // Flush hands the bytes to the operating system before the method returns, rather than
            // leaving them in the FileStream's internal buffer.
            l_ReadFileBFXFAO.Flush();

            // Frees whatever StructureToPtr allocated for the struct's fields inside the block,
            // then frees the block itself. The order matters, because DestroyStructure reads the
            // block.
            Marshal.DestroyStructure(l_WriteIntPtrBFXFAO, m_stInfoFeedBFXFAOScripInfo.GetType());
            Marshal.FreeCoTaskMem(l_WriteIntPtrBFXFAO);
            return 0;
        }


        /// <summary>
        /// Copies the class object into the struct field by field. Scalar fields are assigned
        /// directly, with no check or conversion. Each byte field is copied into a new array of a
        /// fixed length. A source array shorter than that length makes BlockCopy throw. A longer
        /// one is cut to its first bytes. The lengths used here match those in
        /// ConvertStructToClassInfo, so a read followed by a write preserves every byte field.
        /// </summary>
        private Int16 ConvertClassToStructInfo(CTickerPlantBFXScripInfo f_objTickerPlantBFXScripInfo, ref tagInfoFeedBFXScripInfo f_stInfoFeedBFXScripinfo)
        {
            f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            // A new array, so the struct keeps its own copy of these bytes, separate from the
            // caller's array.
            f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            // Copies 12 bytes. The class's version array must hold at least that many.
            Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.MsgVersion,
                            0, 12);
            f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

            //BFX FAO Scrip Info.....
            f_stInfoFeedBFXScripinfo.ScripDetail.FTCode = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nFTCode;
            // The scrip detail scalars follow, each one copied unchanged in the same order as the
            // struct fields. The code contains no rounding, scaling or range check.
            f_stInfoFeedBFXScripinfo.ScripDetail.InstrumentId = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nInstrumentId;
            f_stInfoFeedBFXScripinfo.ScripDetail.UniqueIdentifier = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nUniqueIdentifier;
            f_stInfoFeedBFXScripinfo.ScripDetail.UnderlyingUniqueIdentifier = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nUnderlyingUniqueIdentifier;
            f_stInfoFeedBFXScripinfo.ScripDetail.StrikePrice = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nStrikePrice;
            f_stInfoFeedBFXScripinfo.ScripDetail.ContractExpiry = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nContractExpiry;
            f_stInfoFeedBFXScripinfo.ScripDetail.BasePrice = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nBasePrice;
            f_stInfoFeedBFXScripinfo.ScripDetail.QuotationQty = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nQuotationQty;
            f_stInfoFeedBFXScripinfo.ScripDetail.Reserved1 = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nReserved1;
            f_stInfoFeedBFXScripinfo.ScripDetail.Reserved2 = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nReserved2;
            f_stInfoFeedBFXScripinfo.ScripDetail.Reserved4 = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nReserved4;
            f_stInfoFeedBFXScripinfo.ScripDetail.TradableLot = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTradableLot;
            f_stInfoFeedBFXScripinfo.ScripDetail.PriceTick = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nPriceTick;
            f_stInfoFeedBFXScripinfo.ScripDetail.NearMonthProduct = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nNearMonthProduct;
            f_stInfoFeedBFXScripinfo.ScripDetail.FarMonthProduct = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nFarMonthProduct;
            f_stInfoFeedBFXScripinfo.ScripDetail.ProductStartDate = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nProductStartDate;
            f_stInfoFeedBFXScripinfo.ScripDetail.ProductEndDate = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nProductEndDate;
            f_stInfoFeedBFXScripinfo.ScripDetail.TenderStartDate = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTenderStartDate;
            f_stInfoFeedBFXScripinfo.ScripDetail.TenderEndDate = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTenderEndDate;
            f_stInfoFeedBFXScripinfo.ScripDetail.DeliveryStartDate = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDeliveryStartDate;
            f_stInfoFeedBFXScripinfo.ScripDetail.DeliveryEndDate = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDeliveryEndDate;
            f_stInfoFeedBFXScripinfo.ScripDetail.ExpiryProcessDate = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nExpiryProcessDate;
            f_stInfoFeedBFXScripinfo.ScripDetail.MarginIndicator = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btMarginIndicator;
            f_stInfoFeedBFXScripinfo.ScripDetail.RegularBuyMargin = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nRegularBuyMargin;
            f_stInfoFeedBFXScripinfo.ScripDetail.RegularSellMargin = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nRegularSellMargin;
            f_stInfoFeedBFXScripinfo.ScripDetail.SpecialBuyMargin = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nSpecialBuyMargin;
            f_stInfoFeedBFXScripinfo.ScripDetail.SpecialSellMargin = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nSpecialSellMargin;
            f_stInfoFeedBFXScripinfo.ScripDetail.TenderBuyMargin = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTenderBuyMargin;
            f_stInfoFeedBFXScripinfo.ScripDetail.TenderSellMargin = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTenderSellMargin;
            f_stInfoFeedBFXScripinfo.ScripDetail.DeliveryBuyMargin = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDeliveryBuyMargin;
            f_stInfoFeedBFXScripinfo.ScripDetail.DeliverySellMargin = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDeliverySellMargin;
            f_stInfoFeedBFXScripinfo.ScripDetail.LimitForAllClient = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLimitForAllClient;
            f_stInfoFeedBFXScripinfo.ScripDetail.LimitForOnlyAllClient = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLimitForOnlyAllClient;
            f_stInfoFeedBFXScripinfo.ScripDetail.LimitForOnlyAllOwn = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLimitForOnlyAllOwn;
            f_stInfoFeedBFXScripinfo.ScripDetail.LimitPerClientAccount = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLimitPerClientAccount;
            f_stInfoFeedBFXScripinfo.ScripDetail.LimitPerOwnAccount = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLimitPerOwnAccount;
            f_stInfoFeedBFXScripinfo.ScripDetail.SpreadBenefitAllowed = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btSpreadBenefitAllowed;
            // The deleted-record value is copied like any other field. This code does not skip
            // deleted records or treat them differently when reading or writing.
            f_stInfoFeedBFXScripinfo.ScripDetail.RecordDeleted = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btRecordDeleted;
            f_stInfoFeedBFXScripinfo.ScripDetail.PriceNumerator = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nPriceNumerator;
            f_stInfoFeedBFXScripinfo.ScripDetail.PriceDenominator = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nPriceDenominator;
            f_stInfoFeedBFXScripinfo.ScripDetail.GeneralNumerator = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nGeneralNumerator;
            f_stInfoFeedBFXScripinfo.ScripDetail.GeneralDenominator = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nGeneralDenominator;
            f_stInfoFeedBFXScripinfo.ScripDetail.LotNumerator = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLotNumerator;
            f_stInfoFeedBFXScripinfo.ScripDetail.LotDenominator = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLotDenominator;
            f_stInfoFeedBFXScripinfo.ScripDetail.DecimalLocator = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDecimalLocator;
            f_stInfoFeedBFXScripinfo.ScripDetail.BlockDeal = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nBlockDeal;
            f_stInfoFeedBFXScripinfo.ScripDetail.DeliveryWeight = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDeliveryWeight;
            f_stInfoFeedBFXScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLastUpdateTime;
            f_stInfoFeedBFXScripinfo.ScripDetail.RealTimeProcessFlag = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nRealTimeProcessFlag;
            f_stInfoFeedBFXScripinfo.ScripDetail.TPPrecision = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTPPrecision;

            // From here on, each text-like field goes the same way: allocate the target array at
            // its fixed length, then copy that many bytes from the class's array.
            f_stInfoFeedBFXScripinfo.ScripDetail.RecordType = new byte[7];
            Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btRecordType, 0, f_stInfoFeedBFXScripinfo.ScripDetail.RecordType,
                0, 7);
            f_stInfoFeedBFXScripinfo.ScripDetail.ProductCode = new byte[11];
            Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btProductCode, 0, f_stInfoFeedBFXScripinfo.ScripDetail.ProductCode,
                0, 11);
            f_stInfoFeedBFXScripinfo.ScripDetail.UnderlyingAsset = new byte[11];
            Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btUnderlyingAsset, 0, f_stInfoFeedBFXScripinfo.ScripDetail.UnderlyingAsset,
                0, 11);
            f_stInfoFeedBFXScripinfo.ScripDetail.UnderlyingGroup = new byte[26];
            Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btUnderlyingGroup, 0, f_stInfoFeedBFXScripinfo.ScripDetail.UnderlyingGroup,
                0, 26);
            f_stInfoFeedBFXScripinfo.ScripDetail.OptionType = new byte[3];
            Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btOptionType, 0, f_stInfoFeedBFXScripinfo.ScripDetail.OptionType,
                0, 3);
            f_stInfoFeedBFXScripinfo.ScripDetail.ProductDescription = new byte[26];
            Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btProductDescription, 0, f_stInfoFeedBFXScripinfo.ScripDetail.ProductDescription,
                0, 26);
            f_stInfoFeedBFXScripinfo.ScripDetail.QuotationUnit = new byte[6];
            Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btQuotationUnit, 0, f_stInfoFeedBFXScripinfo.ScripDetail.QuotationUnit,
                0, 6);
            f_stInfoFeedBFXScripinfo.ScripDetail.Reserved3 = new byte[6];
            Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btReserved3, 0, f_stInfoFeedBFXScripinfo.ScripDetail.Reserved3,
                0, 6);
            f_stInfoFeedBFXScripinfo.ScripDetail.Remarks = new byte[26];
            Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btRemarks, 0, f_stInfoFeedBFXScripinfo.ScripDetail.Remarks,
                0, 26);
            f_stInfoFeedBFXScripinfo.ScripDetail.TradingCurrencyCode = new byte[4];
            Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btTradingCurrencyCode, 0, f_stInfoFeedBFXScripinfo.ScripDetail.TradingCurrencyCode,
                0, 4);
            f_stInfoFeedBFXScripinfo.ScripDetail.SettlingCurrency = new byte[4];
            Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btSettlingCurrency, 0, f_stInfoFeedBFXScripinfo.ScripDetail.SettlingCurrency,
                0, 4);
            f_stInfoFeedBFXScripinfo.ScripDetail.DeliveryUnit = new byte[6];
            Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btDeliveryUnit, 0, f_stInfoFeedBFXScripinfo.ScripDetail.DeliveryUnit,
                0, 6);
            f_stInfoFeedBFXScripinfo.ScripDetail.DisplaySymbol = new byte[31];
            Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btDisplaySymbol, 0, f_stInfoFeedBFXScripinfo.ScripDetail.DisplaySymbol,
                0, 31);
            // Description is the largest fixed field at 101 bytes, so the class's description
            // array must be at least 101 bytes long.
            f_stInfoFeedBFXScripinfo.ScripDetail.Description = new byte[101];
            Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btDescription, 0, f_stInfoFeedBFXScripinfo.ScripDetail.Description,
                0, 101);
            f_stInfoFeedBFXScripinfo.ScripDetail.SpreadMonth = new byte[26];
            Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btSpreadMonth, 0, f_stInfoFeedBFXScripinfo.ScripDetail.SpreadMonth,
                0, 26);
            f_stInfoFeedBFXScripinfo.ScripDetail.ContractMonth = new byte[11];
            Buffer.BlockCopy(f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btContractMonth, 0, f_stInfoFeedBFXScripinfo.ScripDetail.ContractMonth,
                0, 11);
            // The result code is 0 on every path that reaches here. Failures from a short array
            // appear as exceptions, not as a different return value.
            return 0;
        }

        /// <summary>
        /// Copies the struct into the existing class object. Unlike the reverse direction, no
        /// arrays are allocated here. Bytes are copied into arrays the class already holds, so
        /// those arrays must exist and be long enough for each count. After PtrToStructure, the
        /// struct's own arrays are sized by the marshalling layout.
        /// </summary>
        private Int16 ConvertStructToClassInfo(tagInfoFeedBFXScripInfo f_stInfoFeedBFXScripinfo, CTickerPlantBFXScripInfo f_objTickerPlantBFXScripInfo)
        {

            // Header fields come first, copied unchanged.
            f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Copies 12 bytes into the class's existing version array, overwriting its first 12
            // bytes.
            Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion,
                0, 12);
            f_objTickerPlantBFXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBFXScripinfo.InfoFeedMsgHeader.MsgLength;
            
            //BFX FAO Scrip Info.....
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nFTCode = f_stInfoFeedBFXScripinfo.ScripDetail.FTCode;
            // The scrip detail scalars follow, each assigned unchanged. Together with the header
            // they leave the object matching the record just read.
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nInstrumentId = f_stInfoFeedBFXScripinfo.ScripDetail.InstrumentId;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nUniqueIdentifier = f_stInfoFeedBFXScripinfo.ScripDetail.UniqueIdentifier;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nUnderlyingUniqueIdentifier = f_stInfoFeedBFXScripinfo.ScripDetail.UnderlyingUniqueIdentifier;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nStrikePrice = f_stInfoFeedBFXScripinfo.ScripDetail.StrikePrice;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nContractExpiry = f_stInfoFeedBFXScripinfo.ScripDetail.ContractExpiry;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nBasePrice = f_stInfoFeedBFXScripinfo.ScripDetail.BasePrice;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nQuotationQty = f_stInfoFeedBFXScripinfo.ScripDetail.QuotationQty;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nReserved1 = f_stInfoFeedBFXScripinfo.ScripDetail.Reserved1;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nReserved2 = f_stInfoFeedBFXScripinfo.ScripDetail.Reserved2;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nReserved4 = f_stInfoFeedBFXScripinfo.ScripDetail.Reserved4;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTradableLot = f_stInfoFeedBFXScripinfo.ScripDetail.TradableLot;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nPriceTick = f_stInfoFeedBFXScripinfo.ScripDetail.PriceTick;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nNearMonthProduct = f_stInfoFeedBFXScripinfo.ScripDetail.NearMonthProduct;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nFarMonthProduct = f_stInfoFeedBFXScripinfo.ScripDetail.FarMonthProduct;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nProductStartDate = f_stInfoFeedBFXScripinfo.ScripDetail.ProductStartDate;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nProductEndDate = f_stInfoFeedBFXScripinfo.ScripDetail.ProductEndDate;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTenderStartDate = f_stInfoFeedBFXScripinfo.ScripDetail.TenderStartDate;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTenderEndDate = f_stInfoFeedBFXScripinfo.ScripDetail.TenderEndDate;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDeliveryStartDate = f_stInfoFeedBFXScripinfo.ScripDetail.DeliveryStartDate;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDeliveryEndDate = f_stInfoFeedBFXScripinfo.ScripDetail.DeliveryEndDate;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nExpiryProcessDate = f_stInfoFeedBFXScripinfo.ScripDetail.ExpiryProcessDate;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btMarginIndicator = f_stInfoFeedBFXScripinfo.ScripDetail.MarginIndicator;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nRegularBuyMargin = f_stInfoFeedBFXScripinfo.ScripDetail.RegularBuyMargin;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nRegularSellMargin = f_stInfoFeedBFXScripinfo.ScripDetail.RegularSellMargin;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nSpecialBuyMargin = f_stInfoFeedBFXScripinfo.ScripDetail.SpecialBuyMargin;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nSpecialSellMargin = f_stInfoFeedBFXScripinfo.ScripDetail.SpecialSellMargin;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTenderBuyMargin = f_stInfoFeedBFXScripinfo.ScripDetail.TenderBuyMargin;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTenderSellMargin = f_stInfoFeedBFXScripinfo.ScripDetail.TenderSellMargin;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDeliveryBuyMargin = f_stInfoFeedBFXScripinfo.ScripDetail.DeliveryBuyMargin;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDeliverySellMargin = f_stInfoFeedBFXScripinfo.ScripDetail.DeliverySellMargin;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLimitForAllClient = f_stInfoFeedBFXScripinfo.ScripDetail.LimitForAllClient;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLimitForOnlyAllClient = f_stInfoFeedBFXScripinfo.ScripDetail.LimitForOnlyAllClient;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLimitForOnlyAllOwn = f_stInfoFeedBFXScripinfo.ScripDetail.LimitForOnlyAllOwn;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLimitPerClientAccount = f_stInfoFeedBFXScripinfo.ScripDetail.LimitPerClientAccount;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLimitPerOwnAccount = f_stInfoFeedBFXScripinfo.ScripDetail.LimitPerOwnAccount;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btSpreadBenefitAllowed = f_stInfoFeedBFXScripinfo.ScripDetail.SpreadBenefitAllowed;
            // The deleted flag is passed through unchanged, so callers must check it themselves if
            // they need to.
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btRecordDeleted = f_stInfoFeedBFXScripinfo.ScripDetail.RecordDeleted;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nPriceNumerator = f_stInfoFeedBFXScripinfo.ScripDetail.PriceNumerator;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nPriceDenominator = f_stInfoFeedBFXScripinfo.ScripDetail.PriceDenominator;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nGeneralNumerator = f_stInfoFeedBFXScripinfo.ScripDetail.GeneralNumerator;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nGeneralDenominator = f_stInfoFeedBFXScripinfo.ScripDetail.GeneralDenominator;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLotNumerator = f_stInfoFeedBFXScripinfo.ScripDetail.LotNumerator;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLotDenominator = f_stInfoFeedBFXScripinfo.ScripDetail.LotDenominator;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDecimalLocator = f_stInfoFeedBFXScripinfo.ScripDetail.DecimalLocator;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nBlockDeal = f_stInfoFeedBFXScripinfo.ScripDetail.BlockDeal;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nDeliveryWeight = f_stInfoFeedBFXScripinfo.ScripDetail.DeliveryWeight;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nLastUpdateTime = f_stInfoFeedBFXScripinfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedBFXScripinfo.ScripDetail.RealTimeProcessFlag;
            f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nTPPrecision = f_stInfoFeedBFXScripinfo.ScripDetail.TPPrecision;
            // The fixed-length byte fields are copied into the class's existing arrays, using the
            // same lengths as ConvertClassToStructInfo. If a class array is longer than its count,
            // the bytes past the count keep whatever they held before.
            Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.RecordType, 0, f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btRecordType,
                0, 7);
            Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.ProductCode, 0, f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btProductCode,
                0, 11);
            Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.UnderlyingAsset, 0, f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btUnderlyingAsset,
                0, 11);
            Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.UnderlyingGroup, 0, f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btUnderlyingGroup,
                0, 26);
            Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.OptionType, 0, f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btOptionType,
                0, 3);
            Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.ProductDescription, 0, f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btProductDescription,
                0, 26);
            Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.QuotationUnit, 0, f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btQuotationUnit,
                0, 6);
            Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.Reserved3, 0, f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btReserved3,
                0, 6);
            Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.Remarks, 0, f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btRemarks,
                0, 26);
            Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.TradingCurrencyCode, 0, f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btTradingCurrencyCode,
                0, 4);
            Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.SettlingCurrency, 0, f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btSettlingCurrency,
                0, 4);
            Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.DeliveryUnit, 0, f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btDeliveryUnit,
                0, 6);
            Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.DisplaySymbol, 0, f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btDisplaySymbol,
                0, 31);
            // Copies the 101-byte description. A shorter struct or class array here makes
            // BlockCopy throw.
            Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.Description, 0, f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btDescription,
                0, 101);
            Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.SpreadMonth, 0, f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btSpreadMonth,
                0, 26);
            Buffer.BlockCopy(f_stInfoFeedBFXScripinfo.ScripDetail.ContractMonth, 0, f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btContractMonth,
                0, 11);
            
            // Returns 0 after every field has been copied.
            return 0;
        }

        //Take not while making changes in this destructor.
        ~CGetBFXFAOScripFromFile()
        {
            // The check keeps the finalizer from calling Dispose on a stream that was never
            // assigned.
            if (l_ReadFileBFXFAO != null)
            {
                // Dispose closes the file handle. Any data still in the FileStream's buffer is
                // flushed first, although writes through this class already flush after each
                // record.
                l_ReadFileBFXFAO.Dispose();
            }
        }
    }
}
