/*
 * Reads and writes fixed-size binary scrip records in a master file, addressed by a record number
 * that starts at 1. CCMECURIRDScrip keeps only that number in memory. When asked, it pulls the
 * full record through the shared CGetCMECURIRDScripFromFile instance. That instance owns one
 * FileStream, opened when the instance is first created. Each read or write seeks to (record - 1)
 * times the marshalled size of tagInfoFeedCMEScripInfo, then converts raw bytes to or from the
 * struct through unmanaged memory, and the struct to or from CTickerPlantCMEScripInfo field by
 * field.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace TickerPlant_CME
{
    /// <summary>
    /// In-memory handle for one record: it holds the record's position and nothing else, so the
    /// scrip's data itself is read from the file.
    /// </summary>
    public class CCMECURIRDScrip
    {
        /// <summary>
        /// Record number in the master file, not a byte offset: record n starts at byte (n - 1)
        /// times the record size. It stays 0 until UpdateCMECURIRDScrip sets it.
        /// </summary>
        public long m_longPositionInFile;

        public CCMECURIRDScrip()
        {
        }

        public void UpdateCMECURIRDScrip(CTickerPlantCMEScripInfo f_objTickerPlantCMEScripInfo)
        {
            // Only the record number is taken from the incoming info; no other field is stored and
            // the file is not written here.
            m_longPositionInFile = f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo;
        }

        /// <summary>
        /// Fills the caller's object from the file record at m_longPositionInFile and returns 0.
        /// </summary>
        public Int16 GetCMECURIRDScrip(CTickerPlantCMEScripInfo f_objTickerPlantCMEScripInfo)
        {
            //Read the info from write class
            CGetCMECURIRDScripFromFile.GetObj_CGetCMEScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantCMEScripInfo);
            // The record number is put back from memory after the read, because the
            // struct-to-class conversion does not set m_nRecordNo; the long is narrowed to Int32.
            f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nRecordNo = (Int32)m_longPositionInFile;

            return 0;
        }
    }
    /// <summary>
    /// Lazily created single instance that owns the master file stream and the conversions between
    /// bytes, struct and class in both directions.
    /// </summary>
    public class CGetCMECURIRDScripFromFile
    {

        private static CGetCMECURIRDScripFromFile m_objCGetCMEScripFromFile;
        /// <summary>
        /// Shared by reads and writes; its position between calls does not matter because each
        /// access seeks first.
        /// </summary>
        public FileStream l_ReadFileCMECURIRD;
        /// <summary>
        /// Scratch struct reused by reads; its marshalled size also fixes the length of one record.
        /// </summary>
        private tagInfoFeedCMEScripInfo m_stInfoFeedCMEScripInfo;
        /// <summary>
        /// Boxed result of PtrToStructure, unboxed into m_stInfoFeedCMEScripInfo.
        /// </summary>
        private Object l_objCMEScrip;

        private CGetCMECURIRDScripFromFile()
        {
            // The path is relative, so it resolves against the current directory; OpenOrCreate
            // creates an empty file when none exists, and a read past its end leaves the new
            // buffer zeroed.
            l_ReadFileCMECURIRD = new FileStream(@"MarketViewTerminalMasters\CMECURIRDScripMaster.dat", FileMode.OpenOrCreate,
                                             FileAccess.ReadWrite);

        }


        public static CGetCMECURIRDScripFromFile GetObj_CGetCMEScripFromFile()
        {
            // The instance, and so the file stream, is created on the first call and reused
            // afterwards.
            if (m_objCGetCMEScripFromFile == null)
            {
                m_objCGetCMEScripFromFile = new CGetCMECURIRDScripFromFile();
            }
            return m_objCGetCMEScripFromFile;
        }

        /// <summary>
        /// Reads one record and copies its fields into the caller's object; the ref parameter is
        /// not reassigned, so that same object is filled.
        /// </summary>
        public Int16 GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantCMEScripInfo f_objCTickerPlantCMEScripInfo)
        {
            Byte[] l_btArrayOfBytes = new byte[Marshal.SizeOf(m_stInfoFeedCMEScripInfo)];
            // Records start at 1: if the record size were 300 bytes, record 1 would be read from
            // offset 0 and record 3 from offset 600.
            l_ReadFileCMECURIRD.Seek((f_longPositionInFile - 1) * l_btArrayOfBytes.Length, SeekOrigin.Begin);
            l_ReadFileCMECURIRD.Read(l_btArrayOfBytes, 0, l_btArrayOfBytes.Length);
            m_stInfoFeedCMEScripInfo = new tagInfoFeedCMEScripInfo();

            IntPtr l_ptrInfo;
            // The bytes are staged in unmanaged memory so PtrToStructure can lay them out under
            // the struct's marshalling rules, including its byte-array fields.
            l_ptrInfo = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedCMEScripInfo));
            Marshal.Copy(l_btArrayOfBytes, 0, l_ptrInfo, Marshal.SizeOf(m_stInfoFeedCMEScripInfo));
            l_objCMEScrip = Marshal.PtrToStructure(l_ptrInfo, m_stInfoFeedCMEScripInfo.GetType());

            m_stInfoFeedCMEScripInfo = (tagInfoFeedCMEScripInfo)l_objCMEScrip;
            // DestroyStructure releases any unmanaged memory held by the marshalled fields before
            // the block itself is freed; the managed struct copy is unaffected.
            Marshal.DestroyStructure(l_ptrInfo, m_stInfoFeedCMEScripInfo.GetType());
            Marshal.FreeCoTaskMem(l_ptrInfo);
            ConvertStructToClassInfo(m_stInfoFeedCMEScripInfo, f_objCTickerPlantCMEScripInfo);
            return 0;
        }

        /// <summary>
        /// Converts the caller's object to the struct, marshals it into one record's bytes and
        /// writes them over that record's slot; seeking past the end lengthens the file.
        /// </summary>
        public Int16 WriteStructureFromFileStream(long f_longPositionInFile, CTickerPlantCMEScripInfo f_objCTickerPlantCMEScripInfo)
        {
            //to write in the file..

            tagInfoFeedCMEScripInfo l_stInfoFeedCMEScripInfo = new tagInfoFeedCMEScripInfo();
            // Conversion runs first so the struct's array fields are filled before it is sized and
            // marshalled.
            ConvertClassToStructInfo(f_objCTickerPlantCMEScripInfo, ref l_stInfoFeedCMEScripInfo);
            Byte[] l_btArrayOfBytes = new byte[Marshal.SizeOf(new tagInfoFeedCMEScripInfo())];
            IntPtr l_ptrInfo = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedCMEScripInfo));
            // false because the freshly allocated block holds no earlier structure that would need
            // releasing.
            Marshal.StructureToPtr(l_stInfoFeedCMEScripInfo, l_ptrInfo, false);
            try
            {
                // Copying out of the unmanaged block yields the same byte layout the read path
                // turns back into the struct.
                Marshal.Copy(l_ptrInfo, l_btArrayOfBytes, 0, l_btArrayOfBytes.Length);

                // Uses the same addressing as the read path, so a record written at n is read back
                // from n.
                l_ReadFileCMECURIRD.Seek((f_longPositionInFile - 1) * l_btArrayOfBytes.Length, SeekOrigin.Begin);
                l_ReadFileCMECURIRD.Write(l_btArrayOfBytes, 0, l_btArrayOfBytes.Length);
            }
            finally
            {
                // In finally so the unmanaged block is released even if the seek or the write
                // throws.
                Marshal.DestroyStructure(l_ptrInfo, l_stInfoFeedCMEScripInfo.GetType());
                Marshal.FreeCoTaskMem(l_ptrInfo);
            }




            return 0;
        }
        /// <summary>
        /// Copies header and detail fields from the struct into the class's existing sub-objects.
        /// Buffer.BlockCopy does not allocate, so each destination array must already be at least
        /// as long as the count copied.
        /// </summary>
        private Int16 ConvertStructToClassInfo(tagInfoFeedCMEScripInfo f_stInfoFeedCMEScripinfo, CTickerPlantCMEScripInfo f_objTickerPlantCMEScripInfo)
        {
            //Copy the value of Structure into class object for header..

            f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.SegmentId;
            // All 12 bytes of the version are copied here, as on the write path.
            Buffer.BlockCopy(f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            //Copy the value of Structure into class object for ScripDetail..

            f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode = f_stInfoFeedCMEScripinfo.ScripDetail.FTCode;
            // The counts match the array lengths ConvertClassToStructInfo allocates: 21 for both
            // symbols, then 3, 101, 11, 26, 101 and 51.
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
            f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nFirstDeliveryDate = f_stInfoFeedCMEScripinfo.ScripDetail.FirstDeliveryDate;
            f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nLastDeliveryDate = f_stInfoFeedCMEScripinfo.ScripDetail.LastDeliveryDate;

            return 0;
        }

        /// <summary>
        /// The struct is a value type, so it is passed by ref; a copy would lose every assignment
        /// made here.
        /// </summary>
        private Int16 ConvertClassToStructInfo(CTickerPlantCMEScripInfo f_objTickerPlantCMEScripInfo, ref tagInfoFeedCMEScripInfo f_stInfoFeedCMEScripinfo)
        {

            //Copy the value of class into classStructure for header..
            f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // A new struct's array fields start null, so each gets a fresh array of its fixed
            // length before BlockCopy fills it.
            f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantCMEScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedCMEScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);

            //Copy the value of Structure into class object for ScripInfoDetail..
            f_stInfoFeedCMEScripinfo.ScripDetail.FTCode = f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nFTCode;
            // Each source array on the class must hold at least the copied count, here 21 bytes,
            // or BlockCopy throws.
            f_stInfoFeedCMEScripinfo.ScripDetail.Symbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btSymbol, 0, f_stInfoFeedCMEScripinfo.ScripDetail.Symbol, 0, 21);
            f_stInfoFeedCMEScripinfo.ScripDetail.ExchangeSymbol = new byte[21];            
            Buffer.BlockCopy(f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeSymbol,0, f_stInfoFeedCMEScripinfo.ScripDetail.ExchangeSymbol, 0, 21);
            f_stInfoFeedCMEScripinfo.ScripDetail.SettleDateLast = f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nSettleDateLast;
            f_stInfoFeedCMEScripinfo.ScripDetail.ExpiryDate = f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nExpiryDate;
            f_stInfoFeedCMEScripinfo.ScripDetail.OptionType = new byte[3];
            Buffer.BlockCopy(f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btOptionType,0, f_stInfoFeedCMEScripinfo.ScripDetail.OptionType, 0, 3);
            f_stInfoFeedCMEScripinfo.ScripDetail.StrikePrice = f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePrice;
            f_stInfoFeedCMEScripinfo.ScripDetail.CurrencyCode = f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nCurrencyCode;
            f_stInfoFeedCMEScripinfo.ScripDetail.SettlementPrice = f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nSettlementPrice;
            f_stInfoFeedCMEScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nLastUpdateTime;
          
            f_stInfoFeedCMEScripinfo.ScripDetail.StrikePriceMultiplier = f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nStrikePriceMultiplier;
            f_stInfoFeedCMEScripinfo.ScripDetail.SessionIndicator = f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_nSessionIndicator;
            f_stInfoFeedCMEScripinfo.ScripDetail.Description = new byte[101];
            Buffer.BlockCopy(f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btDescription, 0, f_stInfoFeedCMEScripinfo.ScripDetail.Description, 0, 101);
            f_stInfoFeedCMEScripinfo.ScripDetail.ShortSymbol = new byte[11];
            Buffer.BlockCopy(f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btShortSymbol, 0, f_stInfoFeedCMEScripinfo.ScripDetail.ShortSymbol, 0, 11);
            f_stInfoFeedCMEScripinfo.ScripDetail.UniqueSymbol = new byte[26];
            Buffer.BlockCopy(f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btUniqueSymbol, 0, f_stInfoFeedCMEScripinfo.ScripDetail.UniqueSymbol, 0, 26);
            f_stInfoFeedCMEScripinfo.ScripDetail.ExchangeDescription = new byte[101];
            Buffer.BlockCopy(f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btExchangeDescription,0, f_stInfoFeedCMEScripinfo.ScripDetail.ExchangeDescription, 0, 101);
            f_stInfoFeedCMEScripinfo.ScripDetail.DisplaySymbol = new byte[51];
            Buffer.BlockCopy(f_objTickerPlantCMEScripInfo.m_objTickerPlantCMEScripDetail.m_btDisplaySymbol, 0, f_stInfoFeedCMEScripinfo.ScripDetail.DisplaySymbol, 0, 51);

            return 0;
        }

        /// <summary>
        /// Finalizer disposes the file stream if the instance is collected.
        /// </summary>
        ~CGetCMECURIRDScripFromFile()
        {
            if (l_ReadFileCMECURIRD != null)
            {
                l_ReadFileCMECURIRD.Dispose();

            }
        }

    }
}
