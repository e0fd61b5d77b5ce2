/*
 * Keeps an in-memory catalogue of SGX FAO scrips in one hashtable, keyed by a string built from
 * segment 45, instrument type 1, the FT code and the exchange symbol. Writes go through
 * UpdateSGXFAOScripDetail into AddOrUpdateSGXFAOScrip, which either refreshes an existing entry
 * while keeping its record number or stores a new one, numbering it from a counter the caller
 * holds. Lookups either rebuild the key from FT code and symbol or take a ready-made key, and copy
 * the stored data into an object the caller supplies. GetSGXDetailRecords copies every entry into
 * a linked list, and CleanUp empties the table.
 */
using TickerPlant_Common;

namespace TickerPlant_SGX
{
    public class CSGXFAOScripDetail
    {
        #region Private Data Members
        /// <summary>
        /// Maps each composite key string to its CSGXFAOScrip; values are only ever added non-null,
        /// after a failed existence check, so Hashtable.Add never meets a duplicate key here.
        /// </summary>
        private System.Collections.Hashtable    m_objSGXFAOScripDetailHashtable    = new System.Collections.Hashtable();
        #endregion  Private Data Members

        #region Private Functions
        private short AddOrUpdateSGXFAOScrip(                           CTickerPlantSGXScripInfo  f_objTickerPlantSGXScripInfo
                                            ,   ref int                             f_nRecordNo
                                            )
        {
            string  strSGXFAOScripKey = "";

            // Both the insert and the lookup paths must build the key with the same 45 and 1, or
            // stored scrips could not be found again.
            if (-1 == CreateKey ( 45            // FAO segment
                                ,    1			// Set only for Futures currently	
                                ,	f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nFTCode 
                                ,	f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol
                                ,	ref strSGXFAOScripKey)
                                )
            {
                CErrorLog.WriteLog("SGXScripInfo.cs"," AddOrUpdateSGXFAOScrip()", "CreateKey() Failed.", 29);
                return -1;

            }

            CSGXFAOScrip  objSGXFAOScrip;

            if(1 ==  IsKeyExist(strSGXFAOScripKey))
            {
                objSGXFAOScrip  = (CSGXFAOScrip) m_objSGXFAOScripDetailHashtable[strSGXFAOScripKey];
                if(null != objSGXFAOScrip)
                {
                        
                    // A scratch object is used so the stored entry's current values can be read
                    // without touching the caller's incoming data.
                    CTickerPlantSGXScripInfo objExistingTickerPlantSGXScripInfo=new CTickerPlantSGXScripInfo();

                    objSGXFAOScrip.GetSGXFAOScrip(objExistingTickerPlantSGXScripInfo);

                    // Carries the record number given at first insert over to the new data, so an
                    // update never renumbers an existing scrip.
                    f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nRecordNo = objExistingTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nRecordNo;
  
                    objSGXFAOScrip.UpdateSGXFAOScrip(f_objTickerPlantSGXScripInfo);
                }
            }
            else
            {
                objSGXFAOScrip = new CSGXFAOScrip();

                if(null != objSGXFAOScrip)
                {

                    // A number is assigned only when the incoming record has none (0) and the
                    // caller's counter is not -1; the pre-increment also advances the caller's
                    // counter, e.g. a counter of 7 gives the record 8 and leaves the counter at 8.
                    if (0 == f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nRecordNo && -1 != f_nRecordNo)
                    {
                        f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nRecordNo = ++f_nRecordNo;
                    }

                    objSGXFAOScrip.UpdateSGXFAOScrip(f_objTickerPlantSGXScripInfo);

                    // Reached only after IsKeyExist returned 0, so this insert does not collide
                    // with an existing key.
                    m_objSGXFAOScripDetailHashtable.Add(strSGXFAOScripKey, objSGXFAOScrip);
                }
            }

            return 0;
        }
        #endregion  Private Functions

        #region Public Functions
        public static short CreateKey(    int                   f_nSegmentId
                                    ,     int                   f_nInstrumentType
                                    ,     int                   f_nFTCode
                                    ,     byte[]                 f_btExchangeSymbol
                                    ,     ref string            f_strSGXFAOScripKey
                                    )
        {

            // Fields are joined with '|' in this fixed order; for FT code 1234 and a symbol that
            // RemoveTrailingNullChar turns into "ABC", the key is "45|1|1234|ABC".
            f_strSGXFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);

            return (0);
        }

        /// <summary>
        /// Reports presence as 1 or 0 rather than a bool, matching the short status codes the
        /// callers compare against.
        /// </summary>
        private short IsKeyExist(string      f_strSGXFAOScripKey)
        {
            if(!m_objSGXFAOScripDetailHashtable.ContainsKey(f_strSGXFAOScripKey))
            {
                return 0;
            }

            return 1;
        }

        public short CleanUp()
        {
            m_objSGXFAOScripDetailHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// Returns -1 when no entry matches, leaving the caller's object as it was; on a hit the
        /// stored data is copied into it.
        /// </summary>
        public short GetSGXFAOScripDetail(       int          f_nFTCode
            ,                                   byte[]        f_btExchangeSymbol
            ,                                   CTickerPlantSGXScripInfo f_objTickerPlantSGXScripInfo)
        {

            string  strSGXFAOScripKey  =  "";

            if( -1 == CreateKey(           45 // FAO segment
                                ,         1	// Set only for Futures currently	
                                ,        f_nFTCode 
                                ,        f_btExchangeSymbol
                                , ref    strSGXFAOScripKey)
                               )
            {
                CErrorLog.WriteLog("SGXScripInfo.cs"," GetSGXFAOScripDetail()", "CreateKey() Failed.", 29);
                return -1;
            }

            if ( 1 == IsKeyExist ( strSGXFAOScripKey ) )
            {
                
                CSGXFAOScrip objSGXFAOScrip      = (CSGXFAOScrip)m_objSGXFAOScripDetailHashtable[strSGXFAOScripKey];
                if(null  != objSGXFAOScrip)
                {
                    objSGXFAOScrip.GetSGXFAOScrip(f_objTickerPlantSGXScripInfo);
                }   
               
            }
            else
            {
                return -1;
            }
            
            return 0;
        }

        /// <summary>
        /// The key must already be in the exact format CreateKey produces, since it is used as
        /// given with no rebuilding.
        /// </summary>
        public short GetSGXFAOScripDetail(                                  string   f_strSGXFAOKey 
                                         ,                                  CTickerPlantSGXScripInfo f_objTickerPlantSGXScripInfo)
        {
            string  strSGXFAOScripKey  = f_strSGXFAOKey;

            if ( 1 == IsKeyExist ( strSGXFAOScripKey ) )
            {
                
                CSGXFAOScrip objSGXFAOScrip      = (CSGXFAOScrip)m_objSGXFAOScripDetailHashtable[strSGXFAOScripKey];
                if(null  != objSGXFAOScrip)
                {
                    objSGXFAOScrip.GetSGXFAOScrip(f_objTickerPlantSGXScripInfo);
                }   
               
            }
            else
            {
                return -1;
            }
            
            return 0;
        }

        /// <summary>
        /// On a hit, hands back the entry's file position narrowed to int; on a miss returns -1 and
        /// leaves f_nRecordPosition unchanged.
        /// </summary>
        public short GetSGXFAOScripDetail(                                    string   f_strSGXFAOKey 
                                         ,                                ref int f_nRecordPosition)
        {

            CTickerPlantSGXScripInfo objNASDAQScripInfo  = new CTickerPlantSGXScripInfo();
            string strSGXFAOScripKey  = f_strSGXFAOKey;

            if ( 1 == IsKeyExist ( strSGXFAOScripKey ) )
            {
                
                CSGXFAOScrip objSGXFAOScrip      = (CSGXFAOScrip)m_objSGXFAOScripDetailHashtable[strSGXFAOScripKey];
                if(null  != objSGXFAOScrip)
                {
                    objSGXFAOScrip.GetSGXFAOScrip(objNASDAQScripInfo);
                    f_nRecordPosition = (int)objSGXFAOScrip.m_longPositionInFile;
                }   
               
            }
            else
            {
                return -1;

            }           
            return 0;
        }

        /// <summary>
        /// Public entry point for writes; the record counter is passed by reference so numbers keep
        /// rising across calls.
        /// </summary>
        public short UpdateSGXFAOScripDetail(      CTickerPlantSGXScripInfo f_objTickerPlantSGXScripInfo
                                            , ref int           f_nRecordNo)
        {
            if ( -1 == AddOrUpdateSGXFAOScrip ( f_objTickerPlantSGXScripInfo, ref f_nRecordNo) )
            {
                    CErrorLog.WriteLog("SGXScripInfo.cs"," UpdateSGXFAOScripDetail()", "AddOrUpdateSGXFAOScrip() Failed.", 29);
                    return -1;
            }
            return 0;
        }

        public short GetSGXDetailRecords(CLINKLIST f_objLinkListSGXFAOScripMaster)
        {
            // Hashtable enumeration order is unspecified, so nodes reach the list in no particular
            // key or record-number order.
            System.Collections.IDictionaryEnumerator objEnumerator       = m_objSGXFAOScripDetailHashtable.GetEnumerator();

	        while(objEnumerator.MoveNext())
	        {
		        CSGXFAOScrip objSGXFAOScrip;
                // A fresh object per entry is needed because each one is handed to the list as its
                // own node, and reusing one would make all nodes share the last entry's data.
                CTickerPlantSGXScripInfo objTickerPlantSGXScripInfo = new CTickerPlantSGXScripInfo();

		        objSGXFAOScrip        = (CSGXFAOScrip)objEnumerator.Value ;

                objSGXFAOScrip.GetSGXFAOScrip(objTickerPlantSGXScripInfo); 

                if(null != objTickerPlantSGXScripInfo)
                {
			        f_objLinkListSGXFAOScripMaster.AddNode(objTickerPlantSGXScripInfo);
		        }
	        }

	        return (0);
        }
        #endregion Public Functions

    }
}
