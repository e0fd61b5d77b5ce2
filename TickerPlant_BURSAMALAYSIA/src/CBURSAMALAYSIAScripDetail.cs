/*
 * Keeps, for each BURSA MALAYSIA market, a map from a contract key to the contract's record number
 * in that market's scrip master file, and reads contracts back through that number when asked. The
 * abstract base holds the Hashtable, plus the segment and instrument type that each subclass's
 * constructor fixes. Each of the four subclasses supplies ReadRecord, which goes to its own
 * market's file reader, and exposes the base methods under market-specific names. A contract must
 * first be registered through the Update method; until then neither Get method nor the list fill
 * can find it. Every key takes its segment and type from the store, so stores with different
 * segment or type values never share a key.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_BURSAMALAYSIA
{
    /// <summary>
    /// Body of the four BURSA MALAYSIA scrip-detail stores: the contracts of one FT code, each
    /// kept by the 1-based number of its record in the segment's scrip master file under the key
    /// "segment|instrumentType|FTCode|exchangeSymbol". A record is read from the file each time it
    /// is asked for.
    /// </summary>
    public abstract class CBURSAMALAYSIAScripDetail
    {
        /// <summary>
        /// Values are record numbers boxed as long. Readers unbox to long first and only then
        /// narrow to int, because unboxing a boxed long straight to int throws
        /// InvalidCastException.
        /// </summary>
        private Hashtable m_objBURSAMALAYSIAScripDetailHashtable = new Hashtable();
        /// <summary>
        /// Set once by the subclass constructor and used in every key this store builds, whatever
        /// object is being looked up.
        /// </summary>
        private int m_nSegmentId;
        private int m_nInstrumentType;

        protected CBURSAMALAYSIAScripDetail(int f_nSegmentId, int f_nInstrumentType)
        {
            m_nSegmentId = f_nSegmentId;
            m_nInstrumentType = f_nInstrumentType;
        }

        /// <summary>
        /// Reads record f_longPositionInFile of the segment's scrip master file into the object.
        /// </summary>
        protected abstract void ReadRecord(long f_longPositionInFile, CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo);

        /// <summary>
        /// Key form "segment|type|code|symbol", trailing null bytes dropped from the symbol, e.g.
        /// "50|1|7|FCPO".
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strBURSAMALAYSIAScripKey)
        {
            // The char '|' joined to a string gives a string, so the key is plain text. The result
            // comes back only through the ref string; the return value is 0 whenever the method
            // returns.
            f_strBURSAMALAYSIAScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            return 0;
        }

        /// <summary>
        /// An existing contract keeps its record number, which is put on the incoming object. A
        /// new contract without one takes the next value of the caller's counter, unless the
        /// counter is -1: then it keeps the number it came with.
        /// </summary>
        protected short UpdateScripDetail(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo, ref int f_nRecordNo)
        {
            string strKey = "";
            // Only the FT code and symbol are taken from the incoming object; segment and type
            // always come from the store.
            CreateKey(m_nSegmentId, m_nInstrumentType, f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode,
                      f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol, ref strKey);

            // A known contract is never re-added or renumbered. The stored number replaces
            // whatever the incoming object carried, and the caller's counter is left unchanged.
            if (m_objBURSAMALAYSIAScripDetailHashtable.ContainsKey(strKey))
            {
                f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = (int)(long)m_objBURSAMALAYSIAScripDetailHashtable[strKey];
                return 0;
            }
            // Numbering is pre-increment: with the counter at 4, a new contract carrying 0 gets 5
            // and the caller's counter becomes 5. A nonzero incoming number, or a counter of -1,
            // leaves the object's number as it is, even 0, and that value is what gets stored.
            if (0 == f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo && -1 != f_nRecordNo)
            {
                f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = ++f_nRecordNo;
            }
            // Add cannot meet a duplicate here, because a known key has already returned above.
            // The value is boxed as long, which the casts in the readers depend on.
            m_objBURSAMALAYSIAScripDetailHashtable.Add(strKey, (long)f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo);
            return 0;
        }

        /// <summary>
        /// Reads the contract of this FT code and exchange symbol from the file; -1 when the store
        /// does not hold it.
        /// </summary>
        protected short GetScripDetail(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
        {
            string strKey = "";
            CreateKey(m_nSegmentId, m_nInstrumentType, f_nFTCode, f_btExchangeSymbol, ref strKey);
            // An absent key is answered before any file access. So a -1 from this early return
            // means the store does not know the contract, while the later -1 means the read
            // failed.
            if (!m_objBURSAMALAYSIAScripDetailHashtable.ContainsKey(strKey))
            {
                return -1;
            }
            try
            {
                long longPositionInFile = (long)m_objBURSAMALAYSIAScripDetailHashtable[strKey];
                ReadRecord(longPositionInFile, f_objTickerPlantBURSAMALAYSIAScripInfo);
                // The number is set after the read, so on success the object carries the store's
                // record number.
                f_objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = (int)longPositionInFile;
            }
            catch (Exception objException)
            {
                // The failure is logged with flag 35 and reported as -1. The object may hold
                // whatever the read had put into it before the exception.
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetScripDetail()", objException.Message, 35);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Gives the record number kept under an already built key; -1 when absent.
        /// </summary>
        protected short GetScripDetail(string f_strKey, ref int f_nRecordNo)
        {
            // No file is read here: only the stored number is given. f_nRecordNo is left untouched
            // when the key is absent, so callers should check the return before using it.
            if (!m_objBURSAMALAYSIAScripDetailHashtable.ContainsKey(f_strKey))
            {
                return -1;
            }
            f_nRecordNo = (int)(long)m_objBURSAMALAYSIAScripDetailHashtable[f_strKey];
            return 0;
        }

        /// <summary>
        /// Adds every contract of the store, read from the file, to the list.
        /// </summary>
        protected short GetDetailRecords(CLINKLIST f_objLinkListScripMaster)
        {
            try
            {
                // Hashtable enumeration follows neither insertion order nor record order, so the
                // list comes out in no set order. An empty store adds nothing and still returns 0.
                foreach (DictionaryEntry objEntry in m_objBURSAMALAYSIAScripDetailHashtable)
                {
                    CTickerPlantBURSAMALAYSIAScripInfo objTickerPlantBURSAMALAYSIAScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                    ReadRecord((long)objEntry.Value, objTickerPlantBURSAMALAYSIAScripInfo);
                    // As in the single-contract read, the store's number is put on the object
                    // after the read.
                    objTickerPlantBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = (int)(long)objEntry.Value;
                    f_objLinkListScripMaster.AddNode(objTickerPlantBURSAMALAYSIAScripInfo);
                }
            }
            catch (Exception objException)
            {
                // One failing read ends the loop. Nodes added before it stay in the list, so a -1
                // can come with a partly filled list.
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetDetailRecords()", objException.Message, 35);
                return -1;
            }
            return 0;
        }
    }

    /// <summary>
    /// Commodity futures contracts of one FT code (segment 50, instrument type 1).
    /// </summary>
    public class CBURSAMALAYSIACOMMODITYFAOScripDetail : CBURSAMALAYSIAScripDetail
    {
        public CBURSAMALAYSIACOMMODITYFAOScripDetail() : base(50, 1) { }

        /// <summary>
        /// The subclass only chooses which market's file reader ReadRecord uses. The reader is
        /// fetched through GetObj_CGetBURSAMALAYSIAScripFromFile on every read.
        /// </summary>
        protected override void ReadRecord(long f_longPositionInFile, CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
        {
            CGetBURSAMALAYSIACOMMODITYFAOScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile().GetStructureFromFileStream(f_longPositionInFile, ref f_objTickerPlantBURSAMALAYSIAScripInfo);
        }

        /// <summary>
        /// The caller's counter is passed on by ref, so numbering a new contract advances the
        /// caller's own variable.
        /// </summary>
        public short UpdateBURSAMALAYSIACommodityFAOScripDetail(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo, ref int f_nRecordNo)
        {
            return UpdateScripDetail(f_objTickerPlantBURSAMALAYSIAScripInfo, ref f_nRecordNo);
        }

        public short GetBURSAMALAYSIACommodityFAOScripDetail(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
        {
            return GetScripDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantBURSAMALAYSIAScripInfo);
        }

        public short GetBURSAMALAYSIACommodityFAOScripDetail(string f_strKey, ref int f_nRecordNo)
        {
            return GetScripDetail(f_strKey, ref f_nRecordNo);
        }

        public short GetBURSAMALAYSIACommodityFAODetailRecords(CLINKLIST f_objLinkListScripMaster)
        {
            return GetDetailRecords(f_objLinkListScripMaster);
        }
    }

    /// <summary>
    /// Commodity spread contracts of one FT code (segment 50, instrument type 2).
    /// </summary>
    public class CBURSAMALAYSIACOMMODITYSPREADScripDetail : CBURSAMALAYSIAScripDetail
    {
        public CBURSAMALAYSIACOMMODITYSPREADScripDetail() : base(50, 2) { }

        /// <summary>
        /// Commodity spread records come from the commodity spread file reader, at the record
        /// number the store holds.
        /// </summary>
        protected override void ReadRecord(long f_longPositionInFile, CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
        {
            CGetBURSAMALAYSIACOMMODITYSPREADScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile().GetStructureFromFileStream(f_longPositionInFile, ref f_objTickerPlantBURSAMALAYSIAScripInfo);
        }

        public short UpdateBURSAMALAYSIACommoditySPREADScripDetail(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo, ref int f_nRecordNo)
        {
            return UpdateScripDetail(f_objTickerPlantBURSAMALAYSIAScripInfo, ref f_nRecordNo);
        }

        public short GetBURSAMALAYSIACommoditySPREADScripDetail(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
        {
            return GetScripDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantBURSAMALAYSIAScripInfo);
        }

        public short GetBURSAMALAYSIACommoditySPREADScripDetail(string f_strKey, ref int f_nRecordNo)
        {
            return GetScripDetail(f_strKey, ref f_nRecordNo);
        }

        public short GetBURSAMALAYSIACommoditySPREADDetailRecords(CLINKLIST f_objLinkListScripMaster)
        {
            return GetDetailRecords(f_objLinkListScripMaster);
        }
    }

    /// <summary>
    /// Financial futures contracts of one FT code (segment 50, instrument type 3).
    /// </summary>
    public class CBURSAMALYSIAFINANCIALFAOScripDetail : CBURSAMALAYSIAScripDetail
    {
        public CBURSAMALYSIAFINANCIALFAOScripDetail() : base(50, 3) { }

        /// <summary>
        /// Financial futures records come from the financial futures file reader.
        /// </summary>
        protected override void ReadRecord(long f_longPositionInFile, CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
        {
            CGetBURSAMALAYSIAFINANCIALFAOScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile().GetStructureFromFileStream(f_longPositionInFile, ref f_objTickerPlantBURSAMALAYSIAScripInfo);
        }

        public short UpdateBURSAMALAYSIAFINANCIALFAOScripDetail(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo, ref int f_nRecordNo)
        {
            return UpdateScripDetail(f_objTickerPlantBURSAMALAYSIAScripInfo, ref f_nRecordNo);
        }

        public short GetBURSAMALAYSIAFINANCIALFAOScripDetail(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
        {
            return GetScripDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantBURSAMALAYSIAScripInfo);
        }

        public short GetBURSAMALAYSIAFINANCIALFAOScripDetail(string f_strKey, ref int f_nRecordNo)
        {
            return GetScripDetail(f_strKey, ref f_nRecordNo);
        }

        public short GetBURSAMALAYSIAFINANCIALFAODetailRecords(CLINKLIST f_objLinkListScripMaster)
        {
            return GetDetailRecords(f_objLinkListScripMaster);
        }
    }

    /// <summary>
    /// Financial spread contracts of one FT code (segment CExchangeSegments.FINANCIALSPREAD,
    /// instrument type CInstrumentType.FINANCIALSPREAD).
    /// </summary>
    public class CBURSAMALAYSIAFINANCIALSPREADScripDetail : CBURSAMALAYSIAScripDetail
    {
        /// <summary>
        /// Segment and type come from shared constants rather than literals, so keys of this store
        /// start with those constants' values.
        /// </summary>
        public CBURSAMALAYSIAFINANCIALSPREADScripDetail() : base(CExchangeSegments.FINANCIALSPREAD, CInstrumentType.FINANCIALSPREAD) { }

        protected override void ReadRecord(long f_longPositionInFile, CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
        {
            // Financial spread records come from the financial spread file reader.
            CGetBURSAMALAYSIAFINANCIALSPREADScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile().GetStructureFromFileStream(f_longPositionInFile, ref f_objTickerPlantBURSAMALAYSIAScripInfo);
        }

        public short UpdateBURSAMALAYSIAFINANCIALSPREADScripDetail(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo, ref int f_nRecordNo)
        {
            return UpdateScripDetail(f_objTickerPlantBURSAMALAYSIAScripInfo, ref f_nRecordNo);
        }

        public short GetBURSAMALAYSIAFINANCIALSPREADScripDetail(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
        {
            return GetScripDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantBURSAMALAYSIAScripInfo);
        }

        public short GetBURSAMALAYSIAFINANCIALSPREADScripDetail(string f_strKey, ref int f_nRecordNo)
        {
            return GetScripDetail(f_strKey, ref f_nRecordNo);
        }

        public short GetBURSAMALAYSIAFINANCIALSPREADDetailRecords(CLINKLIST f_objLinkListScripMaster)
        {
            return GetDetailRecords(f_objLinkListScripMaster);
        }
    }
}
