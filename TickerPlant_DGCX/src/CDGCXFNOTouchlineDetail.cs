using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_DGCX
{
    /// <summary>
    /// Holds one snapshot per contract, keyed by the string from CreateKey; all lookups go through
    /// that key, so add, read and delete must build it the same way.
    /// </summary>
    public class CDGCXFNOTouchlineDetail
    {
        /// class attribute declarations
        Hashtable m_objDGCXFNOTouchlineDetailHashtable = new Hashtable();


        /// <summary>    
        /// Adds new or updates the existing DGCX touchline object        
        /// </summary>    
        /// <param name="f_objTickerPlantDGCXTouchline">
        /// The CTickerPlantDGCXFNOTouchline instance having the touchline data
        /// values.
        /// </param>    
        /// <returns>short</returns>    
        private short AddOrUpdateDGCXFNOTouchlineDetail(CTickerPlantDGCXFNOTouchline f_objTickerPlantDGCXTouchline)
        {
            // CreateKey overwrites this, so the empty start value is never used as a key.
            string strDGCXFNOTouchlineKey = "";

            // This data Key should contain Segment Id|Instrument Type|FT Code|UniqueIdentifier|Symbol. All Identifier Separated by '|'
            if (CDGCXFNOTouchlineDetail.CreateKey(10, 2,
                f_objTickerPlantDGCXTouchline.m_nFTCode,
                f_objTickerPlantDGCXTouchline.m_btUniqueIdentifier,
                f_objTickerPlantDGCXTouchline.m_btSymbol, ref strDGCXFNOTouchlineKey) == CGlobalVariables.FAILURE)
            {

                CErrorLog.WriteLog("DGCXTouchLine.cs", "AddOrUpdateDGCXFNOTouchlineDetail()", "CreateKey() Failed.", 39);
                return CGlobalVariables.FAILURE;
            }

            // Both branches copy the incoming values into a wrapper the table owns, so the
            // caller's object is never stored.
            CDGCXFNOTouchline objDGCXFNOTouchline;

            // Checking first keeps Hashtable.Add from throwing on a duplicate key; a repeat quote
            // for the same contract refreshes the existing entry instead.
            if (CGlobalVariables.EXIST == IsKeyExist(strDGCXFNOTouchlineKey))
            {
                // Key Exists Get Value from Hashtable and Update the Touchline Details
                objDGCXFNOTouchline = (CDGCXFNOTouchline)m_objDGCXFNOTouchlineDetailHashtable[strDGCXFNOTouchlineKey];
                if (objDGCXFNOTouchline != null)
                {
                    objDGCXFNOTouchline.UpdateDGCXFNOTouchline(f_objTickerPlantDGCXTouchline);
                }
            }
            else
            {
                // Key Not Found Add a new Object of CDGCXFNOTouchline
                objDGCXFNOTouchline = new CDGCXFNOTouchline();
                if (objDGCXFNOTouchline != null)
                {
                    objDGCXFNOTouchline.UpdateDGCXFNOTouchline(f_objTickerPlantDGCXTouchline);
                    // Values are copied into the new wrapper before it is added, so the table
                    // never holds an empty snapshot.
                    m_objDGCXFNOTouchlineDetailHashtable.Add(strDGCXFNOTouchlineKey, objDGCXFNOTouchline);
                }
            }

            return CGlobalVariables.SUCCESS;
        }


        /// <summary>    
        /// Retrieve the touchline details corresponding to the given contract      
        /// </summary>    
        /// <param name="f_nFTCode">FT Code</param>
        /// <param name="f_btUniqueIdentifier">Unique Identifier</param>
        /// <param name="f_btSymbol">Symbol</param>
        /// <param name="f_objTickerPlantDGCXTouchline">
        /// The CTickerPlantDGCXFNOTouchline instance receiving the touchline data values
        /// </param>    
        /// <returns>short</returns>    
        public short GetDGCXFNOTouchlineDetail(
            int f_nFTCode,
            byte[] f_btUniqueIdentifier,
            byte[] f_btSymbol,
            CTickerPlantDGCXFNOTouchline f_objTickerPlantDGCXTouchline)
        {
            string strDGCXFTTouchlineKey = "";
            // This instance is replaced by the table lookup whenever the key exists and is
            // otherwise unused.
            CDGCXFNOTouchline objDGCXFNOTouchline = new CDGCXFNOTouchline();

            // This data Key should contain Segment Id|Instrument Type|FT Code|UniqueIdentifier|Symbol. All Identifier Separated by '|'
            if (CDGCXFNOTouchlineDetail.CreateKey(10, 2,
                f_nFTCode, f_btUniqueIdentifier, f_btSymbol, ref strDGCXFTTouchlineKey) == CGlobalVariables.FAILURE)
            {

                CErrorLog.WriteLog("DGCXScripInfo.cs", "GetDGCXFNOTouchlineDetail()", "CreateKey() Failed.", 39);
                return CGlobalVariables.FAILURE;
            }

            // An unknown contract returns FAILURE and leaves the caller's object untouched, so
            // callers must check the result before reading it.
            if (CGlobalVariables.EXIST == IsKeyExist(strDGCXFTTouchlineKey))
            {
                // Key Exists Get Value from Hashtable and Return the Touchline File Values
                objDGCXFNOTouchline = (CDGCXFNOTouchline)m_objDGCXFNOTouchlineDetailHashtable[strDGCXFTTouchlineKey];
                if (objDGCXFNOTouchline != null)
                {
                    if (CGlobalVariables.FAILURE == objDGCXFNOTouchline.GetDGCXFNOTouchline(f_objTickerPlantDGCXTouchline))
                    {
                        return CGlobalVariables.FAILURE;
                    }
                }
            }
            else
            {
                // A missing contract is not logged here, unlike a key build failure.
                return CGlobalVariables.FAILURE;
            }

            return CGlobalVariables.SUCCESS;
        }


        /// <summary>    
        /// Checks if the touchline data exist in the local hash key    
        /// </summary>    
        /// <param name="f_strDGCXFNOTouchlineKey">The touchline hash key.</param>    
        /// <returns>EXIST if contains[1],NOT_EXIST if [0] doesn't exist.</returns>
        private short IsKeyExist(string f_strDGCXFNOTouchlineKey)
        {
            /// check if the hashtable contains given key
            if (false == m_objDGCXFNOTouchlineDetailHashtable.ContainsKey(f_strDGCXFNOTouchlineKey))
            {
                // Hashtable.ContainsKey throws on a null key, but CreateKey always builds a
                // non-null string.
                return CGlobalVariables.NOT_EXIST;
            }

            return CGlobalVariables.EXIST;
        }


        /// <summary>    
        /// Method to Create Key for Retrieving Data from the HashTable          
        /// </summary>    
        /// <param name="f_nSegmentId">Segment Id</param>
        /// <param name="f_nInstrumentType">Instrument Type</param>
        /// <param name="f_nFTCode">FT Code</param>
        /// <param name="f_btUniqueIdentifier">Unique Identifier</param>
        /// <param name="f_btSymbol">Symbol Input for creating the Key</param>
        /// <param name="f_strDGCXFNOTouchlineKey">Output Key for retrieving data</param>
        /// <returns>short</returns>
        public static short CreateKey(
            int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,
            byte[] f_btUniqueIdentifier, byte[] f_btSymbol,
            ref string f_strDGCXFNOTouchlineKey)
        {
            // Segment and instrument type lead the key, and every caller passes 10 and 2. For
            // example FT code 5, identifier "A" and symbol "GOLD" give "10|2|5|A|GOLD". The byte
            // fields go through CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute, so
            // fields that differ only in trailing null padding map to the same key.
            f_strDGCXFNOTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' +
                CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btUniqueIdentifier) + '|' +
                CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol);

            // This always returns 0, so the callers' FAILURE branches depend on how
            // CGlobalVariables.FAILURE compares with 0.
            return 0;
        }


        /// <summary>    
        /// Deletes from the touchline detail                                                             
        /// </summary>    
        /// <param name="f_nFTCode">FT Code</param>
        /// <param name="f_btUniqueIdentifier">Unique Identifier</param>
        /// <param name="f_btSymbol">Symbol</param>     
        /// <returns>short</returns>    
        public short DeleteDGCXFNOTouchlineDetail(int f_nFTCode, byte[] f_btUniqueIdentifier, byte[] f_btSymbol)
        {
            string strDGCXFNOTouchlineKey = "";

            // This data Key should contain Segment Id|Instrument Type|FT Code|UniqueIdentifier|Symbol. All Identifier Separated by '|'                
            if (CDGCXFNOTouchlineDetail.CreateKey(10, 2,
                f_nFTCode, f_btUniqueIdentifier, f_btSymbol, ref strDGCXFNOTouchlineKey) == CGlobalVariables.FAILURE)
            {
                CErrorLog.WriteLog("DGCXTouchLine.cs", "DeleteDGCXFNOTouchlineDetail()", "CreateKey() Failed.", 39);
                return CGlobalVariables.FAILURE;
            }

            /// Check if the Key exits in the Hash table
            if (IsKeyExist(strDGCXFNOTouchlineKey) == CGlobalVariables.NOT_EXIST)
            {
                // Deleting an unknown contract returns FAILURE without logging, so callers cannot
                // tell it apart from a key build failure by the result alone.
                return CGlobalVariables.FAILURE;
            }

            // Remove the Reference for the Key
            m_objDGCXFNOTouchlineDetailHashtable.Remove(strDGCXFNOTouchlineKey);
            return CGlobalVariables.SUCCESS;
        }


        /// <summary>                           
        /// returns the hash count              
        /// </summary>                          
        public int GetDetailHashCount()
        {
            // This counts distinct contract keys, not updates, because refreshing an existing
            // contract does not add an entry.
            return m_objDGCXFNOTouchlineDetailHashtable.Count;

        }

        /// <summary>    
        /// It wraps the AddOrUpdateDGCXFNOTouchlineDetail function      
        /// </summary>    
        /// <param name="f_objTickerPlantDGCXTouchline">
        /// The CTickerPlantDGCXFNOTouchline instance having the touchline data values
        /// </param>    
        /// <returns>short</returns>    
        public short UpdateDGCXFNOTouchlineDetail(CTickerPlantDGCXFNOTouchline f_objTickerPlantDGCXTouchline)
        {
            // The wrapper adds a log entry naming this method, so one failed key build is logged
            // twice, once in each method.
            if (CGlobalVariables.FAILURE == AddOrUpdateDGCXFNOTouchlineDetail(f_objTickerPlantDGCXTouchline))
            {
                CErrorLog.WriteLog("DGCXScripInfo.cs", "UpdateDGCXFNOTouchlineDetail()", "AddOrUpdateDGCXFNOTouchlineDetail() Failed.", 39);
                return CGlobalVariables.FAILURE;
            }

            return CGlobalVariables.SUCCESS;
        }
    }
}
