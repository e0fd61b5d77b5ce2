/*
 * Keeps fixed-size binary records of global index scrips in one file and converts them to and from
 * the ticker-plant class form. GetObj_CGetGlobalIndicesScripFromFile hands out one shared
 * instance, and the file is opened when that instance is built. GetStructureFromFileStream seeks
 * to a 1-based record slot, reads the marshalled size of tagInfoFeedGlobalIndicesScripInfo,
 * marshals the bytes into that struct and copies its fields into the caller's object.
 * WriteStructureFromFileStream runs the same path in reverse. Both methods use one FileStream, so
 * every call moves the same file position.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using TickerPlant_Common;


namespace TickerPlant_GlobalIndices
{
    /// <summary>
    /// This class is reposible to write data from structure into file in sequential format.
    /// </summary>
    public class CGetGlobalIndicesScripFromFile
    {

        /// <summary>
        /// Created on the first call to GetObj_CGetGlobalIndicesScripFromFile. Every later caller
        /// gets this same instance and therefore the same open file.
        /// </summary>
        private static CGetGlobalIndicesScripFromFile m_objCGetGlobalIndicesScripFromFile;

        //made public for gettingthe file requred for caluclating no of records.
        public FileStream l_ReadFileGlobalIndices;

        /// <summary>
        /// Holds the record decoded by the last read. Both the read and the write path also use it
        /// as the template for Marshal.SizeOf, so its type fixes the record length S.
        /// </summary>
        private tagInfoFeedGlobalIndicesScripInfo m_stInfoFeedGlobalIndicesScripInfo;
        
        /// <summary>
        /// Boxed result of PtrToStructure. It stays in this field until the next read replaces it.
        /// </summary>
        private object l_objGlobalIndicesScrip;

        /// <summary>
        /// This is default constructor to open file in "GlobalIndicesScripMaster.dat" in MarketViewTerminalMasters folder.
        /// </summary>
        private CGetGlobalIndicesScripFromFile()
        {
            // OpenOrCreate with ReadWrite creates an empty file if none exists. The relative path
            // is resolved against the process's current directory, and if the
            // MarketViewTerminalMasters folder is missing the constructor throws. Because the
            // constructor is private, the file is opened only once, by the shared instance.
            l_ReadFileGlobalIndices = new FileStream("MarketViewTerminalMasters\\GlobalIndicesScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
         }

        /// <summary>
        /// Lazy creation. The first call builds the instance and opens the file, and each later
        /// call returns the stored reference.
        /// </summary>
        public static CGetGlobalIndicesScripFromFile GetObj_CGetGlobalIndicesScripFromFile()
        {
            if (m_objCGetGlobalIndicesScripFromFile == null)
            {
                m_objCGetGlobalIndicesScripFromFile = new CGetGlobalIndicesScripFromFile();
            }
            return m_objCGetGlobalIndicesScripFromFile;
        }

       

 
        /// <summary>
        /// This function will return a structure.
        /// It will take position as input parameter ,move to that position and write binary information in structure.
        /// </summary>
        /// <param name="f_longPositionInFile">Position in file</param>
        /// <param name="f_objCTickerPlantGlobalIndicesScripInfo">Structure of GlobalIndices read from file.</param>
        /// <returns>
        /// 1.0 It returns zero.
        /// </returns>
        public short GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantGlobalIndicesScripInfo f_objCTickerPlantGlobalIndicesScripInfo)
        {
            // The buffer length is the marshalled size S of the record struct. The same S is the
            // distance between records in the file.
            byte[] byteReadBuffGlobalIndices = new byte[Marshal.SizeOf(m_stInfoFeedGlobalIndicesScripInfo)];


            // Records are numbered from 1. Record n starts at byte (n-1)*S, so record 1 is at 0
            // and record 3 is at 2*S. Position 0 gives a negative offset, and FileStream.Seek
            // rejects that with an IOException.
            l_ReadFileGlobalIndices.Seek(((f_longPositionInFile - 1) * byteReadBuffGlobalIndices.Length), SeekOrigin.Begin);

            // Any bytes the read does not reach, such as those past the end of the file, stay zero
            // in the fresh buffer. They decode as zero fields.
            l_ReadFileGlobalIndices.Read(byteReadBuffGlobalIndices, 0, (byteReadBuffGlobalIndices.Length));


            m_stInfoFeedGlobalIndicesScripInfo = new tagInfoFeedGlobalIndicesScripInfo();

            // PtrToStructure works from unmanaged memory, so the bytes are first copied into a
            // CoTaskMem block of size S.
            IntPtr intPtrComingData = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedGlobalIndicesScripInfo));

            Marshal.Copy(byteReadBuffGlobalIndices, 0, intPtrComingData, Marshal.SizeOf(m_stInfoFeedGlobalIndicesScripInfo));

            l_objGlobalIndicesScrip = (object)Marshal.PtrToStructure(intPtrComingData, m_stInfoFeedGlobalIndicesScripInfo.GetType());

            m_stInfoFeedGlobalIndicesScripInfo = (tagInfoFeedGlobalIndicesScripInfo)(l_objGlobalIndicesScrip);

            // DestroyStructure must run before FreeCoTaskMem. It releases memory the marshaller
            // may have allocated for fields of the unmanaged copy, and that memory could not be
            // reached once the block is freed.
            Marshal.DestroyStructure(intPtrComingData, m_stInfoFeedGlobalIndicesScripInfo.GetType());

            Marshal.FreeCoTaskMem(intPtrComingData);

            // The conversion fills the fields of the caller's existing object and does not replace
            // the reference. That object must already hold its header, its detail objects and byte
            // arrays of the needed lengths.
            ConvertStructToClassInfo(m_stInfoFeedGlobalIndicesScripInfo, f_objCTickerPlantGlobalIndicesScripInfo);
            // Returns 0 on every path that completes.
            return 0;
        }



        /// <summary>
        /// This method is reposnsible to save information of structure into file.
        /// </summary>
        /// <param name="f_longPositionInFile">Position of record in file</param>
        /// <param name="f_objTickerPlantGlobalIndicesScripInfo">Structure of GlobalIndices write into file.</param>
        /// <returns>
        /// 1.0 returns zero.
        /// </returns>
        public short WriteStructureFromFileStream(long f_longPositionInFile, CTickerPlantGlobalIndicesScripInfo f_objTickerPlantGlobalIndicesScripInfo)
        {

            tagInfoFeedGlobalIndicesScripInfo l_GlobalIndicesScripInfo = new tagInfoFeedGlobalIndicesScripInfo();


            // The class values are copied into a local struct first, because only a struct can be
            // marshalled into bytes.
            ConvertClassToStructInfo(f_objTickerPlantGlobalIndicesScripInfo, ref l_GlobalIndicesScripInfo);


       
            // The size comes from the field instance, which has the same struct type as the local,
            // so the write length equals the read length S.
            byte[] buff=new byte[Marshal.SizeOf(m_stInfoFeedGlobalIndicesScripInfo)];

            IntPtr ptrsendingData = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_GlobalIndicesScripInfo));

            // fDeleteOld is false because the block was just allocated and has no earlier contents
            // to release.
            Marshal.StructureToPtr(l_GlobalIndicesScripInfo, ptrsendingData, false);

            Marshal.Copy(ptrsendingData, buff, 0, buff.Length);


        
             // Uses the same 1-based slot layout as the read. Writing to a slot past the current
             // end makes the file longer.
             l_ReadFileGlobalIndices.Seek(((f_longPositionInFile -1 ) * buff.Length),SeekOrigin.Begin);

             l_ReadFileGlobalIndices.Write(buff, 0, (buff.Length));


             // Destroy comes before free, as on the read path.
             Marshal.DestroyStructure(ptrsendingData, l_GlobalIndicesScripInfo.GetType());

             Marshal.FreeCoTaskMem(ptrsendingData);

             return 0;

         }

        /// <summary>
        /// This method is made for conversion of Class type into structure.
        /// </summary>
        /// <param name="f_objTickerPlantGlobalIndicesScripInfo">GlobalIndices structure in class form.</param>
        /// <param name="f_stInfoFeedGlobalIndicesScripinfo">GlobalIndices strucutre </param>
        
        private short ConvertClassToStructInfo(CTickerPlantGlobalIndicesScripInfo f_objTickerPlantGlobalIndicesScripInfo, ref tagInfoFeedGlobalIndicesScripInfo f_stInfoFeedGlobalIndicesScripinfo)
        {
            f_stInfoFeedGlobalIndicesScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedGlobalIndicesScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedGlobalIndicesScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedGlobalIndicesScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedGlobalIndicesScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            // Each array is allocated at its fixed length of 12, 21 or 41 bytes, and BlockCopy
            // copies exactly that many bytes. A shorter source array throws ArgumentException, and
            // bytes beyond the length in a longer one are dropped.
            f_stInfoFeedGlobalIndicesScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedGlobalIndicesScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
            f_stInfoFeedGlobalIndicesScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

            f_stInfoFeedGlobalIndicesScripinfo.ScripDetail.BourseCode = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nBourseCode;
            f_stInfoFeedGlobalIndicesScripinfo.ScripDetail.Valoren = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nValoren;
            f_stInfoFeedGlobalIndicesScripinfo.ScripDetail.FTCode = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nFTCode;
            f_stInfoFeedGlobalIndicesScripinfo.ScripDetail.IndexCode = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nIndexCode;
            f_stInfoFeedGlobalIndicesScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nLastUpdateTime;
            f_stInfoFeedGlobalIndicesScripinfo.ScripDetail.IndexName = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexName, 0, f_stInfoFeedGlobalIndicesScripinfo.ScripDetail.IndexName, 0, 21);
            f_stInfoFeedGlobalIndicesScripinfo.ScripDetail.IndexLName = new byte[41];
            Buffer.BlockCopy(f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexLName, 0, f_stInfoFeedGlobalIndicesScripinfo.ScripDetail.IndexLName, 0, 41);

            return 0;
        }

        /// <summary>
        /// This mehtod convert structure of GlobalIndices into Class format.
        /// </summary>
        /// <param name="f_stInfoFeedGlobalIndicesScripInfo">GlobalIndices Strcutre </param>
        /// <param name="f_objTickerPlantGlobalIndicesScripInfo">GlobalIndices in Class form.</param>
        
        private short ConvertStructToClassInfo(tagInfoFeedGlobalIndicesScripInfo f_stInfoFeedGlobalIndicesScripInfo, CTickerPlantGlobalIndicesScripInfo f_objTickerPlantGlobalIndicesScripInfo)
        {
            f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedGlobalIndicesScripInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedGlobalIndicesScripInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedGlobalIndicesScripInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedGlobalIndicesScripInfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedGlobalIndicesScripInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // Copies into the class's existing arrays. The arrays on both sides must hold at least
            // 12 bytes here, and 21 and 41 for the index names below.
            Buffer.BlockCopy(f_stInfoFeedGlobalIndicesScripInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedGlobalIndicesScripInfo.InfoFeedMsgHeader.MsgLength;

            f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nBourseCode = f_stInfoFeedGlobalIndicesScripInfo.ScripDetail.BourseCode;
            f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nValoren = f_stInfoFeedGlobalIndicesScripInfo.ScripDetail.Valoren;
            f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nFTCode = f_stInfoFeedGlobalIndicesScripInfo.ScripDetail.FTCode;
            f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nIndexCode = f_stInfoFeedGlobalIndicesScripInfo.ScripDetail.IndexCode;
            // LastUpdateTime is copied from the file into the object. The reverse conversion
            // copies it back, so on write the stored value is kept.
            f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nLastUpdateTime = f_stInfoFeedGlobalIndicesScripInfo.ScripDetail.LastUpdateTime;
            Buffer.BlockCopy(f_stInfoFeedGlobalIndicesScripInfo.ScripDetail.IndexName, 0, f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexName, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedGlobalIndicesScripInfo.ScripDetail.IndexLName, 0, f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexLName, 0, 41);

             return 0;
            
        }

        /// <summary>
        /// Destructor to close the file if it is not closed.
        /// </summary>
        ~CGetGlobalIndicesScripFromFile()
        {
            // This finalizer runs only after the object becomes unreachable. While the static
            // field holds the shared instance, it cannot run, so the stream stays open.
            if (l_ReadFileGlobalIndices != null)
            {
                l_ReadFileGlobalIndices.Dispose();
            }
        }

    }



}
