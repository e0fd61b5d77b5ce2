/*
 * Reads and writes fixed-size binary scrip records in a master file through one shared instance
 * that keeps the file stream open. Each record is the marshalled byte image of
 * tagInfoFeedIntlFOREXScripInfo, stored at (position - 1) times the struct size, so positions
 * start at 1. GetStructureFromFileStream reads a slot's bytes, turns them into the struct and
 * copies its fields into the caller's CTickerPlantIntlFOREXScripInfo. WriteStructureFromFileStream
 * runs the same path in reverse. Callers get the instance from GetINTL_FOREXSpotScripFromFile,
 * which also reopens the stream when it can no longer read.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace TickerPlant_INTL_FOREX
{
    public class CGetINTL_FOREXSpotScripFromFile
    {
        /// <summary>
        /// The one stream used for both reads and writes. Every access seeks first, so the position
        /// left by an earlier call does not matter.
        /// </summary>
        public FileStream l_ReadFileINTLFOREXSpot;
        /// <summary>
        /// Holds the struct last decoded by GetStructureFromFileStream. Each read overwrites it.
        /// </summary>
        tagInfoFeedIntlFOREXScripInfo m_stInfoFeedINTLFOREXSpotScripInfo;        
        /// <summary>
        /// Boxed result of PtrToStructure, kept until it is unboxed into the struct field.
        /// </summary>
        object l_objINTLFOREXSpotScrip;

        //For singleton pattern
        private static CGetINTL_FOREXSpotScripFromFile m_objCGetINTL_FOREXSpotScripFromFile;

        //For making the class non-instantiable
        private CGetINTL_FOREXSpotScripFromFile()
        {
            // OpenOrCreate creates the file when it is missing, so a missing file alone does not
            // make construction fail. The relative path resolves against the process's current
            // directory.
            l_ReadFileINTLFOREXSpot = new FileStream("MarketViewTerminalMasters\\IntlFOREXSpotScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }

        /// <summary>
        /// Creates the single instance on first use. On every call it also checks that the
        /// instance's stream can still read before returning it.
        /// </summary>
        public static CGetINTL_FOREXSpotScripFromFile GetINTL_FOREXSpotScripFromFile()
        {
            if (null == m_objCGetINTL_FOREXSpotScripFromFile)
                m_objCGetINTL_FOREXSpotScripFromFile = new CGetINTL_FOREXSpotScripFromFile();

            //If any other application opened the file, close the handle and open it again
            if (null == m_objCGetINTL_FOREXSpotScripFromFile.l_ReadFileINTLFOREXSpot || (m_objCGetINTL_FOREXSpotScripFromFile.l_ReadFileINTLFOREXSpot.CanRead == false))
            {
                m_objCGetINTL_FOREXSpotScripFromFile.l_ReadFileINTLFOREXSpot.Close();
                FileInfo l_objFileINTLFOREXSpot = new FileInfo("MarketViewTerminalMasters\\IntlFOREXSpotScripMaster.dat");

                // The reopen uses FileShare.None, unlike the constructor, which uses the default
                // sharing. While this handle is open, no other handle can open the file.
                if (false == TickerPlant_Common.CCommonFunctions.isFileLocked(l_objFileINTLFOREXSpot))
                    m_objCGetINTL_FOREXSpotScripFromFile.l_ReadFileINTLFOREXSpot = new FileStream("MarketViewTerminalMasters\\IntlFOREXSpotScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);

                else
                {
                    // When the file is locked, waits half a second and re-enters. The reopened
                    // stream is stored on the static instance, so the nested call's result reaches
                    // the return below even though its return value is dropped. One retry runs
                    // every 500 ms until isFileLocked reports false.
                    System.Threading.Thread.Sleep(500);
                    GetINTL_FOREXSpotScripFromFile();
                }
            }
            return m_objCGetINTL_FOREXSpotScripFromFile;
        }

        /// <summary>
        /// Fills the caller's object from record f_longPositionInFile, counted from 1. For a struct
        /// size of S bytes, position 1 reads from offset 0 and position 3 from offset 2S. Only the
        /// fields of the passed object change, so it must be non-null with its byte arrays
        /// allocated. Always returns 0.
        /// </summary>
        public short GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantIntlFOREXScripInfo f_objCTickerPlantINTLFOREXSpotScripInfo)
        {
            // get total size 
            byte[] arrayb = new byte[Marshal.SizeOf(new tagInfoFeedIntlFOREXScripInfo())];            
            l_ReadFileINTLFOREXSpot.Seek((f_longPositionInFile - 1) * arrayb.Length, SeekOrigin.Begin);
            l_ReadFileINTLFOREXSpot.Read(arrayb, 0, arrayb.Length);            
            m_stInfoFeedINTLFOREXSpotScripInfo = new tagInfoFeedIntlFOREXScripInfo();
            //converting to structure.
            IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedINTLFOREXSpotScripInfo));
            Marshal.Copy(arrayb, 0, ptr, Marshal.SizeOf(m_stInfoFeedINTLFOREXSpotScripInfo));
            l_objINTLFOREXSpotScrip = Marshal.PtrToStructure(ptr, m_stInfoFeedINTLFOREXSpotScripInfo.GetType());
            m_stInfoFeedINTLFOREXSpotScripInfo = (tagInfoFeedIntlFOREXScripInfo)l_objINTLFOREXSpotScrip;
            // DestroyStructure frees any sub-allocations the marshaller made for the struct's
            // fields. The block itself is freed next.
            Marshal.DestroyStructure(ptr, m_stInfoFeedINTLFOREXSpotScripInfo.GetType());
            Marshal.FreeCoTaskMem(ptr);
            
            // Copies from the field just decoded, so the caller's object receives this record's
            // values.
            ConvertStructToClassInfo(m_stInfoFeedINTLFOREXSpotScripInfo, f_objCTickerPlantINTLFOREXSpotScripInfo);
            return 0;
        }

        /// <summary>
        /// Writes the caller's object as one record at slot f_longPositionInFile, using the
        /// reader's layout counted from 1. A slot past the current end extends the file. Always
        /// returns 0.
        /// </summary>
        public short WriteStructureFromFileStream(long f_longPositionInFile, CTickerPlantIntlFOREXScripInfo f_objCTickerPlantINTLFOREXSpotScripInfo)
        {
            tagInfoFeedIntlFOREXScripInfo m_objTagInfoFeedINTLFOREXSpotScripInfo = new tagInfoFeedIntlFOREXScripInfo();

            // The struct is filled first so its byte arrays have their fixed lengths before it is
            // marshalled.
            ConvertClassToStructInfo(f_objCTickerPlantINTLFOREXSpotScripInfo, ref m_objTagInfoFeedINTLFOREXSpotScripInfo);
            byte[] l_btWriteData = new byte[Marshal.SizeOf(new tagInfoFeedIntlFOREXScripInfo())];

            IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_objTagInfoFeedINTLFOREXSpotScripInfo));
            // fDeleteOld is false because the block was just allocated and holds no earlier
            // structure to free.
            Marshal.StructureToPtr(m_objTagInfoFeedINTLFOREXSpotScripInfo, ptr, false);

            // Copies exactly the struct size out of the block. The buffer and the block were both
            // sized from the same struct.
            Marshal.Copy(ptr, l_btWriteData, 0, l_btWriteData.Length);
            l_ReadFileINTLFOREXSpot.Seek((f_longPositionInFile - 1) * l_btWriteData.Length, SeekOrigin.Begin);

            l_ReadFileINTLFOREXSpot.Write(l_btWriteData, 0, l_btWriteData.Length);

            Marshal.DestroyStructure(ptr, m_objTagInfoFeedINTLFOREXSpotScripInfo.GetType());
            Marshal.FreeCoTaskMem(ptr);

            return 0;
        }

        /// <summary>
        /// Maps header and detail fields from the class onto the struct one by one. Each byte field
        /// gets a new array of 12, 21, 21 or 65 bytes, the fixed sizes the struct marshals.
        /// Buffer.BlockCopy throws ArgumentException if a source array is shorter than its count.
        /// Returns 0.
        /// </summary>
        private short ConvertClassToStructInfo(CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo, ref tagInfoFeedIntlFOREXScripInfo f_stInfoFeedIntlFOREXScripinfo)
        {
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);							
            f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.FTCode = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Symbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol, 0, f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Symbol, 0, 21);
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.ExchangeSymbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedIntlFOREXScripinfo.ScripDetail.ExchangeSymbol, 0, 21);
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.CreationTime = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nCreationTime;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.UpdateFlag = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nUpdateFlag;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.RealTimeProcessFlag = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRealTimeProcessFlag;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Description = new byte[65];
            Buffer.BlockCopy(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btDescription, 0, f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Description, 0, 65);

            return 0;
        }

        /// <summary>
        /// Maps the struct back onto the class. Byte fields are copied into the class's existing
        /// arrays rather than replaced, so those arrays must already exist with at least 12, 21, 21
        /// and 65 bytes. Returns 0.
        /// </summary>
        private short ConvertStructToClassInfo(tagInfoFeedIntlFOREXScripInfo f_stInfoFeedIntlFOREXScripinfo, CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            Buffer.BlockCopy(f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);            
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.FTCode;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.LastUpdateTime;
            Buffer.BlockCopy(f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Symbol, 0, f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol, 0, 21);            
            Buffer.BlockCopy(f_stInfoFeedIntlFOREXScripinfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol, 0, 21);
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nCreationTime = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.CreationTime;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nUpdateFlag = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.UpdateFlag;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.RealTimeProcessFlag;
            Buffer.BlockCopy(f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Description, 0, f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btDescription, 0, 65);

            return 0;
        }

       /// <summary>
       /// Disposes the stream when the instance is finalized. The static field keeps the instance
       /// reachable, so this cannot run while that reference is held.
       /// </summary>
       ~CGetINTL_FOREXSpotScripFromFile()
        {
            if (null != l_ReadFileINTLFOREXSpot)
                (l_ReadFileINTLFOREXSpot).Dispose();
       	}

    }
}
