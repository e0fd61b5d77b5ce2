/*
 * Indexes spot touchline records in two levels. The outer Hashtable maps "17|1|FTCode" to a
 * CTPContributorSpotTouchlineDetail, which in turn maps FTCode plus composite symbol to a single
 * record. Updates find or create the bucket for the record's FTCode and hand the record to it. Get
 * and Delete build the outer key and pass the FTCode and symbol down so the bucket can rebuild its
 * own key. Deleting the last record in a bucket removes the bucket, and CleanUp empties each
 * bucket before clearing the outer map.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace NorbeRa
{
    public class CTPContributorSpotTouchlineInfo
    {
         #region FileLevel Variables
         /// <summary>
         /// Has no access modifier, so the field is private by default. Its values are
         /// CTPContributorSpotTouchlineDetail buckets, each added with one record already in it.
         /// </summary>
         Hashtable m_objTPContributorSpotTouchlineInfoHashTable = new Hashtable() ;
         #endregion   

        #region Private Methods
        /// <summary>
        /// Upserts through the FTCode bucket and returns 0 once the key is built, whatever the
        /// bucket's own update returns.
        /// </summary>
        private Int16 AddOrUpdateTPConributorSpotTouchlineInfo(CLorvaDexTPContributorsFOREXTouchline  f_objTPContributorsSpotFOREXTouchline)
        {
            string l_strTPContributorSpotTouchlineKey = "" ;
            // The outer key uses only the FTCode, so all symbols with one FTCode share a bucket.
            if(-1 == CreateKey(17,1
                              ,f_objTPContributorsSpotFOREXTouchline.m_nFTCode,ref l_strTPContributorSpotTouchlineKey))
            {
                return -1;
            }

            CTPContributorSpotTouchlineDetail l_objTPContributorSpotTouchlineDetail ;
            if(IsKeyExist(l_strTPContributorSpotTouchlineKey) == 1)
            {
                l_objTPContributorSpotTouchlineDetail = (CTPContributorSpotTouchlineDetail) m_objTPContributorSpotTouchlineInfoHashTable[l_strTPContributorSpotTouchlineKey] ;
                if(l_objTPContributorSpotTouchlineDetail !=null)
                {
                    l_objTPContributorSpotTouchlineDetail.UpdateTPContributorSpotTouchlineDetail(f_objTPContributorsSpotFOREXTouchline) ;
                }
            }
            else
            {
                // A new bucket receives the record before it is put in the map, so this path never
                // adds an empty bucket.
                l_objTPContributorSpotTouchlineDetail = new CTPContributorSpotTouchlineDetail() ;
                if(l_objTPContributorSpotTouchlineDetail !=null)
                {
                    l_objTPContributorSpotTouchlineDetail.UpdateTPContributorSpotTouchlineDetail(f_objTPContributorsSpotFOREXTouchline) ;
                    m_objTPContributorSpotTouchlineInfoHashTable.Add(l_strTPContributorSpotTouchlineKey,l_objTPContributorSpotTouchlineDetail) ;
                }
            }


            return 0;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// FTCode 250 yields "17|1|250". Always returns 0.
        /// </summary>
        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, ref string f_strTPContributorSpotTouchlineKey)
        {
            f_strTPContributorSpotTouchlineKey = f_nSegmentId.ToString() + '|'   +
                                                  f_nInstrumentType.ToString()  + '|'   +
                                                  f_nFTCode.ToString() ;
            return 0;
        }
        /// <summary>
        /// 1 when present, 0 when absent.
        /// </summary>
        private Int16 IsKeyExist(string f_strTPContributorSpotTouchlineKey)
        {
            if(!m_objTPContributorSpotTouchlineInfoHashTable.ContainsKey(f_strTPContributorSpotTouchlineKey))
            {
                return 0;
            }
            return 1;
        }
        /// <summary>
        /// Returns -1 when the FTCode has no bucket or the bucket lacks the symbol. On success the
        /// caller's object is filled and 0 is returned.
        /// </summary>
        public Int16 GetTPContributorSpotTouchlineInfo(Int32 f_nFTCode,byte[] f_btCompositeSymbol,CLorvaDexTPContributorsFOREXTouchline f_objTPContributorsSpotFOREXTouchline)
        {

            string l_strTPContributorSpotTouchlineKey  = "" ;
            CTPContributorSpotTouchlineDetail l_objTPContributorSpotTouchlineDetail = new CTPContributorSpotTouchlineDetail() ;
            
            if(-1 == CreateKey(17,1,f_nFTCode,ref l_strTPContributorSpotTouchlineKey))
            {
                return -1;
            }
            if(1 == IsKeyExist(l_strTPContributorSpotTouchlineKey))
            {
                l_objTPContributorSpotTouchlineDetail=(CTPContributorSpotTouchlineDetail) m_objTPContributorSpotTouchlineInfoHashTable[l_strTPContributorSpotTouchlineKey] ;
                if(l_objTPContributorSpotTouchlineDetail !=null)
                {
                    // The bucket rebuilds "17|1|FTCode|symbol" from these arguments.
                    if(-1 == l_objTPContributorSpotTouchlineDetail.GetTPContributorTouchlineDetail(f_nFTCode,f_btCompositeSymbol, f_objTPContributorsSpotFOREXTouchline))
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
        public Int16 UpdateTPContributorSpotTouchlineInfo(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            if(-1 == AddOrUpdateTPConributorSpotTouchlineInfo(f_objTickerPlantTPContributorsFOREXTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes one record and returns -1 if the bucket or the symbol is missing, leaving the
        /// map unchanged in that case.
        /// </summary>
        public Int16 DeleteTPContributorSpotTouchlineInfo(Int32 f_nFTCode,byte[] f_btCompositeSymbol)
        {
            string l_strTPContributorSpotTouchlineKey  = "" ;
            CTPContributorSpotTouchlineDetail l_objTPContributorSpotTouchlineDetail ;

            if(-1 == CreateKey(17,1,f_nFTCode,ref l_strTPContributorSpotTouchlineKey))
            {
                return -1;
            }
            if(1 == IsKeyExist(l_strTPContributorSpotTouchlineKey))
            {
                l_objTPContributorSpotTouchlineDetail=(CTPContributorSpotTouchlineDetail) m_objTPContributorSpotTouchlineInfoHashTable[l_strTPContributorSpotTouchlineKey] ;
                if(l_objTPContributorSpotTouchlineDetail !=null)
                {
                    if(-1 == (l_objTPContributorSpotTouchlineDetail.DeleteTPContributorSpotTouchlineDetail(f_nFTCode,f_btCompositeSymbol)))
                    {
                        return -1;
                    }
                    // Once the bucket's count reaches 0 it is removed, so a later update for this
                    // FTCode builds a fresh bucket.
                    if(l_objTPContributorSpotTouchlineDetail.GetDetailHashCount() == 0)
                    {
                        m_objTPContributorSpotTouchlineInfoHashTable.Remove(l_strTPContributorSpotTouchlineKey) ;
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
        /// Each bucket is cleared through the enumerator first. The outer Clear comes after the
        /// loop because changing a Hashtable while enumerating it throws InvalidOperationException.
        /// </summary>
        public Int16 CleanUp()
        {
            CTPContributorSpotTouchlineDetail l_objTPContributorSpotTouchlineDetail ;
            IDictionaryEnumerator l_objIDictionaryEnumerator = m_objTPContributorSpotTouchlineInfoHashTable.GetEnumerator();
            while (l_objIDictionaryEnumerator.MoveNext())
            {
                l_objTPContributorSpotTouchlineDetail  = (CTPContributorSpotTouchlineDetail)l_objIDictionaryEnumerator.Value;                
                l_objTPContributorSpotTouchlineDetail.CleanUp() ;
            }
            m_objTPContributorSpotTouchlineInfoHashTable.Clear() ;
            return 0;
        }
        #endregion
    }
}
