/*
 * Keeps an in-memory table of corporate bond touchline snapshots, one entry per instrument. The
 * key is a string that CreateKey builds from the fixed segment 4, the fixed instrument type 5, the
 * FT code and the symbol. Incoming records pass through UpdateNSECORPBONDTouchlineDetail, which
 * either adds a new CNSECORPBONDTouchline or overwrites the stored one. Get, Delete and the count
 * all work on the same Hashtable, so each must rebuild the key exactly as the writer did. Methods
 * return 0 for success and -1 for failure rather than throwing.
 */
using System;
using System.Collections.Generic;
using TickerPlant_Common;
using System.Collections;
using System.Text;
using System.Net.Sockets;

namespace TickerPlant_NSE
{
    #region CNSECORPBONDTouchlineDetail
    public class CNSECORPBONDTouchlineDetail
    {
        #region UpdateNSECORPBONDTouchlineDetail
        /// <summary>
        /// Function to UpdateNSECORPBONDTouchlineDetail
        /// </summary>
        /// <param name="f_objTickerPlantNSECORPBONDTouchline"></param>
        /// <returns></returns>
        public Int16 UpdateNSECORPBONDTouchlineDetail(CTickerPlantNSECORPBONDTouchline f_objTickerPlantNSECORPBONDTouchline)
        {
            // Public entry point for one incoming touchline record; it wraps the add-or-update
            // step and writes a log entry when that step reports -1.
            if (-1 == AddOrUpdateNSECORPBONDTouchlineDetail(f_objTickerPlantNSECORPBONDTouchline))
            {
                CErrorLog.WriteLog("NSEWDMTouchlineInfo.cs", " UpdateNSEWDMTouchlineDetail()", " AddOrUpdateNSEWDMTouchlineDetail() Failed.", (Int16)enmErrorCodes.ISL_C255_FAILURE);
                return -1;
            }
            return 0;
        }
        #endregion UpdateNSECORPBONDTouchlineDetail
        #region AddOrUpdateNSECORPBONDTouchlineDetail
        /// <summary>
        /// Function to AddOrUpdateNSECORPBONDTouchlineDetail
        /// </summary>
        /// <param name="f_objTickerPlantNSECORPBONDTouchline"></param>
        /// <returns></returns>
        private Int16 AddOrUpdateNSECORPBONDTouchlineDetail(CTickerPlantNSECORPBONDTouchline f_objTickerPlantNSECORPBONDTouchline)
        {
            string l_strNSEWDMTouchlineKey = "";
            // The segment and instrument type are passed as the fixed values 4 and 5, not read
            // from the record's header. This files the record under the same key that Get and
            // Delete build from the FT code and symbol alone.
            if (-1 == CreateKey(4,
                                5,
                                f_objTickerPlantNSECORPBONDTouchline.m_nFTCode,
                                f_objTickerPlantNSECORPBONDTouchline.m_btFIMSymbol,
                                ref l_strNSEWDMTouchlineKey))
            {
                CErrorLog.WriteLog("NSEWDMTouchlineInfo.cs", " AddOrUpdateNSEWDMTouchlineDetail()", " CreateKey() Failed.", (Int16)enmErrorCodes.ISL_C255_FAILURE);
                return -1;
            }
            // Hashtable.Add throws on a key that is already present, so this existence check
            // decides between updating the stored entry in place and adding a new one.
            if (1 == IsKeyExist(l_strNSEWDMTouchlineKey))
            {
                // The Hashtable stores values as object, so the entry is cast back. The lookup
                // returns the stored entry itself, so updating it changes what later reads see.
                CNSECORPBONDTouchline l_objNSECORPBONDTouchline = (CNSECORPBONDTouchline)m_objNSECORPBONDTouchlineDetailHashtable[l_strNSEWDMTouchlineKey];
                if (null != l_objNSECORPBONDTouchline)
                {
                    // Copies the incoming record into the entry's own
                    // CTickerPlantNSECORPBONDTouchline, which that entry created in its
                    // constructor, so the caller may reuse its message object afterwards.
                    l_objNSECORPBONDTouchline.UpdateNSECORPBONDTouchline(f_objTickerPlantNSECORPBONDTouchline);
                }
            }
            else
            {
                // First record for this instrument: the new wrapper is filled before it is added,
                // so the entry is complete when it enters the table.
                CNSECORPBONDTouchline l_objNSECORPBONDTouchline = new CNSECORPBONDTouchline();
                if (null != l_objNSECORPBONDTouchline)
                {
                    l_objNSECORPBONDTouchline.UpdateNSECORPBONDTouchline(f_objTickerPlantNSECORPBONDTouchline);
                    m_objNSECORPBONDTouchlineDetailHashtable.Add(l_strNSEWDMTouchlineKey, l_objNSECORPBONDTouchline);
                }
            }
            return 0;
        }
        #endregion AddOrUpdateNSEWDMTouchlineDetail
        #region GetNSEWDMTouchlineDetail
        /// <summary>
        /// Function to GetNSEWDMTouchlineDetail
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btSymbol"></param>
        /// <param name="f_objTickerPlantNSECORPBONDTouchline"></param>
        /// <returns></returns>
        public Int16 GetNSECORPBONDTouchlineDetail(int f_nFTCode, byte[] f_btSymbol, CTickerPlantNSECORPBONDTouchline f_objTickerPlantNSECORPBONDTouchline)
        {
            string l_strNSEWDMTouchlineKey = "";
            CNSECORPBONDTouchline l_objNSECORPBONDTouchline = new CNSECORPBONDTouchline();
            // Rebuilds the key with the same fixed 4 and 5 that the writer uses. The symbol bytes
            // must match what the feed delivered, because the key holds the text that
            // RemoveTrailingNullChar returns for them.
            if (-1 == CreateKey(4,
                                5,
                                f_nFTCode,
                                f_btSymbol,
                                ref l_strNSEWDMTouchlineKey))
            {
                CErrorLog.WriteLog("NSEWDMTouchlineInfo.cs", " GetNSEWDMTouchlineDetail()", " CreateKey() Failed.", (Int16)enmErrorCodes.ISL_C255_FAILURE);
                return -1;
            }
            // An unknown key returns -1 and leaves the caller's object untouched. On a hit, the
            // stored snapshot is copied into the caller's object rather than shared with it.
            if (1 == IsKeyExist(l_strNSEWDMTouchlineKey))
            {
                l_objNSECORPBONDTouchline = (CNSECORPBONDTouchline)m_objNSECORPBONDTouchlineDetailHashtable[l_strNSEWDMTouchlineKey];
                if (null != l_objNSECORPBONDTouchline)
                {
                    if (-1 == l_objNSECORPBONDTouchline.GetNSECORPBONDTouchline(f_objTickerPlantNSECORPBONDTouchline))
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
        #endregion GetNSEWDMTouchlineDetail
        #region CreateKey
        /// <summary>
        /// Function to create the touchline key
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btSymbol"></param>
        /// <param name="f_strNSEWDMScripKey"></param>
        /// <returns></returns>
        public static Int16 CreateKey(int f_nSegmentId,
                                          int f_nInstrumentType,
                                          int f_nFTCode,
                                          byte[] f_btSymbol,
                                          ref string f_strNSEWDMScripKey)
        {
            // The key layout is segment|instrument type|FT code|symbol. For example, segment 4,
            // type 5, FT code 123 and a symbol that RemoveTrailingNullChar yields as ABC give
            // "4|5|123|ABC".
            StringBuilder l_strNSEWDMScrip = new StringBuilder();
            // The '|' separators stop fields from running together: FT code 12 with symbol 3X
            // gives "4|5|12|3X", while FT code 123 with symbol X gives "4|5|123|X".
            l_strNSEWDMScrip.Append(f_nSegmentId.ToString()); l_strNSEWDMScrip.Append('|');
            l_strNSEWDMScrip.Append(f_nInstrumentType.ToString()); l_strNSEWDMScrip.Append('|');
            l_strNSEWDMScrip.Append(f_nFTCode.ToString()); l_strNSEWDMScrip.Append('|');
            l_strNSEWDMScrip.Append(TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btSymbol));
            f_strNSEWDMScripKey = l_strNSEWDMScrip.ToString();
            return 0;
        }
        #endregion CreateKey
        #region IsKeyExist
        /// <summary>
        /// Function to check whether the key exists
        /// </summary>
        /// <param name="f_strNSEWDMTouchlineKey"></param>
        /// <returns></returns>
        private Int16 IsKeyExist(string f_strNSEWDMTouchlineKey)
        {
            // Returns 1 when the key is present and 0 when it is absent; callers compare against
            // these exact values.
            if (false == m_objNSECORPBONDTouchlineDetailHashtable.ContainsKey(f_strNSEWDMTouchlineKey))
            {
                // Key does not exist so no need to do anything
                return 0;
            }
            return 1;
        }
        #endregion IsKeyExist
        #region DeleteNSEWDMouchlineDetail
        /// <summary>
        /// Function to delete a touchline record
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btSymbol"></param>
        /// <returns></returns>
        public Int16 DeleteNSECORPBONDTouchlineDetail(int f_nFTCode, byte[] f_btSymbol)
        {
            string l_strNSEWDMTouchlineKey = "";
            if (-1 == CreateKey(4,
                                5,
                                f_nFTCode,
                                f_btSymbol,
                                ref l_strNSEWDMTouchlineKey))
            {
                CErrorLog.WriteLog("NSEWDMTouchlineInfo.cs", " DeleteNSEWDMouchlineDetail()", " CreateKey() Failed.", (Int16)enmErrorCodes.ISL_C255_FAILURE);
                return -1;
            }
            // Deleting an instrument that is not stored reports -1, so callers can tell a missing
            // record from a removal; Hashtable.Remove alone would ignore a missing key without any
            // signal.
            if (0 == IsKeyExist(l_strNSEWDMTouchlineKey))
            {
                return -1;
            }
            m_objNSECORPBONDTouchlineDetailHashtable.Remove(l_strNSEWDMTouchlineKey);
            return 0;
        }
        #endregion DeleteNSEWDMouchlineDetail
        #region GetDetailHashCount
        /// <summary>
        /// Function to get the number of records
        /// </summary>
        /// <returns></returns>
        public int GetDetailHashCount()
        {
            // Counts distinct instruments, one per key, not the number of updates received.
            return (m_objNSECORPBONDTouchlineDetailHashtable.Count);
        }
        #endregion GetDetailHashCount
        #region CleanUp
        /// <summary>
        /// Function to clear all records
        /// </summary>
        /// <returns></returns>
        public Int16 CleanUp()
        {
            // Drops every entry; reads then return -1 until new records arrive through
            // UpdateNSECORPBONDTouchlineDetail.
            m_objNSECORPBONDTouchlineDetailHashtable.Clear();
            return 0;
        }
        #endregion CleanUp
        // Member Variable Declaration for NSECORPBONDTouchline DetailHashtable
        private Hashtable m_objNSECORPBONDTouchlineDetailHashtable = new Hashtable();
    }
    #endregion 
}
