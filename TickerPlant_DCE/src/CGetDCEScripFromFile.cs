/*
 * Reads and writes fixed-size DCE scrip records in the file
 * MarketViewTerminalMasters\DCEFAOScripMaster.dat, opened read-write when the single instance is
 * first requested. Each record is the marshalled byte image of tagInfoFeedDCEScripInfo, and a
 * 1-based position selects which record-sized slot is used. Reading copies bytes into unmanaged
 * memory, turns them into the struct and maps its fields onto a CTickerPlantDCEScripInfo; writing
 * runs the same steps in reverse. The stream stays open for the life of the instance and is
 * disposed in the finalizer.
 */
using System;
using System.IO;
using TickerPlant_Common;
using System.Runtime.InteropServices;


namespace TickerPlant_DCE
{
    public class CGetDCEScripFromFile
    {
        /// <summary>
        /// Single shared instance, created lazily by GetObj_CGetDCEScripFromFile.
        /// </summary>
        private static CGetDCEScripFromFile m_objCGetDCEScripFromFile;
        private CGetDCEScripFromFile()
        {
            // OpenOrCreate makes an empty file when none exists; the path is relative, so it
            // resolves against the process working directory.
            l_ReadFileDCE = new System.IO.FileStream("MarketViewTerminalMasters\\DCEFAOScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }
        public static CGetDCEScripFromFile GetObj_CGetDCEScripFromFile()
        {
            if (m_objCGetDCEScripFromFile == null)
            {
                m_objCGetDCEScripFromFile = new CGetDCEScripFromFile();
            }
            return m_objCGetDCEScripFromFile;
        }
        public FileStream l_ReadFileDCE = null;
        tagInfoFeedDCEScripInfo m_stInfoFeedDCEScripInfo;
        Object l_objDCEScrip = null;
        /// <summary>
        /// Loads record number f_longPositionInFile (1-based) into the caller's object; the ref
        /// object must already hold allocated byte arrays, because ConvertStructToClassInfo copies
        /// into them.
        /// </summary>
        public Int16 GetStructureFromFileStream(Int64 f_longPositionInFile, ref CTickerPlantDCEScripInfo f_objCTickerPlantDCEScripInfo)
        {
            // The record size is the marshalled size of the struct, so every record occupies the
            // same number of bytes.
            byte[] data = new byte[Marshal.SizeOf(new tagInfoFeedDCEScripInfo())];
            // Position 1 maps to offset 0 and position 3 to twice the record size.
            l_ReadFileDCE.Seek(((f_longPositionInFile - 1) * data.Length), System.IO.SeekOrigin.Begin);
            l_ReadFileDCE.Read(data, 0, data.Length);
            m_stInfoFeedDCEScripInfo = new tagInfoFeedDCEScripInfo();
            // The bytes go through unmanaged memory because PtrToStructure reads a marshalled
            // layout from a pointer, not from a managed byte array.
            IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedDCEScripInfo));
            Marshal.Copy(data, 0, ptr, Marshal.SizeOf(m_stInfoFeedDCEScripInfo));
            l_objDCEScrip = Marshal.PtrToStructure(ptr, m_stInfoFeedDCEScripInfo.GetType());
            m_stInfoFeedDCEScripInfo = (tagInfoFeedDCEScripInfo)l_objDCEScrip;
            // DestroyStructure releases anything the marshaller allocated for the struct's fields
            // before the block itself is freed with FreeCoTaskMem.
            Marshal.DestroyStructure(ptr, m_stInfoFeedDCEScripInfo.GetType());
            Marshal.FreeCoTaskMem(ptr);
            //Convert tagInfoFeedDCEScripInfo structure to CTickerPlantDCEScripInfo Class/////
            ConvertStructToClassInfo(m_stInfoFeedDCEScripInfo, f_objCTickerPlantDCEScripInfo);
            return 0;
        }
        /// <summary>
        /// Converts the caller's object to the struct, marshals it to bytes, and overwrites the
        /// slot at the same 1-based offset used for reading; writing past the end lengthens the
        /// file.
        /// </summary>
        public Int16 WriteStructureFromFileStream(Int64 f_longPositionInFile, CTickerPlantDCEScripInfo f_objCTickerPlantDCEScripInfo)
        {
            tagInfoFeedDCEScripInfo m_stInfoFeedDCEScripInfo = new tagInfoFeedDCEScripInfo();
            ConvertClassToStructInfo(f_objCTickerPlantDCEScripInfo, ref m_stInfoFeedDCEScripInfo);
            byte[] data = new byte[Marshal.SizeOf(new tagInfoFeedDCEScripInfo())];
            IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedDCEScripInfo));
            // The third argument is false because the freshly allocated block holds no earlier
            // structure to clean up.
            Marshal.StructureToPtr(m_stInfoFeedDCEScripInfo, ptr, false);
            Marshal.Copy(ptr, data, 0, data.Length);
            l_ReadFileDCE.Seek(((f_longPositionInFile - 1) * data.Length), System.IO.SeekOrigin.Begin);
            l_ReadFileDCE.Write(data, 0, data.Length);
            Marshal.DestroyStructure(ptr, m_stInfoFeedDCEScripInfo.GetType());
            Marshal.FreeCoTaskMem(ptr);
            return 0;
        }

        /// <summary>
        /// Copies header and scrip fields into the struct; the arrays are allocated here at fixed
        /// sizes, and Buffer.BlockCopy throws if any source array in the class is shorter than the
        /// count copied.
        /// </summary>
        private Int16 ConvertClassToStructInfo(CTickerPlantDCEScripInfo f_objTickerPlantDCEScripInfo, ref tagInfoFeedDCEScripInfo f_stInfoFeedDCEScripinfo)
        {
            f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // The struct's array fields start out null, so each one needs a new array before
            // BlockCopy can write to it.
            f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);

            f_stInfoFeedDCEScripinfo.ScripDetail.ExpiryDate = f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate;
            f_stInfoFeedDCEScripinfo.ScripDetail.FTCode = f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nFTCode;
            f_stInfoFeedDCEScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nLastUpdateTime;
            f_stInfoFeedDCEScripinfo.ScripDetail.SessionIndicator = f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nSessionIndicator;
            f_stInfoFeedDCEScripinfo.ScripDetail.StrikePrice = f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice;
            f_stInfoFeedDCEScripinfo.ScripDetail.StrikePriceMultiplier = f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePriceMultiplier;
            f_stInfoFeedDCEScripinfo.ScripDetail.RealTimeProcessFlag = f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nRealTimeProcessFlag;

            f_stInfoFeedDCEScripinfo.ScripDetail.Symbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btSymbol, 0, f_stInfoFeedDCEScripinfo.ScripDetail.Symbol, 0, 21);

            f_stInfoFeedDCEScripinfo.ScripDetail.OptionType = new byte[3];
            Buffer.BlockCopy(f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btOptionType, 0, f_stInfoFeedDCEScripinfo.ScripDetail.OptionType, 0, 3);

            f_stInfoFeedDCEScripinfo.ScripDetail.ExchangeSymbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedDCEScripinfo.ScripDetail.ExchangeSymbol, 0, 21);

            f_stInfoFeedDCEScripinfo.ScripDetail.Description = new byte[101];
            Buffer.BlockCopy(f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btDescription, 0, f_stInfoFeedDCEScripinfo.ScripDetail.Description, 0, 101);

            f_stInfoFeedDCEScripinfo.ScripDetail.PriceQuote = new byte[11];
            Buffer.BlockCopy(f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btPriceQuote, 0, f_stInfoFeedDCEScripinfo.ScripDetail.PriceQuote, 0, 11);

            f_stInfoFeedDCEScripinfo.ScripDetail.TradingUnit = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btTradingUnit, 0, f_stInfoFeedDCEScripinfo.ScripDetail.TradingUnit, 0, 21);

            f_stInfoFeedDCEScripinfo.ScripDetail.TickSize = new byte[11];
            Buffer.BlockCopy(f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btTickSize, 0, f_stInfoFeedDCEScripinfo.ScripDetail.TickSize, 0, 11);

            f_stInfoFeedDCEScripinfo.ScripDetail.TPPrecision = f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nTPPrecision;
            return 0;
        }

        /// <summary>
        /// Reverse mapping from struct to class using the same field sizes (12, 21, 3, 21, 101, 11,
        /// 21, 11); the destination arrays are not allocated here and must already be at least
        /// those lengths.
        /// </summary>
        private Int16 ConvertStructToClassInfo(tagInfoFeedDCEScripInfo f_stInfoFeedDCEScripinfo,
                                                     CTickerPlantDCEScripInfo f_objTickerPlantDCEScripInfo)
        {
            f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.SegmentId;
            Buffer.BlockCopy(f_stInfoFeedDCEScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate = f_stInfoFeedDCEScripinfo.ScripDetail.ExpiryDate;
            f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nFTCode = f_stInfoFeedDCEScripinfo.ScripDetail.FTCode;
            f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nLastUpdateTime = f_stInfoFeedDCEScripinfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nSessionIndicator = f_stInfoFeedDCEScripinfo.ScripDetail.SessionIndicator;
            f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePrice = f_stInfoFeedDCEScripinfo.ScripDetail.StrikePrice;
            f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nStrikePriceMultiplier = f_stInfoFeedDCEScripinfo.ScripDetail.StrikePriceMultiplier;
            f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedDCEScripinfo.ScripDetail.RealTimeProcessFlag;

            Buffer.BlockCopy(f_stInfoFeedDCEScripinfo.ScripDetail.Symbol, 0, f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedDCEScripinfo.ScripDetail.OptionType, 0, f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedDCEScripinfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedDCEScripinfo.ScripDetail.Description, 0, f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btDescription, 0, 101);
            Buffer.BlockCopy(f_stInfoFeedDCEScripinfo.ScripDetail.PriceQuote, 0, f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btPriceQuote, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedDCEScripinfo.ScripDetail.TradingUnit, 0, f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btTradingUnit, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedDCEScripinfo.ScripDetail.TickSize, 0, f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btTickSize, 0, 11);
            f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nTPPrecision = f_stInfoFeedDCEScripinfo.ScripDetail.TPPrecision;

            return 0;
        }

        /// <summary>
        /// Closes the shared file stream when the instance is finalized; no other method closes it.
        /// </summary>
        ~CGetDCEScripFromFile()
        {
            if (l_ReadFileDCE != null)
            {
                l_ReadFileDCE.Dispose();
            }
        }
    }
}
