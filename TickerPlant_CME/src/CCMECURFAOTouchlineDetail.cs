/*
 * Keeps touchline snapshots in a Hashtable whose string keys join segment, instrument type, FT
 * code and exchange symbol with '|'. Each value is a CCMECURFAOTouchline.
 * UpdateCMECURFAOTouchlineDetail goes through AddOrUpdateCMECURFAOTouchlineDetail, which adds an
 * entry the first time a key appears and otherwise overwrites the stored snapshot.
 * GetCMECURFAOTouchlineDetail and DeleteCMECURFAOTouchlineDetail rebuild the same key from an FT
 * code and symbol bytes. Every call here passes the CURFAO segment and futures as the first two
 * key parts, so entries differ only by FT code and symbol. GetDetailHashCount lets an owner see
 * when the table has emptied.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_CME
{
    public class CCMECURFAOTouchlineDetail
    {
        /// <summary>
        /// Maps the key string built by CreateKey to a CCMECURFAOTouchline. Entries are added only
        /// by AddOrUpdateCMECURFAOTouchlineDetail and removed by DeleteCMECURFAOTouchlineDetail or
        /// CleanUp.
        /// </summary>
        Hashtable m_objCMECURFAOTouchlineDetailHashtable = new Hashtable();

        private short AddOrUpdateCMECURFAOTouchlineDetail(CTickerPlantCMETouchline f_objTickerPlantCMECURFAOTouchline)
        {
            String strKey = "";

            // The key uses the incoming message's own FT code and exchange symbol, so a later Get
            // or Delete must pass the same two values to reach this entry.
            if (-1 == CCMECURFAOTouchlineDetail.CreateKey(   EnumCMESegmentID.SegCME_CURFAO,
                                                                (int)EnumCMEInstrumentType.Futures, //Instrument Type is Future
                                                                f_objTickerPlantCMECURFAOTouchline.m_nFTCode, 
                                                                f_objTickerPlantCMECURFAOTouchline.m_btExchangeSymbol,
                                                                ref strKey))
            {
                CErrorLog.WriteLog("CMETouchlineInfo.cs", " AddOrUpdateCMECURFAOTouchlineDetail()", "CreateKey() Failed.", 34);
                return -1;
            }

            // Testing the key first keeps Hashtable.Add from throwing on a duplicate key, and a
            // repeat update reuses the existing object instead of replacing it.
            if (EnumBoolean.True == IsKeyExist(strKey))
            {
                CCMECURFAOTouchline objCMECURFAOTouchline = (CCMECURFAOTouchline)(m_objCMECURFAOTouchlineDetailHashtable[strKey]);
                if (null != objCMECURFAOTouchline)
                {
                    objCMECURFAOTouchline.UpdateCMECURFAOTouchline(f_objTickerPlantCMECURFAOTouchline);
                }
            }
            else
            {
                CCMECURFAOTouchline objCMECURFAOTouchline = new CCMECURFAOTouchline();
                if (null != objCMECURFAOTouchline)
                {
                    objCMECURFAOTouchline.UpdateCMECURFAOTouchline(f_objTickerPlantCMECURFAOTouchline);
                    m_objCMECURFAOTouchlineDetailHashtable.Add(strKey, objCMECURFAOTouchline);
                }
            }

            return 0;
        }


        /*** CreateKey ***/
        public static short CreateKey(  int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,
                                        Byte[] f_btExchangeSymbol,
                                        ref String f_strCMECURFAOScripKey)
        {
            // Numbers are formatted with int.ToString, so FT code 1234 contributes "1234" between
            // separators, and the key ends with the text RemoveTrailingNullChar returns for the
            // symbol bytes. The key comes back through the ref parameter, and the short return is
            // 0.
            f_strCMECURFAOScripKey = f_nSegmentId.ToString() + '|'
                                        + f_nInstrumentType.ToString() + '|'
                                        + f_nFTCode.ToString() + '|'
                                        + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);

            return 0;
        }

        /*** IsKeyExist ***/
        private short IsKeyExist(String f_strCMECURFAOTouchlineKey)
        {
            // Returns EnumBoolean values as shorts, so callers compare the result against
            // EnumBoolean.True.
            if (m_objCMECURFAOTouchlineDetailHashtable.ContainsKey(f_strCMECURFAOTouchlineKey) == false)
            {
                return EnumBoolean.False;
            }

            return EnumBoolean.True;
        }

        public short CleanUp()
        {
            // After this, Get and Delete calls return -1 for any key until new updates add entries
            // again.
            m_objCMECURFAOTouchlineDetailHashtable.Clear();
            return 0;
        }

        public short GetCMECURFAOTouchlineDetail(int f_nFTCode, Byte[] f_btExchangeSymbol, CTickerPlantCMETouchline f_objTickerPlantCMECURFAOTouchline)
        {
            String strKey = "";

            CCMECURFAOTouchline objCMECURFAOTouchline = new CCMECURFAOTouchline();
            if (-1 == CCMECURFAOTouchlineDetail.CreateKey(  EnumCMESegmentID.SegCME_CURFAO,
                                                            (int)EnumCMEInstrumentType.Futures, //Instrument Type is Future
                                                            f_nFTCode,
                                                            f_btExchangeSymbol,
                                                            ref strKey))
            {
                CErrorLog.WriteLog("CMETouchlineInfo.cs", " GetCMECURFAOTouchlineDetail()", "CreateKey() Failed.", 34);
                return -1;
            }

            // Returns -1 when no entry has this key, before anything is copied, so the caller's
            // object is left as it was.
            if (EnumBoolean.True == IsKeyExist(strKey))
            {
                objCMECURFAOTouchline = (CCMECURFAOTouchline)(m_objCMECURFAOTouchlineDetailHashtable[strKey]);
                if (null != objCMECURFAOTouchline)
                {
                    // A -1 from the stored object is passed straight up; otherwise the caller's
                    // object now holds the stored snapshot.
                    if (-1 == objCMECURFAOTouchline.GetCMECURFAOTouchline(f_objTickerPlantCMECURFAOTouchline))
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

        /*** UpdateCMECURFAOTouchlineDetail ***/
        public short UpdateCMECURFAOTouchlineDetail(CTickerPlantCMETouchline f_objTickerPlantCMECURFAOTouchline)
        {
            if (-1 == AddOrUpdateCMECURFAOTouchlineDetail(f_objTickerPlantCMECURFAOTouchline))
            {
                CErrorLog.WriteLog("CMETouchlineInfo.cs", " UpdateCMECURFAOTouchlineDetail()", "AddOrUpdateCMECURFAOTouchlineDetail() Failed.",34);
                return -1;
            }

            return 0;
        }


        /*** DeleteCMECURFAOTouchlineDetail ***/
        public short DeleteCMECURFAOTouchlineDetail(int f_nFTCode, Byte[] f_btExchangeSymbol)
        {
            String strKey = "";

            if (-1 == CCMECURFAOTouchlineDetail.CreateKey(   EnumCMESegmentID.SegCME_CURFAO,
                                                                (int)EnumCMEInstrumentType.Futures, //Instrument Type is Future
                                                                f_nFTCode,
                                                                f_btExchangeSymbol,
                                                                ref strKey))
            {
                CErrorLog.WriteLog("CMETouchlineInfo.cs", " DeleteCMECURFAOTouchlineDetail()", "CreateKey() Failed.", 34);
                return -1;
            }

            // A missing key is reported as -1 rather than ignored, and CCMECURFAOTouchlineInfo
            // passes that -1 on to its caller.
            if (EnumBoolean.True != IsKeyExist(strKey))
            {
                return -1;
            }

            m_objCMECURFAOTouchlineDetailHashtable.Remove(strKey);
            return 0;
        }

        /// <summary>
        /// CCMECURFAOTouchlineInfo reads this after a delete to decide whether to drop this whole
        /// table from its own map.
        /// </summary>
        public Int32 GetDetailHashCount()
        {
            return m_objCMECURFAOTouchlineDetailHashtable.Count;
        }
    }
}
