using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
    /// <summary>
    /// What the MIFOR, MIOIS and TDR scrip details share with the cross currency one: two indexes
    /// from key to the record's 1-based number in its master file. One key is segment|type|FT
    /// code|symbol and keeps the first source seen; the other adds |source (the key the stores'
    /// change lists are built with) and keeps one entry per source. Records are read from the file
    /// on demand.
    /// </summary>
    public abstract class CTPContributorsFOREXScripPositionDetail
    {
        private Hashtable m_objScripDetailHashTable = new Hashtable();
        private Hashtable m_objScripDetailWithSourceHashTable = new Hashtable();

        /// <summary>
        /// Key with source, segment|type|FT code|symbol|source with trailing nulls removed, the
        /// same as the cross currency detail's (the MIOIS and TDR stores build their change keys
        /// with that one, the MIFOR store with this).
        /// </summary>
        public static short CreateSourceKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btCompositeSymbol, byte[] f_btSource, ref string f_strScripWithSourceKey)
        {
            return CTPContributorsCrossCurrencyScripDetail.CreateSourceKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btCompositeSymbol, f_btSource, ref f_strScripWithSourceKey);
        }

        /// <summary>
        /// Instrument type the detail keys its records under (17 is the segment of all of them).
        /// </summary>
        protected abstract int GetInstrumentType();

        /// <summary>
        /// Reads record f_longPositionInFile of the detail's master file into the object.
        /// </summary>
        protected abstract short GetStructureFromFile(long f_longPositionInFile, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo);

        /// <summary>
        /// Indexes the record as the cross currency detail does: a record with no number yet
        /// (0) takes the next one, f_nRecordNo + 1, and advances the caller's count; a count of -1
        /// hands out no numbers. A source already indexed keeps its number.
        /// </summary>
        protected short UpdateScripDetail(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo, ref int f_nRecordNo)
        {
            string l_strKey = "";
            string l_strSourceKey = "";
            CTickerPlantTPContributorsFOREXScripDetail l_objScripDetail = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail;

            CTPContributorsCrossCurrencyScripDetail.CreateKey(17, GetInstrumentType(), l_objScripDetail.m_nFTCode, l_objScripDetail.m_btCompositeSymbol, ref l_strKey);
            CreateSourceKey(17, GetInstrumentType(), l_objScripDetail.m_nFTCode, l_objScripDetail.m_btCompositeSymbol, l_objScripDetail.m_btSource, ref l_strSourceKey);

            if (m_objScripDetailWithSourceHashTable.ContainsKey(l_strSourceKey))
            {
                l_objScripDetail.m_nRecordNo = (int)(long)m_objScripDetailWithSourceHashTable[l_strSourceKey];
            }
            else
            {
                if (l_objScripDetail.m_nRecordNo == 0 && f_nRecordNo != -1)
                {
                    l_objScripDetail.m_nRecordNo = ++f_nRecordNo;
                }
                m_objScripDetailWithSourceHashTable.Add(l_strSourceKey, (long)l_objScripDetail.m_nRecordNo);
            }

            if (!m_objScripDetailHashTable.ContainsKey(l_strKey))
            {
                m_objScripDetailHashTable.Add(l_strKey, (long)l_objScripDetail.m_nRecordNo);
            }
            return 0;
        }

        /// <summary>
        /// Reads the record indexed for this FT code and symbol; -1 when none is.
        /// </summary>
        protected short GetScripDetail(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            string l_strKey = "";
            CTPContributorsCrossCurrencyScripDetail.CreateKey(17, GetInstrumentType(), f_nFTCode, f_btCompositeSymbol, ref l_strKey);
            if (!m_objScripDetailHashTable.ContainsKey(l_strKey))
            {
                return -1;
            }
            long l_longPositionInFile = (long)m_objScripDetailHashTable[l_strKey];
            GetStructureFromFile(l_longPositionInFile, f_objTickerPlantTPContributorsFOREXScripInfo);
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = (int)l_longPositionInFile;
            return 0;
        }

        /// <summary>
        /// Adds a new object for each indexed instrument, read from the file, to the list.
        /// </summary>
        protected short GetDetailRecords(CLINKLIST f_objLinkListScripMasterDetail)
        {
            IDictionaryEnumerator l_objEnumerator = m_objScripDetailHashTable.GetEnumerator();
            while (l_objEnumerator.MoveNext())
            {
                CTickerPlantTPContributorsFOREXScripInfo l_objTickerPlantTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                GetStructureFromFile((long)l_objEnumerator.Value, l_objTickerPlantTPContributorsFOREXScripInfo);
                l_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = (int)(long)l_objEnumerator.Value;
                f_objLinkListScripMasterDetail.AddNode(l_objTickerPlantTPContributorsFOREXScripInfo);
            }
            return 0;
        }

        /// <summary>
        /// Gives the record number indexed under a key with source; -1 when the key is unknown.
        /// </summary>
        protected short GetScripDetail(string f_strScripWithSourceKey, ref int f_nRecordPosition)
        {
            if (!m_objScripDetailWithSourceHashTable.ContainsKey(f_strScripWithSourceKey))
            {
                return -1;
            }
            f_nRecordPosition = (int)(long)m_objScripDetailWithSourceHashTable[f_strScripWithSourceKey];
            return 0;
        }
    }
}
