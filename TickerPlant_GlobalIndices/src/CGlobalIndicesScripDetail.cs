/*
 * Keeps the global index scrips in memory, keyed by segment, instrument type, FT code and index
 * code, and answers lookups on them. New scrips get a record number from a counter the caller
 * owns. Repeat updates keep the record number already stored, so each scrip keeps its numbered
 * slot. Every add or update with a non-empty index name also registers the symbol "NAME.GLOBALIDX"
 * in the shared equity symbol tree, with the scrip key as its value. The lookups fetch one scrip
 * by its parts, one by a ready-made key together with its file position, one by index name, or all
 * scrips of one instrument type.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_GlobalIndices
{
    public class CGlobalIndicesScripDetail
    {
        /// <summary>
        /// Hashtable to store GlobalIndices Detail
        /// </summary>
        Hashtable m_objGlobalIndicesScripDetailHashtable=new Hashtable();
        
        #region member function

        /// <summary>
        /// This method Update GlobalIndices in hastable
        /// </summary>
        /// <param name="f_objTickerPlantGlobalIndicesScripInfo"></param>
        /// <param name="f_nRecordNo"></param>
        /// <returns></returns>
        public short UpdateGlobalIndicesScripDetail(CTickerPlantGlobalIndicesScripInfo f_objTickerPlantGlobalIndicesScripInfo, ref int f_nRecordNo)
        {
            // f_nRecordNo is passed by ref, so when the add path increments the counter, the
            // caller sees the new value. A -1 from the helper is logged and passed back up.
            if (-1 == AddOrUpdateGlobalIndicesScrip(f_objTickerPlantGlobalIndicesScripInfo, ref f_nRecordNo))
            {
                CErrorLog.WriteLog("GlobalIndicesScripInfo.cs", " UpdateGlobalIndicesScripDetail()", " AddOrUpdateGlobalIndicesScrip() Failed.", (short)CErrorLog.LOGTYPES.SCRIP_DETAIL);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// This method insert or update the GlobalIndices into hashtable. If Scrip is not present in hashtable Scrip is added to hashtable
        /// </summary>
        /// <param name="f_objTickerPlantGlobalIndicesScripInfo">GlobalIndices tobe insert in hashtable</param>
        /// <param name="f_nRecordNo">Curent GlobalIndicesNo</param>
        /// <returns></returns>
        private short AddOrUpdateGlobalIndicesScrip(CTickerPlantGlobalIndicesScripInfo f_objTickerPlantGlobalIndicesScripInfo, ref int f_nRecordNo)
        {
            string l_strGlobalIndicesScripKey = "";
            string l_strSymbol = "";

            // The segment id is fixed at 42 here and in the lookup by parts, so keys built in the
            // two places match. For example, instrument 5, FT code 1001 and index code 7 give the
            // key "42|5|1001|7".
            if (-1 == CreateKey(42, f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nFTCode, f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nIndexCode, ref l_strGlobalIndicesScripKey))
            {
                CErrorLog.WriteLog("GlobalIndicesScripInfo.cs", " AddOrUpdateGlobalIndicesScrip()", " CreateKey() Failed.", (short)CErrorLog.LOGTYPES.SCRIP_DETAIL);
                return -1;
            }

            // For an existing scrip, the stored record number overwrites the incoming one. Later
            // updates therefore never move the scrip to another slot.
            if (1 == IsKeyExist(l_strGlobalIndicesScripKey))
            {
                CGlobalIndicesScrip l_objGlobalIndicesScrip = ((CGlobalIndicesScrip)(m_objGlobalIndicesScripDetailHashtable[l_strGlobalIndicesScripKey]));

                if (l_objGlobalIndicesScrip != null)
                {
                    // A fresh object is filled from the stored entry only to read its record
                    // number.
                    CTickerPlantGlobalIndicesScripInfo l_objTickerPlantIndicesScripInfo = new CTickerPlantGlobalIndicesScripInfo();
                    l_objGlobalIndicesScrip.GetGlobalIndicesScrip(l_objTickerPlantIndicesScripInfo);
                    f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nRecordNo = l_objTickerPlantIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nRecordNo;
                    l_objGlobalIndicesScrip.UpdateGlobalIndicesScrip(f_objTickerPlantGlobalIndicesScripInfo);
                }
            }
            else
            {
                CGlobalIndicesScrip l_objGlobalIndicesScrip = new CGlobalIndicesScrip();
                if (l_objGlobalIndicesScrip != null)
                {

                    // A number is assigned only when the incoming record has none (0) and the
                    // counter is not -1. For example, a counter of 10 gives the scrip record 11
                    // and leaves the counter at 11. A record that arrives with number 4 keeps 4,
                    // and the counter does not change.
                    if (f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nRecordNo == 0 && f_nRecordNo != -1)
                    {
                        f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nRecordNo = ++f_nRecordNo;
                    }

                    l_objGlobalIndicesScrip.UpdateGlobalIndicesScrip(f_objTickerPlantGlobalIndicesScripInfo);
                    // The key is known to be absent from the check above, so Hashtable.Add does
                    // not meet a duplicate key here.
                    m_objGlobalIndicesScripDetailHashtable.Add(l_strGlobalIndicesScripKey, l_objGlobalIndicesScrip);
                }
            }

            //Handling the global indices
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexName) != "" && CCommonFunctions.m_objSymbolDescrAllEquity != null)
            {
                // Trailing null bytes are removed, ".GLOBALIDX" is appended and the result is
                // upper-cased. An index name of "ftse" becomes "FTSE.GLOBALIDX".
                l_strSymbol = (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexName) + ".GLOBALIDX").ToUpper();
                // The stored value is the scrip key with "@@1" appended, for example
                // "42|5|1001|7@@1". This runs on updates as well as on new inserts.
                CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(l_strSymbol, l_strGlobalIndicesScripKey + "@@" + 1);
            }

            return 0;
        }

        /// <summary>
        /// This method will create key for GlobalIndices.
        /// </summary>
        /// <param name="f_nSegmentId">Segemnt Id </param>
        /// <param name="f_nInstrumentType">InstrumentType</param>
        /// <param name="f_nFTCode">GlobalIndices FT Code</param>
        /// <param name="f_nIndexCode">Indexcode</param>
        /// <param name="f_strGlobalIndicesScripKey">It returns key of GlobalIndices.</param>
        /// <returns>
        /// 
        /// It returns 0 if key created successfully.
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, short f_nIndexCode, ref string f_strGlobalIndicesScripKey)
        {
            // The four parts are joined with '|' in a fixed order. Callers must pass the same
            // segment id to build a matching key.
            f_strGlobalIndicesScripKey = ((System.Convert.ToString(f_nSegmentId)) + '|' + (System.Convert.ToString(f_nInstrumentType)) + '|' + (System.Convert.ToString(f_nFTCode)) + '|' + (System.Convert.ToString(f_nIndexCode)));

            return 0;
        }


        /// <summary>
        /// Checking whether Key is Exit or not.
        /// </summary>
        /// <param name="f_strGlobalIndicesScripKey"></param>
        /// <returns>
        /// 
        /// 0 -> If Key is Not Exist
        /// 1 -> If Key is Exit.
        private short IsKeyExist(string f_strGlobalIndicesScripKey)
        {

            // Reports the result as 0 or 1 instead of a bool, and the callers compare against 1.
            if ((m_objGlobalIndicesScripDetailHashtable.ContainsKey(f_strGlobalIndicesScripKey) == false))//If key is not exist
            {
                return 0;
            }
            else//If key exist
            {
                return 1;
            }

        }

        /// <summary>
        /// This method will return list of GlobalIndices based on instrument type.
        /// </summary>
        /// <param name="f_objListGlobalIndicesScripMasterDetail">List of GlobalIndices Detail</param>
        /// <param name="f_nInstrumentType">Instrument type</param>
        /// <returns>
        /// 
        /// It returns 0.
        public short GetGlobalIndicesDetailRecords(CLINKLIST f_objListGlobalIndicesScripMasterDetail, int f_nInstrumentType)
        {

            // Hashtable enumeration order is not defined, so the order of the list nodes is not
            // stable from run to run.
            IDictionaryEnumerator l_objIDictionaryEnumarator = m_objGlobalIndicesScripDetailHashtable.GetEnumerator();
            CGlobalIndicesScrip l_objGlobalIndicesScrip;
            CTickerPlantGlobalIndicesScripInfo l_objGlobalIndicesDetail = new CTickerPlantGlobalIndicesScripInfo();
            while (l_objIDictionaryEnumarator.MoveNext())
            {
                // A new object is made for each entry because the list keeps references. Reusing
                // one object would leave every node pointing at the last scrip read.
                l_objGlobalIndicesDetail = new CTickerPlantGlobalIndicesScripInfo();
                l_objGlobalIndicesScrip = (CGlobalIndicesScrip)l_objIDictionaryEnumarator.Value;
                l_objGlobalIndicesScrip.GetGlobalIndicesScrip(l_objGlobalIndicesDetail);


                if (l_objGlobalIndicesDetail != null)
                {
                    // Only scrips whose header instrument type equals the requested one are added.
                    // If none match, the list is left unchanged and 0 is still returned.
                    if (f_nInstrumentType == l_objGlobalIndicesDetail.m_objTickerPlantMsgHeader.m_nInstrumentType)
                    {
                        f_objListGlobalIndicesScripMasterDetail.AddNode(l_objGlobalIndicesDetail);
                    }
                }
            }
            return 0;
        }


        /// <summary>
        /// This function returns GlobalIndices detail structure of particular GlobalIndices.
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_nIndexCode"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_objTickerPlantGlobalIndicesScripInfo"></param>
        /// <returns>
        /// It returns 0 if GlobalIndices detail fetched successfully.
        /// 
        public short GetGlobalIndicesScripDetail(int f_nFTCode, short f_nIndexCode, int f_nInstrumentType, CTickerPlantGlobalIndicesScripInfo f_objTickerPlantGlobalIndicesScripInfo)
        {
            string l_strGlobalIndicesScripKey = "";
            // The segment is 42, as in AddOrUpdateGlobalIndicesScrip, so a scrip stored there is
            // found here.
            CGlobalIndicesScrip l_objGlobalIndicesScrip = new CGlobalIndicesScrip();

            if (-1 == CreateKey(42, f_nInstrumentType, f_nFTCode, f_nIndexCode, ref l_strGlobalIndicesScripKey))
            {
                CErrorLog.WriteLog("GlobalIndicesScripInfo.cs", " GetGlobalIndicesScripDetail()", "   CreateKey() Failed.", (short)CErrorLog.LOGTYPES.SCRIP_DETAIL);
                return -1;
            }

            if (1 == IsKeyExist(l_strGlobalIndicesScripKey))
            {
                l_objGlobalIndicesScrip = ((CGlobalIndicesScrip)(m_objGlobalIndicesScripDetailHashtable[l_strGlobalIndicesScripKey]));
                if (l_objGlobalIndicesScrip != null)
                {
                    l_objGlobalIndicesScrip.GetGlobalIndicesScrip(f_objTickerPlantGlobalIndicesScripInfo);
                }
            }
            else
            {
                // An unknown key returns -1 and leaves the caller's object untouched.
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// This method will iterate the GlobalIndices hastable and fetch information of GlobalIndices. 
        /// </summary>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_objTickerPlantGlobalIndicesScripInfo"></param>
        /// <returns></returns>
        public short GetGlobalIndicesForQuickWatch(string f_strSymbol, ref CTickerPlantGlobalIndicesScripInfo f_objTickerPlantGlobalIndicesScripInfo)
        {
            // One scratch object is reused for every entry checked in the loop.
            CTickerPlantGlobalIndicesScripInfo l_objTickerPlantGlobalIndicesScripInfo = new CTickerPlantGlobalIndicesScripInfo();
            IDictionaryEnumerator l_idGlobalIndices = m_objGlobalIndicesScripDetailHashtable.GetEnumerator();

            while (l_idGlobalIndices.MoveNext())
            {
                CGlobalIndicesScrip l_objGlobalIndicesScrip = (CGlobalIndicesScrip)l_idGlobalIndices.Value;
                l_objGlobalIndicesScrip.GetGlobalIndicesScrip(l_objTickerPlantGlobalIndicesScripInfo);
                // The requested symbol is compared exactly and case-sensitively with the index
                // name after trailing nulls are removed. Unlike the registered symbol, it has no
                // ".GLOBALIDX" suffix and is not upper-cased.
                if (f_strSymbol == CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexName))
                {
                    // The caller's reference is replaced with the scratch object. If no name
                    // matches, the caller's reference is unchanged, and 0 is returned in both
                    // cases.
                    f_objTickerPlantGlobalIndicesScripInfo = l_objTickerPlantGlobalIndicesScripInfo;
                    break;
                }
            }
            return 0;
        }

        /// <summary>
        /// This method overloaded to fetch GlobalIndices Detail based on position of GlbalIndices.
        /// </summary>
        /// <param name="f_strGlobalIndicesKey"></param>
        /// <param name="f_nRecordPosition"></param>
        /// <returns></returns>
        public short GetGlobalIndicesScripDetail(string f_strGlobalIndicesKey, ref int f_nRecordPosition)
        {
            CTickerPlantGlobalIndicesScripInfo l_objTickerPlantGlobalIndicesScripInfo = new CTickerPlantGlobalIndicesScripInfo();
            // The key is used exactly as given, with no CreateKey call, so it must already be in
            // the "42|type|FT|index" form.
            string l_strGlobalIndicesScripKey = f_strGlobalIndicesKey;
            CGlobalIndicesScrip l_objGlobalIndicesScrip = new CGlobalIndicesScrip();
            if (1 == IsKeyExist(l_strGlobalIndicesScripKey))
            {
                l_objGlobalIndicesScrip = ((CGlobalIndicesScrip)(m_objGlobalIndicesScripDetailHashtable[l_strGlobalIndicesScripKey]));
                if (l_objGlobalIndicesScrip != null)
                {
                    l_objGlobalIndicesScrip.GetGlobalIndicesScrip(l_objTickerPlantGlobalIndicesScripInfo);
                    // Only the scrip's file position reaches the caller. The info object filled
                    // above stays local to this method.
                    f_nRecordPosition = l_objGlobalIndicesScrip.m_longPositionInFile;
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }
        #endregion
    }
}
