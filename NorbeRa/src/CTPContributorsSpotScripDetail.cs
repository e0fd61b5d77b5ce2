/*
 * Indexes spot scrips in two Hashtables of CTPContributorsSpotScrip position holders, while the
 * record contents themselves stay in the master file. One table is keyed by segment, instrument
 * type, FTCode and composite symbol, and the other adds the source to that key.
 * AddOrUpdateTPContributorsSpotScrip, reached through UpdateTPContributorsSpotScripDetail, fills
 * both tables, assigns record numbers from a counter the caller holds, and registers the symbol in
 * CTerminalConstants.m_objSymbolDescrAllForex. The lookup methods find a holder by key and read
 * its record from the file on every call, so each get goes to disk through the shared reader.
 * Cleanup empties both tables and leaves the file as it is.
 */
using System;
using System.Collections;

namespace NorbeRa
{
    public class CTPContributorsSpotScripDetail
    {
        #region Private Member Variables

        /// <summary>
        /// Maps segment|instrument|FTCode|symbol to a position holder, giving one entry per symbol
        /// whatever its source.
        /// </summary>
        private Hashtable m_objTPContributorsSpotScripDetailHashTable = new Hashtable();
        /// <summary>
        /// Maps the same key with |source appended to a position holder, giving one entry per pair
        /// of symbol and source.
        /// </summary>
        private Hashtable m_objTPContributorsSpotScripDetailWithSourceHashTable = new Hashtable();

        #endregion //Private member variables

        #region Constructors

        public CTPContributorsSpotScripDetail()
        {

        }

        #endregion //Constructors

        #region Public methods

        /// <summary>
        /// Joins the four parts with '|', taking the symbol as text from
        /// CCommonFunctions.RemoveTrailingNullChar; for example, segment 17, instrument 1, FTCode 5
        /// and symbol text EURUSD give 17|1|5|EURUSD. The key is returned through the ref string,
        /// and the method returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btCompositeSymbol, ref string f_strTPContributorsSpotScripKey)
        {
            f_strTPContributorsSpotScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);
            return 0;
        }

        /// <summary>
        /// Returns 1 if the key is in the symbol table and 0 if it is not.
        /// </summary>
        private short IsKeyExist(string f_strTPContributorsSpotScripKey)
        {
            if (false == m_objTPContributorsSpotScripDetailHashTable.ContainsKey(f_strTPContributorsSpotScripKey))
                return 0;
            else
                return 1;
        }


        /// <summary>
        /// Builds the same key as CreateKey with the source text appended, so the example above
        /// with source text ABC becomes 17|1|5|EURUSD|ABC.
        /// </summary>
        public static short CreateSourceKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btCompositeSymbol, byte[] f_btCompositeSource, ref string f_strTPContributorsSpotScripWithSourceKey)
        {
            f_strTPContributorsSpotScripWithSourceKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol) + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSource);
            return 0;
        }

        private short IsSourceKeyExist(string f_strTPContributorsSpotScripWithSourceKey)
        {
            if (false == m_objTPContributorsSpotScripDetailWithSourceHashTable.ContainsKey(f_strTPContributorsSpotScripWithSourceKey))
                return 0;
            else
                return 1;
        }
        
        /// <summary>
        /// Empties both tables; the records in the master file are not changed.
        /// </summary>
        public short Cleanup()
        {
            m_objTPContributorsSpotScripDetailHashTable.Clear();
            m_objTPContributorsSpotScripDetailWithSourceHashTable.Clear();
            return 0;
        }

        /// <summary>
        /// Registers one scrip in both tables. f_nRecordNo is the caller's running record counter:
        /// when it is -1, or when the scrip already has a nonzero m_nRecordNo, that record number
        /// becomes the position; otherwise new entries are numbered from the counter. Returns 0, or
        /// -1 if any exception occurs.
        /// </summary>
        private short AddOrUpdateTPContributorsSpotScrip(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo, ref int f_nRecordNo)
        {
            string l_strTPContributorsSpotScripKey = "";
            string l_strTPContributorsSpotScripWithSourceKey = "";
            string l_strTPContributorsSpotScripWithFTCode = "";

            try
            {
                // Segment 17 and instrument type 1 are fixed for every key built in this class.
                if (-1 == CreateKey(17, 1,  f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode,  f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol, ref l_strTPContributorsSpotScripKey))
                {
                    return -1;
                }

                // A key that already exists keeps its holder unchanged; only a new key gets a
                // holder here.
                if (1 != IsKeyExist(l_strTPContributorsSpotScripKey))
                {
                    CTPContributorsSpotScrip l_objTPContributorsSpotScrip = new CTPContributorsSpotScrip();
                    if (l_objTPContributorsSpotScrip != null)
                    {
                        if (f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo == 0
                            && f_nRecordNo != -1)
                        {
                            // For an unnumbered scrip this holder points at counter + 1 without
                            // advancing the counter, and m_nRecordNo is then reset to 0 so that
                            // the source step below still sees an unnumbered scrip. With counter
                            // 10 and a new symbol and source, this holder gets 11, and the step
                            // below raises the counter to 11 and gives the scrip and its source
                            // holder 11 too.
                            f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = f_nRecordNo + 1; //CC010
                            l_objTPContributorsSpotScrip.UpdateTPContributorsSpotScrip(f_objTickerPlantTPContributorsFOREXScripInfo);
                            f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = 0;
                        }
                        else
                        {
                            l_objTPContributorsSpotScrip.UpdateTPContributorsSpotScrip(f_objTickerPlantTPContributorsFOREXScripInfo);
                        }
                        m_objTPContributorsSpotScripDetailHashTable.Add(l_strTPContributorsSpotScripKey, l_objTPContributorsSpotScrip);
                    }
                }
                //CC008 Starts
                if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol) != "" &&
                    CTerminalConstants.m_objSymbolDescrAllForex != null)
                {
                    // The upper-cased symbol with .FX appended (eurusd becomes EURUSD.FX) is
                    // mapped to the key plus "@@" plus the FOREX segment number. This runs for new
                    // and existing keys alike, but only when the symbol text is non-empty and the
                    // lookup object exists.
                    l_strTPContributorsSpotScripWithFTCode = (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol) + ".FX").ToUpper();

                    CTerminalConstants.m_objSymbolDescrAllForex.AddOrUpdateNode(l_strTPContributorsSpotScripWithFTCode, l_strTPContributorsSpotScripKey + "@@" + (int)FullOrProTerminalSegments.FOREX);
                }
                //CC008 Ends



                if (-1 == CreateSourceKey(17, 1, f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nFTCode,  f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btCompositeSymbol,  f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_btSource, ref l_strTPContributorsSpotScripWithSourceKey))
                {
                    return -1;
                }

                // For a known pair of symbol and source, GetTPContributorsSpotScrip reads the
                // record and stamps it with the holder's own position, and that number is copied
                // onto the incoming scrip, so an update reuses the existing slot and the counter
                // stays the same.
                if (1 == IsSourceKeyExist(l_strTPContributorsSpotScripWithSourceKey))
                {
                    CTPContributorsSpotScrip l_objTPContributorsSpotScrip = (CTPContributorsSpotScrip)m_objTPContributorsSpotScripDetailWithSourceHashTable[l_strTPContributorsSpotScripWithSourceKey];
                    if (l_objTPContributorsSpotScrip != null)
                    {
                        CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                        l_objTPContributorsSpotScrip.GetTPContributorsSpotScrip(l_objTickerPlantTPContributorsFOREXScripInfo);
                        f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo;
                        l_objTPContributorsSpotScrip.UpdateTPContributorsSpotScrip(f_objTickerPlantTPContributorsFOREXScripInfo);
                    }
                }
                else
                {
                    CTPContributorsSpotScrip l_objTPContributorsSpotScrip = new CTPContributorsSpotScrip();
                    if (l_objTPContributorsSpotScrip != null)
                    {
                        if (f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo == 0
                            && f_nRecordNo != -1)
                        {
                            // The pre-increment advances the caller's counter first, so the new
                            // record takes counter + 1 and the caller's counter then equals that
                            // number.
                            f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = ++f_nRecordNo;
                        }
                        l_objTPContributorsSpotScrip.UpdateTPContributorsSpotScrip(f_objTickerPlantTPContributorsFOREXScripInfo);
                        m_objTPContributorsSpotScripDetailWithSourceHashTable.Add(l_strTPContributorsSpotScripWithSourceKey, l_objTPContributorsSpotScrip);
                    }
                }
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Thin wrapper that returns -1 if registration failed and 0 otherwise; the caller's
        /// counter is advanced through the ref parameter.
        /// </summary>
        public short UpdateTPContributorsSpotScripDetail(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo, ref int f_nRecordNo)
        {
            if (-1 == AddOrUpdateTPContributorsSpotScrip(f_objTickerPlantTPContributorsFOREXScripInfo, ref f_nRecordNo))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Looks up by FTCode and symbol under the fixed segment and instrument, and fills the
        /// caller's object from the file; returns -1 if the key is absent.
        /// </summary>
        public short GetTPContributorsSpotScripDetail(int f_nFTCode, Byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            string l_strTPContributorsSpotScripKey = "";
            CTPContributorsSpotScrip l_objTPContributorsSpotScrip = new CTPContributorsSpotScrip();

            if (-1 == CreateKey(17, 1, f_nFTCode, f_btCompositeSymbol, ref l_strTPContributorsSpotScripKey))
            {
                return -1;
            }

            if (1 == IsKeyExist(l_strTPContributorsSpotScripKey))
            {
                l_objTPContributorsSpotScrip = (CTPContributorsSpotScrip)m_objTPContributorsSpotScripDetailHashTable[l_strTPContributorsSpotScripKey];
                if (l_objTPContributorsSpotScrip != null)
                {
                    l_objTPContributorsSpotScrip.GetTPContributorsSpotScrip(f_objTickerPlantTPContributorsFOREXScripInfo);
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Same lookup using a key the caller has already built in the CreateKey format.
        /// </summary>
        public short GetTPContributorsSpotScripDetail(string f_strTPContributorsSpotKey, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {

            string l_strTPContributorsSpotScripKey = f_strTPContributorsSpotKey;
            CTPContributorsSpotScrip l_objTPContributorsSpotScrip = new CTPContributorsSpotScrip();

            if (1 == IsKeyExist(l_strTPContributorsSpotScripKey))
            {
                l_objTPContributorsSpotScrip = (CTPContributorsSpotScrip)m_objTPContributorsSpotScripDetailHashTable[l_strTPContributorsSpotScripKey];
                if (l_objTPContributorsSpotScrip != null)
                {
                    l_objTPContributorsSpotScrip.GetTPContributorsSpotScrip(f_objTickerPlantTPContributorsFOREXScripInfo);
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Appends one newly read object for each entry of the symbol table, in Hashtable
        /// enumeration order, which is unspecified; each entry costs one file read, and the source
        /// table is not listed.
        /// </summary>
        public short GetTPContributorsSpotScripDetail(CLINKLIST f_objLinkListTPContributorsSpotScripMaster)
        {
            IDictionaryEnumerator l_enumHashtable = m_objTPContributorsSpotScripDetailHashTable.GetEnumerator();
            CTPContributorsSpotScrip l_objTPContributorsSpotScrip;
            while (l_enumHashtable.MoveNext())
            {
                l_objTPContributorsSpotScrip = (CTPContributorsSpotScrip)l_enumHashtable.Value;
                CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                l_objTPContributorsSpotScrip.GetTPContributorsSpotScrip(l_objTickerPlantTPContributorsFOREXScripInfo);
                f_objLinkListTPContributorsSpotScripMaster.AddNode(l_objTickerPlantTPContributorsFOREXScripInfo);
            }
            return 0;
        }

        public short GetTPContributorsSpotDetailRecords(CLINKLIST f_objListTPContributorsSpotScripMasterDetail)
        {
            IDictionaryEnumerator l_enumHashtable = m_objTPContributorsSpotScripDetailHashTable.GetEnumerator();
            CTPContributorsSpotScrip l_objTPContributorsSpotScrip;
                CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                while (l_enumHashtable.MoveNext())
                {
                    // A new object for each entry, so every list node is a separate instance
                    // rather than one object filled again and again.
                    l_objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();//CC002
                    l_objTPContributorsSpotScrip = (CTPContributorsSpotScrip)l_enumHashtable.Value;
                    l_objTPContributorsSpotScrip.GetTPContributorsSpotScrip(l_objTickerPlantTPContributorsFOREXScripInfo);
                    if (l_objTickerPlantTPContributorsFOREXScripInfo != null)//CC001
                    {
                        f_objListTPContributorsSpotScripMasterDetail.AddNode(l_objTickerPlantTPContributorsFOREXScripInfo);
                    }
                }
            return 0;
        }

        /// <summary>
        /// Looks up a symbol-and-source key and returns its position through f_nRecordPosition; the
        /// record is also read into a local object that is then discarded. If the key is absent,
        /// the method returns -1 and f_nRecordPosition keeps the value passed in.
        /// </summary>
        public short GetTPContributorsSpotScripDetail(string f_strTPContributorsSpotWithSourceKey, ref int f_nRecordPosition)
        {
            CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
            string l_strTPContributorsSpotScripWithSourceKey = f_strTPContributorsSpotWithSourceKey;
            CTPContributorsSpotScrip l_objTPContributorsSpotScrip = new CTPContributorsSpotScrip();

            if (1 == IsSourceKeyExist(l_strTPContributorsSpotScripWithSourceKey))
            {
                l_objTPContributorsSpotScrip = (CTPContributorsSpotScrip)m_objTPContributorsSpotScripDetailWithSourceHashTable[l_strTPContributorsSpotScripWithSourceKey];
                if (l_objTPContributorsSpotScrip != null)
                {
                    l_objTPContributorsSpotScrip.GetTPContributorsSpotScrip(l_objTickerPlantTPContributorsFOREXScripInfo);
                    f_nRecordPosition = (int)l_objTPContributorsSpotScrip.m_longPositionInFile;
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }
        #endregion //Public methods
    }
}
