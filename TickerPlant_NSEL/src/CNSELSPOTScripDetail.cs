/*
 * Keeps an in-memory index of NSEL spot scrips in a Hashtable. Its key is a string built from
 * segment 40, instrument type 1, FTCode, instrument identifier and the instrument code bytes.
 * UpdateNSELSPOTScripDetail adds a new CNSELSPOTScrip or updates the one already stored under the
 * same key. New entries get sequential record numbers from a counter the caller owns. The lookup
 * overloads build or take a key, copy the stored scrip into the caller's object, and return -1
 * when the key is absent; GetNSELDetailRecords copies every entry into a list.
 */
using System;
using System.Collections;

namespace TickerPlant_NSEL
{
    public class CNSELSPOTScripDetail
    {
        /// <summary>
        /// Maps a key string to a CNSELSPOTScrip; Hashtable holds one value per key, so scrips that
        /// produce the same key share one entry.
        /// </summary>
        private Hashtable m_objNSELSPOTScripDetailHashtable = new Hashtable();

        /// <summary>
        /// For a key already present, the incoming object first takes the stored record number, so
        /// an existing scrip keeps its slot whatever record number the caller sent. For a new key,
        /// a record number is assigned only when the incoming one is 0 and the counter is not -1.
        /// With the counter at 7, the new scrip gets 8 and the caller's counter becomes 8. A
        /// nonzero incoming record number is kept as given, and the counter is left alone. Returns
        /// 0, or -1 if key creation reports failure.
        /// </summary>
        short AddOrUpdateNSELSPOTScrip(CTickerPlantNSELScripInfo f_objTickerPlantNSELScripInfo, ref int f_nRecordNo)
        {
            {
                string l_strMarketSegmentKey = "";
                if ((short)(-1) == CreateKey(40, 1, f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nFTCode, f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nInstrumentIdentifier, f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btInstrumentCode, ref l_strMarketSegmentKey))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NSELScripInfo.cs", " AddOrUpdateNSELSPOTScrip()", "CreateKey() Failed.", (short)E_ERRORTYPE.ERROR_FAILURE);
                    return -1;
                }

                CNSELSPOTScrip l_objNSELSpotScrip;
                if ((short)(1) == IsKeyExist(l_strMarketSegmentKey))
                {
                    l_objNSELSpotScrip = (CNSELSPOTScrip)m_objNSELSPOTScripDetailHashtable[l_strMarketSegmentKey];
                    if (null != l_objNSELSpotScrip)
                    {
                        // Temporary object used only to read the stored record number.
                        CTickerPlantNSELScripInfo f_objTickerPlantScripInfo = new CTickerPlantNSELScripInfo();
                        l_objNSELSpotScrip.GetNSELSPOTScrip(f_objTickerPlantScripInfo);
                        f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nRecordNo = f_objTickerPlantScripInfo.m_objScripDetail.m_nRecordNo;
                        l_objNSELSpotScrip.UpdateNSELSPOTScrip(f_objTickerPlantNSELScripInfo);
                    }
                }
                else
                {
                    l_objNSELSpotScrip = new CNSELSPOTScrip();
                    if (null != l_objNSELSpotScrip)
                    {
                        if (0 == f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nRecordNo && (-1) != f_nRecordNo)
                        {
                            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nRecordNo = f_nRecordNo = f_nRecordNo + 1;
                        }

                        l_objNSELSpotScrip.UpdateNSELSPOTScrip(f_objTickerPlantNSELScripInfo);
                        // IsKeyExist has just reported this key absent, so Add does not meet a
                        // duplicate here.
                        m_objNSELSPOTScripDetailHashtable.Add(l_strMarketSegmentKey, l_objNSELSpotScrip);
                    }
                }
                string l_strNSELSPOTScripKey = "";
                if ((short)(-1) == CreateKey(40, 1, f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nFTCode, f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nInstrumentIdentifier, f_objTickerPlantNSELScripInfo.m_objScripDetail.m_btInstrumentCode, ref l_strNSELSPOTScripKey))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NSELScripInfo.cs", " AddOrUpdateNSELSPOTScrip()", "CNSELSPOTTouchlineDetail.CreateKey() Failed.", (short)E_ERRORTYPE.ERROR_FAILURE);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Builds "segment|type|FTCode|identifier|symbol", where symbol is f_btSymbol after
        /// CCommonFunctions.RemoveTrailingNullChar, with every space removed. Example: segment 40,
        /// type 1, FTCode 5, identifier 1234 and a symbol whose text is "AB C" give
        /// "40|1|5|1234|ABC". Because spaces are dropped, symbols that differ only in spaces map to
        /// the same key. Returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nInstrumentIdentifier, byte[] f_btSymbol, ref string f_strNSELSPOTScripKey)
        {
            f_strNSELSPOTScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + f_nInstrumentIdentifier.ToString() + '|' + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btSymbol).Replace(" ", "") ;
          
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise; callers compare the result against 1.
        /// </summary>
        short IsKeyExist(string f_strNSELSPOTScripKey)
        {
            if (m_objNSELSPOTScripDetailHashtable.ContainsKey(f_strNSELSPOTScripKey) == false)
            {
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// Drops every entry; record numbers already handed out through the caller's counter are
        /// not reset here.
        /// </summary>
        public short Cleanup()
        {
            m_objNSELSPOTScripDetailHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// Looks up by the parts of a key, always with segment 40 and type 1, and fills the
        /// caller's object; returns -1 when no entry matches.
        /// </summary>
        public short GetNSELSPOTScripDetail(int f_nFTCode, int f_nInstrumentIdentifier, byte[] f_btSymbol, CTickerPlantNSELScripInfo f_objTickerPlantNSELScripInfo)
        {
            string l_strNSELSPOTScripKey = "";
            CNSELSPOTScrip l_objNSELSPOTScrip = new CNSELSPOTScrip();

            if ((short)(-1) == CreateKey(40, 1, f_nFTCode, f_nInstrumentIdentifier, f_btSymbol, ref l_strNSELSPOTScripKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("NSELScripInfo.cs", " GetNSELSPOTScripDetail()", " CreateKey() Failed.", (short)E_ERRORTYPE.ERROR_FAILURE);
                return -1;
            }

            if ((short)(1) == IsKeyExist(l_strNSELSPOTScripKey))
            {
                l_objNSELSPOTScrip = (CNSELSPOTScrip)m_objNSELSPOTScripDetailHashtable[l_strNSELSPOTScripKey];
                if (null != l_objNSELSPOTScrip)
                {
                    l_objNSELSPOTScrip.GetNSELSPOTScrip(f_objTickerPlantNSELScripInfo);
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Same lookup with a ready-made key, which has to match the CreateKey format exactly.
        /// </summary>
        public short GetNSELSPOTScripDetail(string f_strNSELSPOTKey, CTickerPlantNSELScripInfo f_objTickerPlantNSELScripInfo)
        {
            string l_strNSELSPOTScripKey = f_strNSELSPOTKey;
            CNSELSPOTScrip l_objNSELSPOTScrip = new CNSELSPOTScrip();

            if ((short)(1) == IsKeyExist(l_strNSELSPOTScripKey))
            {
                l_objNSELSPOTScrip = (CNSELSPOTScrip)m_objNSELSPOTScripDetailHashtable[l_strNSELSPOTScripKey];
                if (null != l_objNSELSPOTScrip)
                {
                    l_objNSELSPOTScrip.GetNSELSPOTScrip(f_objTickerPlantNSELScripInfo);
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Reports the stored scrip's m_longPositionInFile instead of its details. When the key is
        /// absent, f_nRecordPosition is left unchanged and -1 is returned.
        /// </summary>
        public short GetNSELSPOTScripDetail(string f_strNSELSPOTKey, ref int f_nRecordPosition)
        {
            CTickerPlantNSELScripInfo l_objTickerPlantNSELScripInfo = new CTickerPlantNSELScripInfo();
            string l_strNSELSPOTScripKey = f_strNSELSPOTKey;
            CNSELSPOTScrip l_objNSELSPOTScrip = new CNSELSPOTScrip();

            if ((short)(1) == IsKeyExist(l_strNSELSPOTScripKey))
            {
                l_objNSELSPOTScrip = (CNSELSPOTScrip)m_objNSELSPOTScripDetailHashtable[l_strNSELSPOTScripKey];
                if (null != l_objNSELSPOTScrip)
                {
                    l_objNSELSPOTScrip.GetNSELSPOTScrip(l_objTickerPlantNSELScripInfo);
                    f_nRecordPosition = l_objNSELSPOTScrip.m_longPositionInFile;
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }

        public short UpdateNSELSPOTScripDetail(CTickerPlantNSELScripInfo f_objTickerPlantNSELScripInfo, ref int f_nRecordNo)
        {
            if (-1 == AddOrUpdateNSELSPOTScrip(f_objTickerPlantNSELScripInfo, ref f_nRecordNo))
            {
                TickerPlant_Common.CErrorLog.WriteLog("NSELScripInfo.cs", " UpdateNSELSPOTScripDetail()", "   AddOrUpdateNSELSPOTScrip() Failed.", (short)E_ERRORTYPE.ERROR_FAILURE);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Walks every entry, reads each scrip into a fresh object and returns 0.
        /// </summary>
        public short GetNSELSPOTScripInfo(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, TickerPlant_Common.CLINKLIST f_objLinkListNSELSPOTScripMaster)
        {
            CNSELSPOTScrip l_objNSELSPOTScrip;
            CTickerPlantNSELScripInfo l_objTickerPlantNSELScripInfo;
            IDictionaryEnumerator l_objEnumerator = m_objNSELSPOTScripDetailHashtable.GetEnumerator();

            while (l_objEnumerator.MoveNext())
            {
                l_objNSELSPOTScrip = (CNSELSPOTScrip)l_objEnumerator.Value;
                l_objTickerPlantNSELScripInfo = new CTickerPlantNSELScripInfo();
                l_objNSELSPOTScrip.GetNSELSPOTScrip(l_objTickerPlantNSELScripInfo);
            }
            return 0;
        }

        /// <summary>
        /// Casts the argument to CNSELSPOTScripDetail, so an argument of another type throws
        /// InvalidCastException; returns 0.
        /// </summary>
        public short GetAllDetailInfo(object f_objObject)
        {
            CNSELSPOTScrip l_objNSELSPOTScrip = new CNSELSPOTScrip();
            CNSELSPOTScripInfo l_objNSELSPOTScripInfo = new CNSELSPOTScripInfo();
            CNSELSPOTScripDetail l_objNSELSPOTScripDetail = (CNSELSPOTScripDetail)f_objObject;
            return 0;
        }
        /// <summary>
        /// Appends one CTickerPlantNSELScripInfo per stored scrip to the list, in Hashtable
        /// enumeration order, which is unspecified. Changing the table while this runs makes
        /// MoveNext throw InvalidOperationException.
        /// </summary>
        public short GetNSELDetailRecords(TickerPlant_Common.CLINKLIST f_objListNSELSPOTScripMasterDetail)
        {
            IDictionaryEnumerator l_NSELSPOTItemEnum = m_objNSELSPOTScripDetailHashtable.GetEnumerator();
            CNSELSPOTScrip l_objNSELSPOTScrip;
            CTickerPlantNSELScripInfo l_objTickerPlantScripInfo = new CTickerPlantNSELScripInfo();
            while (l_NSELSPOTItemEnum.MoveNext())
            {
                // A new object per entry, so no two AddNode calls receive the same instance.
                l_objTickerPlantScripInfo = new CTickerPlantNSELScripInfo();
                l_objNSELSPOTScrip = (CNSELSPOTScrip)l_NSELSPOTItemEnum.Value;
                l_objNSELSPOTScrip.GetNSELSPOTScrip(l_objTickerPlantScripInfo);
                if (null != l_objTickerPlantScripInfo)
                {
                    f_objListNSELSPOTScripMasterDetail.AddNode(l_objTickerPlantScripInfo);
                }
            }
            return 0;
        }
    }

}
