using System;
using System.Collections;
using System.Collections.Generic;
using TickerPlant_Common;


namespace TickerPlant_DCE
{
    /// <summary>
    /// Stores DCE Touchline Object hashed with FTCode and Exchange Symbol
    /// </summary>
    public class CDCEFAOTouchlineDetail
    {

        #region Variable

        /// <summary>
        /// Keys are "segment|instrument type|FT code|symbol" strings; one table holds every symbol
        /// under a single FT code.
        /// </summary>
        Hashtable m_objDCEFAOTouchlineDetailHashtable = new Hashtable();

        #endregion

        #region Public Functions

        /// <summary>
        /// Add or Updates DCE Touchline structure in information Hashtable
        /// </summary>
        /// <param name="f_objTickerPlantDCETouchline">DCE Touchline Structure</param>
        /// <returns>returns 0 = success</returns>
        private Int16 AddOrUpdateDCEFAOTouchlineDetail(CTickerPlantDCETouchline f_objTickerPlantDCETouchline)
        {
            //Create Key of Filter
            String l_strKey = "";

            CDCEFAOTouchline l_objDCEFAOTouchline;
            // Segment 57 and instrument type 1 are fixed, so every key built here differs only by
            // FT code and symbol. CreateKey always returns 0, so this branch never runs today.
            if (-1 == CreateKey(57, 1, f_objTickerPlantDCETouchline.m_nFTCode, f_objTickerPlantDCETouchline.m_btExchangeSymbol, ref l_strKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("DCETouchlineInfo.cs", " AddOrUpdateDCEFAOTouchlineDetail()", " CreateKey() Failed.", 44);
                return -1;
            }

            //Checks for key in hashtable
            if (1 == IsKeyExist(l_strKey))
            {
                // The key check comes first because adding an existing key to a Hashtable throws;
                // an existing entry is updated in place instead.
                l_objDCEFAOTouchline = (CDCEFAOTouchline)m_objDCEFAOTouchlineDetailHashtable[l_strKey];
                if (null != l_objDCEFAOTouchline)
                {
                    l_objDCEFAOTouchline.UpdateDCEFAOTouchline(f_objTickerPlantDCETouchline);
                }
            }
            //if key doesnot exist. add key 
            else
            {
                //Create new member in Hashtable with Key and Class DCE Touchline object
                l_objDCEFAOTouchline = new CDCEFAOTouchline();
                if (null != l_objDCEFAOTouchline)
                {
                    l_objDCEFAOTouchline.UpdateDCEFAOTouchline(f_objTickerPlantDCETouchline);
                    // Copies the quote into the new entry before adding it, so the table never
                    // holds an empty entry.
                    this.m_objDCEFAOTouchlineDetailHashtable.Add(l_strKey, l_objDCEFAOTouchline);
                }
            }
            return 0;
        }

        /// <summary>
        /// Creates Key for DCE Touchline
        /// </summary>
        /// <param name="f_nSegmentId">Segment ID</param>
        /// <param name="f_nInstrumentType">Instrument Type</param>
        /// <param name="f_nFTCode">FT Code</param>
        /// <param name="f_btExchangeSymbol">Exchange Symbol</param>
        /// <param name="f_strDCEFAOScripKey">DCE Touchline Key</param>
        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, Byte[] f_btExchangeSymbol, ref String f_strDCEFAOScripKey)
        {
            // Trailing null bytes are trimmed from the fixed-width symbol so that padded and
            // unpadded forms give the same key. Example: FT code 1200 and symbol "ABC" padded with
            // nulls give "57|1|1200|ABC".
            f_strDCEFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            return 0;
        }

        /// <summary>
        /// Checks DCE Touchline Key Existence
        /// </summary>
        /// <param name="f_strDCEFAOTouchlineKey">DCE Touchline Key</param>
        /// <returns>returns 0 = not exist or 1 = exist</returns>
        private Int16 IsKeyExist(String f_strDCEFAOTouchlineKey)
        {
            // Returns 0 or 1 instead of bool, to match the Int16 status codes used by callers.
            if (false == m_objDCEFAOTouchlineDetailHashtable.ContainsKey(f_strDCEFAOTouchlineKey))
            {
                return 0;
            }
            else
                return 1;
        }

        /// <summary>
        /// Clean Up
        /// </summary>
        /// <returns>returns 0=success</returns>
        public Int16 Cleanup()
        {
            m_objDCEFAOTouchlineDetailHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// Reads a DCE Touchline
        /// </summary>
        /// <param name="f_nFTCode">FT Code</param>
        /// <param name="f_btExchangeSymbol">Exchange Symbol</param>
        /// <param name="f_objTickerPlantDCETouchline">DCE Touchline Information</param>
        /// <returns>returns 0=success</returns>
        public Int16 GetDCEFAOTouchlineDetail(Int32 f_nFTCode, Byte[] f_btExchangeSymbol, CTickerPlantDCETouchline f_objTickerPlantDCETouchline)
        {
            //Create Key of Filter
            String l_strKey = "";
            // This new object is replaced by the table entry on a hit and never used on a miss.
            CDCEFAOTouchline l_objDCEFAOTouchline = new CDCEFAOTouchline();
            if (-1 == CreateKey(57, 1, f_nFTCode, f_btExchangeSymbol, ref l_strKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("DCETouchlineInfo.cs", " GetDCEFAOTouchlineDetail()", " CreateKey() Failed.", 44);
                return -1;
            }

            //Checks for key in hashtable
            if (1 == IsKeyExist(l_strKey))
            {
                l_objDCEFAOTouchline = (CDCEFAOTouchline)m_objDCEFAOTouchlineDetailHashtable[l_strKey];
                if (null != l_objDCEFAOTouchline)
                {
                    //Get DCE Touchline from key
                    if (-1 == l_objDCEFAOTouchline.GetDCEFAOTouchline(f_objTickerPlantDCETouchline))
                    {
                        return -1;
                    }
                }
            }
            //if key doesnot exist
            else
            {
                // A missing key is reported as -1 and leaves the caller's object unchanged.
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Updates the DCE Touchline detail in the Hashtable
        /// </summary>
        /// <param name="f_objTickerPlantDCETouchline">DCE Touchline Structure</param>
        /// <returns>returns 0=success</returns>
        public Int16 UpdateDCEFAOTouchlineDetail(CTickerPlantDCETouchline f_objTickerPlantDCETouchline)
        {
            if (-1 == AddOrUpdateDCEFAOTouchlineDetail(f_objTickerPlantDCETouchline))
            {
                TickerPlant_Common.CErrorLog.WriteLog("DCETouchlineInfo.cs", " UpdateDCEFAOTouchlineDetail()", " AddOrUpdateDCEFAOTouchlineDetail() Failed.", 44);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Deletes DCE Touchline struture from the hashtable
        /// </summary>
        /// <returns>returns 0=success</returns>
        public Int16 DeleteDCEFAOTouchlineDetail(Int32 f_nFTCode, Byte[] f_btExchangeSymbol)
        {
            //Create Key of Filter
            String l_strKey = "";

            if (-1 == CreateKey(57, 1, f_nFTCode, f_btExchangeSymbol, ref l_strKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("DCETouchlineInfo.cs", " DeleteDCEFAOTouchlineDetail()", " CreateKey() Failed.", 44);
                return -1;
            }

            
            //If Key Doesn't Exist Then Return
            if (0 == IsKeyExist(l_strKey))
            {
                // Deleting a key that is not present returns -1; callers use this to stop before
                // removing an emptied parent entry.
                return -1;
            }
            
            
            m_objDCEFAOTouchlineDetailHashtable.Remove(l_strKey);

            return 0;
        }

        /// <summary>
        /// Clears the HashTable
        /// </summary>        
        public void ClearDCEFAOTouchlineDetailHash()
        {
            if (this.m_objDCEFAOTouchlineDetailHashtable.Count != 0)
            {
                this.m_objDCEFAOTouchlineDetailHashtable.Clear();
            }
        }

        /// <summary>
        /// Used by the outer table to tell when this table has become empty and can be dropped.
        /// </summary>
        public Int32 GetDetailHashCount()
        {
            return m_objDCEFAOTouchlineDetailHashtable.Count;
        }

        #endregion
    }
}
