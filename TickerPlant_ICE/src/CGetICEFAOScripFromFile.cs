/*
 * Reads and writes fixed-size binary records in the ICE futures scrip master file by record
 * number, and converts each record between the marshaled struct tagInfoFeedICEFuturesScripInfo and
 * the managed CTickerPlantICEFutureScripInfo class. Callers get the single instance from
 * GetObj_CGetICEFAOScripFromFile, and that instance owns one FileStream opened in the constructor.
 * Each read or write seeks to (record - 1) * struct size and then moves exactly one struct's worth
 * of bytes. A read goes bytes, unmanaged memory, struct, class; a write runs the same path in
 * reverse. The record number itself is not among the converted fields, so callers such as
 * CICEFAOScrip keep it and put it back after a read.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_ICE
{
    /* Global Structure for ICEFAOScrip  */
    /*
    //	------------------------------
    //	struct info for Future Market ICEFAOScripInfo (ICEFAO)
    //	------------------------------
    */
    // This Class Contain Information About CGetICEFAOScripFromFile
    public class CGetICEFAOScripFromFile
    {
        // Global member variable
        static CGetICEFAOScripFromFile m_objCGetICEFAOScripFromFile;
        // FileStream verariable
        public System.IO.FileStream l_ReadFileICEFAO;
        // Structure variable for CGetICEFAOScripFromFile
        private tagInfoFeedICEFuturesScripInfo m_stInfoFeedICEFuturesScripInfo;
        // Object Variable
        private System.Object l_objICEFAOScrip;
        /* private Constructor CGetICEFAOScripFromFile() */
        private CGetICEFAOScripFromFile()
        {
            // Opening or Creating the File
            l_ReadFileICEFAO = new System.IO.FileStream("MarketViewTerminalMasters\\ICEFuturesScripMaster.dat", System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite);
        }

        /// <summary>
        /// Lazily creates the single instance on first call and returns that same instance
        /// afterwards. The first call therefore opens, or creates empty, the master file under the
        /// relative MarketViewTerminalMasters folder. If that folder does not exist under the
        /// current directory, the FileStream constructor throws here.
        /// </summary>
        public static CGetICEFAOScripFromFile GetObj_CGetICEFAOScripFromFile()
        {
            // Checking if Reference Varibale is Null
            if (m_objCGetICEFAOScripFromFile == null)
            {
                // Assiging Object to Reference Variable
                m_objCGetICEFAOScripFromFile = new CGetICEFAOScripFromFile();
            }
            // Every caller shares this object, so they share one file position and the
            // m_stInfoFeedICEFuturesScripInfo field. Reads and writes never rely on the previous
            // position because each one seeks first.
            return m_objCGetICEFAOScripFromFile;
        }
        /* GetStructureFromFileStream Function: To Get Structure Info from file Stream */
        // f_objCTickerPlantICEFutureScripInfo  _Package(out): Stores InformationTags
        // f_longPositionInFile                 _Package(inp): No of Records Strored in Package
        public short GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantICEFutureScripInfo f_objCTickerPlantICEFutureScripInfo)
        {
            // One record is exactly the marshaled size of the struct, so this buffer length is
            // also the stride used to locate records in the file.
            Byte[] l_btReadBuffer = new Byte[(Marshal.SizeOf(m_stInfoFeedICEFuturesScripInfo))];
            // Goto the Record No where Data Has To Be Reqd
            // PositionInFile - 1 is always because Each Record received from  TerminalFile always Starts with '1' (it can be 0)
            l_ReadFileICEFAO.Seek((f_longPositionInFile - 1) * l_btReadBuffer.Length, System.IO.SeekOrigin.Begin);
            // Reading FileStream for Reqd Position "f_longPositionInFile" & copying it (here _MsgBuffer) 
            l_ReadFileICEFAO.Read(l_btReadBuffer, 0, l_btReadBuffer.Length);
            // Emptying Structure Object
            m_stInfoFeedICEFuturesScripInfo = new tagInfoFeedICEFuturesScripInfo();
            // Extracting Buffer Header
            IntPtr l_ptPtrStructFromFile = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedICEFuturesScripInfo));
            // CopyingBuffer to Memory (Managed) 
            System.Runtime.InteropServices.Marshal.Copy(l_btReadBuffer, 0, l_ptPtrStructFromFile, Marshal.SizeOf(m_stInfoFeedICEFuturesScripInfo));
            // Converting Pointer to Object
            l_objICEFAOScrip = Marshal.PtrToStructure(l_ptPtrStructFromFile, m_stInfoFeedICEFuturesScripInfo.GetType());
            // Casting Object to structure
            m_stInfoFeedICEFuturesScripInfo = (tagInfoFeedICEFuturesScripInfo)l_objICEFAOScrip;
            // Destroying Memory Object in UnManaged Memory
            Marshal.DestroyStructure(l_ptPtrStructFromFile, m_stInfoFeedICEFuturesScripInfo.GetType());
            // Releasing UnManaged Memory
            Marshal.FreeCoTaskMem(l_ptPtrStructFromFile);
            // Copies the decoded struct into the caller's object field by field. The caller's byte
            // arrays must already exist, because the conversion copies into them and does not
            // allocate them.
            ConvertStructToClassInfo(m_stInfoFeedICEFuturesScripInfo, f_objCTickerPlantICEFutureScripInfo);
            // Always returns 0, whatever the read produced; errors surface only as exceptions from
            // Seek, Read or the marshaling calls.
            return 0;
        }
        // WriteStructureFromFileStream Function: To Write Structure Info from file Stream 
        // f_objCTickerPlantICEFutureScripInfo  _Package(inp): Stores InformationTags
        // f_longPositionInFile                 _Package(inp): No of Records Strored in Package
        public short WriteStructureFromFileStream(long f_longPositionInFile, CTickerPlantICEFutureScripInfo f_objCTickerPlantICEFutureScripInfo)
        {
            // A local struct is used here, so a write does not disturb the
            // m_stInfoFeedICEFuturesScripInfo field that reads reuse.
            tagInfoFeedICEFuturesScripInfo l_stInfoFeedICEFuturesScripInfo;
            // Emptying Structure Object
            l_stInfoFeedICEFuturesScripInfo = new tagInfoFeedICEFuturesScripInfo();
            // Passed by ref so the values and the freshly allocated byte arrays land in this local
            // struct, not in a copy.
            ConvertClassToStructInfo(f_objCTickerPlantICEFutureScripInfo, ref l_stInfoFeedICEFuturesScripInfo);
            // Buffer to Extract Structure
            Byte[] l_btWriteBuffer = new Byte[(Marshal.SizeOf(new tagInfoFeedICEFuturesScripInfo()))];
            // Extracting Structure to WrietBuffer
            IntPtr l_ptPtrStructToFile = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedICEFuturesScripInfo));
            // fDeleteOld is false because the block was just allocated and holds no earlier
            // structure whose owned memory would need freeing.
            Marshal.StructureToPtr(l_stInfoFeedICEFuturesScripInfo, l_ptPtrStructToFile, false);
            // Copying Byte Buffer to Managed Memory
            Marshal.Copy(l_ptPtrStructToFile, l_btWriteBuffer, 0, l_btWriteBuffer.Length);
            // Goto the Record No where Data Has To Be Reqd
            l_ReadFileICEFAO.Seek((f_longPositionInFile - 1) * l_btWriteBuffer.Length, System.IO.SeekOrigin.Begin);
            // Writing to File
            l_ReadFileICEFAO.Write(l_btWriteBuffer, 0, l_btWriteBuffer.Length);
            // Destroying Memory Object in UnManaged Memory
            Marshal.DestroyStructure(l_ptPtrStructToFile, l_stInfoFeedICEFuturesScripInfo.GetType());
            // Releasing UnManaged Memory
            Marshal.FreeCoTaskMem(l_ptPtrStructToFile);
            // The same 1-based offset rule as the read applies: record 1 is written at offset 0
            // and record 4 at 3 * record size. Writing past the current end makes the file longer,
            // so a master created empty by OpenOrCreate grows as records are written.
            return 0;
        }

        //ConvertStructToClassInfo Function: To Convert Unmanaged Structure To Managed Class
        //f_stInfoFeedICEFuturesScripinfo _Package(Inp): Store Structure for ICEFO Record
        //f_objStructOptionInfo           _Package(Out): Store Structure for Class Record for ICEFO
        private short ConvertStructToClassInfo(tagInfoFeedICEFuturesScripInfo f_stInfoFeedICEFuturesScripInfo, CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
        {
            // Header fields are copied one by one into m_objTickerPlantMsgHeader, which must
            // already be non-null on the target object, or a NullReferenceException is thrown.
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedICEFuturesScripInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedICEFuturesScripInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedICEFuturesScripInfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedICEFuturesScripInfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedICEFuturesScripInfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedICEFuturesScripInfo.InfoFeedMsgHeader.SegmentId;
            // Copies a fixed 12 bytes. Buffer.BlockCopy throws if either array is null or shorter
            // than 12, so this relies on the struct array from the file and the class array both
            // having at least that length.
            Buffer.BlockCopy(f_stInfoFeedICEFuturesScripInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            // Detail fields go into m_objTickerPlantICEFutureScripDetail. m_nRecordNo is
            // deliberately left out here, since CICEFAOScrip.GetICEFAOScrip sets it from its
            // stored position after the read.
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nCurrencyCode = f_stInfoFeedICEFuturesScripInfo.ScripDetail.CurrencyCode;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate = f_stInfoFeedICEFuturesScripInfo.ScripDetail.ExpiryDate;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode = f_stInfoFeedICEFuturesScripInfo.ScripDetail.FTCode;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime = f_stInfoFeedICEFuturesScripInfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator = f_stInfoFeedICEFuturesScripInfo.ScripDetail.SessionIndicator;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSettleDateLast = f_stInfoFeedICEFuturesScripInfo.ScripDetail.SettleDateLast;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSettlementPrice = f_stInfoFeedICEFuturesScripInfo.ScripDetail.SettlementPrice;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice = f_stInfoFeedICEFuturesScripInfo.ScripDetail.StrikePrice;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier = f_stInfoFeedICEFuturesScripInfo.ScripDetail.StrikePriceMultiplier;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate = f_stInfoFeedICEFuturesScripInfo.ScripDetail.FirstDeliveryDate;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastDeliveryDate = f_stInfoFeedICEFuturesScripInfo.ScripDetail.LastDeliveryDate;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedICEFuturesScripInfo.ScripDetail.RealtimeProcessFlag;
            // Fixed-length byte fields are copied raw with their padding, for example all 21 bytes
            // of Symbol. Trailing nulls are kept, and callers strip them when they build text
            // keys.
            Buffer.BlockCopy(f_stInfoFeedICEFuturesScripInfo.ScripDetail.Symbol, 0, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedICEFuturesScripInfo.ScripDetail.OptionType, 0, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedICEFuturesScripInfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol, 0, 21);
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId = f_stInfoFeedICEFuturesScripInfo.ScripDetail.InstrumentId;
            f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nTPPrecision = f_stInfoFeedICEFuturesScripInfo.ScripDetail.TPPrecision;
            // DisplaySymbol uses 51 bytes and Description 101, so the class arrays must be at
            // least those sizes.
            Buffer.BlockCopy(f_stInfoFeedICEFuturesScripInfo.ScripDetail.DisplaySymbol, 0, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol, 0, 51);
            Buffer.BlockCopy(f_stInfoFeedICEFuturesScripInfo.ScripDetail.Description, 0, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDescription, 0, 101);
            // SpreadMonth is the last field copied (26 bytes); any field not listed here keeps
            // whatever value the target object already had.
            Buffer.BlockCopy(f_stInfoFeedICEFuturesScripInfo.ScripDetail.SpreadMonth, 0, f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSpreadMonth, 0, 26);
            // Always returns 0; the target is a reference type, so its fields are filled in
            // directly without ref.
            return 0;
        }

        //ConvertClassToStructInfo Function: To Convert Managed Class To Unmanaged structure
        //f_objTickerPlantICEFutureScripInfo  _Package(Inp): Store ICEFO Class
        //f_stInfoFeedICEFuturesScripinfo     _Package(Out): Store ICEFO Structure
        private short ConvertClassToStructInfo(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo, ref tagInfoFeedICEFuturesScripInfo f_stInfoFeedICEFuturesScripInfo)
        {
            // Mirror of ConvertStructToClassInfo. It writes each header value back into the struct
            // so that a record read and then written round-trips the same fields.
            f_stInfoFeedICEFuturesScripInfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedICEFuturesScripInfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedICEFuturesScripInfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedICEFuturesScripInfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedICEFuturesScripInfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedICEFuturesScripInfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // A new array of the exact copied length is created before each BlockCopy. The struct
            // from WriteStructureFromFileStream starts with null arrays, and without this step the
            // copy would throw.
            f_stInfoFeedICEFuturesScripInfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedICEFuturesScripInfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
            // Scalar detail fields are assigned directly; m_nRecordNo is not written into the
            // struct, because the record's place in the file already encodes it.
            f_stInfoFeedICEFuturesScripInfo.ScripDetail.CurrencyCode = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nCurrencyCode;
            f_stInfoFeedICEFuturesScripInfo.ScripDetail.ExpiryDate = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;
            f_stInfoFeedICEFuturesScripInfo.ScripDetail.FTCode = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode;
            f_stInfoFeedICEFuturesScripInfo.ScripDetail.LastUpdateTime = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;
            f_stInfoFeedICEFuturesScripInfo.ScripDetail.SessionIndicator = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;
            f_stInfoFeedICEFuturesScripInfo.ScripDetail.SettleDateLast = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSettleDateLast;
            f_stInfoFeedICEFuturesScripInfo.ScripDetail.SettlementPrice = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSettlementPrice;
            f_stInfoFeedICEFuturesScripInfo.ScripDetail.StrikePrice = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice;
            f_stInfoFeedICEFuturesScripInfo.ScripDetail.StrikePriceMultiplier = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier;
            f_stInfoFeedICEFuturesScripInfo.ScripDetail.FirstDeliveryDate = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate;
            f_stInfoFeedICEFuturesScripInfo.ScripDetail.LastDeliveryDate = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastDeliveryDate;
            f_stInfoFeedICEFuturesScripInfo.ScripDetail.RealtimeProcessFlag = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRealTimeProcessFlag;
            // Symbol and ExchangeSymbol both get 21 bytes. If the class array is shorter than 21,
            // BlockCopy throws ArgumentException and nothing is written to the file.
            f_stInfoFeedICEFuturesScripInfo.ScripDetail.Symbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol, 0, f_stInfoFeedICEFuturesScripInfo.ScripDetail.Symbol, 0, 21);
            f_stInfoFeedICEFuturesScripInfo.ScripDetail.OptionType = new byte[3];
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType, 0, f_stInfoFeedICEFuturesScripInfo.ScripDetail.OptionType, 0, 3);
            f_stInfoFeedICEFuturesScripInfo.ScripDetail.ExchangeSymbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedICEFuturesScripInfo.ScripDetail.ExchangeSymbol, 0, 21);
            f_stInfoFeedICEFuturesScripInfo.ScripDetail.InstrumentId = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId;
            f_stInfoFeedICEFuturesScripInfo.ScripDetail.TPPrecision = f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nTPPrecision;
            // DisplaySymbol gets 51 bytes, Description 101 and SpreadMonth 26, matching the
            // lengths used when reading.
            f_stInfoFeedICEFuturesScripInfo.ScripDetail.DisplaySymbol = new byte[51];
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol, 0, f_stInfoFeedICEFuturesScripInfo.ScripDetail.DisplaySymbol, 0, 51);
            f_stInfoFeedICEFuturesScripInfo.ScripDetail.Description = new byte[101];
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDescription, 0, f_stInfoFeedICEFuturesScripInfo.ScripDetail.Description, 0, 101);
            f_stInfoFeedICEFuturesScripInfo.ScripDetail.SpreadMonth = new byte[26];
            Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSpreadMonth, 0, f_stInfoFeedICEFuturesScripInfo.ScripDetail.SpreadMonth, 0, 26);
            // Always returns 0; failures show up only as exceptions.
            return 0;
        }
        //destructor
        ~CGetICEFAOScripFromFile()
        {
            // The finalizer releases the file handle when the instance is collected. The null
            // check covers a constructor that threw before the stream was assigned.
            if (l_ReadFileICEFAO != null)
                l_ReadFileICEFAO.Dispose();
        }
    }
}
