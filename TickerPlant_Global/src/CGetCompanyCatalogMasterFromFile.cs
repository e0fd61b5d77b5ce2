/*
 * Keeps a single shared instance that holds the file
 * MarketViewTerminalMasters\CompanyCatalogMasterData open for reading and writing. It reads
 * fixed-size tagInfoFeedFTMasterRecord records from that file by 1-based position. Each record is
 * unmarshalled into a struct and then copied field by field into the caller's
 * CTickerPlantFTMasterRecord. The stream stays open for the instance's lifetime and is disposed
 * only in the finalizer.
 */
using System;

using System.IO;
using System.Runtime.InteropServices;

namespace TickerPlant_Global
{
    public class CGetCompanyCatalogMasterFromFile
    {
        #region Mehtods and Variables(If Any)

        /// <summary>
        /// Created on the first call to GetObj_CGetCompanyCatalogMasterFromFile and reused after
        /// that, so all callers share one stream and its seek position.
        /// </summary>
        private static CGetCompanyCatalogMasterFromFile m_objCGetCompanyCatalogMasterFromFil = null;
        public FileStream l_ReadFileCompanyCatalog = null;
        private tagInfoFeedFTMasterRecord m_stInfoFeedFTMasterRecord;
        private object l_objCompanyCatalog = null;

        // CONSTRUCTOR
        private CGetCompanyCatalogMasterFromFile()
        {
            // OpenOrCreate turns a missing file into an empty one. The path is relative to the
            // current directory, and the constructor throws if the MarketViewTerminalMasters
            // folder does not exist.
            l_ReadFileCompanyCatalog = new FileStream("MarketViewTerminalMasters\\CompanyCatalogMasterData",
                                                        FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }

        // CALLED FIRST TIME WHEN INSTANCE IS CREATED
        public static CGetCompanyCatalogMasterFromFile GetObj_CGetCompanyCatalogMasterFromFile()
        {
            if (m_objCGetCompanyCatalogMasterFromFil == null)
            {
                m_objCGetCompanyCatalogMasterFromFil = new CGetCompanyCatalogMasterFromFile();
            }
            return m_objCGetCompanyCatalogMasterFromFil;
        }

        // READ THE FILE AT THE SPECIFIED POSITION
        public Int16 GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantFTMasterRecord f_objTickerPlantFTMasterRecord)
        {
            // The size comes from the struct's marshalled layout, so it matches the record size
            // used by CheckFileSizeIntegrity.
            byte[] l_byReadFileBuffer = new byte[Marshal.SizeOf(m_stInfoFeedFTMasterRecord)];

            // Positions are 1-based: record n starts at (n-1)*size, so position 3 with record size
            // S seeks to 2S. Position 0 gives a negative offset, and Seek throws IOException.
            l_ReadFileCompanyCatalog.Seek(((f_longPositionInFile - 1) * l_byReadFileBuffer.Length), SeekOrigin.Begin);
            // A read past the end or a partial record returns -1 and leaves the caller's record
            // unchanged.
            if (l_ReadFileCompanyCatalog.Read(l_byReadFileBuffer, 0, l_byReadFileBuffer.Length) != l_byReadFileBuffer.Length)
            {
                return -1;
            }

            m_stInfoFeedFTMasterRecord = new tagInfoFeedFTMasterRecord();

            IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedFTMasterRecord));
            Marshal.Copy(l_byReadFileBuffer, 0, ptr, Marshal.SizeOf(m_stInfoFeedFTMasterRecord));
            l_objCompanyCatalog = (tagInfoFeedFTMasterRecord)Marshal.PtrToStructure(ptr, m_stInfoFeedFTMasterRecord.GetType());

            m_stInfoFeedFTMasterRecord = (tagInfoFeedFTMasterRecord)l_objCompanyCatalog;
            Marshal.DestroyStructure(ptr, m_stInfoFeedFTMasterRecord.GetType());
            Marshal.FreeCoTaskMem(ptr);

            //Function to convert structure to class member info
            ConvertStructToClassInfo(m_stInfoFeedFTMasterRecord, f_objTickerPlantFTMasterRecord);

            return 0;
        }

        // CONVERT STRUCTURE TO CLASS
        private Int16 ConvertStructToClassInfo(tagInfoFeedFTMasterRecord f_stInfoFeedFTMasterRecord, CTickerPlantFTMasterRecord f_objTickerPlantFTMasterRecord)
        {
            f_objTickerPlantFTMasterRecord.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedFTMasterRecord.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantFTMasterRecord.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedFTMasterRecord.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantFTMasterRecord.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedFTMasterRecord.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantFTMasterRecord.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedFTMasterRecord.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantFTMasterRecord.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedFTMasterRecord.InfoFeedMsgHeader.MsgTimeStamp;
            // Fixed byte counts are copied, so the caller's arrays must be at least that long or
            // BlockCopy throws ArgumentException.
            System.Buffer.BlockCopy(f_stInfoFeedFTMasterRecord.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantFTMasterRecord.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantFTMasterRecord.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedFTMasterRecord.InfoFeedMsgHeader.MsgLength;
            
            f_objTickerPlantFTMasterRecord.m_nFTCode = f_stInfoFeedFTMasterRecord.FTCode;
            System.Buffer.BlockCopy(f_stInfoFeedFTMasterRecord.FTSymbol, 0, f_objTickerPlantFTMasterRecord.m_btFTSymbol, 0, 21);
            System.Buffer.BlockCopy(f_stInfoFeedFTMasterRecord.FTDescription, 0, f_objTickerPlantFTMasterRecord.m_btFTDescription, 0, 101);
            System.Buffer.BlockCopy(f_stInfoFeedFTMasterRecord.Aliases, 0, f_objTickerPlantFTMasterRecord.m_btAliases, 0, 513);
            System.Buffer.BlockCopy(f_stInfoFeedFTMasterRecord.ISINCode, 0, f_objTickerPlantFTMasterRecord.m_btISINCode, 0, 21);
            f_objTickerPlantFTMasterRecord.m_nFTCatalogCode = f_stInfoFeedFTMasterRecord.FTCatalogCode;
            f_objTickerPlantFTMasterRecord.m_nUpdateFlag = f_stInfoFeedFTMasterRecord.UpdateFlag;
            f_objTickerPlantFTMasterRecord.m_nStatus = f_stInfoFeedFTMasterRecord.Status;
            f_objTickerPlantFTMasterRecord.m_nCreationTime = f_stInfoFeedFTMasterRecord.CreationTime;
            f_objTickerPlantFTMasterRecord.m_nLastUpdateTime = f_stInfoFeedFTMasterRecord.LastUpdateTime;

            return 0;
        }

        /// <summary>
        /// The finalizer is the only place the shared stream is released, so the file stays open
        /// until the instance is collected.
        /// </summary>
        ~CGetCompanyCatalogMasterFromFile()
        {
            if (l_ReadFileCompanyCatalog != null)
            {
                l_ReadFileCompanyCatalog.Dispose();
            }
        }
        #endregion
    }
}
