namespace TickerPlant_BURSAMALAYSIA
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.InteropServices;
    using TickerPlant_Common;

    public class CBURSAMALYSIACOMMODITYFAOScripInfo
    {
        private int m_nRecordNo;
        private int m_nMinTime;
        private int m_nMaxLastUpdatetime;
        private Hashtable m_objBURSAMALYSIAFAOScripInfoHashtable = new Hashtable();
        private Hashtable m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable = new Hashtable();
        private Hashtable m_objBURSAMALYSIAFAOFilteredHashTable = new Hashtable();
        private Hashtable m_objBURSAMALYSIAFAOExchangeSymbolHashTable = new Hashtable();
        private Hashtable m_objBURSAMALYSIAFAOExchangeSymbolHashTable1 = new Hashtable();
        private Hashtable m_objUpdatedKeyHashTable = new Hashtable();

        /// <summary>
        /// Empties every lookup and the change table. The record counter and the time range are
        /// left as they are.
        /// </summary>
        public short Cleanup()
        {
            this.m_objBURSAMALYSIAFAOScripInfoHashtable.Clear();
            this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.Clear();
            this.m_objBURSAMALYSIAFAOFilteredHashTable.Clear();
            this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.Clear();
            this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable1.Clear();
            this.m_objUpdatedKeyHashTable.Clear();
            return 0;
        }

        /// <summary>
        /// The largest last update time seen across added records; it is never lowered except by
        /// reassignment elsewhere.
        /// </summary>
        public int GetBURSAMALYSIACommodityFAOMaxLastUpdateTime()
        {
            return this.m_nMaxLastUpdatetime;
        }

        public int GetBURSAMALYSIACommodityFAOMinLastUpdateTime()
        {
            return this.m_nMinTime;
        }

        public short CheckFileSizeIntegrityBURSAMALYSIACommodityFAO(long f_nFileSize)
        {
            // A file whose length is not a whole multiple of one marshalled record cannot be read
            // record by record without the last read being partial, so it is rejected with -1. For
            // a 500-byte record, 1500 bytes passes and 1499 fails.
            if (f_nFileSize % ((long) Marshal.SizeOf(new tagInfoFeedBURSAMALAYSIAScripInfo())) == 0L)
            {
                return 0;
            }
            return -1;
        }

        private short AddOrUpdateBURSAMALYSIACommodityFAOScrip(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFAOScripInfo)
        {
            string f_strBURSAMALYSIAFAOScripKey = "";
            // The maximum and minimum last update times are widened from every record added,
            // before the key is built, so they include records that later fail.
            if (f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime > this.m_nMaxLastUpdatetime)
            {
                this.m_nMaxLastUpdatetime = f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
            }
            if (f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime < this.m_nMinTime)
            {
                this.m_nMinTime = f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
            }
            if (-1 == CreateKey(50, 1, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode, ref f_strBURSAMALYSIAFAOScripKey))
            {
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " AddOrUpdateBURSAMALYSIAFAOScrip()", "CreateKey() Failed.", 0x23);
                return -1;
            }
            CBURSAMALAYSIACOMMODITYFAOScripDetail detail = null;
            // An existing key is updated in place; a new key gets a fresh detail store that
            // receives this record first.
            if (1 == this.IsKeyExist(f_strBURSAMALYSIAFAOScripKey))
            {
                detail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[f_strBURSAMALYSIAFAOScripKey];
                if (detail != null)
                {
                    detail.UpdateBURSAMALAYSIACommodityFAOScripDetail(f_objTickerPlantBURSAMALYSIAFAOScripInfo, ref this.m_nRecordNo);
                }
                return 0;
            }
            detail = new CBURSAMALAYSIACOMMODITYFAOScripDetail();
            if (detail != null)
            {
                detail.UpdateBURSAMALAYSIACommodityFAOScripDetail(f_objTickerPlantBURSAMALYSIAFAOScripInfo, ref this.m_nRecordNo);
                this.m_objBURSAMALYSIAFAOScripInfoHashtable.Add(f_strBURSAMALYSIAFAOScripKey, detail);
            }
            return 0;
        }

        private short AddOrUpdateBURSAMALYSIACommodityFAOFilteredScrip(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFAOScripInfo)
        {
            string f_strPortfolioKey = "";
            Hashtable hashtable;
            string str2 = "";
            string f_strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
            // The instrument group comes only from the first letter of the exchange symbol. Any
            // other first letter leaves it empty, and the record is then filed under an empty
            // instrument part of the portfolio key.
            if (f_strExchangeSymbol.StartsWith("S"))
            {
                str2 = "SPREAD";
            }
            else if (f_strExchangeSymbol.StartsWith("F"))
            {
                str2 = "FUTURE";
            }
            else if (f_strExchangeSymbol.StartsWith("O"))
            {
                str2 = "OPTION";
            }
            if (-1 == CreatePortfolioKey(50, 1, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode, str2, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator, CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType), ref f_strPortfolioKey))
            {
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " AddOrUpdateBURSAMALYSIAFAOFilteredScrip()", " CreatePortfolioKey() Failed.", 0x23);
                return -1;
            }
            if (1 == this.IsSymbolAndFTCodeKeyExist(f_strPortfolioKey))
            {
                // Each portfolio key maps to an inner table of exchange symbol to raw symbol
                // bytes. A symbol already present is not added twice, so repeated loads do not
                // grow the inner table.
                hashtable = (Hashtable) this.m_objBURSAMALYSIAFAOFilteredHashTable[f_strPortfolioKey];
                if ((hashtable != null) && !hashtable.Contains(f_strExchangeSymbol))
                {
                    hashtable.Add(f_strExchangeSymbol, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                    this.m_objBURSAMALYSIAFAOFilteredHashTable[f_strPortfolioKey] = hashtable;
                }
                return 0;
            }
            hashtable = new Hashtable();
            hashtable.Add(f_strExchangeSymbol, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
            this.m_objBURSAMALYSIAFAOFilteredHashTable.Add(f_strPortfolioKey, hashtable);
            return 0;
        }

        private short AddOrUpdateBURSAMALYSIACommodityFAOSymbolAndFTCode(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFAOScripInfo)
        {
            string f_strKey = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
            string str2 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
            // Keeps only the text after the last ':' and cuts it at the first backslash. For
            // "X:AB\C1" this gives "AB". The cut position is taken before the replace, which keeps
            // the string length the same, so the position still holds.
            str2 = str2.Substring(str2.LastIndexOf(':') + 1);
            int index = str2.IndexOf(@"\");
            if (index != -1)
            {
                str2 = str2.Replace(@"\", " ").Substring(0, index);
            }
            // Only the first code seen for a symbol is kept. Later records with the same symbol
            // but a different code do not replace it.
            if (this.IsSymbolKeyExist(f_strKey) == 0)
            {
                this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.Add(f_strKey, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode);
            }
            // Display names are compared in upper case. Callers must upper-case their input,
            // because the lookups elsewhere use Contains on this table, which is case-sensitive.
            if (0 == this.IsKeyExistsInExchangeSymbolHash(str2.ToUpper()))
            {
                this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.Add(str2.ToUpper(), f_strKey);
            }
            // This table maps the full trimmed exchange symbol to its code and feeds the
            // "symbol~code" list.
            if (!this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable1.ContainsKey(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol)))
            {
                this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable1.Add(CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol), f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode);
            }
            return 0;
        }

        public short GetBURSAMALYSIACommodityCommodityFAOScripMasterFileInfo(string f_strFileName, CLINKLIST f_objBURSAMALYSIAScripMasterList)
        {
            string str = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters";
            if ((str != null) && !Directory.Exists(str))
            {
                Directory.CreateDirectory(str);
            }
            if (!str.EndsWith(@"\"))
            {
                str = str + @"\";
            }
            string path = str + f_strFileName;
            if (f_strFileName == "BURSAMALAYSIACommodityFAOScripMaster.dat")
            {
                if (!File.Exists(path))
                {
                    return 0;
                }
                // The master file is read through a stream opened and owned elsewhere. It is
                // rewound here and left open, because writes later go through the same stream.
                FileStream fileStream = CGetBURSAMALAYSIACOMMODITYFAOScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile().l_ReadFileBURSAMALAYSIAFAO;
                fileStream.Seek((long) 0L, SeekOrigin.Begin);
                byte[] buffer = new byte[Marshal.SizeOf(new tagInfoFeedBURSAMALAYSIAScripInfo())];
                // Read returns the byte count of the last chunk. A short final chunk still passes
                // the test, and the unread tail of the buffer keeps bytes from the previous
                // record. The size check above is what makes every read a full record.
                while (fileStream.Read(buffer, 0, buffer.Length) > 0)
                {
                    tagInfoFeedBURSAMALAYSIAScripInfo structure = new tagInfoFeedBURSAMALAYSIAScripInfo();
                    CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAFAOScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                    // The bytes are copied into unmanaged memory because PtrToStructure needs a
                    // pointer. The memory is freed only after the converted record has been added,
                    // on every pass.
                    IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(structure));
                    Marshal.Copy(buffer, 0, ptr, Marshal.SizeOf(structure));
                    object obj2 = Marshal.PtrToStructure(ptr, structure.GetType());
                    structure = (tagInfoFeedBURSAMALAYSIAScripInfo) obj2;
                    Marshal.DestroyStructure(ptr, structure.GetType());
                    this.ConvertStructToClassInfo(structure, f_objTickerPlantBURSAMALAYSIAFAOScripInfo);
                    f_objBURSAMALYSIAScripMasterList.AddNode(f_objTickerPlantBURSAMALAYSIAFAOScripInfo);
                    Marshal.FreeCoTaskMem(ptr);
                }
                return 0;
            }
            // Any other master file name is created empty if it is missing, so the read loop below
            // simply finds no records.
            if (!File.Exists(path))
            {
                FileStream stream2 = new FileStream(path, FileMode.CreateNew);
                stream2.Close();
            }
            FileStream stream3 = new FileStream(path, FileMode.Open, FileAccess.Read);
            byte[] array = new byte[Marshal.SizeOf(new tagInfoFeedBURSAMALAYSIAScripInfo())];
            while (stream3.Read(array, 0, array.Length) > 0)
            {
                tagInfoFeedBURSAMALAYSIAScripInfo sts = new tagInfoFeedBURSAMALAYSIAScripInfo();
                CTickerPlantBURSAMALAYSIAScripInfo info2 = new CTickerPlantBURSAMALAYSIAScripInfo();
                IntPtr ptr2 = Marshal.AllocCoTaskMem(Marshal.SizeOf(sts));
                Marshal.Copy(array, 0, ptr2, Marshal.SizeOf(sts));
                object obj3 = Marshal.PtrToStructure(ptr2, sts.GetType());
                sts = (tagInfoFeedBURSAMALAYSIAScripInfo) obj3;
                Marshal.DestroyStructure(ptr2, sts.GetType());
                this.ConvertStructToClassInfo(sts, info2);
                f_objBURSAMALYSIAScripMasterList.AddNode(info2);
                Marshal.FreeCoTaskMem(ptr2);
            }
            stream3.Close();
            return 0;
        }

        public short LoadBURSAMALYSIACommodityFAOScripMasterFileInfo(CLINKLIST f_objBURSAMALYSIAScripMasterList, TransferType f_enumTransferType)
        {
            CTickerPlantBURSAMALAYSIAScripInfo info = null;
            int noOfNodes = f_objBURSAMALYSIAScripMasterList.GetNoOfNodes();
            if (f_enumTransferType == TransferType.LOAD_FROM_FILE)
            {
                // Record numbers restart at zero only when loading from the file. Other transfer
                // types continue counting from the current value.
                this.m_nRecordNo = 0;
            }
            for (int i = 0; i < noOfNodes; i++)
            {
                if (i == 0)
                {
                    info = ((CTickerPlantBURSAMALAYSIAScripInfo) f_objBURSAMALYSIAScripMasterList.GetFirstNode());
                }
                else
                {
                    info = ((CTickerPlantBURSAMALAYSIAScripInfo) f_objBURSAMALYSIAScripMasterList.GetNextNode());
                }
                // Records with a zero real-time flag are skipped entirely and go into none of the
                // lookup tables.
                if ((info != null) && (info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRealTimeProcessFlag != 0))
                {
                    if (i == 0)
                    {
                        // The minimum time is seeded only when the first node is accepted. If the
                        // first node is skipped, the minimum keeps its earlier value, which may be
                        // zero.
                        this.m_nMinTime = info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
                    }
                    if (f_enumTransferType == TransferType.LOAD_FROM_FILE)
                    {
                        // A record's number is its 1-based position in the list, counting skipped
                        // records too, so it matches its slot in the file that the write-back
                        // seeks to.
                        info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = i + 1;
                        this.m_nRecordNo++;
                    }
                    else if (f_enumTransferType == TransferType.TRANSFER_TO_SD)
                    {
                        // Records sent elsewhere get record number 0, and the counter is set to
                        // -1.
                        info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = 0;
                        this.m_nRecordNo = -1;
                    }
                    if (-1 == this.AddOrUpdateBURSAMALYSIACommodityFAOScrip(info))
                    {
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " LoadBURSAMALYSIAFAOScripMasterFileInfo()", "AddOrUpdateBURSAMALYSIAFAOScrip() Failed.", 0x23);
                        return -1;
                    }
                    if (-1 == this.AddOrUpdateBURSAMALYSIACommodityFAOFilteredScrip(info))
                    {
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " LoadBURSAMALYSIAFAOScripMasterFileInfo()", "AddOrUpdateBURSAMALYSIAFAOFilteredScrip() Failed.", 0x23);
                        return -1;
                    }
                    if (-1 == this.AddOrUpdateBURSAMALYSIACommodityFAOSymbolAndFTCode(info))
                    {
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " LoadBURSAMALYSIAFAOScripMasterFileInfo()", "AddOrUpdateBURSAMALYSIAFAOSymbolAndFTCode() Failed.", 0x23);
                        return -1;
                    }
                }
            }
            return 0;
        }

        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strBURSAMALYSIAFAOScripKey)
        {
            // Produces keys such as "50|1|123" from segment 50, instrument type 1 and code 123.
            // Every lookup in this class builds the key the same way, so changing the separator or
            // the order breaks all existing entries.
            f_strBURSAMALYSIAFAOScripKey = string.Concat(new object[] { f_nSegmentId.ToString(), '|', f_nInstrumentType.ToString(), '|', f_nFTCode.ToString() });
            return 0;
        }

        public static short CreatePortfolioKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, string f_strInstrument, int f_nSessionIndicator, string f_strOptionType, ref string f_strPortfolioKey)
        {
            // Produces keys such as "50|1|123|FUTURE|0|C". An empty option type still leaves a
            // trailing '|'. Lookups replace an empty option type with "XX" before building the
            // key, so they can only find entries that were stored with that exact text.
            f_strPortfolioKey = string.Concat(new object[] { f_nSegmentId.ToString(), '|', f_nInstrumentType.ToString(), '|', f_nFTCode.ToString(), '|', f_strInstrument, '|', f_nSessionIndicator.ToString(), '|', f_strOptionType });
            return 0;
        }

        private short IsKeyExist(string f_strBURSAMALYSIAFAOScripKey)
        {
            if (!this.m_objBURSAMALYSIAFAOScripInfoHashtable.ContainsKey(f_strBURSAMALYSIAFAOScripKey))
            {
                return 0;
            }
            return 1;
        }

        private short IsSymbolAndFTCodeKeyExist(string f_strBURSAMALYSIAFAOSymbolAndFTCodeKey)
        {
            if (!this.m_objBURSAMALYSIAFAOFilteredHashTable.ContainsKey(f_strBURSAMALYSIAFAOSymbolAndFTCodeKey))
            {
                return 0;
            }
            return 1;
        }

        public short IsSymbolKeyExist(string f_strSymbol)
        {
            if (!this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.ContainsKey(f_strSymbol))
            {
                return 0;
            }
            return 1;
        }

        public short IsKeyExistsInExchangeSymbolHash(string f_strExchangeSymbol)
        {
            if (!this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.ContainsKey(f_strExchangeSymbol))
            {
                return 0;
            }
            return 1;
        }

        public short GetBURSAMALYSIACommodityFAOScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFAOScripInfo)
        {
            string f_strBURSAMALYSIAFAOScripKey = "";
            CBURSAMALAYSIACOMMODITYFAOScripDetail detail = new CBURSAMALAYSIACOMMODITYFAOScripDetail();
            if (-1 == CreateKey(50, 1, f_nFTCode, ref f_strBURSAMALYSIAFAOScripKey))
            {
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOScripInfo()", "CreateKey() Failed.", 0x23);
                return -1;
            }
            if (1 == this.IsKeyExist(f_strBURSAMALYSIAFAOScripKey))
            {
                detail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[f_strBURSAMALYSIAFAOScripKey];
                if ((detail != null) && (-1 == detail.GetBURSAMALAYSIACommodityFAOScripDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantBURSAMALYSIAFAOScripInfo)))
                {
                    return -1;
                }
                return 0;
            }
            return -1;
        }

        public short GetBURSAMALYSIACommodityFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListBURSAMALYSIAFAOScripMaster)
        {
            Hashtable hashtable = new Hashtable();
            IDictionaryEnumerator enumerator = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
            IDictionaryEnumerator enumerator2 = this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.GetEnumerator();
            int num = 0;
            string str = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string str2 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            // An empty option type is replaced by "XX" so that it matches how portfolio keys are
            // built for lookups.
            if (str2 == "")
            {
                str2 = "XX";
            }
            string text = "";
            double num2 = 0.0;
            double num3 = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            string str4 = num3.ToString("0.0000");
            int num5 = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            string text2 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            int num6 = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string str6 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string text3 = "";
            string text6 = "";
            IDictionaryEnumerator enumerator3 = this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.GetEnumerator();
            // Every display-name key that starts with the code symbol is tested, and the last
            // match in hash order wins. With several matches the chosen symbol is not predictable.
            while (enumerator3.MoveNext())
            {
                string text4 = (string) enumerator3.Key;
                if (text4.StartsWith(str6, StringComparison.OrdinalIgnoreCase))
                {
                    enumerator3.Key.ToString();
                    text6 = enumerator3.Value.ToString();
                }
            }
            while (enumerator.MoveNext())
            {
                string text5 = (string) enumerator.Key;
                // This text is never filled in, so the StartsWith branch below is the one that
                // runs.
                if (text3 != "")
                {
                    if (text5.Contains(text6))
                    {
                        num = (int) enumerator.Value;
                        if (!hashtable.Contains(num.ToString()))
                        {
                            hashtable.Add(num.ToString(), num);
                        }
                    }
                    continue;
                }
                if (text5.StartsWith(text6))
                {
                    num = (int) enumerator.Value;
                    if (!hashtable.Contains(num.ToString()))
                    {
                        hashtable.Add(num.ToString(), num);
                    }
                }
            }
            // No matching code means an empty result with success, not an error.
            if (hashtable.Count == 0)
            {
                return 0;
            }
            IDictionaryEnumerator enumerator4 = hashtable.GetEnumerator();
            while (enumerator4.MoveNext())
            {
                int num7 = (int) enumerator4.Value;
                string f_strPortfolioKey = "";
                if (-1 == CreatePortfolioKey(50, 1, num7, text2, num6, str2, ref f_strPortfolioKey))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOScripInfo()", "CreatePortfolioKey() Failed.", 0x23);
                    continue;
                }
                string f_strBURSAMALYSIAFAOScripKey = "";
                if (-1 != CreateKey(50, 1, num7, ref f_strBURSAMALYSIAFAOScripKey))
                {
                    CBURSAMALAYSIACOMMODITYFAOScripDetail detail = new CBURSAMALAYSIACOMMODITYFAOScripDetail();
                    if (1 == this.IsKeyExist(f_strBURSAMALYSIAFAOScripKey))
                    {
                        detail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[f_strBURSAMALYSIAFAOScripKey];
                    }
                    Hashtable hashtable2 = new Hashtable();
                    if (this.m_objBURSAMALYSIAFAOFilteredHashTable.Contains(f_strPortfolioKey))
                    {
                        hashtable2 = (Hashtable) this.m_objBURSAMALYSIAFAOFilteredHashTable[f_strPortfolioKey];
                    }
                    if (hashtable2.Count == 0)
                    {
                        continue;
                    }
                    IDictionaryEnumerator enumerator5 = hashtable2.GetEnumerator();
                    while (enumerator5.MoveNext())
                    {
                        byte[] buffer = (byte[]) enumerator5.Value;
                        CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFAOScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                        if (-1 == detail.GetBURSAMALAYSIACommodityFAOScripDetail(num7, buffer, f_objTickerPlantBURSAMALYSIAFAOScripInfo))
                        {
                            continue;
                        }
                        string str7 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
                        int nExpiryDate = f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                        string str8 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                        string str9 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                        // A zero strike selects futures or options by expiry and session alone; a
                        // non-zero strike goes on to the strike comparison below.
                        if ((f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0.0) || (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0.0))
                        {
                            if (text3 != "")
                            {
                                // An expiry of 0 in the request matches every expiry.
                                if ((str7.StartsWith(str6) && ((num5 == 0) || (num5 == nExpiryDate))) && (num6 == f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator))
                                {
                                    if (text2 == "FUTURE")
                                    {
                                        if (str9.StartsWith("F"))
                                        {
                                            f_objLinkListBURSAMALYSIAFAOScripMaster.AddNode(f_objTickerPlantBURSAMALYSIAFAOScripInfo);
                                        }
                                        continue;
                                    }
                                    if ((text2 != "OPTION") || !str9.StartsWith("O"))
                                    {
                                        continue;
                                    }
                                    // "ALL" accepts any option type; otherwise the stored option
                                    // type must be equal.
                                    if ((str2 == "ALL") || (str2 == str8))
                                    {
                                        f_objLinkListBURSAMALYSIAFAOScripMaster.AddNode(f_objTickerPlantBURSAMALYSIAFAOScripInfo);
                                    }
                                }
                            }
                            else if ((str7.StartsWith(str6) && ((num5 == 0) || (num5 == nExpiryDate))) && (num6 == f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator))
                            {
                                if (text2 == "FUTURE")
                                {
                                    if (str9.StartsWith("F"))
                                    {
                                        f_objLinkListBURSAMALYSIAFAOScripMaster.AddNode(f_objTickerPlantBURSAMALYSIAFAOScripInfo);
                                    }
                                    continue;
                                }
                                if ((text2 != "OPTION") || !str9.StartsWith("O"))
                                {
                                    continue;
                                }
                                if ((str2 == "ALL") || (str2 == str8))
                                {
                                    f_objLinkListBURSAMALYSIAFAOScripMaster.AddNode(f_objTickerPlantBURSAMALYSIAFAOScripInfo);
                                }
                            }
                            continue;
                        }
                        // The request strike is always formatted with "0.0000", so this test for a
                        // missing point applies only under cultures that use another decimal
                        // separator.
                        if (!str4.Contains("."))
                        {
                            text = f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice.ToString();
                        }
                        else if (f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
                        {
                            // With no multiplier the stored integer strike is divided by 100, so
                            // 12345 becomes "123.4500".
                            num2 = Math.Round((double) (((double) f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice) / 100.0), 4);
                            if (f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier != 0)
                            {
                                // With a multiplier set, the strike is divided by 10 to its power
                                // instead, as in the strike list. For example, 25000 with a
                                // multiplier of 2 gives 250.
                                num2 = Math.Round((double) (((double) f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice) / ((double) 1)), 4) * (((double) 1) / Math.Pow((double) 10.0, (double) f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier));
                            }
                            text = num2.ToString("0.0000");
                        }
                        if (text3 != "")
                        {
                            if (((str7.StartsWith(str6) && (num6 == f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)) && ((text2 == "OPTION") && str9.StartsWith("O"))) && ((str4 == text) && ((num5 == nExpiryDate) || (num5 == 0))))
                            {
                                f_objLinkListBURSAMALYSIAFAOScripMaster.AddNode(f_objTickerPlantBURSAMALYSIAFAOScripInfo);
                            }
                        }
                        else if (((str7.StartsWith(str6) && (num6 == f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)) && ((text2 == "OPTION") && str9.StartsWith("O"))) && (str4 == text))
                        {
                            if ((num5 == nExpiryDate) || (num5 == 0))
                            {
                                f_objLinkListBURSAMALYSIAFAOScripMaster.AddNode(f_objTickerPlantBURSAMALYSIAFAOScripInfo);
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
            }
            return 0;
        }

        public short GetBURSAMALYSIACommodityFAOSymbolFTCode(ref ArrayList f_strArrayListSymbol)
        {
            IDictionaryEnumerator enumerator = this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable1.GetEnumerator();
            string text = "";
            while (enumerator.MoveNext())
            {
                text = (string) enumerator.Key;
                if (!f_strArrayListSymbol.Contains(text))
                {
                    f_strArrayListSymbol.Add(text + "~" + enumerator.Value);
                }
            }
            if (f_strArrayListSymbol.Count == 0)
            {
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOSymbol()", "GetBURSAMALYSIAFAOSymbol() Failed.", 0x23);
                return -1;
            }
            return 0;
        }

        public short GetBURSAMALYSIACommodityFAOSymbol(ref ArrayList f_strArrayListSymbol)
        {
            IDictionaryEnumerator enumerator = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
            string text = "";
            while (enumerator.MoveNext())
            {
                text = (string) enumerator.Key;
                if (!f_strArrayListSymbol.Contains(text))
                {
                    f_strArrayListSymbol.Add(text);
                }
            }
            if (f_strArrayListSymbol.Count == 0)
            {
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOSymbol()", "GetBURSAMALYSIAFAOSymbol() Failed.", 0x23);
                return -1;
            }
            return 0;
        }

        public short GetBURSAMALYSIACommodityFAOSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
        {
            IDictionaryEnumerator enumerator = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
            IDictionaryEnumerator enumerator2 = this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.GetEnumerator();
            string str = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string str2 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if (str2 == "")
            {
                str2 = "XX";
            }
            string str3 = "";
            double num = 0.0;
            double num2 = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            string str4 = num2.ToString("0.0000");
            int num4 = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            string text2 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            int num5 = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string str6 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string text3 = "";
            // A code symbol with an inner space is split into a base symbol and a suffix. "AB C1"
            // gives "AB" and "C1". A single trailing space is only trimmed.
            if (!str6.Contains(" ") || (str6.IndexOf(" ") == (str6.Length - 1)))
            {
                str = str6.Trim();
            }
            else
            {
                str = str6.Substring(0, str6.IndexOf(" "));
                text3 = str6.Substring(str6.IndexOf(" ")).Trim();
            }
            IDictionaryEnumerator enumerator3 = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
            while (enumerator3.MoveNext())
            {
                int num6 = (int) enumerator3.Value;
                string f_strPortfolioKey = "";
                if (-1 == CreatePortfolioKey(50, 1, num6, text2, num5, str2, ref f_strPortfolioKey))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOSymbol()", "CreatePortfolioKey() Failed.", 0x23);
                    continue;
                }
                string f_strBURSAMALYSIAFAOScripKey = "";
                if (-1 == CreateKey(50, 1, num6, ref f_strBURSAMALYSIAFAOScripKey))
                {
                    continue;
                }
                CBURSAMALAYSIACOMMODITYFAOScripDetail detail2 = new CBURSAMALAYSIACOMMODITYFAOScripDetail();
                if (1 == this.IsKeyExist(f_strBURSAMALYSIAFAOScripKey))
                {
                    detail2 = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[f_strBURSAMALYSIAFAOScripKey];
                }
                Hashtable hashtable3 = new Hashtable();
                if (this.m_objBURSAMALYSIAFAOFilteredHashTable.Contains(f_strPortfolioKey))
                {
                    hashtable3 = (Hashtable) this.m_objBURSAMALYSIAFAOFilteredHashTable[f_strPortfolioKey];
                }
                if (hashtable3.Count == 0)
                {
                    continue;
                }
                IDictionaryEnumerator enumerator4 = hashtable3.GetEnumerator();
                while (enumerator4.MoveNext())
                {
                    byte[] buffer = (byte[]) enumerator4.Value;
                    CTickerPlantBURSAMALAYSIAScripInfo info2 = new CTickerPlantBURSAMALAYSIAScripInfo();
                    if (-1 == detail2.GetBURSAMALAYSIACommodityFAOScripDetail(num6, buffer, info2))
                    {
                        continue;
                    }
                    string str7 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                    int nExpiryDate = info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                    string str8 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                    string str10 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
                    string item = str10;
                    if ((f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0.0) || (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0.0))
                    {
                        if (text3 != "")
                        {
                            if (((num4 == 0) || (num4 == nExpiryDate)) && (num5 == info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator))
                            {
                                if (text2 == "FUTURE")
                                {
                                    if (!f_strArrayListSymbol.Contains(item.ToUpper()))
                                    {
                                        // Display names are added and looked for in upper
                                        // case, so each appears once.
                                        f_strArrayListSymbol.Add(item.ToUpper());
                                    }
                                    continue;
                                }
                                if (((text2 == "OPTION") && ((str2 == "ALL") || (str2 == str8))) && !f_strArrayListSymbol.Contains(item))
                                {
                                    f_strArrayListSymbol.Add(item);
                                }
                            }
                        }
                        else if (((num4 == 0) || (num4 == nExpiryDate)) && (num5 == info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator))
                        {
                            if (text2 == "FUTURE")
                            {
                                if (!f_strArrayListSymbol.Contains(item.ToUpper()))
                                {
                                    f_strArrayListSymbol.Add(item.ToUpper());
                                }
                                continue;
                            }
                            if (((text2 == "OPTION") && ((str2 == "ALL") || (str2 == str8))) && !f_strArrayListSymbol.Contains(item.ToUpper()))
                            {
                                f_strArrayListSymbol.Add(item.ToUpper());
                            }
                        }
                        continue;
                    }
                    if (!str4.Contains("."))
                    {
                        str3 = info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice.ToString();
                    }
                    else if (info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
                    {
                        num = Math.Round((double) (((double) info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice) / 100.0), 4);
                        if (info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier != 0)
                        {
                            // Here the multiplier is a power of ten that the strike is divided by.
                            // For example, 250000 with a multiplier of 4 gives 25.0000.
                            num = Math.Round((double) (((double) info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice) / ((double) 1)), 4) * (((double) 1) / Math.Pow((double) 10.0, (double) info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier));
                        }
                        str3 = num.ToString("0.0000");
                    }
                    if (text3 != "")
                    {
                        if ((((str7.Equals(str) && item.StartsWith(text3)) && ((num5 == info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator) && (text2 == "OPTION"))) && ((str10.StartsWith("O") && (str4 == str3)) && ((num4 == nExpiryDate) || (num4 == 0)))) && !f_strArrayListSymbol.Contains(item))
                        {
                            f_strArrayListSymbol.Add(item.ToUpper());
                        }
                        continue;
                    }
                    if ((((str7.StartsWith(str) && item.StartsWith(text3)) && ((num5 == info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator) && (text2 == "OPTION"))) && ((str10.StartsWith("O") && (str4 == str3)) && ((num4 == nExpiryDate) || (num4 == 0)))) && !f_strArrayListSymbol.Contains(item.ToUpper()))
                    {
                        f_strArrayListSymbol.Add(item.ToUpper());
                    }
                }
            }
            return 0;
        }

        public short GetBURSAMALYSIACommodityFAOExchangeSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListExchangeSymbol)
        {
            IDictionaryEnumerator enumerator = this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.GetEnumerator();
            IDictionaryEnumerator enumerator2 = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
            string str2 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string str3 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            int num = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string str4 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            string text = "";
            string text2 = "";
            double num2 = 0.0;
            double num3 = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            string str5 = num3.ToString("0.0000");
            int num4 = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            if (str4 == "")
            {
                str4 = "XX";
            }
            while (enumerator.MoveNext())
            {
                string text3 = (string) enumerator.Key;
                string text4 = (string) enumerator.Value;
                // The inner enumerator is taken afresh, so it runs through the code table on every
                // outer pass.
                enumerator2 = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
                while (enumerator2.MoveNext())
                {
                    int num5 = (int) enumerator2.Value;
                    string f_strPortfolioKey = "";
                    if (-1 == CreatePortfolioKey(50, 1, num5, str3, num, str4, ref f_strPortfolioKey))
                    {
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOExchangeSymbol()", "CreatePortfolioKey() Failed.", 0x23);
                        continue;
                    }
                    string f_strBURSAMALYSIAFAOScripKey = "";
                    if (-1 == CreateKey(50, 1, num5, ref f_strBURSAMALYSIAFAOScripKey))
                    {
                        continue;
                    }
                    CBURSAMALAYSIACOMMODITYFAOScripDetail detail = new CBURSAMALAYSIACOMMODITYFAOScripDetail();
                    if (1 == this.IsKeyExist(f_strBURSAMALYSIAFAOScripKey))
                    {
                        detail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[f_strBURSAMALYSIAFAOScripKey];
                    }
                    Hashtable hashtable2 = new Hashtable();
                    if (this.m_objBURSAMALYSIAFAOFilteredHashTable.Contains(f_strPortfolioKey))
                    {
                        hashtable2 = (Hashtable) this.m_objBURSAMALYSIAFAOFilteredHashTable[f_strPortfolioKey];
                    }
                    if (hashtable2.Count == 0)
                    {
                        continue;
                    }
                    IDictionaryEnumerator enumerator3 = hashtable2.GetEnumerator();
                    while (enumerator3.MoveNext())
                    {
                        byte[] buffer = (byte[]) enumerator3.Value;
                        CTickerPlantBURSAMALAYSIAScripInfo info2 = new CTickerPlantBURSAMALAYSIAScripInfo();
                        if (-1 == detail.GetBURSAMALAYSIACommodityFAOScripDetail(num5, buffer, info2))
                        {
                            continue;
                        }
                        string str6 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                        int nExpiryDate = info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                        string str7 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                        string text6 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                        // The returned name is the text after the last ':' with each backslash
                        // shown as a space.
                        string text7 = text6.Substring(text6.LastIndexOf(':') + 1);
                        if (text7.Contains(@"\"))
                        {
                            text7 = text7.Replace(@"\", " ");
                        }
                        if ((f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0.0) || (f_objTickerPlantPortFolioInfo.m_nStrikePrice == 0.0))
                        {
                            if (text != "")
                            {
                                if (((str6.Equals(str2) && ((num4 == 0) || (num4 == nExpiryDate))) && (num == info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)) && ((str3 == "COMMODITYFAO") && text6.StartsWith("F")))
                                {
                                    if (!f_strArrayListExchangeSymbol.Contains(text7))
                                    {
                                        f_strArrayListExchangeSymbol.Add(text7);
                                    }
                                    continue;
                                }
                                if (((((str6.Equals(str2) && ((num4 == 0) || (num4 == nExpiryDate))) && (num == info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)) && ((str3 == "COMMODITYFAO") && text6.StartsWith("O"))) && ((str4 == "ALL") || (str4 == str7))) && !f_strArrayListExchangeSymbol.Contains(text7))
                                {
                                    f_strArrayListExchangeSymbol.Add(text7);
                                }
                            }
                            else if (str6.Equals(str2) && ((num4 == 0) || (num4 == nExpiryDate)) && (num == info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator))
                            {
                                if (((str3 == "FUTURE") && text6.StartsWith("F")) && !f_strArrayListExchangeSymbol.Contains(text7))
                                {
                                    f_strArrayListExchangeSymbol.Add(text7);
                                    continue;
                                }
                                if (((str3 == "COMMODITYFAO") && text6.StartsWith("O")) && ((((str4 == "ALL") || (str4 == str7)) && !f_strArrayListExchangeSymbol.Contains(text7)) && !f_strArrayListExchangeSymbol.Contains(text7)))
                                {
                                    f_strArrayListExchangeSymbol.Add(text7);
                                }
                            }
                            continue;
                        }
                        if (!str5.Contains("."))
                        {
                            text2 = info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice.ToString();
                        }
                        else if (info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
                        {
                            num2 = Math.Round((double) (((double) info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice) / 100.0), 4);
                            if (info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier != 0)
                            {
                                num2 = Math.Round((double) (((double) info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice) / ((double) 1)), 4) * (((double) 1) / Math.Pow((double) 10.0, (double) info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier));
                            }
                            text2 = num2.ToString("0.0000");
                        }
                        if (text != "")
                        {
                            if (((text4.Equals(str2) && ((num == info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator) && (str3 == "OPTION"))) && ((text6.StartsWith("O") && (str5 == text2)) && ((num4 == nExpiryDate) || (num4 == 0)))) && !f_strArrayListExchangeSymbol.Contains(text7))
                            {
                                f_strArrayListExchangeSymbol.Add(text7);
                            }
                            continue;
                        }
                        if ((text4.Equals(str2) && ((num == info2.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator) && (str3 == "OPTION"))) && (((text6.StartsWith("O") && (str5 == text2)) && ((num4 == nExpiryDate) || (num4 == 0))) && !f_strArrayListExchangeSymbol.Contains(text7)))
                        {
                            f_strArrayListExchangeSymbol.Add(text7);
                        }
                    }
                }
            }
            return 0;
        }

        private short ConvertStructToClassInfo(tagInfoFeedBURSAMALAYSIAScripInfo f_stInfoFeedBURSAMALAYSIAFAOScripinfo, CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFAOScripInfo)
        {
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.SegmentId;
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.FTCode;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettleDateLast = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.SettleDateLast;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ExpiryDate;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.StrikePrice;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nCurrencyCode = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.CurrencyCode;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettlementPrice = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.SettlementPrice;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.StrikePriceMultiplier;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.SessionIndicator;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.RealTimeProcessFlag;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFirstDeliveryDate = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.FirstDeliveryDate;
            f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastDeliveryDate = f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.LastDeliveryDate;
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol, 0, 0x15);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.Symbol, 0, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol, 0, 0x15);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.OptionType, 0, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.Description, 0, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription, 0, 0x65);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ShortSymbol, 0, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btShortSymbol, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.UniqueSymbol, 0, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btUniqueSymbol, 0, 0x1a);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ExchangeDescription, 0, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeDescription, 0, 0x65);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.DisplaySymbol, 0, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol, 0, 0x33);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ISIN, 0, f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btISIN, 0, 0x15);
            return 0;
        }

        public short GetBURSAMALYSIACommodityFAOExpiryDates(int f_nFTCode, string f_strExchangeSymbol, ref SortedList f_nSortedlistExpiryDates)
        {
            // The symbol must contain ':'. Without one, LastIndexOf returns -1 and the Substring
            // call throws.
            string str = f_strExchangeSymbol.Substring(0, f_strExchangeSymbol.LastIndexOf(':'));
            string str2 = f_strExchangeSymbol.Substring(f_strExchangeSymbol.LastIndexOf(':') + 1);
            int index = str2.LastIndexOf(@"\");
            if (index != -1)
            {
                str2 = str2.Substring(0, index);
            }
            string f_strBURSAMALYSIAFAOScripKey = "";
            if (-1 == CreateKey(50, 1, f_nFTCode, ref f_strBURSAMALYSIAFAOScripKey))
            {
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", "  GetBURSAMALYSIAFAOExpiryDates()", "CreateKey() Failed.", 0x23);
            }
            CLINKLIST links = new CLINKLIST();
            if (this.m_objBURSAMALYSIAFAOScripInfoHashtable.ContainsKey(f_strBURSAMALYSIAFAOScripKey))
            {
                CBURSAMALAYSIACOMMODITYFAOScripDetail detail = new CBURSAMALAYSIACOMMODITYFAOScripDetail();
                detail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[f_strBURSAMALYSIAFAOScripKey];
                detail.GetBURSAMALAYSIACommodityFAODetailRecords(links);
            }
            for (int i = 0; i < links.GetNoOfNodes(); i++)
            {
                CTickerPlantBURSAMALAYSIAScripInfo info = new CTickerPlantBURSAMALAYSIAScripInfo();
                info = (CTickerPlantBURSAMALAYSIAScripInfo) links.GetNode(i);
                if (info == null)
                {
                    continue;
                }
                string str3 = CCommonFunctions.RemoveTrailingNullChar(info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                string str4 = str3.Substring(0, str3.LastIndexOf(':'));
                string str5 = str3.Substring(str3.LastIndexOf(':') + 1);
                index = str5.LastIndexOf(@"\");
                if (index != -1)
                {
                    str5 = str5.Substring(0, index);
                }
                // The list is keyed by expiry, so each expiry appears once and the values come
                // back sorted by date. Each value holds the exchange symbol and the first delivery
                // date.
                if (((str5 == str2) && (str == str4)) && !f_nSortedlistExpiryDates.Contains(info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))
                {
                    object[] value = new object[] { str3, info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFirstDeliveryDate };
                    f_nSortedlistExpiryDates.Add(info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, value);
                }
            }
            return 0;
        }

        public short GetBURSAMALYSIAFAOExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable hashtable = new Hashtable();
            string text = "";
            string text2 = "";
            IDictionaryEnumerator enumerator = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
            int num = 0;
            text = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string str4 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if (str4 == "")
            {
                str4 = "XX";
            }
            double num2 = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            num2.ToString("0.0000");
            string str5 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            int num3 = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            IDictionaryEnumerator enumerator2 = this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.GetEnumerator();
            string str7 = "";
            string text6 = "";
            while (enumerator2.MoveNext())
            {
                text6 = (string) enumerator2.Key;
                if (text6.StartsWith(text, StringComparison.OrdinalIgnoreCase))
                {
                    enumerator2.Key.ToString();
                    str7 = enumerator2.Value.ToString();
                }
            }
            while (enumerator.MoveNext())
            {
                string text3 = (string) enumerator.Key;
                if (text2 != "")
                {
                    if (text3.Contains(str7))
                    {
                        num = (int) enumerator.Value;
                        if (!hashtable.Contains(num.ToString()))
                        {
                            hashtable.Add(num.ToString(), num);
                        }
                    }
                    continue;
                }
                if (text3.StartsWith(str7))
                {
                    num = (int) enumerator.Value;
                    if (!hashtable.Contains(num.ToString()))
                    {
                        hashtable.Add(num.ToString(), num);
                    }
                }
            }
            if (hashtable.Count == 0)
            {
                return 0;
            }
            IDictionaryEnumerator enumerator3 = hashtable.GetEnumerator();
            while (enumerator3.MoveNext())
            {
                int num5 = (int) enumerator3.Value;
                string f_strPortfolioKey = "";
                if (-1 == CreatePortfolioKey(50, 1, num5, str5, num3, str4, ref f_strPortfolioKey))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOExpiryDates()", "CreatePortfolioKey() Failed.", 0x23);
                    continue;
                }
                string f_strBURSAMALYSIAFAOScripKey = "";
                if (-1 != CreateKey(50, 1, num5, ref f_strBURSAMALYSIAFAOScripKey))
                {
                    CBURSAMALAYSIACOMMODITYFAOScripDetail detail = new CBURSAMALAYSIACOMMODITYFAOScripDetail();
                    if (1 == this.IsKeyExist(f_strBURSAMALYSIAFAOScripKey))
                    {
                        detail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[f_strBURSAMALYSIAFAOScripKey];
                    }
                    Hashtable hashtable2 = new Hashtable();
                    if (this.m_objBURSAMALYSIAFAOFilteredHashTable.Contains(f_strPortfolioKey))
                    {
                        hashtable2 = (Hashtable) this.m_objBURSAMALYSIAFAOFilteredHashTable[f_strPortfolioKey];
                    }
                    if (hashtable2.Count == 0)
                    {
                        continue;
                    }
                    IDictionaryEnumerator enumerator4 = hashtable2.GetEnumerator();
                    while (enumerator4.MoveNext())
                    {
                        byte[] buffer = (byte[]) enumerator4.Value;
                        CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFAOScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                        if (-1 == detail.GetBURSAMALAYSIACommodityFAOScripDetail(num5, buffer, f_objTickerPlantBURSAMALYSIAFAOScripInfo))
                        {
                            continue;
                        }
                        int nExpiryDate = f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                        if (f_nArrayExpiryDates.Contains(nExpiryDate))
                        {
                            continue;
                        }
                        string str8 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
                        string str9 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                        string text8 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                        if ((str8.StartsWith(text) && (num3 == f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)) && (((str5 == "FUTURE") || (str5 == "SPREAD")) && (str4 == str9)))
                        {
                            // When the requested name differs from the code symbol, only records
                            // whose upper-cased display name equals it are counted.
                            if (text != f_strSymbol)
                            {
                                if (str8.StartsWith(text) && (f_strSymbol == CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol).ToUpper()))
                                {
                                    if (!f_nArrayExpiryDates.Contains(nExpiryDate))
                                    {
                                        f_nArrayExpiryDates.Add(nExpiryDate);
                                    }
                                    continue;
                                }
                                continue;
                            }
                            if (str8.StartsWith(text) && !f_nArrayExpiryDates.Contains(nExpiryDate))
                            {
                                f_nArrayExpiryDates.Add(nExpiryDate);
                            }
                        }
                    }
                }
            }
            return 0;
        }

        public short GetBURSAMALYSIACommodityFAOContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListBURSAMALAYSIAFAOScripMaster)
        {
            SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo> list = new SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>();
            Hashtable hashtable2 = new Hashtable();
            Hashtable hashtable = new Hashtable();
            IDictionaryEnumerator enumerator = this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.GetEnumerator();
            IDictionaryEnumerator enumerator2 = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
            CLINKLIST clinklist = new CLINKLIST();
            int num = 0;
            int num2 = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string str4 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string str5 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            string str6 = Convert.ToString(f_objTickerPlantPortFolioInfo.m_nStrikePrice);
            string text = "";
            if (str5 == "")
            {
                str5 = "XX";
            }
            string text2 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string str = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            Hashtable hashtable3 = new Hashtable();
            string text4 = "";
            while (enumerator.MoveNext())
            {
                text4 = (string) enumerator.Key;
                // A prefix match ignoring case is used unless an exact match is requested; the
                // exact test is case-sensitive.
                if ((text4.StartsWith(str, StringComparison.OrdinalIgnoreCase) && !f_objTickerPlantPortFolioInfo.m_bExactStatus) || (text4.Equals(str) && f_objTickerPlantPortFolioInfo.m_bExactStatus))
                {
                    hashtable3.Add((string) enumerator.Key, (string) enumerator.Value);
                }
            }
            if (hashtable3.Count == 0)
            {
                return 0;
            }
            enumerator = hashtable3.GetEnumerator();
            while (enumerator.MoveNext())
            {
                string key = enumerator.Key.ToString();
                enumerator2 = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
                hashtable.Clear();
                while (enumerator2.MoveNext())
                {
                    string text3 = (string) enumerator2.Key;
                    if (this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.Contains(key))
                    {
                        text = this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable[key].ToString();
                    }
                    else
                    {
                        text = key;
                    }
                    if (text3.StartsWith(text))
                    {
                        num = (int) enumerator2.Value;
                        if (!hashtable.Contains(num.ToString()))
                        {
                            hashtable.Add(num.ToString(), num);
                        }
                    }
                }
                if (hashtable.Count == 0)
                {
                    // A display name that maps to no code ends the whole search with -1, dropping
                    // results gathered for earlier names.
                    return -1;
                }
                IDictionaryEnumerator enumerator3 = hashtable.GetEnumerator();
                while (enumerator3.MoveNext())
                {
                    int num3 = (int) enumerator3.Value;
                    string f_strPortfolioKey = "";
                    if (-1 == CreatePortfolioKey(50, 1, num3, text2, num2, str5, ref f_strPortfolioKey))
                    {
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOContractScripInfo()", " CreatePortfolioKey() Failed.", 0x23);
                        return -1;
                    }
                    string f_strBURSAMALYSIAFAOScripKey = "";
                    if (-1 == CreateKey(50, 1, num3, ref f_strBURSAMALYSIAFAOScripKey))
                    {
                        continue;
                    }
                    CBURSAMALAYSIACOMMODITYFAOScripDetail detail = new CBURSAMALAYSIACOMMODITYFAOScripDetail();
                    if (1 == this.IsKeyExist(f_strBURSAMALYSIAFAOScripKey))
                    {
                        detail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[f_strBURSAMALYSIAFAOScripKey];
                    }
                    Hashtable hashtable4 = new Hashtable();
                    if (this.m_objBURSAMALYSIAFAOFilteredHashTable.Contains(f_strPortfolioKey))
                    {
                        hashtable4 = (Hashtable) this.m_objBURSAMALYSIAFAOFilteredHashTable[f_strPortfolioKey];
                    }
                    if (hashtable4.Count == 0)
                    {
                        continue;
                    }
                    IDictionaryEnumerator enumerator5 = hashtable4.GetEnumerator();
                    while (enumerator5.MoveNext())
                    {
                        byte[] buffer = (byte[]) enumerator5.Value;
                        CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFAOScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                        if (-1 == detail.GetBURSAMALAYSIACommodityFAOScripDetail(num3, buffer, f_objTickerPlantBURSAMALYSIAFAOScripInfo))
                        {
                            continue;
                        }
                        string str8 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                        int nExpiryDate = f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                        string str9 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                        string text6 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                        string text7 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol).ToUpper();
                        string str11 = Convert.ToString(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice);
                        // The instrument must agree with the first letter of the exchange symbol:
                        // options with 'O', futures with 'F'.
                        if (((str8.Equals(text) && (num2 == f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)) && ((text2 == "OPTION") && text6.StartsWith("O") || (text2 == "FUTURE") && text6.StartsWith("F"))) && (str5 == str9))
                        {
                            if (text != key)
                            {
                                if (text7 == key)
                                {
                                    if (hashtable2.Contains(key))
                                    {
                                        if (f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate > 0)
                                        {
                                            // Results are grouped per display name into lists
                                            // sorted by expiry. An expiry of 0 or less is left out
                                            // of the grouped branches.
                                            list = new SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>();
                                            list = (SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>) hashtable2[key];
                                            if (!list.ContainsKey(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))
                                            {
                                                list.Add(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, f_objTickerPlantBURSAMALYSIAFAOScripInfo);
                                                hashtable2[key] = list;
                                            }
                                        }
                                        continue;
                                    }
                                    if (str6 != "")
                                    {
                                        if ((str6 != str11) || (f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate <= 0))
                                        {
                                            continue;
                                        }
                                        list = new SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>();
                                        if (!list.ContainsKey(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))
                                        {
                                            list.Add(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, f_objTickerPlantBURSAMALYSIAFAOScripInfo);
                                            hashtable2[key] = list;
                                        }
                                    }
                                    else if (f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate > 0)
                                    {
                                        list = new SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>();
                                        if (!list.ContainsKey(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))
                                        {
                                            list.Add(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, f_objTickerPlantBURSAMALYSIAFAOScripInfo);
                                            hashtable2[key] = list;
                                        }
                                    }
                                }
                                continue;
                            }
                            if (hashtable2.Contains(str8))
                            {
                                list = new SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>();
                                list = (SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>) hashtable2[key];
                                if (!list.ContainsKey(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))
                                {
                                    list.Add(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, f_objTickerPlantBURSAMALYSIAFAOScripInfo);
                                    hashtable2[key] = list;
                                }
                            }
                            else
                            {
                                list = new SortedList<int, CTickerPlantBURSAMALAYSIAScripInfo>();
                                if (!list.ContainsKey(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))
                                {
                                    list.Add(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate, f_objTickerPlantBURSAMALYSIAFAOScripInfo);
                                    hashtable2[key] = list;
                                }
                            }
                        }
                    }
                }
            }
            // One node is added per display name, and each node's value is the whole expiry-sorted
            // list.
            IDictionaryEnumerator enumerator7 = hashtable2.GetEnumerator();
            while (enumerator7.MoveNext())
            {
                f_objLinkListBURSAMALAYSIAFAOScripMaster.AddNode(enumerator7.Value);
            }
            return 0;
        }

        public short GetBURSAMALYSIACommodityFAOExpiryDates(string f_strSymbol, string f_strOptionType, ref ArrayList f_ArrayListExpiryDate)
        {
            IDictionaryEnumerator enumerator = this.m_objBURSAMALYSIAFAOScripInfoHashtable.GetEnumerator();
            CLINKLIST clinklist = new CLINKLIST();
            CTickerPlantBURSAMALAYSIAScripInfo info;
            CBURSAMALAYSIACOMMODITYFAOScripDetail detail;
            string str = "";
            string str2 = "";
            while (enumerator.MoveNext())
            {
                detail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) enumerator.Value;
                clinklist = new CLINKLIST();
                detail.GetBURSAMALAYSIACommodityFAODetailRecords(clinklist);
                for (int i = 0; i < clinklist.GetNoOfNodes(); i++)
                {
                    info = new CTickerPlantBURSAMALAYSIAScripInfo();
                    info = (CTickerPlantBURSAMALAYSIAScripInfo) clinklist.GetNode(i);
                    if (info != null)
                    {
                        str = CCommonFunctions.RemoveTrailingNullChar(info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                        str2 = CCommonFunctions.RemoveTrailingNullChar(info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                        string item = CCommonFunctions.RemoveTrailingNullChar(info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                        if (((!f_ArrayListExpiryDate.Contains(info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate) && str.StartsWith(f_strSymbol)) && str2.StartsWith(f_strOptionType)) && !f_ArrayListExpiryDate.Contains(info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))
                        {
                            f_ArrayListExpiryDate.Add(info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate);
                        }
                    }
                    // The inner loop stops at the first record whose symbol does not start with the
                    // request, so each store is scanned only while its leading records match.
                    if (!str.StartsWith(f_strSymbol))
                    {
                        break;
                    }
                }
            }
            return 0;
        }

        public short GetBURSAMALYSIACommodityFAOExpiryDates(string f_strSymbol, string f_strOptionType, string f_strInstrument, int f_nSessionIndicator, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable hashtable = new Hashtable();
            IDictionaryEnumerator enumerator = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
            CLINKLIST clinklist = new CLINKLIST();
            int num = 0;
            int num2 = f_nSessionIndicator;
            string str = f_strOptionType;
            string text = "";
            if (str == "")
            {
                str = "XX";
            }
            string str2 = f_strInstrument;
            while (enumerator.MoveNext())
            {
                string text2 = (string) enumerator.Key;
                // A known display name is turned into its symbol first; otherwise the input is
                // used directly as a symbol prefix.
                if (this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    text = this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable[f_strSymbol].ToString();
                }
                else
                {
                    text = f_strSymbol;
                }
                if (text2.StartsWith(text))
                {
                    num = (int) enumerator.Value;
                    if (!hashtable.Contains(num.ToString()))
                    {
                        hashtable.Add(num.ToString(), num);
                    }
                }
            }
            if (hashtable.Count == 0)
            {
                return -1;
            }
            IDictionaryEnumerator enumerator2 = hashtable.GetEnumerator();
            while (enumerator2.MoveNext())
            {
                int num3 = (int) enumerator2.Value;
                string f_strPortfolioKey = "";
                if (-1 == CreatePortfolioKey(50, 1, num3, str2, num2, str, ref f_strPortfolioKey))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOExpiryDates()", "CreatePortfolioKey() Failed.", 0x23);
                    continue;
                }
                string f_strBURSAMALYSIAFAOScripKey = "";
                if (-1 != CreateKey(50, 1, num3, ref f_strBURSAMALYSIAFAOScripKey))
                {
                    CBURSAMALAYSIACOMMODITYFAOScripDetail detail = new CBURSAMALAYSIACOMMODITYFAOScripDetail();
                    if (1 == this.IsKeyExist(f_strBURSAMALYSIAFAOScripKey))
                    {
                        detail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[f_strBURSAMALYSIAFAOScripKey];
                    }
                    Hashtable hashtable2 = new Hashtable();
                    if (this.m_objBURSAMALYSIAFAOFilteredHashTable.Contains(f_strPortfolioKey))
                    {
                        hashtable2 = (Hashtable) this.m_objBURSAMALYSIAFAOFilteredHashTable[f_strPortfolioKey];
                    }
                    if (hashtable2.Count == 0)
                    {
                        // A code with an empty portfolio bucket is skipped, and the other codes
                        // are still checked.
                        continue;
                    }
                    IDictionaryEnumerator enumerator3 = hashtable2.GetEnumerator();
                    while (enumerator3.MoveNext())
                    {
                        byte[] buffer = (byte[]) enumerator3.Value;
                        CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFAOScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                        if (-1 == detail.GetBURSAMALAYSIACommodityFAOScripDetail(num3, buffer, f_objTickerPlantBURSAMALYSIAFAOScripInfo))
                        {
                            continue;
                        }
                        string str3 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                        int nExpiryDate = f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                        string str4 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                        string text4 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                        // In exact mode the symbol must match in full and only futures or spreads
                        // count. Otherwise a prefix match on options or futures is used.
                        if (f_bExactmatch)
                        {
                            if (((str3.Equals(text) && (num2 == f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)) && (((str2 == "FUTURE") || (str2 == "SPREAD")) && (str == str4))) && !f_nArrayExpiryDates.Contains(nExpiryDate))
                            {
                                if (text != f_strSymbol)
                                {
                                    if ((str3 == text) && (f_strSymbol == CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol).ToUpper()))
                                    {
                                        if (!f_nArrayExpiryDates.Contains(nExpiryDate))
                                        {
                                            f_nArrayExpiryDates.Add(nExpiryDate);
                                        }
                                        continue;
                                    }
                                    continue;
                                }
                                if (!f_nArrayExpiryDates.Contains(nExpiryDate))
                                {
                                    f_nArrayExpiryDates.Add(nExpiryDate);
                                }
                            }
                            continue;
                        }
                        if ((str3.StartsWith(text) && (num2 == f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator)) && (((str2 == "COMMODITYFAO") && text4.StartsWith("O")) || ((str2 == "FUTURE") && text4.StartsWith("F"))))
                        {
                            if ((str == str4) && !f_nArrayExpiryDates.Contains(nExpiryDate))
                            {
                                f_nArrayExpiryDates.Add(nExpiryDate);
                            }
                            continue;
                        }
                    }
                }
            }
            return 0;
        }

        public short GetBURSAMALYSIACommodityFAOExpiryDate(int f_nFTCode, byte[] f_btExchangeSymbol, ref int f_nExpiryDate)
        {
            CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFAOScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
            string f_strBURSAMALYSIAFAOScripKey = "";
            CBURSAMALAYSIACOMMODITYFAOScripDetail detail = new CBURSAMALAYSIACOMMODITYFAOScripDetail();
            if (-1 == CreateKey(50, 1, f_nFTCode, ref f_strBURSAMALYSIAFAOScripKey))
            {
                CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOExpiryDate()", "CreateKey() Failed.", 0x23);
                return -1;
            }
            if (1 == this.IsKeyExist(f_strBURSAMALYSIAFAOScripKey))
            {
                detail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[f_strBURSAMALYSIAFAOScripKey];
                if (detail != null)
                {
                    if (-1 == detail.GetBURSAMALAYSIACommodityFAOScripDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantBURSAMALYSIAFAOScripInfo))
                    {
                        return -1;
                    }
                    f_nExpiryDate = f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                }
                return 0;
            }
            return -1;
        }

        public short GetBURSAMALYSIACommodityFAOExpiryDateForStrikePrice(string f_strSymbol, string f_strOptionType, int f_nSessionIndicator, string f_strStrikePrice, ref ArrayList f_nArrayExpiryDates)
        {
            Hashtable hashtable = new Hashtable();
            IDictionaryEnumerator enumerator = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
            CLINKLIST clinklist = new CLINKLIST();
            int num = 0;
            int num2 = f_nSessionIndicator;
            string text = "";
            double num3 = 0.0;
            string str2 = f_strOptionType;
            string text2 = "";
            if (str2 == "")
            {
                str2 = "XX";
            }
            string str = "OPTION";
            while (enumerator.MoveNext())
            {
                string text3 = (string) enumerator.Key;
                if (this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    text2 = this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable[f_strSymbol].ToString();
                }
                else
                {
                    text2 = f_strSymbol;
                }
                if (text3.StartsWith(text2))
                {
                    num = (int) enumerator.Value;
                    if (!hashtable.Contains(num.ToString()))
                    {
                        hashtable.Add(num.ToString(), num);
                    }
                }
            }
            if (hashtable.Count == 0)
            {
                return -1;
            }
            IDictionaryEnumerator enumerator2 = hashtable.GetEnumerator();
            while (enumerator2.MoveNext())
            {
                int num4 = (int) enumerator2.Value;
                string f_strPortfolioKey = "";
                if (-1 == CreatePortfolioKey(50, 1, num4, str, num2, str2, ref f_strPortfolioKey))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOExpiryDateForStrikePrice()", "CreatePortfolioKey() Failed.", 0x23);
                    continue;
                }
                string f_strBURSAMALYSIAFAOScripKey = "";
                if (-1 == CreateKey(50, 1, num4, ref f_strBURSAMALYSIAFAOScripKey))
                {
                    continue;
                }
                CBURSAMALAYSIACOMMODITYFAOScripDetail detail = new CBURSAMALAYSIACOMMODITYFAOScripDetail();
                if (1 == this.IsKeyExist(f_strBURSAMALYSIAFAOScripKey))
                {
                    detail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[f_strBURSAMALYSIAFAOScripKey];
                }
                Hashtable hashtable2 = new Hashtable();
                if (this.m_objBURSAMALYSIAFAOFilteredHashTable.Contains(f_strPortfolioKey))
                {
                    hashtable2 = (Hashtable) this.m_objBURSAMALYSIAFAOFilteredHashTable[f_strPortfolioKey];
                }
                if (hashtable2.Count == 0)
                {
                    continue;
                }
                IDictionaryEnumerator enumerator3 = hashtable2.GetEnumerator();
                while (enumerator3.MoveNext())
                {
                    byte[] buffer = (byte[]) enumerator3.Value;
                    CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFAOScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                    if (-1 == detail.GetBURSAMALAYSIACommodityFAOScripDetail(num4, buffer, f_objTickerPlantBURSAMALYSIAFAOScripInfo))
                    {
                        continue;
                    }
                    string str3 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                    int nExpiryDate = f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                    string str4 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                    string text6 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                    if (!f_strStrikePrice.Contains("."))
                    {
                        text = f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice.ToString();
                    }
                    else if (f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
                    {
                        num3 = f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice;
                        if (f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier != 0)
                        {
                            // With a multiplier set, the stored strike is divided by 10 to the power
                            // of it before being compared as "0.0000" text. A strike of 250000 with a
                            // multiplier of 4 gives "25.0000".
                            num3 = Math.Round((double) (((double) f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice) / ((double) 1)), 4) * (((double) 1) / Math.Pow((double) 10.0, (double) f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier));
                        }
                        text = num3.ToString("0.0000");
                    }
                    if ((((str3 == text2) && (f_strStrikePrice == text)) && ((num2 == f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator) && ((str == "OPTION") && text6.StartsWith("O")))) && (str2 == str4))
                    {
                        // Only the last two characters of the requested name are looked for in the
                        // exchange symbol. Input shorter than two characters throws here.
                        string str7 = f_strSymbol.Substring(f_strSymbol.Length - 2);
                        if (text6.Contains(str7) && !f_nArrayExpiryDates.Contains(nExpiryDate))
                        {
                            f_nArrayExpiryDates.Add(nExpiryDate);
                        }
                    }
                }
            }
            return 0;
        }

        public short GetBURSAMALYSIACommodityFAOQuickWatch(string f_strInstrument, string f_strSymbol, string f_strOptionType, string f_strStrikePrice, int f_nExpiryDate, int f_nSessionIndicator, ref CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAScripInfo)
        {
            Hashtable hashtable = new Hashtable();
            IDictionaryEnumerator enumerator = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
            int num = 0;
            int num2 = 0;
            double num3 = 0.0;
            string str = f_strOptionType;
            string text = "";
            // "N/A" and an empty option type both stand for futures keys using "XX".
            if ((str == "N/A") || (str == ""))
            {
                str = "XX";
            }
            while (enumerator.MoveNext())
            {
                string text2 = (string) enumerator.Key;
                if (this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.Contains(f_strSymbol))
                {
                    text = this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable[f_strSymbol].ToString();
                }
                else
                {
                    text = f_strSymbol;
                }
                if (text2.StartsWith(text))
                {
                    num = (int) enumerator.Value;
                    if (!hashtable.Contains(num.ToString()))
                    {
                        hashtable.Add(num.ToString(), num);
                    }
                }
            }
            if (hashtable.Count == 0)
            {
                return -1;
            }
            IDictionaryEnumerator enumerator2 = hashtable.GetEnumerator();
            while (enumerator2.MoveNext())
            {
                int num4 = (int) enumerator2.Value;
                string f_strPortfolioKey = "";
                if (-1 == CreatePortfolioKey(50, 1, num4, f_strInstrument, f_nSessionIndicator, str, ref f_strPortfolioKey))
                {
                    CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " GetBURSAMALYSIAFAOQuickWatch()", "CreatePortfolioKey() Failed.", 0x23);
                    return -1;
                }
                string f_strBURSAMALYSIAFAOScripKey = "";
                if (-1 == CreateKey(50, 1, num4, ref f_strBURSAMALYSIAFAOScripKey))
                {
                    continue;
                }
                CBURSAMALAYSIACOMMODITYFAOScripDetail detail = new CBURSAMALAYSIACOMMODITYFAOScripDetail();
                if (1 == this.IsKeyExist(f_strBURSAMALYSIAFAOScripKey))
                {
                    detail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[f_strBURSAMALYSIAFAOScripKey];
                }
                Hashtable hashtable2 = new Hashtable();
                if (this.m_objBURSAMALYSIAFAOFilteredHashTable.Contains(f_strPortfolioKey))
                {
                    hashtable2 = (Hashtable) this.m_objBURSAMALYSIAFAOFilteredHashTable[f_strPortfolioKey];
                }
                if (hashtable2.Count == 0)
                {
                    continue;
                }
                IDictionaryEnumerator enumerator3 = hashtable2.GetEnumerator();
                while (enumerator3.MoveNext())
                {
                    byte[] buffer = (byte[]) enumerator3.Value;
                    CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALYSIAFAOScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
                    if (-1 == detail.GetBURSAMALAYSIACommodityFAOScripDetail(num4, buffer, f_objTickerPlantBURSAMALYSIAFAOScripInfo))
                    {
                        continue;
                    }
                    string str5 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol);
                    string str6 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                    string str7 = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol);
                    num2 = f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator;
                    if ((f_strStrikePrice == "") && (f_strInstrument == "FUTURE"))
                    {
                        if ((((str5.Equals(text) && (f_nSessionIndicator == num2)) && (str == "XX")) && ((f_nExpiryDate == f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate) && (str7 == f_strSymbol))))
                        {
                            f_objTickerPlantBURSAMALAYSIAScripInfo = f_objTickerPlantBURSAMALYSIAFAOScripInfo;
                            // The first matching record is returned through the ref argument. The
                            // result is 0 whether or not anything matched.
                            break;
                        }
                        continue;
                    }
                    double num6 = 0.0;
                    if (f_strStrikePrice != "")
                    {
                        // The entered strike is scaled up to the stored integer form. "25.5" with
                        // a multiplier of 4 becomes 255000. Text that is not a number throws.
                        num6 = Convert.ToDouble(f_strStrikePrice);
                        // A zero stored strike is compared as zero.
                        num3 = 0.0;
                        if (f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
                        {
                            num3 = f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice;
                        }
                        if (f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier != 0)
                        {
                            num6 = Math.Round((double) (num6 * Math.Pow(10.0, (double) f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier)));
                        }
                    }
                    if ((((str5.Equals(text) && str6.StartsWith(str)) && ((num3 == num6) && (f_nExpiryDate == f_objTickerPlantBURSAMALYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate))) && ((f_nSessionIndicator == num2) && (str7 == f_strSymbol))))
                    {
                        f_objTickerPlantBURSAMALAYSIAScripInfo = f_objTickerPlantBURSAMALYSIAFAOScripInfo;
                        break;
                    }
                }
            }
            return 0;
        }

        public short GetBURSAMALYSIACommodityFAOStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nSessionIndicator, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            int num = 0;
            string text = "";
            if (this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable.Contains(f_strSymbol))
            {
                text = this.m_objBURSAMALYSIAFAOExchangeSymbolHashTable[f_strSymbol].ToString();
            }
            // Strike prices are listed only for options. Any other instrument returns an empty
            // list with success.
            if (f_strInstrument == "OPTION")
            {
                IDictionaryEnumerator enumerator = this.m_objBURSAMALYSIAFAOSymbolAndFTCodeHashTable.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    string text2 = (string) enumerator.Key;
                    if (text2.Equals(text))
                    {
                        num = (int) enumerator.Value;
                        break;
                    }
                }
            }
            if (num != 0)
            {
                string f_strBURSAMALYSIAFAOScripKey = "";
                if (-1 == CreateKey(50, 1, num, ref f_strBURSAMALYSIAFAOScripKey))
                {
                    return -1;
                }
                // The code taken from the symbol table is assumed to have a detail store; a
                // missing one gives a null here.
                CBURSAMALAYSIACOMMODITYFAOScripDetail detail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[f_strBURSAMALYSIAFAOScripKey];
                CLINKLIST links = new CLINKLIST();
                detail.GetBURSAMALAYSIACommodityFAODetailRecords(links);
                for (int i = 0; i < links.GetNoOfNodes(); i++)
                {
                    CTickerPlantBURSAMALAYSIAScripInfo info = new CTickerPlantBURSAMALAYSIAScripInfo();
                    info = (CTickerPlantBURSAMALAYSIAScripInfo) links.GetNode(i);
                    string str2 = CCommonFunctions.RemoveTrailingNullChar(info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol).ToUpper();
                    string str3 = CCommonFunctions.RemoveTrailingNullChar(info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
                    str3 = str3.Substring(str3.LastIndexOf(':') + 1);
                    string str4 = CCommonFunctions.RemoveTrailingNullChar(info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
                    if (f_strOptionType == str4)
                    {
                        int num3 = info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator;
                        if (((f_nSessionIndicator == num3) && (f_nExpiryDate == info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate)) && (f_strSymbol == str2))
                        {
                            // The integer strike is divided by 10 to the power of the multiplier
                            // and rounded to 4 places. For example, 250000 with a multiplier of 4
                            // gives 25.
                            double item = Math.Round(Math.Round((double) (((double) info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice) / ((double) 1)), 4) * (((double) 1) / Math.Pow(10.0, (double) info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier)), 4);
                            if (!f_nArrayStrikePrices.Contains(item))
                            {
                                f_nArrayStrikePrices.Add(item);
                            }
                        }
                    }
                }
            }
            if (f_nArrayStrikePrices.Count > 0)
            {
                // Sorting puts the doubles in ascending order for display.
                f_nArrayStrikePrices.Sort();
            }
            return 0;
        }

        private short ConvertClassToStructInfo(CTickerPlantBURSAMALAYSIAScripInfo f_objTickerPlantBURSAMALAYSIAFAOScripInfo, ref tagInfoFeedBURSAMALAYSIAScripInfo f_stInfoFeedBURSAMALAYSIAFAOScripinfo)
        {
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Each byte field is given a new array of the marshalled length before its copy, since
            // the fixed-size layout needs arrays of exactly that length.
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedBURSAMALAYSIAFAOScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.FTCode = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.SettleDateLast = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettleDateLast;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ExpiryDate = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.OptionType = new byte[3];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType, 0, f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.OptionType, 0, 3);
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.StrikePrice = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.CurrencyCode = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nCurrencyCode;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.SettlementPrice = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSettlementPrice;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.StrikePriceMultiplier = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.SessionIndicator = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nSessionIndicator;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ExchangeSymbol = new byte[0x15];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ExchangeSymbol, 0, 0x15);
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.Symbol = new byte[0x15];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btSymbol, 0, f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.Symbol, 0, 0x15);
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.Description = new byte[0x65];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription, 0, f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.Description, 0, 0x65);
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ShortSymbol = new byte[11];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btShortSymbol, 0, f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ShortSymbol, 0, 11);
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.UniqueSymbol = new byte[0x1a];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btUniqueSymbol, 0, f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.UniqueSymbol, 0, 0x1a);
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ExchangeDescription = new byte[0x65];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeDescription, 0, f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ExchangeDescription, 0, 0x65);
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.DisplaySymbol = new byte[0x33];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDisplaySymbol, 0, f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.DisplaySymbol, 0, 0x33);
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ISIN = new byte[0x15];
            Buffer.BlockCopy(f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btISIN, 0, f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.ISIN, 0, 0x15);
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.RealTimeProcessFlag = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRealTimeProcessFlag;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.FirstDeliveryDate = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFirstDeliveryDate;
            f_stInfoFeedBURSAMALAYSIAFAOScripinfo.ScripDetail.LastDeliveryDate = f_objTickerPlantBURSAMALAYSIAFAOScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastDeliveryDate;
            return 0;
        }

        /// <summary>
        /// This runs the same record numbering and time range updates as the loader, but without
        /// building any lookup table, and it does not skip records whose real-time flag is zero.
        /// </summary>
        public short ModifyTimeParameterForBURSAMALYSIACommodityFAOScripMasterFileInfo(CLINKLIST f_objBURSAMALAYSIAFAOScripMasterList, TransferType f_enumtransferType)
        {
            CTickerPlantBURSAMALAYSIAScripInfo info = null;
            int noOfNodes = f_objBURSAMALAYSIAFAOScripMasterList.GetNoOfNodes();
            if (f_enumtransferType == TransferType.LOAD_FROM_FILE)
            {
                this.m_nRecordNo = 0;
            }
            for (int i = 0; i < noOfNodes; i++)
            {
                if (i == 0)
                {
                    info = (CTickerPlantBURSAMALAYSIAScripInfo) f_objBURSAMALAYSIAFAOScripMasterList.GetFirstNode();
                }
                else
                {
                    info = (CTickerPlantBURSAMALAYSIAScripInfo) f_objBURSAMALAYSIAFAOScripMasterList.GetNextNode();
                }
                if (info != null)
                {
                    if (i == 0)
                    {
                        this.m_nMinTime = info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
                    }
                    if (f_enumtransferType == TransferType.LOAD_FROM_FILE)
                    {
                        info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = i + 1;
                        this.m_nRecordNo++;
                    }
                    else if (f_enumtransferType == TransferType.TRANSFER_TO_SD)
                    {
                        info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = 0;
                        this.m_nRecordNo = -1;
                    }
                    if (info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime > this.m_nMaxLastUpdatetime)
                    {
                        this.m_nMaxLastUpdatetime = info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
                    }
                    if (info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime < this.m_nMinTime)
                    {
                        this.m_nMinTime = info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nLastUpdateTime;
                    }
                }
            }
            return 0;
        }

        public short AddInChangeRecordsHashBURSAMALAYSIACommodityFAO(CLINKLIST f_objBURSAMALAYSIAFAOScripMasterList)
        {
            CTickerPlantBURSAMALAYSIAScripInfo info = null;
            int noOfNodes = f_objBURSAMALAYSIAFAOScripMasterList.GetNoOfNodes();
            for (int i = 0; i < noOfNodes; i++)
            {
                if (i == 0)
                {
                    info = (CTickerPlantBURSAMALAYSIAScripInfo) f_objBURSAMALAYSIAFAOScripMasterList.GetFirstNode();
                }
                else
                {
                    info = (CTickerPlantBURSAMALAYSIAScripInfo) f_objBURSAMALAYSIAFAOScripMasterList.GetNextNode();
                }
                if (info != null)
                {
                    string f_strBURSAMALYSIAFAOScripKey = "";
                    // This builds the detail class's own key, which also includes the exchange
                    // symbol, so two contracts sharing a code still get separate entries in the
                    // change table.
                    if (-1 == CBURSAMALAYSIACOMMODITYFAOScripDetail.CreateKey(50, 1, info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode, info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol, ref f_strBURSAMALYSIAFAOScripKey))
                    {
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " AddInChangeRecordsHashBURSAMALAYSIAFAO()", " CreateKey() Failed.", 0x23);
                        return -1;
                    }
                    // The latest change for a key is kept. A later change to the same contract
                    // before the next write replaces the earlier one.
                    if (!this.m_objUpdatedKeyHashTable.Contains(f_strBURSAMALYSIAFAOScripKey))
                    {
                        this.m_objUpdatedKeyHashTable.Add(f_strBURSAMALYSIAFAOScripKey, info);
                    }
                    else
                    {
                        this.m_objUpdatedKeyHashTable[f_strBURSAMALYSIAFAOScripKey] = info;
                    }
                }
            }
            return 0;
        }

        public short WriteBURSAMALAYSIACommodityFAOScrip()
        {
            try
            {
                string path = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\MarketViewTerminalMasters\BURSAMALAYSIACommodityFAOScripMaster.dat";
                FileStream fileStream = CGetBURSAMALAYSIACOMMODITYFAOScripFromFile.GetObj_CGetBURSAMALAYSIAScripFromFile().l_ReadFileBURSAMALAYSIAFAO;
                IDictionaryEnumerator enumerator = this.m_objUpdatedKeyHashTable.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    string key = enumerator.Key.ToString();
                    CTickerPlantBURSAMALAYSIAScripInfo info = new CTickerPlantBURSAMALAYSIAScripInfo();
                    info = (CTickerPlantBURSAMALAYSIAScripInfo) enumerator.Value;
                    string f_strBURSAMALYSIAFAOScripKey = "";
                    // The change table is keyed by code plus exchange symbol, but the master table
                    // is keyed by segment, instrument type and code only, so the short key is
                    // rebuilt here to find the detail store.
                    if (-1 == CreateKey(50, 1, info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode, ref f_strBURSAMALYSIAFAOScripKey))
                    {
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", " WriteBURSAMALAYSIAFAOScrip()", " CreateKey() Failed.", 0x23);
                        return -1;
                    }
                    if (this.m_objBURSAMALYSIAFAOScripInfoHashtable.ContainsKey(f_strBURSAMALYSIAFAOScripKey))
                    {
                        CBURSAMALAYSIACOMMODITYFAOScripDetail detail = (CBURSAMALAYSIACOMMODITYFAOScripDetail) this.m_objBURSAMALYSIAFAOScripInfoHashtable[f_strBURSAMALYSIAFAOScripKey];
                        int f_nOutRecNo = 0;
                        // The record number kept in the detail store for this exact key wins over
                        // the one carried by the changed record. The seek below depends on it, and
                        // a stale number would overwrite another contract's slot.
                        if (-1 != detail.GetBURSAMALAYSIACommodityFAOScripDetail(key, ref f_nOutRecNo))
                        {
                            if (info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo != f_nOutRecNo)
                            {
                                info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo = f_nOutRecNo;
                            }
                            tagInfoFeedBURSAMALAYSIAScripInfo f_stInfoFeedBURSAMALAYSIAScripinfo = new tagInfoFeedBURSAMALAYSIAScripInfo();
                            this.ConvertClassToStructInfo(info, ref f_stInfoFeedBURSAMALAYSIAScripinfo);
                            int num2 = Marshal.SizeOf(f_stInfoFeedBURSAMALAYSIAScripinfo);
                            byte[] buffer = new byte[num2];
                            IntPtr ptr = Marshal.AllocCoTaskMem(buffer.Length);
                            // Passing true lets the marshaller release whatever the block held
                            // before, and the block is freed right after its bytes are copied out.
                            Marshal.StructureToPtr(f_stInfoFeedBURSAMALAYSIAScripinfo, ptr, true);
                            Marshal.Copy(ptr, buffer, 0, buffer.Length);
                            Marshal.FreeCoTaskMem(ptr);
                            // Record numbers are 1-based, so record n starts (n - 1) record sizes
                            // into the file. With a 500-byte record, record 3 is written at offset
                            // 1000 and overwrites the old bytes in place rather than appending.
                            fileStream.Seek((long) ((info.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nRecordNo - 1) * num2), SeekOrigin.Begin);
                            fileStream.Write(buffer, 0, num2);
                        }
                    }
                    else
                    {
                        CErrorLog.WriteLog("BURSAMALAYSIAScripInfo.cs", "  WriteBURSAMALAYSIAFAOScrip()", "Key does not exist in Hash", 0x23);
                        return -1;
                    }
                }
                // The change table is cleared only after every queued record was written. An early
                // return or an exception leaves it full, so the same records are tried again on
                // the next call.
                this.m_objUpdatedKeyHashTable.Clear();
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
}
