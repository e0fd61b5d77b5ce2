/*
 * Keeps an in-memory store of DGCX futures-and-options touchline records, keyed by a
 * pipe-separated string built from fixed segment and instrument values plus the contract fields.
 * Incoming CTickerPlantDGCXTouchline data enters through UpdateDGCXFAOTouchlineDetail, which
 * either refreshes the stored CDGCXFAOTouchline for that key or creates and stores a new one.
 * Lookups and deletes rebuild the same key from the contract fields, so a record is found only
 * when callers pass exactly the field values it was stored with. Each method reports its outcome
 * as a short, with 0 for success and -1 for failure or a missing key.
 */
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_DGCX
{
	/// <summary>
	/// Summary description for CDGCXFAOTouchlineDetail.
	/// </summary>
	public class CDGCXFAOTouchlineDetail
	{
        /// <summary>
        /// Maps each key string from CreateKey to its CDGCXFAOTouchline record; the non-generic
        /// Hashtable stores plain objects, so every read casts back to CDGCXFAOTouchline.
        /// </summary>
        private Hashtable m_objDGCXFAOTouchlineDetailHashtable = new Hashtable();        

        /// <summary>
        /// Builds the key from the incoming data, then either updates the record already stored
        /// under it in place or creates a new record, fills it through UpdateDGCXFAOTouchline and
        /// adds it, so one key never holds more than one record.
        /// </summary>
        private short AddOrUpdateDGCXFAOTouchlineDetail(CTickerPlantDGCXTouchline f_objTickerPlantDGCXTouchline)
        {
            string lstrScripInfoKey = ""; /* init */
            short lsStatus;                                 /* indicates status of last performed index */
            CDGCXFAOTouchline lobjDGCXFAOTouchline = null;

            /* Create Key */
            lsStatus = CDGCXFAOTouchlineDetail.CreateKey(
                            10,
                            1,
                            f_objTickerPlantDGCXTouchline.m_nFTCode,
                            f_objTickerPlantDGCXTouchline.m_nIdentifierOfTheUnderlying,
                            f_objTickerPlantDGCXTouchline.m_nExpiryDate,
                            f_objTickerPlantDGCXTouchline.m_nStrikePrice,
                            f_objTickerPlantDGCXTouchline.m_btOptionType,
                            ref lstrScripInfoKey); 
            
            if (lsStatus == -1)
            {
                CErrorLog.WriteLog("DGCXTouchLine.cs", "AddOrUpdateDGCXFAOTouchlineDetail()", "CreateKey() Failed.", 39);
                return -1;
            }
            
            /* To check whether key exists */
            lsStatus = IsKeyExist(lstrScripInfoKey);
                   
            // IsKeyExist returns 1 when the key is already stored, which selects the in-place
            // update path.
            if (lsStatus == 1)
            {
                //Update
                lobjDGCXFAOTouchline = (CDGCXFAOTouchline)m_objDGCXFAOTouchlineDetailHashtable[lstrScripInfoKey];
                if (lobjDGCXFAOTouchline != null)
                {
                    lobjDGCXFAOTouchline.UpdateDGCXFAOTouchline(f_objTickerPlantDGCXTouchline);
                }
            }
            else
            {
                //Add
                lobjDGCXFAOTouchline = new CDGCXFAOTouchline();
                if (lobjDGCXFAOTouchline != null)
                {
                    lobjDGCXFAOTouchline.UpdateDGCXFAOTouchline(f_objTickerPlantDGCXTouchline);
                    // This Add is reached only after IsKeyExist returned 0 for the same key, so
                    // the duplicate-key exception that Hashtable.Add throws cannot arise here.
                    m_objDGCXFAOTouchlineDetailHashtable.Add(lstrScripInfoKey,lobjDGCXFAOTouchline);
                }
            }
             
            return 0;
        }


        /// <summary>
        /// Joins the fields in a fixed order with '|' between them, and the option type bytes are
        /// turned into text by RemoveTrailingNullChar. For example, segment 10, instrument 1,
        /// FTCode 5, underlying 7, expiry 20 and strike 300 give "10|1|5|7|20|300|" followed by the
        /// option type text. The separator keeps values such as 1 then 23 distinct from 12 then 3.
        /// </summary>
        public static short CreateKey(int f_nSegmentId
                                     , int f_nInstrumentType
                                     , int f_nFTCode
                                     , int f_nIdentifierOfTheUnderlying
                                     , int f_nExpiryDate
                                     , int f_nStrikePrice
                                     , byte[] f_btOptionType
                                     ,ref string f_strDGCXFAOTouchlineKey)
        {
            f_strDGCXFAOTouchlineKey =  f_nSegmentId.ToString() 
                                        + '|'
                                        + f_nInstrumentType.ToString()
                                        + '|'
                                        + f_nFTCode.ToString()
                                        + '|'
                                        + f_nIdentifierOfTheUnderlying.ToString()
                                        + '|'
                                        + f_nExpiryDate.ToString()
                                        + '|'
                                        + f_nStrikePrice
                                        + '|'
                                        + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);

            return 0;

        }

        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise; callers test against exactly these
        /// two values.
        /// </summary>
        private short IsKeyExist(string f_strDGCXFAOTouchlineKey)
        {
            if (!m_objDGCXFAOTouchlineDetailHashtable.ContainsKey(f_strDGCXFAOTouchlineKey))
                return 0;

            return 1;
        }


        /// <summary>
        /// Rebuilds the key from the contract fields and copies the stored record into the
        /// caller-supplied object through GetDGCXFAOTouchline, so the caller's object is filled
        /// rather than replaced. Returns -1 when no record is stored under the key or when that
        /// copy reports -1, and 0 otherwise.
        /// </summary>
        public short GetDGCXFAOTouchlineDetail(
            int f_nFTCode,
            int f_nIdentifierOfTheUnderlying,
            int f_nExpiryDate,
            int f_nStrikePrice,
            byte[] f_btOptionType,
            CTickerPlantDGCXTouchline f_objTickerPlantDGCXTouchline
          )
        {
            string lstrScripInfoKey = ""; /* init */
            short lsStatus;                                 /* indicates status of last performed index */             
            CDGCXFAOTouchline lobjDGCXFAOTouchline = new CDGCXFAOTouchline();

            /* Create Key */
            lsStatus = CDGCXFAOTouchlineDetail.CreateKey(
                            10,
                            1,
                            f_nFTCode,
                            f_nIdentifierOfTheUnderlying  ,
                            f_nExpiryDate  ,
                            f_nStrikePrice  ,
                            f_btOptionType  ,
                            ref lstrScripInfoKey); 
            
            if (lsStatus == -1)
            {
                CErrorLog.WriteLog("DGCXScripInfo.cs", "GetDGCXFAOTouchlineDetail()", "CreateKey() Failed.", 39);
                return -1;
            }
            
            /* To check whether key exists */
            lsStatus = IsKeyExist(lstrScripInfoKey);
                   
            if (lsStatus == 1)
            {
                // The cast is needed because the Hashtable indexer returns object; the key was
                // just confirmed present.
                lobjDGCXFAOTouchline = (CDGCXFAOTouchline)m_objDGCXFAOTouchlineDetailHashtable[lstrScripInfoKey];
                if (lobjDGCXFAOTouchline != null)
                {
                    if (-1 == (
                        lobjDGCXFAOTouchline.GetDGCXFAOTouchline(
                            f_objTickerPlantDGCXTouchline
                            )))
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

        /// <summary>
        /// Public entry point for feed updates; it delegates to the add-or-update step and, on
        /// failure, writes a log entry before returning -1.
        /// </summary>
        public short UpdateDGCXFAOTouchlineDetail(CTickerPlantDGCXTouchline f_objTickerPlantDGCXTouchline)
        {
            short lsStatus;                                 /* indicates status of last performed index */             

            lsStatus = AddOrUpdateDGCXFAOTouchlineDetail(f_objTickerPlantDGCXTouchline);
            
            if (lsStatus == -1)
            {
                CErrorLog.WriteLog("DGCXScripInfo.cs", "UpdateDGCXFAOTouchlineDetail()", "AddOrUpdateDGCXFAOTouchlineDetail() Failed.", 39);
                return -1;
            }
             
            
             
            return 0;
        }
        


        /// <summary>
        /// Rebuilds the key from the same contract fields used for lookups and removes the matching
        /// record. Returns -1 when nothing is stored under the key, so deleting the same contract
        /// twice fails on the second call.
        /// </summary>
        public short DeleteDGCXFAOTouchlineDetail(
            int f_nFTCode,
            int f_nIdentifierOfTheUnderlying,
            int f_nExpiryDate,
            int f_nStrikePrice,
            byte[] f_btOptionType)
        {
            string lstrScripInfoKey = ""; /* init */
            short lsStatus;                                 /* indicates status of last performed index */
            
            
            /* Create Key */
            lsStatus = CDGCXFAOTouchlineDetail.CreateKey(
                            10,
                            1,
                            f_nFTCode,
                            f_nIdentifierOfTheUnderlying,
                            f_nExpiryDate,
                            f_nStrikePrice,
                            f_btOptionType,
                            ref lstrScripInfoKey); 
            
            if (lsStatus == -1)
            {
                CErrorLog.WriteLog("DGCXTouchLine.cs", "DeleteDGCXFAOTouchlineDetail()", "CreateKey() Failed.", 39);
                return -1;
            }
            
            /* To check whether key exists */
            lsStatus = IsKeyExist(lstrScripInfoKey);
                   
            // A missing key is reported as failure rather than ignored, so callers can tell
            // whether a record was actually removed.
            if (lsStatus == 0)
            {
                return -1;
            }
                        
            /* Delete Record */
            m_objDGCXFAOTouchlineDetailHashtable.Remove(lstrScripInfoKey);                     
            
            return 0;
        }

        /// <summary>
        /// Drops every stored record at once, after which GetDetailHashCount returns 0 and every
        /// lookup returns -1 until new data arrives.
        /// </summary>
        public short CleanUp()
        {
            m_objDGCXFAOTouchlineDetailHashtable.Clear();
            
            return 0;
        }

        public int GetDetailHashCount()
        {
            // Counts distinct keys, and so counts distinct contracts, since updates to an existing
            // key do not add entries.
            return m_objDGCXFAOTouchlineDetailHashtable.Count;
        }
    }
}
