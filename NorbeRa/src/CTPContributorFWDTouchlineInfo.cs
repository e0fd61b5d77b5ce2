/*
 * Indexes forward touchline records in two levels. An outer Hashtable keyed "17|2|FTCode" holds
 * one CTPContributorFWDTouchlineDetail per FTCode, and that detail keys each record by FTCode plus
 * composite symbol. UpdateTPContributorFWDTouchlineInfo routes a record into the bucket for its
 * FTCode, creating the bucket on first use. Get and Delete build the outer key from the FTCode and
 * pass the same FTCode and symbol down, so both levels must agree. Delete drops a bucket when its
 * last record goes, and CleanUp empties every bucket before clearing the outer table.
 */
using System;
using System.Collections.Generic;
using System.Collections;
namespace NorbeRa
{
    public class CTPContributorFWDTouchlineInfo
    {
        #region FileLevel Variables
        /// <summary>
        /// Maps outer keys to CTPContributorFWDTouchlineDetail buckets. Each bucket is added with
        /// one record already in it, and Delete removes it once its count reaches 0.
        /// </summary>
        private Hashtable m_objTPContributorFWDTouchlineInfoHashTable = new Hashtable();
        #endregion

        #region Private Methods
        private Int16 AddOrUpdateTPContributorFWDTouchlineInfo(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            string l_strTPContributorFWDTouchlineKey            = "" ;

            // Only the FTCode goes into the outer key; the composite symbol is left for the detail
            // level.
            if(-1 == CreateKey(17,2
                              ,f_objTickerPlantTPContributorsFOREXTouchline.m_nFTCode,ref l_strTPContributorFWDTouchlineKey))
            {
                return -1;
            }

            CTPContributorFWDTouchlineDetail l_objTPContributorFWDTouchlineDetail ;

            // The detail update's return value is not checked, so this method returns 0 whenever
            // the key was built.
            if(IsKeyExist(l_strTPContributorFWDTouchlineKey) == 1)
            {
                l_objTPContributorFWDTouchlineDetail = (CTPContributorFWDTouchlineDetail) m_objTPContributorFWDTouchlineInfoHashTable[l_strTPContributorFWDTouchlineKey] ;
                if(l_objTPContributorFWDTouchlineDetail !=null)
                {
                    l_objTPContributorFWDTouchlineDetail.UpdateTPContributorFWDTouchlineDetail(f_objTickerPlantTPContributorsFOREXTouchline) ;
                }
            }
            else
            {
                // A new bucket receives the record before it is added to the table.
                l_objTPContributorFWDTouchlineDetail = new CTPContributorFWDTouchlineDetail() ;
                if(l_objTPContributorFWDTouchlineDetail !=null)
                {
                    l_objTPContributorFWDTouchlineDetail.UpdateTPContributorFWDTouchlineDetail(f_objTickerPlantTPContributorsFOREXTouchline) ;
                    m_objTPContributorFWDTouchlineInfoHashTable.Add(l_strTPContributorFWDTouchlineKey,l_objTPContributorFWDTouchlineDetail) ;
                }
            }


            return 0;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// FTCode 1001 gives "17|2|1001", so every composite symbol sharing that FTCode lands in
        /// the same bucket. Always returns 0.
        /// </summary>
        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, ref string f_strTPContributorFWDTouchlineKey)
        {
            f_strTPContributorFWDTouchlineKey = f_nSegmentId.ToString() + '|'   +
                                                  f_nInstrumentType.ToString() + '|'   +
                                                  f_nFTCode.ToString();
            return 0;
        }
        private Int16 IsKeyExist(string f_strTPContributorFWDTouchlineKey)
        {
            if (!m_objTPContributorFWDTouchlineInfoHashTable.ContainsKey(f_strTPContributorFWDTouchlineKey))
            {
                return 0;
            }
            return 1;
        }
        /// <summary>
        /// Returns -1 if no bucket exists for the FTCode or if the bucket has no entry for the
        /// symbol. Otherwise the caller's object is filled and 0 is returned.
        /// </summary>
        public Int16 GetTPContributoprFWDTouchlineInfo(Int32 f_nFTCode, byte[] f_btCompositeSymbol, CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {

            string l_strTPContributorFWDTouchlineKey = "";
            CTPContributorFWDTouchlineDetail l_objTPContributorFWDTouchlineDetail = new CTPContributorFWDTouchlineDetail();

            if (-1 == CreateKey(17, 2, f_nFTCode, ref l_strTPContributorFWDTouchlineKey))
            {
                return -1;
            }
            if (1 == IsKeyExist(l_strTPContributorFWDTouchlineKey))
            {
                l_objTPContributorFWDTouchlineDetail = (CTPContributorFWDTouchlineDetail)m_objTPContributorFWDTouchlineInfoHashTable[l_strTPContributorFWDTouchlineKey];
                if (l_objTPContributorFWDTouchlineDetail != null)
                {
                    // The detail level rebuilds its own "17|2|FTCode|symbol" key from these same
                    // arguments.
                    if (-1 == l_objTPContributorFWDTouchlineDetail.GetTPContributorFWDTouchlineDetail(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXTouchline))
                    {
                        return -1;
                    }
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        public Int16 UpdateTPContributorFWDTouchlineInfo(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            if (-1 == AddOrUpdateTPContributorFWDTouchlineInfo(f_objTickerPlantTPContributorsFOREXTouchline))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Removes one record, then removes the bucket if it is now empty. Returns -1 when either
        /// the bucket or the symbol is missing.
        /// </summary>
        public Int16 DeleteTPContributorFWDTouchlineInfo(Int32 f_nFTCode,byte[] f_btCompositeSymbol)
        {
            string l_strTPContributorFWDTouchlineKey = "";
            CTPContributorFWDTouchlineDetail l_objTPContributorFWDTouchlineDetail;

            if (-1 == CreateKey(17, 2, f_nFTCode, ref l_strTPContributorFWDTouchlineKey))
            {
                return -1;
            }
            if (1 == IsKeyExist(l_strTPContributorFWDTouchlineKey))
            {
                l_objTPContributorFWDTouchlineDetail = (CTPContributorFWDTouchlineDetail)m_objTPContributorFWDTouchlineInfoHashTable[l_strTPContributorFWDTouchlineKey];
                if (l_objTPContributorFWDTouchlineDetail != null)
                {
                    if (-1 == (l_objTPContributorFWDTouchlineDetail.DeleteTPContributorFWDTouchlineDetail(f_nFTCode, f_btCompositeSymbol)))
                    {
                        return -1;
                    }
                    // Dropping the empty bucket keeps the outer table from holding buckets with no
                    // records, in which a later Get would find the FTCode but fail on the symbol.
                    if (l_objTPContributorFWDTouchlineDetail.GetDetailHashCount() == 0)
                    {
                        m_objTPContributorFWDTouchlineInfoHashTable.Remove(l_strTPContributorFWDTouchlineKey);
                    }
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }
        /// <summary>
        /// Empties each bucket before clearing the outer table. The loop only reads values through
        /// the enumerator, and Clear comes after it because changing a Hashtable during enumeration
        /// throws InvalidOperationException.
        /// </summary>
        public Int16 CleanUp()
        {
            CTPContributorFWDTouchlineDetail l_objTPContributorFWDTouchlineDetail;
            IDictionaryEnumerator l_objIDictionaryEnumerator = m_objTPContributorFWDTouchlineInfoHashTable.GetEnumerator();
            while(l_objIDictionaryEnumerator.MoveNext())
            {
                l_objTPContributorFWDTouchlineDetail = (CTPContributorFWDTouchlineDetail)l_objIDictionaryEnumerator.Value;
                l_objTPContributorFWDTouchlineDetail.CleanUp();
            }
            m_objTPContributorFWDTouchlineInfoHashTable.Clear() ;
            return 0;
        }
        #endregion
    }
}
