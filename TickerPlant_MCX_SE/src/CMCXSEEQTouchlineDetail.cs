/*
 * Keeps the latest touchline record for each scrip of instrument type 3 in segment 34, held in one
 * Hashtable under a pipe-joined string key. New data enters through UpdateMCXSEEQTouchlineDetail,
 * which builds the key and either refreshes the stored CMCXSEEQTouchline or creates, fills and
 * adds a new one. Readers and deleters rebuild the same key from FT code and series bytes, so they
 * find an entry only when those inputs match the ones used on update. Methods return 0 for success
 * and -1 for failure.
 */
using System;
using System.Collections;
namespace TickerPlant_MCX_SE
{
    public class CMCXSEEQTouchlineDetail
    {
        #region Variables

        //Stores touchline detail of MCX-SE exchange scrips.
        private Hashtable m_objMCXSEEQTouchlineDetailHashtable = new Hashtable();
        #endregion

        #region Functions

        //This function takes decision to add new scrip touchline detail or
        //update existing scrip touchline detail.
        private short AddOrUpdateMCXSEEQTouchlineDetail(CTickerPlantMCXSEEQTouchline
                                                        f_objTickerPlantMCXSEEQTouchline)
        {
            string lstrMCXSEEQTouchlineKey = "";

            lstrMCXSEEQTouchlineKey = "";

            if (-1 == CreateKey(34, 3, f_objTickerPlantMCXSEEQTouchline.m_nFTCode, f_objTickerPlantMCXSEEQTouchline.m_btSeries, f_objTickerPlantMCXSEEQTouchline.m_nMarketType, ref lstrMCXSEEQTouchlineKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs", " AddOrUpdateMCXSEEQTouchlineDetail()", " CreateKey() Failed.", 17);
                return -1;
            }

            CMCXSEEQTouchline lobjMCXSEEQTouchline;

            // An existing entry is updated in place, so a key keeps the same stored object across
            // updates; a new entry is filled before Add, and Add runs only on the branch where
            // IsKeyExist found no entry.
            if (1 == IsKeyExist(lstrMCXSEEQTouchlineKey))
            {
                lobjMCXSEEQTouchline = (CMCXSEEQTouchline)m_objMCXSEEQTouchlineDetailHashtable[lstrMCXSEEQTouchlineKey];
                if (lobjMCXSEEQTouchline != null) lobjMCXSEEQTouchline.UpdateMCXSEEQTouchline(f_objTickerPlantMCXSEEQTouchline);
            }
            else
            {
                lobjMCXSEEQTouchline = new CMCXSEEQTouchline();
                if (lobjMCXSEEQTouchline != null)
                {
                    lobjMCXSEEQTouchline.UpdateMCXSEEQTouchline(f_objTickerPlantMCXSEEQTouchline);
                    m_objMCXSEEQTouchlineDetailHashtable.Add(lstrMCXSEEQTouchlineKey, lobjMCXSEEQTouchline);
                }
            }

            return 0;
        }

        //This function creates key.
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btSeries, short f_nMarketType, ref string f_strMCXSEEQScripKey)
        {
            // The key joins segment, instrument type, FT code, the literal 2 and the series text
            // from RemoveTrailingNullChar with '|'; f_nMarketType does not enter the key, so calls
            // that differ only in market type share one entry. Example: 34, 3, FT code 500 and
            // series text X give "34|3|500|2|X".
            f_strMCXSEEQScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + ((short)2).ToString() + '|' + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btSeries);
            return 0;
        }

        //This function Create key.
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strMCXSEEQScripKey)
        {
            // Holds the same first three fields as the five-part key, without the literal and the
            // series text: 34, 3 and FT code 500 give "34|3|500".
            f_strMCXSEEQScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        //This function checks whether the key alreay exist or not.
        private short IsKeyExist(string f_strMCXSEEQTouchlineKey)
        {
            // Returns 1 when the table holds the key and 0 otherwise; callers compare against
            // these exact values.
            if (m_objMCXSEEQTouchlineDetailHashtable.ContainsKey(f_strMCXSEEQTouchlineKey) == false)
                return 0;

            return 1;
        }

        //This function cleans up m_objMCXSEEQTouchlineDetailHashtable.
        public short CleanUp()
        {
            // Drops every stored touchline at once; later reads return -1 until updates add
            // entries again.
            m_objMCXSEEQTouchlineDetailHashtable.Clear();

            return 0;
        }
        //This function return MCX-SE Touchline details.
        public short GetMCXSEEQTouchlineDetail(Int32 f_nFTCode, byte[] f_btSeries, short f_nMarketType, CTickerPlantMCXSEEQTouchline f_objTickerPlantMCXSEEQTouchline)
        {
            string lstrMCXSEEQTouchlineKey = "";

            CMCXSEEQTouchline lobjMCXSEEQTouchline = new CMCXSEEQTouchline();


            if (-1 == CreateKey(34, 3, f_nFTCode, f_btSeries, f_nMarketType, ref lstrMCXSEEQTouchlineKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs", " GetMCXSEEQTouchlineDetail()", " CreateKey() Failed.", 17);
                return -1;
            }

            // A missing key returns -1 without logging and leaves the caller's object untouched;
            // on a hit the stored record is copied into f_objTickerPlantMCXSEEQTouchline, and a -1
            // from GetMCXSEEQTouchline is passed back.
            if (1 == IsKeyExist(lstrMCXSEEQTouchlineKey))
            {
                lobjMCXSEEQTouchline = (CMCXSEEQTouchline)m_objMCXSEEQTouchlineDetailHashtable[lstrMCXSEEQTouchlineKey];
                if (lobjMCXSEEQTouchline != null && -1 == lobjMCXSEEQTouchline.GetMCXSEEQTouchline(f_objTickerPlantMCXSEEQTouchline)) return -1;
            }
            else
                return -1;

            return 0;
        }

        //This function calls AddorUpdateMCXSEEQTouchlineDetail().
        public short UpdateMCXSEEQTouchlineDetail(CTickerPlantMCXSEEQTouchline f_objTickerPlantMCXSEEQTouchline)
        {
            // This is the public entry point for feed updates; a failure from the private
            // add-or-update step is logged and returned as -1.
            if (-1 == AddOrUpdateMCXSEEQTouchlineDetail(f_objTickerPlantMCXSEEQTouchline))
            {
                TickerPlant_Common.CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs", " UpdateMCXSEEQTouchlineDetail()", " AddOrUpdateMCXSEEQTouchlineDetail() Failed.", 17);
                return -1;
            }

            return 0;
        }

        //This function delete touchline details.
        public short DeleteMCXSEEQouchlineDetail(int f_nFTCode, byte[] f_btSeries, short f_nMarketType)
        {
            string lstrMCXSEEQTouchlineKey = "";

            if (-1 == CreateKey(34, 3, f_nFTCode, f_btSeries, f_nMarketType, ref lstrMCXSEEQTouchlineKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs", " DeleteMCXSEEQouchlineDetail()", " CreateKey() Failed.", 17);
                return -1;
            }

            // Deleting an absent key returns -1 without logging, so deleting the same scrip twice
            // fails on the second call.
            if (0 == IsKeyExist(lstrMCXSEEQTouchlineKey))
                return -1;

            m_objMCXSEEQTouchlineDetailHashtable.Remove(lstrMCXSEEQTouchlineKey);

            return 0;
        }

        public int GetDetailHashCount()
        {
            // Number of distinct keys currently stored.
            return m_objMCXSEEQTouchlineDetailHashtable.Count;
        }
        #endregion
    }
}
