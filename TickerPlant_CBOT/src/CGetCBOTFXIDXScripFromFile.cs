/*
 * Reads and writes fixed-size CBOTFXIDX scrip records in a master file through one lazily created
 * instance, which opens the file for reading and writing, creating it if absent, and keeps the
 * stream open until finalization. Record n, counted from 1, starts at (n - 1) times the marshalled
 * size of tagInfoFeedCBOTScripInfo. GetStructureFromFileStream copies a record's bytes into
 * unmanaged memory, marshals them into that struct and maps its fields onto a
 * CTickerPlantCBOTScripInfo. WriteStructureFromFileStream runs the same steps in reverse. Every
 * call moves the position of the one shared stream, so each seek and its read or write rely on no
 * other call moving the stream in between.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_CBOT
{
    public class CGetCBOTFXIDXScripFromFile
    {
        /// <summary>
        /// The single instance handed out by GetObj_CGetCBOTFXIDXScripFromFile; it stays null until
        /// the first call.
        /// </summary>
        static private CGetCBOTFXIDXScripFromFile m_objCGetCBOTFXIDXScripFromFile;

        /// <summary>
        /// Opened in the constructor and shared by every read and write; its position is left
        /// wherever the last call ended.
        /// </summary>
        public FileStream l_ReadFileCBOTFXIDX;
        /// <summary>
        /// Scratch fields overwritten on every read; after a call they hold the last record read.
        /// </summary>
        private tagInfoFeedCBOTScripInfo m_stInfoFeedCBOTFXIDXScripInfo;
        private object l_objCBOTFXIDXScrip;


        #region Constructor
        private CGetCBOTFXIDXScripFromFile()
        {
            // The path is relative, so it resolves against the process's current directory.
            // FileMode.OpenOrCreate creates an empty file if none exists, but a missing folder
            // makes the constructor throw.
            l_ReadFileCBOTFXIDX = new FileStream("MarketViewTerminalMasters\\CBOTFXIDXScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }
        #endregion
        #region ObjectMaker
        static public CGetCBOTFXIDXScripFromFile GetObj_CGetCBOTFXIDXScripFromFile()
        {
            // The first call constructs the instance and opens the file; later calls return the
            // same object.
            if (m_objCGetCBOTFXIDXScripFromFile == null)
            {
                m_objCGetCBOTFXIDXScripFromFile = new CGetCBOTFXIDXScripFromFile();
            }

            return m_objCGetCBOTFXIDXScripFromFile;
        }
        #endregion
        #region GetStructureFromFileStream


        public short GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantCBOTScripInfo f_objCTickerPlantCBOTScripInfo)
        {
            // The record size is the marshalled size of the struct, so any change to its layout
            // changes the file format and every record offset.
            byte[] l_btByteReadFromFile = new byte[Marshal.SizeOf(new tagInfoFeedCBOTScripInfo())];
            // Record numbers are 1-based: position 1 seeks to offset 0, and position 3 to twice
            // the record size. A position of 0 or less gives a negative offset, which
            // FileStream.Seek rejects with an exception.
            l_ReadFileCBOTFXIDX.Seek((f_longPositionInFile - 1) * l_btByteReadFromFile.Length, SeekOrigin.Begin);
            // Bytes that Read does not fill, as when the record lies past the end of the file,
            // stay zero from the new array, so such a record converts to zero values.
            l_ReadFileCBOTFXIDX.Read(l_btByteReadFromFile, 0, l_btByteReadFromFile.Length);

            m_stInfoFeedCBOTFXIDXScripInfo = new tagInfoFeedCBOTScripInfo();
            // The bytes pass through unmanaged memory because Marshal.PtrToStructure reads from a
            // pointer, not from a managed array.
            IntPtr l_pntrIntPtrOfFileContent = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedCBOTFXIDXScripInfo));
            Marshal.Copy(l_btByteReadFromFile, 0, l_pntrIntPtrOfFileContent, Marshal.SizeOf(m_stInfoFeedCBOTFXIDXScripInfo));

            l_objCBOTFXIDXScrip = Marshal.PtrToStructure(l_pntrIntPtrOfFileContent, m_stInfoFeedCBOTFXIDXScripInfo.GetType());

            m_stInfoFeedCBOTFXIDXScripInfo = (tagInfoFeedCBOTScripInfo)l_objCBOTFXIDXScrip;

            // DestroyStructure releases any unmanaged data that the layout's fields refer to,
            // before FreeCoTaskMem frees the block itself.
            Marshal.DestroyStructure(l_pntrIntPtrOfFileContent, m_stInfoFeedCBOTFXIDXScripInfo.GetType());
            Marshal.FreeCoTaskMem(l_pntrIntPtrOfFileContent);

            // The record number is not part of this mapping; CCBOTFXIDXScrip sets it on the object
            // afterwards.
            ConvertStructToClassInfo(m_stInfoFeedCBOTFXIDXScripInfo, f_objCTickerPlantCBOTScripInfo);
            return 0;
        }
        public short WriteStructureFromFileStream(long f_longPositionInFile, CTickerPlantCBOTScripInfo f_objCTickerPlantCBOTScripInfo)
        {
            tagInfoFeedCBOTScripInfo l_stInfoFeedCBOTFXIDXScripinfo = new tagInfoFeedCBOTScripInfo();

            // A new struct has null array fields, which ConvertClassToStructInfo allocates before
            // copying into them.
            ConvertClassToStructInfo(f_objCTickerPlantCBOTScripInfo, ref l_stInfoFeedCBOTFXIDXScripinfo);

            byte[] l_btByteToWrite = new byte[Marshal.SizeOf(new tagInfoFeedCBOTScripInfo())];

            IntPtr l_pntrIntPtrOfFileContent = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedCBOTFXIDXScripinfo));
            // fDeleteOld is false because the freshly allocated block holds no earlier structure
            // to free.
            Marshal.StructureToPtr(l_stInfoFeedCBOTFXIDXScripinfo, l_pntrIntPtrOfFileContent, false);

            Marshal.Copy(l_pntrIntPtrOfFileContent, l_btByteToWrite, 0, l_btByteToWrite.Length);

            // Uses the same 1-based offset as the read; writing a record beyond the current end
            // grows the file.
            l_ReadFileCBOTFXIDX.Seek((f_longPositionInFile - 1) * l_btByteToWrite.Length, SeekOrigin.Begin);
            l_ReadFileCBOTFXIDX.Write(l_btByteToWrite, 0, l_btByteToWrite.Length);

            Marshal.DestroyStructure(l_pntrIntPtrOfFileContent, l_stInfoFeedCBOTFXIDXScripinfo.GetType());
            Marshal.FreeCoTaskMem(l_pntrIntPtrOfFileContent);
            return 0;
        }

        #endregion
        #region ConvertStructToClass
        /// <summary>
        /// Copies the header, FTCode, symbols, dates, strike, currency, settlement and session
        /// fields onto the caller's object in place. The target arrays must already exist with at
        /// least 12, 21, 21 and 3 bytes, or BlockCopy throws.
        /// </summary>
        private short ConvertStructToClassInfo(tagInfoFeedCBOTScripInfo f_stInfoFeedCBOTFXIDXScripinfo, CTickerPlantCBOTScripInfo f_objTickerPlantCBOTFXIDXScripInfo)
        {
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.SegmentId;
            // All 12 version bytes are copied here.
            Buffer.BlockCopy(f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode = f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.FTCode;

            Buffer.BlockCopy(f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.Symbol, 0, f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol, 0, 21);

            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nSettleDateLast = f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.SettleDateLast;
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate = f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.ExpiryDate;
            Buffer.BlockCopy(f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.OptionType, 0, f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType, 0, 3);
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice = f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.StrikePrice;
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nCurrencyCode = f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.CurrencyCode;

            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nSettlementPrice = f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.SettlementPrice;
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime = f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier = f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.StrikePriceMultiplier;

            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator = f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.SessionIndicator;
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.RealtimeProcessFlag;
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nFirstDeliveryDate = f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.FirstDeliveryDate;

            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastDeliveryDate = f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.LastDeliveryDate;
           
            return 0;
        }
        #endregion
        #region ConvertClassToStruct
        /// <summary>
        /// Reverse of ConvertStructToClassInfo, used before writing a record. Any struct field it
        /// does not assign keeps its default value in the written record, and the object's source
        /// arrays must hold at least 12, 21, 21 and 3 bytes.
        /// </summary>
        private short ConvertClassToStructInfo(CTickerPlantCBOTScripInfo f_objTickerPlantCBOTFXIDXScripInfo, ref tagInfoFeedCBOTScripInfo f_stInfoFeedCBOTFXIDXScripinfo)
        {
            f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.InstrumentType = (Int32)f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgCategory = (Int16)f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgCode = (Int32)f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgLength = (Int32)f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgTimeStamp = (Int32)f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Each array is allocated at exactly its copy length, so the struct carries fresh
            // arrays rather than the object's own.
            f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedCBOTFXIDXScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);

            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.FTCode = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.Symbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol, 0, f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.Symbol, 0, 21);
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.ExchangeSymbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.ExchangeSymbol, 0, 21);

            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.SettleDateLast = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nSettleDateLast;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.ExpiryDate = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.OptionType = new byte[3];
            Buffer.BlockCopy(f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType, 0, f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.OptionType, 0, 3);
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.StrikePrice = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.CurrencyCode = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nCurrencyCode;

            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.SettlementPrice = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nSettlementPrice;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.StrikePriceMultiplier = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier;

            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.SessionIndicator = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.RealtimeProcessFlag = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nRealTimeProcessFlag;
            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.FirstDeliveryDate = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nFirstDeliveryDate;

            f_stInfoFeedCBOTFXIDXScripinfo.ScripDetail.LastDeliveryDate = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastDeliveryDate;
 
            return 0;
        }

        #endregion

        #region Destructor
        /// <summary>
        /// The null check covers a constructor that threw before the stream was assigned, because
        /// .NET still runs the finalizer of such an object.
        /// </summary>
        ~CGetCBOTFXIDXScripFromFile()//close the filestream when the process shuts down
        {
            if (l_ReadFileCBOTFXIDX != null)
                l_ReadFileCBOTFXIDX.Dispose();
        }
        #endregion
    }
}
