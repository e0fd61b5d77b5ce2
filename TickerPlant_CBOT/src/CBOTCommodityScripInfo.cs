/*
 * Keeps CBOT commodity scrip records in a binary master file of fixed-size slots and indexes them
 * in memory by a composite string key. CCBOTCommodityScripDetail maps each key to a
 * CCBOTCommodityScrip, which holds only the record's 1-based record number. The full record is
 * read on demand through the one shared CGetCBOTCommodityScripFromFile instance, which seeks to
 * (recordNo - 1) times the marshaled struct size and converts raw bytes to the interop struct
 * tagInfoFeedCBOTScripInfo and then to the CTickerPlantCBOTScripInfo class, or back again when
 * writing. Adding a scrip to the map assigns its record number but writes nothing to the file. A
 * lookup reads whatever bytes sit in that slot, so the record must first be written there through
 * WriteStructureFromFileStream.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using TickerPlant_Common;
namespace TickerPlant_CBOT
{
    /// <summary>
    /// In-memory handle for one scrip: it keeps only where the record lives in the master file, and
    /// every read goes back to the file.
    /// </summary>
    public class CCBOTCommodityScrip
    {
        /// <summary>
        /// 1-based record number, not a byte offset; the file reader turns it into an offset by
        /// multiplying (value - 1) by the record size.
        /// </summary>
        public long m_longPositionInFile;
        public CCBOTCommodityScrip()
        {
        }

        /// <summary>
        /// Takes the slot number from the record number already set on the passed object, so the
        /// caller must set m_nRecordNo before this call.
        /// </summary>
        public void UpdateCBOTCommodityScrip(CTickerPlantCBOTScripInfo f_objTickerPlantCBOTCommodityScripInfo)
        {
           
                m_longPositionInFile = f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nRecordNo;
            
        }

        /// <summary>
        /// Fills the caller's object from the file slot, then overwrites its record number with
        /// this scrip's own position, so the result always reports where it was read from. It
        /// always returns 0.
        /// </summary>
        public short GetCBOTCommodityScrip(CTickerPlantCBOTScripInfo f_objTickerPlantCBOTCommodityScripInfo)
        {
            CGetCBOTCommodityScripFromFile.GetObj_CGetCBOTCommodityScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantCBOTCommodityScripInfo);
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nRecordNo = (int)m_longPositionInFile;
            return 0;

        }

    }
    /// <summary>
    /// Single shared reader and writer for the master file; all scrips use its one FileStream, so
    /// every read and write seeks first instead of relying on the stream's current position.
    /// </summary>
    public class CGetCBOTCommodityScripFromFile
    {
        /// <summary>
        /// Created lazily by GetObj_CGetCBOTCommodityScripFromFile and kept for the life of the
        /// process.
        /// </summary>
        private static CGetCBOTCommodityScripFromFile m_objCGetCBOTCommodityScripFromFile;
        public FileStream l_ReadFileCBOTCommodity;
        /// <summary>
        /// Holds the struct decoded by the latest read; it is overwritten on every
        /// GetStructureFromFileStream call.
        /// </summary>
        private tagInfoFeedCBOTScripInfo m_stInfoFeedCBOTCommodityScripInfo;
        private object l_objCBOTCommodityScrip;

        /// <summary>
        /// The path is relative, so it resolves against the process's current directory.
        /// OpenOrCreate creates an empty file when none exists, and FileStream throws if the folder
        /// itself is missing.
        /// </summary>
        private CGetCBOTCommodityScripFromFile()
        {
            l_ReadFileCBOTCommodity = new FileStream("MarketViewTerminalMasters\\CBOTCommodityScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }

        /// <summary>
        /// The first call opens the file; every later call returns the same instance and the same
        /// stream.
        /// </summary>
        public static CGetCBOTCommodityScripFromFile GetObj_CGetCBOTCommodityScripFromFile()
        {
            if (m_objCGetCBOTCommodityScripFromFile == null)
            {
                m_objCGetCBOTCommodityScripFromFile = new CGetCBOTCommodityScripFromFile();
            }
            return m_objCGetCBOTCommodityScripFromFile;
        }

        /// <summary>
        /// The record size is Marshal.SizeOf of the struct, so slots are fixed-width. With a size
        /// of S bytes, record 1 is at offset 0 and record 4 at offset 3S. The decoded fields are
        /// copied into the caller's existing object, and the method returns 0.
        /// </summary>
        public short GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantCBOTScripInfo f_objCTickerPlantCBOTScripInfo)
        {
            byte[] l_bytReadBuf = new byte[Marshal.SizeOf(typeof(tagInfoFeedCBOTScripInfo))];
            //read the structure from the file
            l_ReadFileCBOTCommodity.Seek((f_longPositionInFile - 1) * l_bytReadBuf.Length, SeekOrigin.Begin);
            l_ReadFileCBOTCommodity.Read(l_bytReadBuf, 0, l_bytReadBuf.Length);
            //Convert the byte Array to structure
            m_stInfoFeedCBOTCommodityScripInfo = new tagInfoFeedCBOTScripInfo();
            ///Converts the unmanaged object to the managed object..
            IntPtr p = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(m_stInfoFeedCBOTCommodityScripInfo));
            System.Runtime.InteropServices.Marshal.Copy(l_bytReadBuf, 0, p, System.Runtime.InteropServices.Marshal.SizeOf(m_stInfoFeedCBOTCommodityScripInfo));
            l_objCBOTCommodityScrip = System.Runtime.InteropServices.Marshal.PtrToStructure(p, m_stInfoFeedCBOTCommodityScripInfo.GetType());
            m_stInfoFeedCBOTCommodityScripInfo = (tagInfoFeedCBOTScripInfo)l_objCBOTCommodityScrip;
            // The struct is released through the marshaler before the block is freed;
            // FreeCoTaskMem releases only the block itself.
            System.Runtime.InteropServices.Marshal.DestroyStructure(p, m_stInfoFeedCBOTCommodityScripInfo.GetType());
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(p);
            // convert the structure to the class
            ConvertStructToClassInfo(m_stInfoFeedCBOTCommodityScripInfo, f_objCTickerPlantCBOTScripInfo);
            return 0;


        }

        /// <summary>
        /// Overwrites the slot for the given 1-based record number with the marshaled bytes of the
        /// object. Seeking past the current end and writing there makes the file longer, so new
        /// records can be written at the next number. It returns 0.
        /// </summary>
        public short WriteStructureFromFileStream(long f_longPositionInFile, CTickerPlantCBOTScripInfo f_objCTickerPlantCBOTScripInfo)
        {

            //Convert class to structure
            tagInfoFeedCBOTScripInfo f_stInfoFeedCBOTCommodityScripInfo = new tagInfoFeedCBOTScripInfo();
            // A new struct starts with null array fields, and the conversion allocates them before
            // copying into them.
            ConvertClassToStructInfo(f_objCTickerPlantCBOTScripInfo, ref f_stInfoFeedCBOTCommodityScripInfo);
            //Convert the structure to byte Array
            byte[] l_bytReadBuf = new byte[Marshal.SizeOf(typeof(tagInfoFeedCBOTScripInfo))];
            IntPtr p = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(f_stInfoFeedCBOTCommodityScripInfo));
            // fDeleteOld is false because the block has just been allocated and holds no earlier
            // structure to release.
            System.Runtime.InteropServices.Marshal.StructureToPtr(f_stInfoFeedCBOTCommodityScripInfo, p, false);
            // The bytes are copied out before the seek and write, so the file always receives a
            // full record-sized buffer.
            System.Runtime.InteropServices.Marshal.Copy(p, l_bytReadBuf, 0, l_bytReadBuf.Length);
            //Write to the file
            l_ReadFileCBOTCommodity.Seek((f_longPositionInFile - 1) * l_bytReadBuf.Length, SeekOrigin.Begin);
            l_ReadFileCBOTCommodity.Write(l_bytReadBuf, 0, l_bytReadBuf.Length);
            // Cleanup follows the write: the marshaler releases what StructureToPtr set up, and
            // then the block is freed.
            System.Runtime.InteropServices.Marshal.DestroyStructure(p, f_stInfoFeedCBOTCommodityScripInfo.GetType());
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(p);

            return 0;

        }


        /// <summary>
        /// Copies the struct into the class one field at a time. Byte arrays are copied with fixed
        /// lengths: MSGVERSIONSIZE for the version, COMPOSITEKEYMAXLENGTH for both symbols and 3
        /// for the option type. The class's arrays must therefore already exist and be at least
        /// that long, or Buffer.BlockCopy throws. The record number is not copied here;
        /// GetCBOTCommodityScrip sets it afterwards.
        /// </summary>
        private short ConvertStructToClassInfo(tagInfoFeedCBOTScripInfo f_stInfoFeedCBOTCommodityScripinfo, CTickerPlantCBOTScripInfo f_objTickerPlantCBOTCommodityScripInfo)
        {
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCBOTCommodityScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCBOTCommodityScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedCBOTCommodityScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCBOTCommodityScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCBOTCommodityScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCBOTCommodityScripinfo.InfoFeedMsgHeader.SegmentId;
            // Buffer.BlockCopy counts bytes, which matches element counts here because the arrays
            // are byte arrays.
            Buffer.BlockCopy(f_stInfoFeedCBOTCommodityScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, CCommonTickerPlantStructures.MSGVERSIONSIZE);
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode = f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.FTCode;
            Buffer.BlockCopy(f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.Symbol, 0, f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol, 0, (int)CCommonTickerPlantStructures.COMPOSITEKEYMAXLENGTH);
            Buffer.BlockCopy(f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol, 0, (int)CCommonTickerPlantStructures.COMPOSITEKEYMAXLENGTH);
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nSettleDateLast = f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.SettleDateLast;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate = f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.ExpiryDate;
            Buffer.BlockCopy(f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.OptionType, 0, f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType, 0, 3);
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice = f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.StrikePrice;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nCurrencyCode = f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.CurrencyCode;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nSettlementPrice = f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.SettlementPrice;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime = f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier = f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.StrikePriceMultiplier;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator = f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.SessionIndicator;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.RealtimeProcessFlag;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nFirstDeliveryDate = f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.FirstDeliveryDate;
            f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastDeliveryDate = f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.LastDeliveryDate;
            return 0;

        }

        /// <summary>
        /// Reverse of ConvertStructToClassInfo. Each array field of the struct is allocated new
        /// before it is filled, and the struct is passed by ref so that the caller's copy of the
        /// value type receives the changes.
        /// </summary>
        private short ConvertClassToStructInfo(CTickerPlantCBOTScripInfo f_objTickerPlantCBOTCommodityScripInfo, ref tagInfoFeedCBOTScripInfo f_stInfoFeedCBOTCommodityScripinfo)
        {
            f_stInfoFeedCBOTCommodityScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedCBOTCommodityScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedCBOTCommodityScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedCBOTCommodityScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedCBOTCommodityScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedCBOTCommodityScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // The version buffer is allocated and copied with MSGVERSIONSIZE + 1 bytes, so the
            // class's m_btMsgVersion must hold at least that many.
            f_stInfoFeedCBOTCommodityScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[CCommonTickerPlantStructures.MSGVERSIONSIZE + 1];
            Buffer.BlockCopy( f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion,0, f_stInfoFeedCBOTCommodityScripinfo.InfoFeedMsgHeader.MsgVersion,0, CCommonTickerPlantStructures.MSGVERSIONSIZE+1);
            f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.FTCode = f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode;
            f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.Symbol = new byte[CCommonTickerPlantStructures.COMPOSITEKEYMAXLENGTH];
            Buffer.BlockCopy(f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btSymbol,0, f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.Symbol,0, (int)CCommonTickerPlantStructures.COMPOSITEKEYMAXLENGTH);
            f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.ExchangeSymbol = new byte[CCommonTickerPlantStructures.COMPOSITEKEYMAXLENGTH];
            Buffer.BlockCopy(f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol,0, f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.ExchangeSymbol, 0, (int)CCommonTickerPlantStructures.COMPOSITEKEYMAXLENGTH);
            f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.SettleDateLast = f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nSettleDateLast;
            f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.ExpiryDate = f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;
            // The option type occupies 3 bytes in both directions.
            f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.OptionType = new byte[3];
            Buffer.BlockCopy(f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_btOptionType, 0, f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.OptionType,0, 3);
            f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.StrikePrice = f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePrice;
            f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.CurrencyCode = f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nCurrencyCode;
            f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.SettlementPrice = f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nSettlementPrice;
            f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastUpdateTime;
            f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.StrikePriceMultiplier = f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nStrikePriceMultiplier;
            f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.SessionIndicator = f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nSessionIndicator;
            f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.RealtimeProcessFlag = f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nRealTimeProcessFlag;
            f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.FirstDeliveryDate = f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nFirstDeliveryDate;
            f_stInfoFeedCBOTCommodityScripinfo.ScripDetail.LastDeliveryDate = f_objTickerPlantCBOTCommodityScripInfo.m_objTickerPlantCBOTScripDetail.m_nLastDeliveryDate;
            return 0;

        }
        /// <summary>
        /// Releases the file handle only when the singleton is finalized. Because a static field
        /// holds it, the file stays open while the process runs.
        /// </summary>
        ~CGetCBOTCommodityScripFromFile()
        {
            if (l_ReadFileCBOTCommodity != null)
            {
                l_ReadFileCBOTCommodity.Dispose();
            }
            
        }
    }
    /// <summary>
    /// Index of CBOT commodity scrips, keyed by the string that CreateKey builds; each value is a
    /// CCBOTCommodityScrip that holds a file record number.
    /// </summary>
    public class CCBOTCommodityScripDetail
    {
        /// <summary>
        /// Each key appears at most once, because entries are added only after IsKeyExist reports
        /// the key is absent.
        /// </summary>
        Hashtable m_objCBOTFDXIDXScripDetailHashtable = new Hashtable();
        /// <summary>
        /// Registers or refreshes one scrip in the index. f_nRecordNo is the caller's running
        /// counter of the last record number handed out. The method touches only the map and the
        /// counter, and writes nothing to the file.
        /// </summary>
        private short AddOrUpdateCBOTCommodityScrip(CTickerPlantCBOTScripInfo f_objTickerPlantCBOTScripInfo, ref int f_nRecordNo)
        {
            String l_strCBOTCommodityScripKey = "";

            if (CreateKey((int)ETickerPlantSegmentId.CBOT_FUT_COMMODITY, TickerPlant_CBOT.CTickerPlant_CBOT.INSTRUMENTTYPECDF,
                f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nFTCode,
            f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol, ref l_strCBOTCommodityScripKey) == -1)
            {
                CErrorLog.WriteLog("CBOTScripInfo.cs", " AddOrUpdateCBOTCommodityScrip()", "CreateKey() Failed.", (short)CINT_ERROR_RETURN_VALUES.INT_ERROR_RETURN_VALUES);
                return -1;

            }

            CCBOTCommodityScrip l_objCBOTCommodityScrip;
            // Known key: the scrip keeps its existing slot. The record number found in the index
            // replaces whatever number the caller's object carried, so a caller that then writes
            // the object writes it back to the same slot.
            if (IsKeyExist(l_strCBOTCommodityScripKey) == 1)
            {
                l_objCBOTCommodityScrip = (CCBOTCommodityScrip)m_objCBOTFDXIDXScripDetailHashtable[l_strCBOTCommodityScripKey];
                if (l_objCBOTCommodityScrip != null)
                {
                    CTickerPlantCBOTScripInfo l_objTickerPlantCBOTScripInfo = new CTickerPlantCBOTScripInfo();

                    // This reads the stored record, but the number copied out below is the map's
                    // own position, because GetCBOTCommodityScrip overwrites m_nRecordNo with it.
                    l_objCBOTCommodityScrip.GetCBOTCommodityScrip(l_objTickerPlantCBOTScripInfo);
                    f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nRecordNo = l_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nRecordNo;
                    l_objCBOTCommodityScrip.UpdateCBOTCommodityScrip(f_objTickerPlantCBOTScripInfo);

                }


            }
            else
            {
                l_objCBOTCommodityScrip = new CCBOTCommodityScrip();
                if (l_objCBOTCommodityScrip != null)
                {
                    // A new scrip gets the next number only if it has none yet. For example, with
                    // the counter at 5 and m_nRecordNo 0, both become 6, and record 6 lives at
                    // offset 5 times the record size. A nonzero m_nRecordNo, such as one already
                    // loaded from the file, is kept and the counter does not change. A counter of
                    // -1 turns numbering off, and the record number stays 0.
                    if (f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nRecordNo == 0 && f_nRecordNo !=-1)
                    {
                        f_objTickerPlantCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nRecordNo = f_nRecordNo = f_nRecordNo + 1;
                    }
                    l_objCBOTCommodityScrip.UpdateCBOTCommodityScrip(f_objTickerPlantCBOTScripInfo);
                    // Hashtable.Add would throw on a duplicate key, but this branch runs only for
                    // keys that IsKeyExist reported absent.
                    m_objCBOTFDXIDXScripDetailHashtable.Add(l_strCBOTCommodityScripKey, l_objCBOTCommodityScrip);
                }

            }
            return (int)CCommonReturnValues.SUCCESS;
        }
        /// <summary>
        /// Builds the key as segment|instrument type|FTCode|symbol. For example, segment 3,
        /// instrument type 1 and FTCode 42 give a key starting "3|1|42|", followed by whatever
        /// RemoveTrailingNullChar returns for the symbol bytes. It returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref String f_strCBOTCommodityScripKey)
        {

            f_strCBOTCommodityScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);

            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise, matching the == 1 tests at the call
        /// sites.
        /// </summary>
        private short IsKeyExist(String f_strCBOTCommodityScripKey)
        {
            if (m_objCBOTFDXIDXScripDetailHashtable.ContainsKey(f_strCBOTCommodityScripKey) != true)
            {
                return 0;

            }
            return 1;


        }
        /// <summary>
        /// Empties only the index; the master file and the caller's record counter keep their
        /// values.
        /// </summary>
        public short CleanUp()
        {
            m_objCBOTFDXIDXScripDetailHashtable.Clear();
            return 0;

        }

        /// <summary>
        /// Looks up by FTCode and exchange symbol, always under the commodity-futures segment and
        /// INSTRUMENTTYPECDF, then fills the passed object from the file. It returns -1 for an
        /// unknown scrip and 0 otherwise.
        /// </summary>
        public short GetCBOTCommodityScripDetail(int f_nFTCode,
             byte[] f_btExchangeSymbol, CTickerPlantCBOTScripInfo f_objTickerPlantCBOTCommodityScripInfo)
        {

            String l_strCBOTCommodityScripKey = "";

            if (CreateKey((int)ETickerPlantSegmentId.CBOT_FUT_COMMODITY, TickerPlant_CBOT.CTickerPlant_CBOT.INSTRUMENTTYPECDF,
               f_nFTCode,
               f_btExchangeSymbol, ref l_strCBOTCommodityScripKey) == -1)
            {
                CErrorLog.WriteLog("CBOTScripInfo.cs", " GetCBOTCommodityScripDetail()", "CreateKey() Failed.", (short)CINT_ERROR_RETURN_VALUES.INT_ERROR_RETURN_VALUES);
                return -1;
            }
            if (IsKeyExist(l_strCBOTCommodityScripKey) == 1)
            {
                CCBOTCommodityScrip l_objCBOTCommodityScrip = (CCBOTCommodityScrip)m_objCBOTFDXIDXScripDetailHashtable[l_strCBOTCommodityScripKey];
                if (l_objCBOTCommodityScrip != null)
                {
                    l_objCBOTCommodityScrip.GetCBOTCommodityScrip(f_objTickerPlantCBOTCommodityScripInfo);
                }
            }
            else
            {
                return -1;
            }

            return 0;

        }
        /// <summary>
        /// Same lookup as the overload above, but takes a key already built by CreateKey. A key
        /// built any other way will not match.
        /// </summary>
        public short GetCBOTCommodityScripDetail(string f_strCBOTCommodityKey, CTickerPlantCBOTScripInfo f_objTickerPlantCBOTCommodityScripInfo)
        {

            string l_strCBOTCommodityScripKey = f_strCBOTCommodityKey;

            if (IsKeyExist(l_strCBOTCommodityScripKey) == 1)
            {
                CCBOTCommodityScrip l_objCBOTCommodityScrip = (CCBOTCommodityScrip)m_objCBOTFDXIDXScripDetailHashtable[l_strCBOTCommodityScripKey];
                if (l_objCBOTCommodityScrip != null)
                {
                    l_objCBOTCommodityScrip.GetCBOTCommodityScrip(f_objTickerPlantCBOTCommodityScripInfo);
                }
            }
            else
            {
                return -1;
            }

            return 0;

        }

        /// <summary>
        /// Returns the record number through f_nRecordPosition, taken from the index rather than
        /// from the file; the file record is still read into a throwaway object. On a miss it
        /// returns -1 and leaves f_nRecordPosition unchanged.
        /// </summary>
        public short GetCBOTCommodityScripDetail(string f_strCBOTCommodityKey, ref int f_nRecordPosition)
        {
            CTickerPlantCBOTScripInfo l_objTickerPlantCBOTCommodityScripInfo=new CTickerPlantCBOTScripInfo ();
            string l_strCBOTCommodityScripKey = f_strCBOTCommodityKey;
            
            if (IsKeyExist(l_strCBOTCommodityScripKey) == 1)
            {
                CCBOTCommodityScrip l_objCBOTCommodityScrip = (CCBOTCommodityScrip)m_objCBOTFDXIDXScripDetailHashtable[l_strCBOTCommodityScripKey];
                if (l_objCBOTCommodityScrip != null)
                {
                    l_objCBOTCommodityScrip.GetCBOTCommodityScrip(l_objTickerPlantCBOTCommodityScripInfo);
                    f_nRecordPosition = (int)l_objCBOTCommodityScrip.m_longPositionInFile;
                }
            }
            else
            {
                return -1;
            }

            return 0;

        }

        /// <summary>
        /// Public entry for adding or refreshing a scrip. f_nRecordNo carries the caller's running
        /// counter in and out, so the caller must keep it between calls for new scrips to get
        /// distinct slots.
        /// </summary>
        public short UpdateCBOTCommodityScripDetail(CTickerPlantCBOTScripInfo f_objTickerPlantCBOTCommodityScripInfo, ref int f_nRecordNo)
        {
            if (AddOrUpdateCBOTCommodityScrip(f_objTickerPlantCBOTCommodityScripInfo, ref f_nRecordNo) == -1)
            {
                CErrorLog.WriteLog("CBOTScripInfo.cs", " UpdateCBOTCommodityScripDetail()", "AddOrUpdateCBOTCommodityScrip() Failed.", (short)CINT_ERROR_RETURN_VALUES.INT_ERROR_RETURN_VALUES);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Reads every indexed scrip from the file and appends each one to the given list as a new
        /// object. The order follows Hashtable enumeration, not record number. It returns 0, and an
        /// empty index adds nothing.
        /// </summary>
        public short GetCBOTCommodityDetailRecords(CLINKLIST f_objLinkListCBOTCommodityScripMaster)
        {
            IDictionaryEnumerator l_CBOTCommodityScripDetailEnumerator = m_objCBOTFDXIDXScripDetailHashtable.GetEnumerator();

            
            while (l_CBOTCommodityScripDetailEnumerator.MoveNext())
            {
                CCBOTCommodityScrip l_objCBOTCommodityScrip;
                CTickerPlantCBOTScripInfo l_objTickerPlantCBOTCommodityScripInfo = new CTickerPlantCBOTScripInfo();


                // Each value is the CCBOTCommodityScrip stored by AddOrUpdateCBOTCommodityScrip,
                // so the cast matches what was stored.
                l_objCBOTCommodityScrip = (CCBOTCommodityScrip)l_CBOTCommodityScripDetailEnumerator.Value;
                l_objCBOTCommodityScrip.GetCBOTCommodityScrip(l_objTickerPlantCBOTCommodityScripInfo);

                if (l_objTickerPlantCBOTCommodityScripInfo != null)
                {
                    // Every node gets its own object, so later changes to one list entry do not
                    // affect the others.
                    f_objLinkListCBOTCommodityScripMaster.AddNode(l_objTickerPlantCBOTCommodityScripInfo);
                }
            }

            return 0;
        
        }

    }
}
