/*
 * Keeps CCMECCURIRDTouchline snapshots in a Hashtable keyed by a '|'-joined string of segment,
 * instrument type, FT code and exchange symbol. Every call here passes the literals 49 and 2 as
 * the segment and instrument-type parts, so entries differ only by FT code and symbol. Updates go
 * through AddOrUpdateCMECURIRDTouchlineDetail, which adds a new entry or overwrites the stored
 * snapshot. Get and Delete rebuild the key from an FT code and symbol bytes, and
 * GetDetailHashCount reports how many entries remain.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;


namespace TickerPlant_CME
{
    public class CCMECURIRDTouchlineDetail
    {
        /// <summary>
        /// Each value is a CCMECCURIRDTouchline that owns one snapshot, which later updates for the
        /// same key overwrite.
        /// </summary>
        Hashtable m_objCMECURIRDTouchlineDetailHashtable = new Hashtable();

        /*** AddOrUpdateCMECURIRDTouchlineDetail ***/
        private short AddOrUpdateCMECURIRDTouchlineDetail(CTickerPlantCMETouchline f_objTickerPlantCMECURIRDTouchline)
        {
            String strKey = "";

            // The 49 and 2 here must match those in GetCMECURIRDTouchlineDetail and
            // DeleteCMECURIRDTouchlineDetail, or an entry stored by an update could not be found
            // by its key.
            if (-1 == CCMECURIRDTouchlineDetail.CreateKey(49,
                                                             2,
                                                             f_objTickerPlantCMECURIRDTouchline.m_nFTCode,
                                                             f_objTickerPlantCMECURIRDTouchline.m_btExchangeSymbol,
                                                             ref strKey))
            {
                CErrorLog.WriteLog("CMETouchlineInfo.cs", " AddOrUpdateCMECURIRDTouchlineDetail()", "CreateKey() Failed.", 34);
                return -1;
            }

            // Testing the key first keeps Hashtable.Add from throwing on a duplicate, and a repeat
            // update reuses the existing object.
            if (EnumBoolean.True == IsKeyExist(strKey))
            {
                CCMECCURIRDTouchline objCMECURIRDTouchline = (CCMECCURIRDTouchline)(m_objCMECURIRDTouchlineDetailHashtable[strKey]);
                if (null != objCMECURIRDTouchline)
                {
                    objCMECURIRDTouchline.UpdateCMECURIRDTouchline(f_objTickerPlantCMECURIRDTouchline);
                }
            }
            else
            {
                CCMECCURIRDTouchline objCMECURIRDTouchline = new CCMECCURIRDTouchline();
                if (null != objCMECURIRDTouchline)
                {
                    objCMECURIRDTouchline.UpdateCMECURIRDTouchline(f_objTickerPlantCMECURIRDTouchline);
                    // The object is filled before Add, and the key was just found absent, so Add
                    // cannot throw for a duplicate here.
                    m_objCMECURIRDTouchlineDetailHashtable.Add(strKey, objCMECURIRDTouchline);
                }
            }

            return 0;
        }


        /*** CreateKey ***/
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,
                                        Byte[] f_btExchangeSymbol,
                                        ref String f_strCMECURIRDScripKey)
        {
            // With the literals used in this class and FT code 1234, the key starts "49|2|1234|"
            // and ends with the text RemoveTrailingNullChar returns for the symbol bytes. The key
            // comes back through the ref parameter.
            f_strCMECURIRDScripKey = f_nSegmentId.ToString() + '|'
                                        + f_nInstrumentType.ToString() + '|'
                                        + f_nFTCode.ToString() + '|'
                                        + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            return 0;
        }

        /*** IsKeyExist ***/
        private short IsKeyExist(String f_strCMECURIRDTouchlineKey)
        {
            if (m_objCMECURIRDTouchlineDetailHashtable.ContainsKey(f_strCMECURIRDTouchlineKey) == false)
            {
                return EnumBoolean.False;
            }

            return EnumBoolean.True;
        }

        public short CleanUp()
        {
            // After this, Get and Delete calls return -1 for any key until updates add entries
            // again.
            m_objCMECURIRDTouchlineDetailHashtable.Clear();
            return 0;
        }

        /*** GetCMECURIRDTouchlineDetail ***/
        public short GetCMECURIRDTouchlineDetail(int f_nFTCode, Byte[] f_btExchangeSymbol, CTickerPlantCMETouchline f_objTickerPlantCMECUIRDTouchline)
        {
            // Returns -1 when nothing is stored for the FT code and symbol, leaving the caller's
            // object untouched. Otherwise the stored snapshot is copied into that object and 0 is
            // returned.
            String strKey = "";

            CCMECCURIRDTouchline objCMECCURIRDTouchline = new CCMECCURIRDTouchline();
            if (-1 == CCMECURIRDTouchlineDetail.CreateKey(49,
                                                            2,
                                                            f_nFTCode,
                                                            f_btExchangeSymbol,
                                                            ref strKey))
            {
                CErrorLog.WriteLog("CMETouchlineInfo.cs", " GetCMECURIRDTouchlineDetail()", "CreateKey() Failed.", 34);
                return -1;
            }

            if (EnumBoolean.True == IsKeyExist(strKey))
            {
                objCMECCURIRDTouchline = (CCMECCURIRDTouchline)(m_objCMECURIRDTouchlineDetailHashtable[strKey]);
                if (null != objCMECCURIRDTouchline)
                {
                    // A -1 from the stored object is passed straight up to the caller.
                    if (-1 == objCMECCURIRDTouchline.GetCMECURIRDTouchline(f_objTickerPlantCMECUIRDTouchline))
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

        /*** UpdateCMECURIRDTouchlineDetail ***/
        public short UpdateCMECURIRDTouchlineDetail(CTickerPlantCMETouchline f_objTickerPlantCMECURIRDTouchline)
        {
            // Adds an error log entry on failure and otherwise returns the same 0 or -1 as
            // AddOrUpdateCMECURIRDTouchlineDetail.
            if (-1 == AddOrUpdateCMECURIRDTouchlineDetail(f_objTickerPlantCMECURIRDTouchline))
            {
                CErrorLog.WriteLog("CMETouchlineInfo.cs", " UpdateCMECURIRDTouchlineDetail()", "AddOrUpdateCMECURIRDTouchlineDetail() Failed.",34);
                return -1;
            }

            return 0;
        }


        /*** DeleteCMECURIRDTouchlineDetail ***/
        public short DeleteCMECURIRDTouchlineDetail(int f_nFTCode, Byte[] f_btExchangeSymbol)
        {
            String strKey = "";

            if (-1 == CCMECURIRDTouchlineDetail.CreateKey(49,
                                                             2,
                                                             f_nFTCode,
                                                             f_btExchangeSymbol,
                                                             ref strKey))
            {
                CErrorLog.WriteLog("CMETouchlineInfo.cs", " DeleteCMECURIRDTouchlineDetail()", "CreateKey() Failed.", 34);
                return -1;
            }

            // Deleting an absent key returns -1 instead of succeeding silently, so callers can
            // tell that the entry was never stored or was already removed.
            if (EnumBoolean.True != IsKeyExist(strKey))
            {
                return -1;
            }

            m_objCMECURIRDTouchlineDetailHashtable.Remove(strKey);
            return 0;
        }

        /// <summary>
        /// A count of zero means the table holds no snapshots, for example after CleanUp or after
        /// the last Delete.
        /// </summary>
        public Int32 GetDetailHashCount()
        {
            return m_objCMECURIRDTouchlineDetailHashtable.Count;
        }
    }
}
