/*
 * Keeps an in-memory table of touchline records, one CNSEWDMTouchline per FT code and symbol pair.
 * Every update, read and delete first builds a string key through CreateKey, with segment and
 * instrument type both fixed at 4, then checks it with IsKeyExist. Updates merge incoming data
 * into the stored record or create and add a new one. Reads copy a stored record into an object
 * the caller supplies. Methods return 0 on success and -1 on failure.
 */
using System;
using System.Collections;
using TickerPlant_Common;
namespace TickerPlant_NSE
{
    public class CNSEWDMTouchlineDetail
    {
        /// <summary>
        /// Maps keys of the form "segment|instrument|FTCode|symbol" to CNSEWDMTouchline records.
        /// </summary>
        Hashtable m_objNSEWDMTouchlineDetailHashtable = new Hashtable();

        public short UpdateNSEWDMTouchlineDetail(CTickerPlantNSEWDMTouchline f_objTickerPlantNSEWDMTouchline)
        {
            // AddOrUpdateNSEWDMTouchlineDetail logs its own failure, so one failure can write two
            // log entries.
            if (-1 == AddOrUpdateNSEWDMTouchlineDetail(f_objTickerPlantNSEWDMTouchline))
            {
                CErrorLog.WriteLog("NSEWDMTouchlineInfo.cs", " UpdateNSEWDMTouchlineDetail()", " AddOrUpdateNSEWDMTouchlineDetail() Failed.", 10);
                return -1;
            }

            return 0;
        }

        private short AddOrUpdateNSEWDMTouchlineDetail(CTickerPlantNSEWDMTouchline f_objTickerPlantNSEWDMTouchline)
        {
            CNSEWDMTouchline objNSEWDMScripDetail;
            string strNSEWDMScripKey = "";

            if (-1 == CreateKey(4, 4, f_objTickerPlantNSEWDMTouchline.m_nFTCode,
                f_objTickerPlantNSEWDMTouchline.m_btSymbol, ref strNSEWDMScripKey))
            {
                CErrorLog.WriteLog("NSEWDMTouchlineInfo.cs", " AddOrUpdateNSEWDMTouchlineDetail()", " CreateKey() Failed.", 10);
                return -1;
            }

            // Check whether the data is already present, if present, update the existing data.
            // Else create new structure, fill it and add it.
            if (1 == IsKeyExist(strNSEWDMScripKey))
            {
                // The stored record is updated in place, so the table keeps the same reference.
                objNSEWDMScripDetail = (CNSEWDMTouchline)m_objNSEWDMTouchlineDetailHashtable[strNSEWDMScripKey];
                if (objNSEWDMScripDetail != null)
                    objNSEWDMScripDetail.UpdateNSEWDMTouchline(f_objTickerPlantNSEWDMTouchline);
            }
            else
            {
                // The record is filled before Add, and the key was just found absent, so Add does
                // not hit a duplicate key.
                objNSEWDMScripDetail = new CNSEWDMTouchline();
                if (objNSEWDMScripDetail != null)
                {
                    objNSEWDMScripDetail.UpdateNSEWDMTouchline(f_objTickerPlantNSEWDMTouchline);
                    m_objNSEWDMTouchlineDetailHashtable.Add(strNSEWDMScripKey, objNSEWDMScripDetail);
                }
            }
            return 0;
        }
        public short GetNSEWDMTouchlineDetail(int f_nFTCode, byte[] f_btSymbol,
            CTickerPlantNSEWDMTouchline f_objTickerPlantNSEWDMTouchline)
        {
            String strNGTouchlineKey = "";
            CNSEWDMTouchline objNSEWDMScripDetail = new CNSEWDMTouchline();

            if (-1 == CreateKey(4, 4, f_nFTCode, f_btSymbol, ref strNGTouchlineKey))
            {
                CErrorLog.WriteLog("NSEWDMTouchlineInfo.cs", " GetNSEWDMTouchlineDetail()", " CreateKey() Failed.", 10);
                return -1;
            }

            // When the key is absent, -1 is returned and the caller's object is left unchanged.
            if (1 == IsKeyExist(strNGTouchlineKey))
            {
                objNSEWDMScripDetail = (CNSEWDMTouchline)m_objNSEWDMTouchlineDetailHashtable[strNGTouchlineKey];
                if (objNSEWDMScripDetail != null)
                {
                    // Copies the stored values into the caller's object and passes its -1 result
                    // back on failure.
                    if (-1 == objNSEWDMScripDetail.GetNSEWDMTouchline(f_objTickerPlantNSEWDMTouchline))
                        return -1;
                }
            }
            else
                return -1;

            return 0;
        }
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btSymbol, ref string f_strNSEWDMScripKey)
        {
            // For example, FT code 12 and symbol bytes "ABC" padded with null bytes give
            // "4|4|12|ABC"; removing trailing nulls makes padded and unpadded symbols map to the
            // same key.
            f_strNSEWDMScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|'
            + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
            return 0;
        }
        private short IsKeyExist(string f_strNSEWDMTouchlineKey)
        {
            // Returns 1 when the key is present and 0 otherwise.
            if (false == m_objNSEWDMTouchlineDetailHashtable.ContainsKey(f_strNSEWDMTouchlineKey))
                return 0;

            return 1;
        }
        public short DeleteNSEWDMouchlineDetail(int f_nFTCode, byte[] f_btSymbol)
        {
            string strNGTouchlineKey = "";
            if (-1 == CreateKey(4, 4, f_nFTCode, f_btSymbol, ref strNGTouchlineKey))
            {
                CErrorLog.WriteLog("NSEWDMTouchlineInfo.cs", " DeleteNSEWDMouchlineDetail()", " CreateKey() Failed.", 10);
                return -1;
            }

            // Deleting a key that is not present returns -1 instead of reporting success.
            if (0 == IsKeyExist(strNGTouchlineKey))
                return -1;

            m_objNSEWDMTouchlineDetailHashtable.Remove(strNGTouchlineKey);
            return 0;
        }
        /// <summary>
        /// Equals the number of distinct FT code and symbol pairs stored.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objNSEWDMTouchlineDetailHashtable.Count;
        }
        public short CleanUp()
        {
            // Drops every record, so a later GetDetailHashCount returns 0 until new updates
            // arrive.
            m_objNSEWDMTouchlineDetailHashtable.Clear();
            return 0;

        }
    }
}
