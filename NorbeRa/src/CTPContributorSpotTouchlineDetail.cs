/*
 * Stores the spot touchline records of one FTCode bucket, one CTPContributorsSpotTouchline per key
 * "17|1|FTCode|symbol". UpdateTPContributorSpotTouchlineDetail inserts a record on first sight and
 * refreshes it later. GetTPContributorTouchlineDetail fills a caller's object from the stored
 * entry, and DeleteTPContributorSpotTouchlineDetail removes one key. GetDetailHashCount tells
 * CTPContributorSpotTouchlineInfo when this bucket has become empty. Instrument type 1 is fixed in
 * every key here, which keeps spot keys distinct from the forward ones built with 2.
 */
using System;
using System.Collections.Generic;
using System.Collections;
namespace NorbeRa
{
    public class CTPContributorSpotTouchlineDetail
    {
        #region File Level Variables

        /// <summary>
        /// Untyped map from key strings to CTPContributorsSpotTouchline holders; every read casts
        /// the value.
        /// </summary>
        private Hashtable m_objTPContributorSpotTouchlineDetailHashTable = new Hashtable();

        #endregion

        #region Private Methods
        /// <summary>
        /// Builds the key from the record's FTCode and composite symbol, then either refreshes the
        /// existing holder or creates and inserts a new one. Returns 0 once the key is built.
        /// </summary>
        private Int16 AddOrUpdateTPContributorTouchlineDetail(CLorvaDexTPContributorsFOREXTouchline f_objTPContributorsSpotFOREXTouchline)
        {
            string l_strTPContributorTouchlineKey            = "" ;
            // The constants 17 and 1 must be the same in Get and Delete for their lookups to hit
            // this entry.
            if(-1 == CreateKey(17,1
                              ,f_objTPContributorsSpotFOREXTouchline.m_nFTCode,f_objTPContributorsSpotFOREXTouchline.m_btCompositeSymbol,ref l_strTPContributorTouchlineKey))
            {
                return -1;
            }

            CTPContributorsSpotTouchline              l_objTPContributorSpotTouchline ;

            // Updating in place leaves the same holder object in the table.
            if(IsKeyExist(l_strTPContributorTouchlineKey) == 1)
            {
                l_objTPContributorSpotTouchline = (CTPContributorsSpotTouchline) m_objTPContributorSpotTouchlineDetailHashTable[l_strTPContributorTouchlineKey] ;
                if(l_objTPContributorSpotTouchline !=null)
                {
                    l_objTPContributorSpotTouchline.UpdateTPContributorTouchline(f_objTPContributorsSpotFOREXTouchline) ;
                }
            }
            else
            {
                // The holder is filled first and then added; the key was already checked to be
                // absent, so Add does not hit a duplicate.
                l_objTPContributorSpotTouchline = new CTPContributorsSpotTouchline() ;
                if(l_objTPContributorSpotTouchline !=null)
                {
                    l_objTPContributorSpotTouchline.UpdateTPContributorTouchline(f_objTPContributorsSpotFOREXTouchline) ;
                    m_objTPContributorSpotTouchlineDetailHashTable.Add(l_strTPContributorTouchlineKey,l_objTPContributorSpotTouchline) ;
                }
            }


            return 0;
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Example: segment 17, type 1, FTCode 250 and a symbol whose trimmed text is S give
        /// "17|1|250|S". Always returns 0.
        /// </summary>
        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, byte[] f_btCompositeSymbol, ref string f_strTPContributorTouchlineKey)
        {
            f_strTPContributorTouchlineKey = f_nSegmentId.ToString() + '|'   +
                                                  f_nInstrumentType.ToString() + '|'    +
                                                  f_nFTCode.ToString()    + '|'    +
                                                  CCommonFunctions.RemoveTrailingNullChar(f_btCompositeSymbol);
            return 0;
        }
        /// <summary>
        /// 1 means present and 0 means absent.
        /// </summary>
        private Int16 IsKeyExist(string f_strTPContributorTouchlineKey)
        {
            if(!m_objTPContributorSpotTouchlineDetailHashTable.ContainsKey(f_strTPContributorTouchlineKey))
            {
                return 0;
            }
            return 1;
        }
        /// <summary>
        /// Returns -1 if the key is absent or the holder's Get reports -1. Otherwise the caller's
        /// object holds the stored record and 0 is returned.
        /// </summary>
        public Int16 GetTPContributorTouchlineDetail(Int32 f_nFTCode,byte[] f_btCompositeSymbol,CLorvaDexTPContributorsFOREXTouchline f_objTPContributorsSpotFOREXTouchline)
        {

            string l_strTPContributorTouchlineKey            = "" ;
            CTPContributorsSpotTouchline               l_objTPContributorSpotTouchline = new CTPContributorsSpotTouchline() ;
            
            if(-1 == CreateKey(17,1,f_nFTCode,f_btCompositeSymbol,ref l_strTPContributorTouchlineKey))
            {
                return -1;
            }
            if(1 == IsKeyExist(l_strTPContributorTouchlineKey))
            {
                l_objTPContributorSpotTouchline=(CTPContributorsSpotTouchline) m_objTPContributorSpotTouchlineDetailHashTable[l_strTPContributorTouchlineKey] ;
                // A null stored value would skip the fill but still return 0.
                if(l_objTPContributorSpotTouchline !=null)
                {
                    if(-1 == l_objTPContributorSpotTouchline.GetTPContributorTouchline(f_objTPContributorsSpotFOREXTouchline))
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
        public Int16 UpdateTPContributorSpotTouchlineDetail(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            if(-1 == AddOrUpdateTPContributorTouchlineDetail(f_objTickerPlantTPContributorsFOREXTouchline))
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Returns -1 when no entry exists for this FTCode and symbol; otherwise it removes the
        /// entry and returns 0.
        /// </summary>
        public Int16 DeleteTPContributorSpotTouchlineDetail(Int32 f_nFTCode,byte[] f_btCompositeSymbol)
        {
            string l_strTPContributorTouchlineKey = "";

            if (-1 == CreateKey(17, 1, f_nFTCode, f_btCompositeSymbol, ref l_strTPContributorTouchlineKey))
            {
                return -1;
            }
            if (IsKeyExist(l_strTPContributorTouchlineKey) == 0)
            {
                return -1;
            }
            m_objTPContributorSpotTouchlineDetailHashTable.Remove(l_strTPContributorTouchlineKey);
            return 0;
        }
        public Int16 CleanUp()
        {
            m_objTPContributorSpotTouchlineDetailHashTable.Clear() ;
            return 0;
        }
        /// <summary>
        /// Checked by the info level after a delete to decide whether to drop this bucket.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objTPContributorSpotTouchlineDetailHashTable.Count;
        }
        #endregion
    }
}
