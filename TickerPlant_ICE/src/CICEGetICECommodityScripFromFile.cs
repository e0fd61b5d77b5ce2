/*
 * Reads and writes fixed-size scrip records in a binary master file, one record per 1-based slot.
 * A lazily created single instance owns the read-write FileStream, so every caller shares one
 * stream and its position. Reading seeks to the slot, moves the bytes through unmanaged memory
 * into a tagInfoFeedICEFuturesScripInfo struct with Marshal, and copies its fields into a
 * CTickerPlantICEFutureScripInfo object; writing runs the same path in reverse. The two conversion
 * methods mirror each other field for field, with matching byte counts for every array.
 */
using System;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;

namespace TickerPlant_ICE
{
    /// <summary>
    /// The constructor is private, so callers reach the one instance only through
    /// GetObj_CGetICECommodityScripFromFile.
    /// </summary>
    public class CICEGetICECommodityScripFromFile
    {
        /// <summary>
        /// Null until the first call to GetObj_CGetICECommodityScripFromFile creates the instance
        /// and opens the file.
        /// </summary>
        private static CICEGetICECommodityScripFromFile m_objCGetICECommodityScripFromFile;
        /// <summary>
        /// One stream, opened for reading and writing, serves both GetStructureFromFileStream and
        /// WriteStructureFromFileStream.
        /// </summary>
        public FileStream l_ReadFileICECommodity;

        /// <summary>
        /// Scratch fields used only inside GetStructureFromFileStream; after each call they hold
        /// the last record read.
        /// </summary>
        private tagInfoFeedICEFuturesScripInfo m_stInfoFeedICECommodityScripInfo;
        private object l_objICECommodityScrip;

        //Constructor base: to create and open the files with specified path and mode
        private CICEGetICECommodityScripFromFile()
        {
            // The relative path resolves against the process's current directory; OpenOrCreate
            // makes an empty file when none exists, but the folder must already exist or the
            // constructor throws.
            l_ReadFileICECommodity = new FileStream("MarketViewTerminalMasters\\ICEFuturesCommodityScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }
        //Method to return the singleton object of this class
        public static CICEGetICECommodityScripFromFile GetObj_CGetICECommodityScripFromFile()
        {
            // Lazy creation means the file is opened on the first call, not when the program
            // starts.
            if (m_objCGetICECommodityScripFromFile == null)
            {
                m_objCGetICECommodityScripFromFile = new CICEGetICECommodityScripFromFile();
            }
            return m_objCGetICECommodityScripFromFile;
        }

        //Method to get the structure from .DAT file
        public short GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantICEFutureScripInfo f_objCTickerPlantICEFutureScripInfo)
        {
            // The record size comes from the struct's marshalled layout, so changing that struct's
            // fields or attributes changes every record offset and makes an existing file read out
            // of step.
            byte[] l_btObjICECommodityScripInfo = new byte[Marshal.SizeOf(typeof(tagInfoFeedICEFuturesScripInfo))];
            // Slots are 1-based: with a record size of S bytes, slot 1 starts at byte 0 and slot 3
            // at byte 2*S, while slot 0 would give an offset of -S, before the start of the file.
            // The seek comes first on every call because the shared stream is left wherever the
            // previous read or write ended.
            l_ReadFileICECommodity.Seek((f_longPositionInFile - 1) * (l_btObjICECommodityScripInfo.Length), SeekOrigin.Begin);
            // Bytes the read does not reach, for example past the end of the file, stay zero in
            // the new buffer.
            l_ReadFileICECommodity.Read(l_btObjICECommodityScripInfo, 0, l_btObjICECommodityScripInfo.Length);

            m_stInfoFeedICECommodityScripInfo = new tagInfoFeedICEFuturesScripInfo();
            // PtrToStructure works on unmanaged memory, so the bytes are first copied into a
            // CoTaskMem block of exactly the struct's marshalled size.
            IntPtr l_ptrObjRestOfDataInfo = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedICECommodityScripInfo));
            Marshal.Copy(l_btObjICECommodityScripInfo, 0, l_ptrObjRestOfDataInfo, Marshal.SizeOf(m_stInfoFeedICECommodityScripInfo));
            // PtrToStructure returns a boxed object, which the next line unboxes into the struct
            // field.
            l_objICECommodityScrip = Marshal.PtrToStructure(l_ptrObjRestOfDataInfo, m_stInfoFeedICECommodityScripInfo.GetType());
            m_stInfoFeedICECommodityScripInfo = (tagInfoFeedICEFuturesScripInfo)l_objICECommodityScrip;
            // DestroyStructure releases whatever the layout's marshalled fields own inside the
            // block, and FreeCoTaskMem then frees the block itself; the reverse order would leave
            // DestroyStructure working on released memory.
            Marshal.DestroyStructure(l_ptrObjRestOfDataInfo, m_stInfoFeedICECommodityScripInfo.GetType());
            Marshal.FreeCoTaskMem(l_ptrObjRestOfDataInfo);

            // The record number is not among the converted fields; CICECommodityScrip sets it
            // after this call.
            ConvertStructToClassInfo(m_stInfoFeedICECommodityScripInfo, f_objCTickerPlantICEFutureScripInfo);
            return 0;
        }

        //Method to Write the Structure into file 
        public short WriteStructureFromFileStream(long f_longPositionInFile, CTickerPlantICEFutureScripInfo f_objCTickerPlantICEFutureScripInfo)
        {
            // A default struct starts with null array fields, which ConvertClassToStructInfo
            // replaces with new arrays of fixed sizes.
            tagInfoFeedICEFuturesScripInfo l_FeedICECommodityScripinfo = new tagInfoFeedICEFuturesScripInfo();

            // The struct is a value type, so ref is what lets the conversion fill this local
            // rather than a copy.
            ConvertClassToStructInfo(f_objCTickerPlantICEFutureScripInfo, ref l_FeedICECommodityScripinfo);

            // The buffer uses the same marshalled size as a read, which keeps written records
            // aligned with read offsets.
            byte[] l_bteRestOfData = new byte[Marshal.SizeOf(typeof(tagInfoFeedICEFuturesScripInfo))];
            IntPtr l_ptrObjRestOfDataInfo = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_FeedICECommodityScripinfo));
            // fDeleteOld is false because the block is freshly allocated and holds nothing to
            // release.
            Marshal.StructureToPtr(l_FeedICECommodityScripinfo, l_ptrObjRestOfDataInfo, false);
            Marshal.Copy(l_ptrObjRestOfDataInfo, l_bteRestOfData, 0, l_bteRestOfData.Length);

            // Uses the same slot formula as GetStructureFromFileStream; writing to a slot past the
            // current end lengthens the file.
            l_ReadFileICECommodity.Seek((f_longPositionInFile - 1) * l_bteRestOfData.Length, SeekOrigin.Begin);
            l_ReadFileICECommodity.Write(l_bteRestOfData, 0, l_bteRestOfData.Length);

            // Same order as the read: release marshalled contents, then the block.
            Marshal.DestroyStructure(l_ptrObjRestOfDataInfo, l_FeedICECommodityScripinfo.GetType());
            Marshal.FreeCoTaskMem(l_ptrObjRestOfDataInfo);
            return 0;
        }

        //Method to convert structure to Class 
        private short ConvertStructToClassInfo(tagInfoFeedICEFuturesScripInfo f_stInfoFeedICEFuturesScripinfo, CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            // Header fields are copied first, then the scrip detail. Buffer.BlockCopy does not
            // allocate, so every destination array in the class object must already exist with at
            // least the byte count given, and the struct's arrays must hold as many, or the copy
            // throws.
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.SegmentId;
            // All 12 version bytes are copied on read, matching the 12 that are written back.
            Buffer.BlockCopy(f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nCurrencyCode = f_stInfoFeedICEFuturesScripinfo.ScripDetail.CurrencyCode;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate = f_stInfoFeedICEFuturesScripinfo.ScripDetail.ExpiryDate;
            // FTCode is one part of the key CICECommodityScripDetail.CreateKey builds, so it must
            // round-trip unchanged for the index lookups to match.
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode = f_stInfoFeedICEFuturesScripinfo.ScripDetail.FTCode;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime = f_stInfoFeedICEFuturesScripinfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator = f_stInfoFeedICEFuturesScripinfo.ScripDetail.SessionIndicator;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSettleDateLast = f_stInfoFeedICEFuturesScripinfo.ScripDetail.SettleDateLast;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSettlementPrice = f_stInfoFeedICEFuturesScripinfo.ScripDetail.SettlementPrice;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice = f_stInfoFeedICEFuturesScripinfo.ScripDetail.StrikePrice;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier = f_stInfoFeedICEFuturesScripinfo.ScripDetail.StrikePriceMultiplier;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate = f_stInfoFeedICEFuturesScripinfo.ScripDetail.FirstDeliveryDate;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastDeliveryDate = f_stInfoFeedICEFuturesScripinfo.ScripDetail.LastDeliveryDate;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedICEFuturesScripinfo.ScripDetail.RealtimeProcessFlag;
            // Symbol and ExchangeSymbol move 21 bytes each, OptionType 3, DisplaySymbol 51,
            // Description 101 and SpreadMonth 26; each count must equal the array size
            // ConvertClassToStructInfo allocates for the same field.
            Buffer.BlockCopy(f_stInfoFeedICEFuturesScripinfo.ScripDetail.Symbol, 0, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol, 0, 21);

            Buffer.BlockCopy(f_stInfoFeedICEFuturesScripinfo.ScripDetail.OptionType, 0, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType, 0, 3);
            // ExchangeSymbol is the other part of the CreateKey lookup key, alongside FTCode.
            Buffer.BlockCopy(f_stInfoFeedICEFuturesScripinfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol, 0, 21);
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId = f_stInfoFeedICEFuturesScripinfo.ScripDetail.InstrumentId;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nTPPrecision = f_stInfoFeedICEFuturesScripinfo.ScripDetail.TPPrecision;
            Buffer.BlockCopy(f_stInfoFeedICEFuturesScripinfo.ScripDetail.DisplaySymbol, 0, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol, 0, 51);

            Buffer.BlockCopy(f_stInfoFeedICEFuturesScripinfo.ScripDetail.Description, 0, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDescription, 0, 101);
            Buffer.BlockCopy(f_stInfoFeedICEFuturesScripinfo.ScripDetail.SpreadMonth, 0, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSpreadMonth, 0, 26);

            return 0;
        }

        //Method to convert Class to structure from foir File
        private short ConvertClassToStructInfo(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo, ref tagInfoFeedICEFuturesScripInfo f_stInfoFeedICEFuturesScripinfo)
        {
            // Assigns straight into the caller's struct through ref, in the same field order as
            // ConvertStructToClassInfo; a field added to one method needs adding to the other, or
            // it will not survive a write and read back.
            f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // A new array is made on every call because the struct arrives with a null array and
            // BlockCopy needs an allocated destination; the class's version array must hold at
            // least 12 bytes.
            f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];           
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgVersion,0, 12);

            f_stInfoFeedICEFuturesScripinfo.ScripDetail.CurrencyCode = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nCurrencyCode;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.ExpiryDate = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.FTCode = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.SessionIndicator = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.SettleDateLast = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSettleDateLast;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.SettlementPrice = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSettlementPrice;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.StrikePrice = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.StrikePriceMultiplier = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.FirstDeliveryDate = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.LastDeliveryDate = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastDeliveryDate;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.RealtimeProcessFlag = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRealTimeProcessFlag;
            // Each fixed-length field follows the same pattern: allocate exactly the record's
            // width, then copy that many bytes from the class array, which must be at least as
            // long.
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.Symbol = new byte[21];            
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol, 0, f_stInfoFeedICEFuturesScripinfo.ScripDetail.Symbol, 0, 21);

            f_stInfoFeedICEFuturesScripinfo.ScripDetail.OptionType = new byte[3];            
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType, 0, f_stInfoFeedICEFuturesScripinfo.ScripDetail.OptionType, 0, 3);
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.ExchangeSymbol = new byte[21];            
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedICEFuturesScripinfo.ScripDetail.ExchangeSymbol, 0, 21);
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.InstrumentId = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.TPPrecision = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nTPPrecision;
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.DisplaySymbol = new byte[51];            
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol, 0, f_stInfoFeedICEFuturesScripinfo.ScripDetail.DisplaySymbol, 0, 51);

            // Description is the widest field at 101 bytes, and SpreadMonth next takes 26; both
            // widths match the read side.
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.Description = new byte[101];            
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDescription, 0, f_stInfoFeedICEFuturesScripinfo.ScripDetail.Description, 0, 101);
            f_stInfoFeedICEFuturesScripinfo.ScripDetail.SpreadMonth = new byte[26];            
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSpreadMonth, 0, f_stInfoFeedICEFuturesScripinfo.ScripDetail.SpreadMonth, 0, 26);

            // Always returns 0; a failed copy throws rather than returning a code.
            return 0;
        }

        /// <summary>
        /// Nothing else in this class closes the stream, so the file handle stays open until the
        /// garbage collector finalizes the instance.
        /// </summary>
        ~CICEGetICECommodityScripFromFile()
        {
            if (l_ReadFileICECommodity != null)
            {
                l_ReadFileICECommodity.Dispose();
            }
        }
    }
}
