/*
 * Reads and writes fixed-size records of the DGCX FAO scrip master file by 1-based record number,
 * through one shared instance that keeps a single FileStream open. A read seeks to the record,
 * copies its bytes into unmanaged memory, marshals them into a tagInfoFeedDGCXScripInfo and then
 * copies every field into the caller's CTickerPlantDGCXScripInfo. A write does the same steps in
 * reverse: class to struct, struct to unmanaged bytes, bytes to the file at the same offset. Reads
 * and writes share the stream's position, because each one seeks before it touches the file. The
 * caller's object must already hold its header and detail objects and byte arrays of at least the
 * copied widths.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_DGCX
{
    public class CGetDGCXFAOScripFromFile
    {
        /// <summary>
        /// Holds the one instance. GetObj_CGetDGCXFAOScripFromFile fills it on the first call and
        /// returns it on every later call, so all callers share the same stream.
        /// </summary>
        private static CGetDGCXFAOScripFromFile m_objCGetDGCXFAOScripFromFile;

        /// <summary>
        /// This is the one stream for both reads and writes. Each method seeks before it reads or
        /// writes, so neither depends on where the other left the position.
        /// </summary>
        public FileStream l_ReadFileDGCXFAO;
        /// <summary>
        /// This is scratch space for GetStructureFromFileStream. It is replaced on each read and
        /// keeps the last record read until the next call.
        /// </summary>
        tagInfoFeedDGCXScripInfo m_stInfoFeedDGCXFAOScripInfo;
        /// <summary>
        /// Holds the boxed struct that Marshal.PtrToStructure returns before it is unboxed into
        /// m_stInfoFeedDGCXFAOScripInfo.
        /// </summary>
        Object l_objDGCXFAOScrip;

        /// <summary>
        /// The constructor is private, so the only way to get an instance is the static accessor.
        /// The path is joined by plain concatenation, so CGlobal.m_strMastersPath must already end
        /// with a directory separator. OpenOrCreate creates an empty file if none exists, so reads
        /// against a new file find no records. The stream is opened for writing too: the FAO store
        /// writes changed records back through it.
        /// </summary>
        private CGetDGCXFAOScripFromFile()
        {
            // CGlobal.m_strMastersPath is the startup path plus "\MarketViewTerminalMasters\", so
            // the file sits inside that folder. If the folder is missing, FileStream throws here,
            // and that exception surfaces from the first accessor call.
            l_ReadFileDGCXFAO = new FileStream(CGlobal.m_strMastersPath + "DGCXFAOScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }
        /// <summary>
        /// Creates the instance on the first call, which is also when the file is opened. Every
        /// later call returns the same object and stream.
        /// </summary>
        public static CGetDGCXFAOScripFromFile GetObj_CGetDGCXFAOScripFromFile()
        {
            if (m_objCGetDGCXFAOScripFromFile == null)
            {
                m_objCGetDGCXFAOScripFromFile = new CGetDGCXFAOScripFromFile();
            }
            return m_objCGetDGCXFAOScripFromFile;
        }

        /// <summary>
        /// f_longPositionInFile is a record number counted from 1, not a byte offset.
        /// f_objCLorvaDexDGCXScripInfo is filled in place: the ref is never reassigned, so the
        /// caller's object must already exist with its sub-objects and arrays. The method returns 0
        /// whatever happened. Errors surface only as exceptions from Seek, Read or the copies.
        /// </summary>
        public Int16 GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantDGCXScripInfo f_objCLorvaDexDGCXScripInfo)
        {
            // One record is exactly the marshalled size of tagInfoFeedDGCXScripInfo. The same size
            // serves as the read length and as the stride between records.
            byte[] l_btDataFromText = new byte[Marshal.SizeOf(typeof(tagInfoFeedDGCXScripInfo))];

            // The byte offset is (record number − 1) × record size, so record 1 starts at byte 0
            // and record 3 at twice the record size. Record 0 gives a negative offset, and
            // FileStream.Seek throws IOException for a position before the beginning of the file.
            l_ReadFileDGCXFAO.Seek((f_longPositionInFile - 1) * l_btDataFromText.Length, System.IO.SeekOrigin.Begin);
            // The count returned by Read is not used. Near the end of the file fewer bytes may
            // arrive. The rest of the fresh buffer then stays zero, and those fields convert as
            // zeros.
            l_ReadFileDGCXFAO.Read(l_btDataFromText, 0, l_btDataFromText.Length);

            m_stInfoFeedDGCXFAOScripInfo = new tagInfoFeedDGCXScripInfo();
            int l_intStructSize = Marshal.SizeOf(m_stInfoFeedDGCXFAOScripInfo);
            // PtrToStructure needs a pointer to unmanaged memory, so the bytes are staged in a
            // CoTaskMem block of the struct's size. The block is freed below.
            IntPtr l_ptr = Marshal.AllocCoTaskMem(l_intStructSize);
            Marshal.Copy(l_btDataFromText, 0, l_ptr, l_intStructSize);

            // Builds the managed struct from the staged bytes, including the fixed-width arrays
            // that the struct's layout marshals inline.
            l_objDGCXFAOScrip = Marshal.PtrToStructure(l_ptr, m_stInfoFeedDGCXFAOScripInfo.GetType());

            m_stInfoFeedDGCXFAOScripInfo = (tagInfoFeedDGCXScripInfo)l_objDGCXFAOScrip;

            // DestroyStructure runs before FreeCoTaskMem. It releases anything the layout
            // allocated from the block, and that must happen while the block is still valid.
            Marshal.DestroyStructure(l_ptr, m_stInfoFeedDGCXFAOScripInfo.GetType());
            Marshal.FreeCoTaskMem(l_ptr);
            // Copies the struct's fields into the caller's object. That object's byte arrays
            // receive fixed counts, so they must be at least that long.
            ConvertStructToClassInfo(m_stInfoFeedDGCXFAOScripInfo, f_objCLorvaDexDGCXScripInfo);
            return 0;
        }

        /// <summary>
        /// Writes the caller's record to record slot f_longPositionInFile, counted from 1, using
        /// the same offset rule as the read. Nothing is flushed here, so the bytes may stay in the
        /// FileStream's buffer until it flushes or is disposed. Returns 0 whatever happened.
        /// </summary>
        public Int16 WriteStructureFromFileStream(long f_longPositionInFile, CTickerPlantDGCXScripInfo f_objCLorvaDexDGCXScripInfo)
        {
            tagInfoFeedDGCXScripInfo l_stInfoFeedDGCXScripInfo = new tagInfoFeedDGCXScripInfo();
            // Converts first, so the struct holds fresh arrays of the exact widths that the
            // marshaller expects for its fixed-size fields.
            ConvertClassToStructInfo(f_objCLorvaDexDGCXScripInfo, ref l_stInfoFeedDGCXScripInfo);

            byte[] l_btDataFromText = new byte[Marshal.SizeOf(typeof(tagInfoFeedDGCXScripInfo))];

            IntPtr l_ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedDGCXScripInfo));
            // fDeleteOld is false because the block has just been allocated and holds no earlier
            // structure to release.
            Marshal.StructureToPtr(l_stInfoFeedDGCXScripInfo, l_ptr, false);

            // Copies the whole marshalled record back into managed bytes so it can go to the file
            // in one Write.
            Marshal.Copy(l_ptr, l_btDataFromText, 0, l_btDataFromText.Length);

            // The offset matches GetStructureFromFileStream's rule, so a record written to slot n
            // reads back from slot n. With FileStream, seeking past the end and writing extends
            // the file to reach that slot.
            l_ReadFileDGCXFAO.Seek((f_longPositionInFile - 1) * l_btDataFromText.Length, System.IO.SeekOrigin.Begin);
            l_ReadFileDGCXFAO.Write(l_btDataFromText, 0, l_btDataFromText.Length);

            // Releases what StructureToPtr placed in the block for the struct's reference fields,
            // then frees the block itself.
            Marshal.DestroyStructure(l_ptr, l_stInfoFeedDGCXScripInfo.GetType());
            Marshal.FreeCoTaskMem(l_ptr);
            return 0;
        }

        /// <summary>
        /// Copies the class object's header and detail into the struct field by field. Scalars are
        /// assigned directly. Each byte field gets a new array of its fixed width before BlockCopy
        /// fills it, so the struct never shares the caller's arrays. BlockCopy throws
        /// ArgumentException if a source array is shorter than the width copied, and
        /// ArgumentNullException if it is null. Always returns 0.
        /// </summary>
        private Int16 ConvertClassToStructInfo(CTickerPlantDGCXScripInfo f_objLorvaDexDGCXScripInfo, ref tagInfoFeedDGCXScripInfo f_stInfoFeedDGCXScripInfo)
        {
            f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.SegmentId = f_objLorvaDexDGCXScripInfo.m_objLorvaDexMsgHeader.m_nSegmentId;
            f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.InstrumentType = f_objLorvaDexDGCXScripInfo.m_objLorvaDexMsgHeader.m_nInstrumentType;
            f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.MsgCategory = f_objLorvaDexDGCXScripInfo.m_objLorvaDexMsgHeader.m_nMsgCategory;
            f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.MsgCode = f_objLorvaDexDGCXScripInfo.m_objLorvaDexMsgHeader.m_nMsgCode;
            f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.MsgTimeStamp = f_objLorvaDexDGCXScripInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;

            // The header's version field is 12 bytes wide, the same as
            // enmSizeOfArray.enmMsgVersion in CDGCXNames.
            f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objLorvaDexDGCXScripInfo.m_objLorvaDexMsgHeader.m_btMsgVersion, 0, f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
            f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.MsgLength = f_objLorvaDexDGCXScripInfo.m_objLorvaDexMsgHeader.m_nMsgLength;

            f_stInfoFeedDGCXScripInfo.ScripDetail.FTCode = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nFTCode;

            f_stInfoFeedDGCXScripInfo.ScripDetail.RecordType = new byte[8];
            Buffer.BlockCopy(f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btRecordType, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.RecordType, 0, 8);

            f_stInfoFeedDGCXScripInfo.ScripDetail.InstrumentID = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID;
            f_stInfoFeedDGCXScripInfo.ScripDetail.UniqueIdentifier = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nUniqueIdentifier;
            f_stInfoFeedDGCXScripInfo.ScripDetail.UnderlyingUniqueIdentifier = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nUnderlyingUniqueIdentifier;

            f_stInfoFeedDGCXScripInfo.ScripDetail.ContractCode = new byte[12];
            Buffer.BlockCopy(f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btContractCode, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.ContractCode, 0, 12);

            f_stInfoFeedDGCXScripInfo.ScripDetail.CommodityAsset = new byte[12];
            Buffer.BlockCopy(f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btCommodityAsset, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.CommodityAsset, 0, 12);

            f_stInfoFeedDGCXScripInfo.ScripDetail.CommodityGroup = new byte[27];
            Buffer.BlockCopy(f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btCommodityGroup, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.CommodityGroup, 0, 27);

            f_stInfoFeedDGCXScripInfo.ScripDetail.OptionType = new byte[3];
            Buffer.BlockCopy(f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btOptionType, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.OptionType, 0, 3);

            f_stInfoFeedDGCXScripInfo.ScripDetail.StrikePrice = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nStrikePrice;
            f_stInfoFeedDGCXScripInfo.ScripDetail.ExpiryDate = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate;
            f_stInfoFeedDGCXScripInfo.ScripDetail.BasePrice = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nBasePrice;

            f_stInfoFeedDGCXScripInfo.ScripDetail.ContractDescription = new byte[27];
            Buffer.BlockCopy(f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btContractDescription, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.ContractDescription, 0, 27);

            f_stInfoFeedDGCXScripInfo.ScripDetail.QuotationUnit = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nQuotationUnit;

            f_stInfoFeedDGCXScripInfo.ScripDetail.QuotationMetric = new byte[7];
            Buffer.BlockCopy(f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btQuotationMetric, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.QuotationMetric, 0, 7);

            f_stInfoFeedDGCXScripInfo.ScripDetail.Reserved1 = new byte[7];
            Buffer.BlockCopy(f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btReserved1, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.Reserved1, 0, 7);

            f_stInfoFeedDGCXScripInfo.ScripDetail.Reserved2 = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nReserved2;

            f_stInfoFeedDGCXScripInfo.ScripDetail.Reserved3 = new byte[7];
            Buffer.BlockCopy(f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btReserved3, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.Reserved3, 0, 7);

            f_stInfoFeedDGCXScripInfo.ScripDetail.Reserved4 = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nReserved4;
            f_stInfoFeedDGCXScripInfo.ScripDetail.TradableLot = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTradableLot;
            f_stInfoFeedDGCXScripInfo.ScripDetail.PriceTick = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nPriceTick;
            f_stInfoFeedDGCXScripInfo.ScripDetail.NearMonthContract = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nNearMonthContract;
            f_stInfoFeedDGCXScripInfo.ScripDetail.FarMonthContract = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nFarMonthContract;
            f_stInfoFeedDGCXScripInfo.ScripDetail.ContractStartDate = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nContractStartDate;
            f_stInfoFeedDGCXScripInfo.ScripDetail.ContractEndDate = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nContractEndDate;
            f_stInfoFeedDGCXScripInfo.ScripDetail.TenderStartDate = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTenderStartDate;
            f_stInfoFeedDGCXScripInfo.ScripDetail.TenderEndDate = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTenderEndDate;
            f_stInfoFeedDGCXScripInfo.ScripDetail.DeliveryStartDate = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nDeliveryStartDate;
            f_stInfoFeedDGCXScripInfo.ScripDetail.DeliveryEndDate = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nDeliveryEndDate;
            f_stInfoFeedDGCXScripInfo.ScripDetail.ExpiryProcessDate = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryProcessDate;
            // MarginIndicator, Reserved5 and RecordDeleted are copied as single values, not as
            // arrays, so they need no allocation.
            f_stInfoFeedDGCXScripInfo.ScripDetail.MarginIndicator = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btMarginIndicator;
            f_stInfoFeedDGCXScripInfo.ScripDetail.RegularBuyMargin = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nRegularBuyMargin;
            f_stInfoFeedDGCXScripInfo.ScripDetail.RegularSellMargin = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nRegularSellMargin;
            f_stInfoFeedDGCXScripInfo.ScripDetail.SpecialBuyMargin = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nSpecialBuyMargin;
            f_stInfoFeedDGCXScripInfo.ScripDetail.TenderBuyMargin = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTenderBuyMargin;
            f_stInfoFeedDGCXScripInfo.ScripDetail.TenderSellMargin = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTenderSellMargin;
            f_stInfoFeedDGCXScripInfo.ScripDetail.DeliveryBuyMargin = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nDeliveryBuyMargin;
            f_stInfoFeedDGCXScripInfo.ScripDetail.DeliverySellMargin = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nDeliverySellMargin;
            f_stInfoFeedDGCXScripInfo.ScripDetail.LimitForAllClient = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLimitForAllClient;
            f_stInfoFeedDGCXScripInfo.ScripDetail.LimitForOnlyAllClient = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLimitForOnlyAllClient;
            f_stInfoFeedDGCXScripInfo.ScripDetail.LimitForOnlyAllOwn = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLimitForOnlyAllOwn;
            f_stInfoFeedDGCXScripInfo.ScripDetail.LimitPerClientAccount = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLimitPerClientAccount;
            f_stInfoFeedDGCXScripInfo.ScripDetail.Reserved5 = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btReserved5;
            f_stInfoFeedDGCXScripInfo.ScripDetail.RecordDeleted = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btRecordDeleted;

            // Every width used here must equal the one in ConvertStructToClassInfo. Otherwise a
            // record written and then read back would lose bytes or fail to copy.
            f_stInfoFeedDGCXScripInfo.ScripDetail.Remarks = new byte[27];
            Buffer.BlockCopy(f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btRemarks, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.Remarks, 0, 27);

            f_stInfoFeedDGCXScripInfo.ScripDetail.PriceNumerator = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nPriceNumerator;
            f_stInfoFeedDGCXScripInfo.ScripDetail.PriceDenominator = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nPriceDenominator;
            f_stInfoFeedDGCXScripInfo.ScripDetail.GeneralNumerator = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nGeneralNumerator;
            f_stInfoFeedDGCXScripInfo.ScripDetail.GeneralDenominator = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nGeneralDenominator;
            f_stInfoFeedDGCXScripInfo.ScripDetail.RealTimeProcessFlag = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nRealTimeProcessFlag;

            f_stInfoFeedDGCXScripInfo.ScripDetail.DisplaySymbol = new byte[31];
            Buffer.BlockCopy(f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.DisplaySymbol, 0, 31);

            // At 101 bytes, Description is the widest text field copied. The class object's
            // m_btDescription must hold at least 101 bytes.
            f_stInfoFeedDGCXScripInfo.ScripDetail.Description = new byte[101];
            Buffer.BlockCopy(f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDescription, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.Description, 0, 101);

            f_stInfoFeedDGCXScripInfo.ScripDetail.SpreadMonth = new byte[26];
            Buffer.BlockCopy(f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btSpreadMonth, 0, f_stInfoFeedDGCXScripInfo.ScripDetail.SpreadMonth, 0, 26);
            f_stInfoFeedDGCXScripInfo.ScripDetail.TPPrecision = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTPPrecision;
            f_stInfoFeedDGCXScripInfo.ScripDetail.LastUpdateTime = f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLastUpdateTime;
            return 0;
        }

        /// <summary>
        /// Copies the struct's fields into the existing class object. Unlike
        /// ConvertClassToStructInfo, it allocates no arrays. It copies into the class object's own
        /// arrays, which must already exist and be at least as wide as each count, or BlockCopy
        /// throws. Always returns 0.
        /// </summary>
        private Int16 ConvertStructToClassInfo(tagInfoFeedDGCXScripInfo f_stInfoFeedDGCXScripInfo, CTickerPlantDGCXScripInfo f_objLorvaDexDGCXScripInfo)
        {
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexMsgHeader.m_nSegmentId = f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.SegmentId;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexMsgHeader.m_nInstrumentType = f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.InstrumentType;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexMsgHeader.m_nMsgCategory = f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.MsgCategory;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexMsgHeader.m_nMsgCode = f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.MsgCode;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp = f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.MsgTimeStamp;

            // If m_btMsgVersion is null, the copy throws ArgumentNullException. In that case the
            // header fields assigned above are already set and the detail fields are not.
            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objLorvaDexDGCXScripInfo.m_objLorvaDexMsgHeader.m_btMsgVersion, 0, 12);
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexMsgHeader.m_nMsgLength = f_stInfoFeedDGCXScripInfo.InfoFeedMsgHeader.MsgLength;

            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nFTCode = f_stInfoFeedDGCXScripInfo.ScripDetail.FTCode;

            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.RecordType, 0, f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btRecordType, 0, 8);
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID = f_stInfoFeedDGCXScripInfo.ScripDetail.InstrumentID;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nUniqueIdentifier = f_stInfoFeedDGCXScripInfo.ScripDetail.UniqueIdentifier;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nUnderlyingUniqueIdentifier = f_stInfoFeedDGCXScripInfo.ScripDetail.UnderlyingUniqueIdentifier;

            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.ContractCode, 0, f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btContractCode, 0, 12);

            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.CommodityAsset, 0, f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btCommodityAsset, 0, 12);

            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.CommodityGroup, 0, f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btCommodityGroup, 0, 27);

            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.OptionType, 0, f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btOptionType, 0, 3);

            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nStrikePrice = f_stInfoFeedDGCXScripInfo.ScripDetail.StrikePrice;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate = f_stInfoFeedDGCXScripInfo.ScripDetail.ExpiryDate;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nBasePrice = f_stInfoFeedDGCXScripInfo.ScripDetail.BasePrice;

            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.ContractDescription, 0, f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btContractDescription, 0, 27);

            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nQuotationUnit = f_stInfoFeedDGCXScripInfo.ScripDetail.QuotationUnit;

            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.QuotationMetric, 0, f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btQuotationMetric, 0, 7);
            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.Reserved1, 0, f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btReserved1, 0, 7);
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nReserved2 = f_stInfoFeedDGCXScripInfo.ScripDetail.Reserved2;

            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.Reserved3, 0, f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btReserved3, 0, 7);

            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nReserved4 = f_stInfoFeedDGCXScripInfo.ScripDetail.Reserved4;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTradableLot = f_stInfoFeedDGCXScripInfo.ScripDetail.TradableLot;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nPriceTick = f_stInfoFeedDGCXScripInfo.ScripDetail.PriceTick;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nNearMonthContract = f_stInfoFeedDGCXScripInfo.ScripDetail.NearMonthContract;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nFarMonthContract = f_stInfoFeedDGCXScripInfo.ScripDetail.FarMonthContract;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nContractStartDate = f_stInfoFeedDGCXScripInfo.ScripDetail.ContractStartDate;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nContractEndDate = f_stInfoFeedDGCXScripInfo.ScripDetail.ContractEndDate;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTenderStartDate = f_stInfoFeedDGCXScripInfo.ScripDetail.TenderStartDate;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTenderEndDate = f_stInfoFeedDGCXScripInfo.ScripDetail.TenderEndDate;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nDeliveryStartDate = f_stInfoFeedDGCXScripInfo.ScripDetail.DeliveryStartDate;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nDeliveryEndDate = f_stInfoFeedDGCXScripInfo.ScripDetail.DeliveryEndDate;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryProcessDate = f_stInfoFeedDGCXScripInfo.ScripDetail.ExpiryProcessDate;
            // Single-byte fields are plain assignments here, as in the other direction.
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btMarginIndicator = f_stInfoFeedDGCXScripInfo.ScripDetail.MarginIndicator;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nRegularBuyMargin = f_stInfoFeedDGCXScripInfo.ScripDetail.RegularBuyMargin;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nRegularSellMargin = f_stInfoFeedDGCXScripInfo.ScripDetail.RegularSellMargin;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nSpecialBuyMargin = f_stInfoFeedDGCXScripInfo.ScripDetail.SpecialBuyMargin;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTenderBuyMargin = f_stInfoFeedDGCXScripInfo.ScripDetail.TenderBuyMargin;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTenderSellMargin = f_stInfoFeedDGCXScripInfo.ScripDetail.TenderSellMargin;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nDeliveryBuyMargin = f_stInfoFeedDGCXScripInfo.ScripDetail.DeliveryBuyMargin;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nDeliverySellMargin = f_stInfoFeedDGCXScripInfo.ScripDetail.DeliverySellMargin;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLimitForAllClient = f_stInfoFeedDGCXScripInfo.ScripDetail.LimitForAllClient;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLimitForOnlyAllClient = f_stInfoFeedDGCXScripInfo.ScripDetail.LimitForOnlyAllClient;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLimitForOnlyAllOwn = f_stInfoFeedDGCXScripInfo.ScripDetail.LimitForOnlyAllOwn;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLimitPerClientAccount = f_stInfoFeedDGCXScripInfo.ScripDetail.LimitPerClientAccount;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btReserved5 = f_stInfoFeedDGCXScripInfo.ScripDetail.Reserved5;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btRecordDeleted = f_stInfoFeedDGCXScripInfo.ScripDetail.RecordDeleted;

            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.Remarks, 0, f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btRemarks, 0, 27);

            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nPriceNumerator = f_stInfoFeedDGCXScripInfo.ScripDetail.PriceNumerator;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nPriceDenominator = f_stInfoFeedDGCXScripInfo.ScripDetail.PriceDenominator;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nGeneralNumerator = f_stInfoFeedDGCXScripInfo.ScripDetail.GeneralNumerator;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nGeneralDenominator = f_stInfoFeedDGCXScripInfo.ScripDetail.GeneralDenominator;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedDGCXScripInfo.ScripDetail.RealTimeProcessFlag;

            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.DisplaySymbol, 0, f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol, 0, 31);

            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.Description, 0, f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDescription, 0, 101);

            // SpreadMonth copies 26 bytes, the same width that ConvertClassToStructInfo allocates
            // for it.
            Buffer.BlockCopy(f_stInfoFeedDGCXScripInfo.ScripDetail.SpreadMonth, 0, f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btSpreadMonth, 0, 26);
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nTPPrecision = f_stInfoFeedDGCXScripInfo.ScripDetail.TPPrecision;
            f_objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nLastUpdateTime = f_stInfoFeedDGCXScripInfo.ScripDetail.LastUpdateTime;
            return 0;
        }

        /// <summary>
        /// The static field keeps the instance reachable, so this finalizer cannot run while that
        /// reference holds it. The stream is otherwise never disposed by this class.
        /// </summary>
        ~CGetDGCXFAOScripFromFile()
        {
            // The check covers an instance whose constructor threw before the stream was assigned.
            // Such an object is still finalized, with the field null.
            if (l_ReadFileDGCXFAO != null)
            {
                l_ReadFileDGCXFAO.Dispose();
            }
        }
    }
}
