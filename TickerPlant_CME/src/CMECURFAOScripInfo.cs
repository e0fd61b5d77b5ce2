/*
 * Keeps an in-memory index of scrip records, while the full records live as fixed-size marshalled
 * structures in a master data file. CCMECURFAOScripDetail maps a key string built from segment,
 * instrument type, FT code and exchange symbol to a CCMECURFAOScrip, which remembers only a
 * 1-based record number. Reads and writes go through the one shared CGetCMECURFAOScripFromFile
 * instance, which seeks to (record - 1) * structure size and marshals bytes to or from
 * tagInfoFeedCMEScripInfo. A lookup returns whatever bytes sit at the stored position, so the
 * record has to be written there for the index to yield real data.
 */
using System;
using System.IO;
using System.Collections;
using System.Runtime.InteropServices;

using TickerPlant_Common;

namespace TickerPlant_CME
{
    /// <summary>
    /// One index entry: it holds no scrip fields itself, only where the record sits in the master
    /// file, and reads the rest from the file on demand.
    /// </summary>
    public class CCMECURFAOScrip
    {
        /// <summary>
        /// A 1-based record number, not a byte offset; the file class turns it into an offset by
        /// multiplying (value - 1) by the structure size.
        /// </summary>
        public long m_longPositionInFile;

        public CCMECURFAOScrip() { }

        /// <summary>
        /// Takes the record number straight from m_nRecordNo, so AddOrUpdateCMECURFAOScrip assigns
        /// that number before calling this.
        /// </summary>
        public void UpdateCMECURFAOScrip(CTickerPlantCMEScripInfo f_objTickerPlantCMEScripInfo)
        {
            m_longPositionInFile = f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo;
        }

        /// <summary>
        /// Fills the caller's object from the file record at the stored position and always returns
        /// 0.
        /// </summary>
        public Int16 GetCMECURFAOScrip(CTickerPlantCMEScripInfo f_objTickerPlantCMEScripInfo)
        {
            CGetCMECURFAOScripFromFile.GetObj_CGetCMEScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantCMEScripInfo);
            // ConvertStructToClassInfo does not set m_nRecordNo, so it is restored here from the
            // index entry to keep it matching the slot it was read from.
            f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo = (Int32)m_longPositionInFile;
            return 0;
        }
    }

    /// <summary>
    /// Owns the single FileStream used for both reading and writing the master file; every read or
    /// write seeks first, so no call depends on where an earlier call left the stream position.
    /// </summary>
    public class CGetCMECURFAOScripFromFile
    {
        /// <summary>
        /// Lazily created shared instance, returned by GetObj_CGetCMEScripFromFile.
        /// </summary>
        static CGetCMECURFAOScripFromFile m_objCGetCMEScripFromFile = null;
        public FileStream l_ReadFileCMECURFAO;
        /// <summary>
        /// Holds the structure from the most recent read; it is overwritten on every call to
        /// GetStructureFromFileStream.
        /// </summary>
        tagInfoFeedCMEScripInfo m_stInfoFeedCMEScripInfo;
        Object l_objCMEScrip;

        /// <summary>
        /// The constructor is private, so instances come only from GetObj_CGetCMEScripFromFile. The
        /// relative path resolves against the process working directory, and OpenOrCreate creates
        /// an empty file if none exists.
        /// </summary>
        CGetCMECURFAOScripFromFile()
        {
            l_ReadFileCMECURFAO = new FileStream("MarketViewTerminalMasters\\CMECURFAOScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }

        public static CGetCMECURFAOScripFromFile GetObj_CGetCMEScripFromFile()
        {

            // The instance and its file handle are created on the first request only; later calls
            // reuse them.
            if (m_objCGetCMEScripFromFile == null)
            {
                m_objCGetCMEScripFromFile = new CGetCMECURFAOScripFromFile();
            }
            return m_objCGetCMEScripFromFile;

        }

        /// <summary>
        /// Reads one record into the caller's object. With a structure size of S bytes, record 3
        /// starts at byte 2 * S. The byte buffer starts zeroed and the count returned by Read is
        /// not checked, so bytes past the end of the file stay zero.
        /// </summary>
        public Int16 GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantCMEScripInfo f_objCTickerPlantCMEScripInfo)
        {
            byte[] l_btCMECURFAOScripInfoReadSize;
            IntPtr l_ptrCMECURFAOScripInfo;

            l_btCMECURFAOScripInfoReadSize = new byte[Marshal.SizeOf(typeof(tagInfoFeedCMEScripInfo))];
            l_ReadFileCMECURFAO.Seek((f_longPositionInFile - 1) * l_btCMECURFAOScripInfoReadSize.Length, SeekOrigin.Begin);
            l_ReadFileCMECURFAO.Read(l_btCMECURFAOScripInfoReadSize, 0, l_btCMECURFAOScripInfoReadSize.Length);
            m_stInfoFeedCMEScripInfo = new tagInfoFeedCMEScripInfo();
            // PtrToStructure works on unmanaged memory, so the raw bytes are first copied into a
            // CoTaskMem block of exactly the structure's marshalled size.
            l_ptrCMECURFAOScripInfo = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedCMEScripInfo));
            Marshal.Copy(l_btCMECURFAOScripInfoReadSize, 0, l_ptrCMECURFAOScripInfo, Marshal.SizeOf(m_stInfoFeedCMEScripInfo));
            l_objCMEScrip = Marshal.PtrToStructure(l_ptrCMECURFAOScripInfo, m_stInfoFeedCMEScripInfo.GetType());
            m_stInfoFeedCMEScripInfo = (tagInfoFeedCMEScripInfo)l_objCMEScrip;
            Marshal.DestroyStructure(l_ptrCMECURFAOScripInfo, m_stInfoFeedCMEScripInfo.GetType());
            Marshal.FreeCoTaskMem(l_ptrCMECURFAOScripInfo);
            // The object passed by ref is filled in place and is not replaced, so the caller's
            // reference stays valid.
            ConvertStructToClassInfo(m_stInfoFeedCMEScripInfo, f_objCTickerPlantCMEScripInfo);
            return 0;
        }

        /// <summary>
        /// Writes the caller's object as one record. It converts it to the structure, marshals that
        /// into unmanaged memory, copies the bytes out, then seeks to (record - 1) * size and
        /// writes. Writing beyond the current end lengthens the file.
        /// </summary>
        public Int16 WriteStructureFromFileStream(long f_longPositionInFile, CTickerPlantCMEScripInfo f_objCTickerPlantCMEScripInfo)
        {
            tagInfoFeedCMEScripInfo l_stInfoFeedCMEScripInfo;
            byte[] l_btCMEScripInfoWriteSize;
            IntPtr l_ptrCMEScripInfo;
            l_stInfoFeedCMEScripInfo = new tagInfoFeedCMEScripInfo();
            ConvertClassToStructInfo(f_objCTickerPlantCMEScripInfo, ref l_stInfoFeedCMEScripInfo);
            l_btCMEScripInfoWriteSize = new byte[Marshal.SizeOf(typeof(tagInfoFeedCMEScripInfo))];
            l_ptrCMEScripInfo = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedCMEScripInfo));
            // false is passed because the block was just allocated and holds no earlier structure
            // whose contents would need freeing.
            Marshal.StructureToPtr(l_stInfoFeedCMEScripInfo, l_ptrCMEScripInfo, false);
            try
            {
                Marshal.Copy(l_ptrCMEScripInfo, l_btCMEScripInfoWriteSize, 0, l_btCMEScripInfoWriteSize.Length);
                l_ReadFileCMECURFAO.Seek((f_longPositionInFile - 1) * l_btCMEScripInfoWriteSize.Length, SeekOrigin.Begin);
                l_ReadFileCMECURFAO.Write(l_btCMEScripInfoWriteSize, 0, l_btCMEScripInfoWriteSize.Length);
            }
            finally
            {
                Marshal.DestroyStructure(l_ptrCMEScripInfo, l_stInfoFeedCMEScripInfo.GetType());
                Marshal.FreeCoTaskMem(l_ptrCMEScripInfo);
            }
            return 0;
        }

        /// <summary>
        /// Copies header and detail fields from the marshalled structure into the class form. Byte
        /// arrays are copied with fixed lengths, for example 21 for the symbols and 101 for the
        /// descriptions, so the destination arrays in the class object must be at least that long
        /// or Buffer.BlockCopy throws.
        /// </summary>
        private Int16 ConvertStructToClassInfo(tagInfoFeedCMEScripInfo f_stInfoFeedCMEScripinfo, CTickerPlantCMEScripInfo f_objTickerPlantCMEScripInfo)
        {
            f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.SegmentId;
            // All twelve bytes are copied here, as the write path below copies them into
            // MsgVersion.
            Buffer.BlockCopy(f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode = f_stInfoFeedCMEScripinfo.ScripDetail.FTCode;
            Buffer.BlockCopy(f_stInfoFeedCMEScripinfo.ScripDetail.Symbol, 0, f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedCMEScripinfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol, 0, 21);
            f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nSettleDateLast = f_stInfoFeedCMEScripinfo.ScripDetail.SettleDateLast;
            f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate = f_stInfoFeedCMEScripinfo.ScripDetail.ExpiryDate;
            Buffer.BlockCopy(f_stInfoFeedCMEScripinfo.ScripDetail.OptionType, 0, f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType, 0, 3);
            f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice = f_stInfoFeedCMEScripinfo.ScripDetail.StrikePrice;
            f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nCurrencyCode = f_stInfoFeedCMEScripinfo.ScripDetail.CurrencyCode;
            f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nSettlementPrice = f_stInfoFeedCMEScripinfo.ScripDetail.SettlementPrice;
            f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime = f_stInfoFeedCMEScripinfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier = f_stInfoFeedCMEScripinfo.ScripDetail.StrikePriceMultiplier;
            f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator = f_stInfoFeedCMEScripinfo.ScripDetail.SessionIndicator;
            Buffer.BlockCopy(f_stInfoFeedCMEScripinfo.ScripDetail.Description, 0, f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btDescription, 0, 101);
            Buffer.BlockCopy(f_stInfoFeedCMEScripinfo.ScripDetail.ShortSymbol, 0, f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btShortSymbol, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedCMEScripinfo.ScripDetail.UniqueSymbol, 0, f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btUniqueSymbol, 0, 26);
            Buffer.BlockCopy(f_stInfoFeedCMEScripinfo.ScripDetail.ExchangeDescription, 0, f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeDescription, 0, 101);
            Buffer.BlockCopy(f_stInfoFeedCMEScripinfo.ScripDetail.DisplaySymbol, 0, f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol, 0, 51);
            // ConvertClassToStructInfo sets neither delivery date, so a record written through
            // WriteStructureFromFileStream carries the new structure's default for these two
            // fields.
            f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nFirstDeliveryDate = f_stInfoFeedCMEScripinfo.ScripDetail.FirstDeliveryDate;
            f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nLastDeliveryDate = f_stInfoFeedCMEScripinfo.ScripDetail.LastDeliveryDate;
            return 0;
        }

        /// <summary>
        /// The reverse of ConvertStructToClassInfo. A freshly created structure has null array
        /// fields, so each one is allocated at the same fixed length used on the read path before
        /// bytes are copied into it.
        /// </summary>
        private Int16 ConvertClassToStructInfo(CTickerPlantCMEScripInfo f_objTickerPlantCMEScripInfo, ref tagInfoFeedCMEScripInfo f_stInfoFeedCMEScripinfo)
        {
            f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.MsgVersion = new Byte[12];
            Buffer.BlockCopy(f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
            f_stInfoFeedCMEScripinfo.ScripDetail.FTCode = f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode;
            f_stInfoFeedCMEScripinfo.ScripDetail.Symbol = new Byte[21];
            Buffer.BlockCopy(f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btSymbol, 0, f_stInfoFeedCMEScripinfo.ScripDetail.Symbol, 0, 21);
            f_stInfoFeedCMEScripinfo.ScripDetail.ExchangeSymbol = new Byte[21];
            Buffer.BlockCopy(f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedCMEScripinfo.ScripDetail.ExchangeSymbol, 0, 21);
            f_stInfoFeedCMEScripinfo.ScripDetail.SettleDateLast = f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nSettleDateLast;
            f_stInfoFeedCMEScripinfo.ScripDetail.ExpiryDate = f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;
            f_stInfoFeedCMEScripinfo.ScripDetail.OptionType = new Byte[3];
            Buffer.BlockCopy(f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType, 0, f_stInfoFeedCMEScripinfo.ScripDetail.OptionType, 0, 3);
            f_stInfoFeedCMEScripinfo.ScripDetail.StrikePrice = f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice;
            f_stInfoFeedCMEScripinfo.ScripDetail.CurrencyCode = f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nCurrencyCode;
            f_stInfoFeedCMEScripinfo.ScripDetail.SettlementPrice = f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nSettlementPrice;
            f_stInfoFeedCMEScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime;
            f_stInfoFeedCMEScripinfo.ScripDetail.StrikePriceMultiplier = f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier;
            f_stInfoFeedCMEScripinfo.ScripDetail.SessionIndicator = f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator;
            f_stInfoFeedCMEScripinfo.ScripDetail.Description = new Byte[101];
            Buffer.BlockCopy(f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btDescription, 0, f_stInfoFeedCMEScripinfo.ScripDetail.Description, 0, 101);
            f_stInfoFeedCMEScripinfo.ScripDetail.ShortSymbol = new Byte[11];
            Buffer.BlockCopy(f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btShortSymbol, 0, f_stInfoFeedCMEScripinfo.ScripDetail.ShortSymbol, 0, 11);
            f_stInfoFeedCMEScripinfo.ScripDetail.UniqueSymbol = new Byte[26];
            Buffer.BlockCopy(f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btUniqueSymbol, 0, f_stInfoFeedCMEScripinfo.ScripDetail.UniqueSymbol, 0, 26);
            f_stInfoFeedCMEScripinfo.ScripDetail.ExchangeDescription = new Byte[101];
            Buffer.BlockCopy(f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeDescription, 0, f_stInfoFeedCMEScripinfo.ScripDetail.ExchangeDescription, 0, 101);
            f_stInfoFeedCMEScripinfo.ScripDetail.DisplaySymbol = new Byte[51];
            Buffer.BlockCopy(f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol, 0, f_stInfoFeedCMEScripinfo.ScripDetail.DisplaySymbol, 0, 51);
            return 0;
        }

        /// <summary>
        /// Closes the file handle when the shared instance is finalized; because the static field
        /// keeps it reachable, that happens only at process shutdown.
        /// </summary>
        ~CGetCMECURFAOScripFromFile()
        {
            if (l_ReadFileCMECURFAO != null)
            {
                l_ReadFileCMECURFAO.Dispose();
            }
        }
    }

    /// <summary>
    /// The lookup table over the master file: keys map to record numbers, and detail reads fetch
    /// the full record from disk each time.
    /// </summary>
    public class CCMECURFAOScripDetail
    {
        /// <summary>
        /// Key string from CreateKey mapped to a CCMECURFAOScrip; the table does not persist and is
        /// rebuilt through UpdateCMECURFAOScripDetail.
        /// </summary>
        private Hashtable m_objCMECURFAOScripDetailHashtable = new Hashtable();

        /// <summary>
        /// The key always uses segment 49 and instrument type 1, not the header values in the
        /// passed object. For a known key, the existing record number is kept, so an update reuses
        /// the same file slot. For a new key, a number is assigned from the caller's counter. For
        /// example, with f_nRecordNo = 5 and m_nRecordNo = 0, the record becomes 6 and the counter
        /// becomes 6. A nonzero incoming m_nRecordNo such as 12 is kept and the counter is left
        /// alone. With a counter of -1, m_nRecordNo stays 0.
        /// </summary>
        private Int16 AddOrUpdateCMECURFAOScrip(CTickerPlantCMEScripInfo f_objTickerPlantCMEScripInfo, ref Int32 f_nRecordNo)
        {
            string l_strCMECURFAOScripKey = "";
            if (-1 == CreateKey(49, 1, f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode, f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol, ref l_strCMECURFAOScripKey))
            {
                CErrorLog.WriteLog("CMEScripInfo.cs", " AddOrUpdateCMECURFAOScrip()", "CreateKey() Failed.", 34);
                return -1;
            }
            
            if (1 == IsKeyExist(l_strCMECURFAOScripKey))
            {
                CCMECURFAOScrip l_objCMECURFAOScrip = (CCMECURFAOScrip)m_objCMECURFAOScripDetailHashtable[l_strCMECURFAOScripKey];
                if (l_objCMECURFAOScrip != null)
                {
                    CTickerPlantCMEScripInfo l_objTickerPlantCMECURFAOScripInfo = new CTickerPlantCMEScripInfo();
                    // This file read is used only for its record number, which GetCMECURFAOScrip
                    // sets from the entry's own stored position; the call then writes that number
                    // back into the entry.
                    l_objCMECURFAOScrip.GetCMECURFAOScrip(l_objTickerPlantCMECURFAOScripInfo);
                    f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo = l_objTickerPlantCMECURFAOScripInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo;
                    l_objCMECURFAOScrip.UpdateCMECURFAOScrip(f_objTickerPlantCMEScripInfo);
                }
            }
            else
            {

                CCMECURFAOScrip l_objCMECURFAOScrip = new CCMECURFAOScrip();
                if (l_objCMECURFAOScrip != null)
                {
                    if (f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo == 0 && f_nRecordNo != -1)
                        f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo = ++f_nRecordNo;
                    l_objCMECURFAOScrip.UpdateCMECURFAOScrip(f_objTickerPlantCMEScripInfo);
                    m_objCMECURFAOScripDetailHashtable.Add(l_strCMECURFAOScripKey, l_objCMECURFAOScrip);
                }
            }

            return 0;
        }

        /// <summary>
        /// Builds the index key as segment|type|FT code|symbol. For example, segment 49, type 1 and
        /// FT code 1234 give "49|1|1234|" followed by the text that
        /// CCommonFunctions.RemoveTrailingNullChar returns for the symbol bytes. Two scrips that
        /// agree on all four parts share one entry.
        /// </summary>
        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strCMECURFAOScripKey)
        {
            f_strCMECURFAOScripKey = f_nSegmentId.ToString() + '|' +
                f_nInstrumentType.ToString() + '|' +
                f_nFTCode.ToString() + '|' +
                CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            return 0;
        }

        /// <summary>
        /// Returns 1 for present and 0 for absent, matching the Int16 status style used in this
        /// class.
        /// </summary>
        private Int16 IsKeyExist(string f_strCMECURFAOScripKey)
        {
            if (m_objCMECURFAOScripDetailHashtable.ContainsKey(f_strCMECURFAOScripKey))
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Empties the in-memory index only; the master file and its records are left as they are.
        /// </summary>
        public Int16 CleanUp()
        {
            m_objCMECURFAOScripDetailHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// Looks up by FT code and exchange symbol, using the same fixed segment 49 and type 1 as
        /// the add path. It fills the caller's object from the file, or returns -1 if the key is
        /// not indexed.
        /// </summary>
        public Int16 GetCMECURFAOScripDetail(Int32 f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantCMEScripInfo f_objTickerPlantCMECURFAOScripInfo)
        {
            string l_strCMECURFAOScripKey = "";
            if (-1 == CreateKey(49, 1, f_nFTCode, f_btExchangeSymbol, ref l_strCMECURFAOScripKey))
            {
                CErrorLog.WriteLog("CMEScripInfo.cs", " GetCMECURFAOScripDetail()", "CreateKey() Failed.", 34);
                return -1;
            }

            if (1 == IsKeyExist(l_strCMECURFAOScripKey))
            {
                CCMECURFAOScrip l_objCMECURFAOScrip = (CCMECURFAOScrip)m_objCMECURFAOScripDetailHashtable[l_strCMECURFAOScripKey];
                if (l_objCMECURFAOScrip != null)
                {
                    l_objCMECURFAOScrip.GetCMECURFAOScrip(f_objTickerPlantCMECURFAOScripInfo);
                }
            }
            else
            {

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Looks up by a ready-made key, which has to match the CreateKey format exactly,
        /// separators included. It returns -1 when the key is absent.
        /// </summary>
        public Int16 GetCMECURFAOScripDetail(string f_strCMECURFAOKey, CTickerPlantCMEScripInfo f_objTickerPlantCMECURFAOScripInfo)
        {
            string l_strCMECURFAOScripKey = f_strCMECURFAOKey;
            if (1 == IsKeyExist(l_strCMECURFAOScripKey))
            {
                CCMECURFAOScrip l_objCMECURFAOScrip = (CCMECURFAOScrip)m_objCMECURFAOScripDetailHashtable[l_strCMECURFAOScripKey];
                if (l_objCMECURFAOScrip != null)
                {
                    l_objCMECURFAOScrip.GetCMECURFAOScrip(f_objTickerPlantCMECURFAOScripInfo);
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Returns the entry's record number through f_nRecordPosition. The record is also read
        /// into a local object, but the position comes from the index entry, not from that read.
        /// </summary>
        public Int16 GetCMECURFAOScripDetail(string f_strCMECURFAOKey, ref Int32 f_nRecordPosition)
        {
            CTickerPlantCMEScripInfo l_objTickerPlantCMEScripInfo = new CTickerPlantCMEScripInfo();
            string l_strCMECURFAOScripKey = f_strCMECURFAOKey;

            if (1 == IsKeyExist(l_strCMECURFAOScripKey))
            {
                CCMECURFAOScrip l_objCMECURFAOScrip = (CCMECURFAOScrip)m_objCMECURFAOScripDetailHashtable[l_strCMECURFAOScripKey];
                if (l_objCMECURFAOScrip != null)
                {
                    l_objCMECURFAOScrip.GetCMECURFAOScrip(l_objTickerPlantCMEScripInfo);
                    f_nRecordPosition = (Int32)(l_objCMECURFAOScrip.m_longPositionInFile);
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Public entry point for adding or refreshing a scrip. f_nRecordNo is the caller's running
        /// counter of the last assigned record number and is carried across calls.
        /// </summary>
        public Int16 UpdateCMECURFAOScripDetail(CTickerPlantCMEScripInfo f_objTickerPlantCMECURFAOScripInfo, ref Int32 f_nRecordNo)
        {
            if (-1 == AddOrUpdateCMECURFAOScrip(f_objTickerPlantCMECURFAOScripInfo, ref f_nRecordNo))
            {
                CErrorLog.WriteLog("CMEScripInfo.cs", " UpdateCMECURFAOScripDetail()", "AddOrUpdateCMECURFAOScrip() Failed.", 34);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Reads every indexed record from the file and appends each one to the list. A Hashtable
        /// gives no defined order, so the list is not sorted by key or by record number.
        /// </summary>
        public Int16 GetCMECURFAODetailRecords(CLINKLIST f_objLinkListCMECURFAOScripMaster)
        {
            IDictionaryEnumerator l_Enumerator = m_objCMECURFAOScripDetailHashtable.GetEnumerator();

            while (l_Enumerator.MoveNext())
            {
                CCMECURFAOScrip l_objCMECURFAOScrip;
                // A new object is created for each entry, so every node added to the list is a
                // separate instance.
                CTickerPlantCMEScripInfo l_objTickerPlantCMEScripInfo = new CTickerPlantCMEScripInfo();
                l_objCMECURFAOScrip = (CCMECURFAOScrip)l_Enumerator.Value;
                l_objCMECURFAOScrip.GetCMECURFAOScrip(l_objTickerPlantCMEScripInfo);
                if (l_objTickerPlantCMEScripInfo != null)
                {
                    f_objLinkListCMECURFAOScripMaster.AddNode(l_objTickerPlantCMEScripInfo);
                }
            }

            return 0;

        }
    }
}
