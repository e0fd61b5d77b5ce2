/*
 * Keeps an in-memory index of forward FOREX scrips, keyed by a string built from a fixed segment
 * 12, instrument type 1, the FT code and the exchange symbol. UpdateIntlFOREXFwdScripDetail adds
 * new scrips or updates existing ones, hands out record numbers from a counter the caller holds
 * and registers a search name in CCommonFunctions.m_objSymbolDescrAllForex. The
 * GetIntlFOREXFwdDetail overloads read one entry, either by its parts or by its key, and
 * GetIntlFOREXFwdDetailRecords copies every entry into a list.
 */
using System;
using System.Collections;
using TickerPlant_Common;

using System.Data.OleDb;

namespace TickerPlant_INTL_FOREX
{
    public class CINTL_FOREXFwdScripDetail
    {
        /// <summary>
        /// Maps each key produced by CreateKey to its CINTL_FOREXFwdScrip.
        /// </summary>
        Hashtable m_objIntlFOREXFwdScripDetailHashtable = new Hashtable();

        /// <summary>
        /// f_nRecordNo is advanced by one only when a new key arrives with record number 0 and the
        /// counter is not -1; an existing key never changes it.
        /// </summary>
        private short AddOrUpdateIntlFOREXFwdScrip(CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo, ref int f_nRecordNo)
        {
            String l_strIntlFOREXFwdScripDetailKey = "";
            String l_NameDesc = "";

            if (-1 == CreateKey(12, 1, f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode, f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol, ref l_strIntlFOREXFwdScripDetailKey))
            {
                CErrorLog.WriteLog("INTL_FOREXScripInfo.cs", " AddOrUpdateIntlFOREXFwdScrip()", " CreateKey() Failed.", 12);
                return -1;
            }
            CINTL_FOREXFwdScrip l_objIntlFOREXFwdScrip;
            // An existing entry keeps its stored record number: the number is copied onto the
            // incoming info before the update, so re-sending a scrip never renumbers it.
            if (1 == IsKeyExist(l_strIntlFOREXFwdScripDetailKey))
            {
                l_objIntlFOREXFwdScrip = (CINTL_FOREXFwdScrip)m_objIntlFOREXFwdScripDetailHashtable[l_strIntlFOREXFwdScripDetailKey];
                if (l_objIntlFOREXFwdScrip != null)
                {
                    CTickerPlantIntlFOREXScripInfo l_objTickerPlantIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
                    l_objIntlFOREXFwdScrip.GetIntlFOREXFwdScrip(l_objTickerPlantIntlFOREXScripInfo);

                    f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo = l_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo;

                    l_objIntlFOREXFwdScrip.UpdateIntlFOREXFwdScrip(f_objTickerPlantIntlFOREXScripInfo);

                }
            }
            else
            {
                l_objIntlFOREXFwdScrip = new CINTL_FOREXFwdScrip();
                if (l_objIntlFOREXFwdScrip != null)
                {
                    // Example: with the counter at 5, a new scrip carrying record number 0 gets 6
                    // and the counter becomes 6. A nonzero incoming number is kept as it is, and a
                    // counter of -1 leaves the number at 0.
                    if(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo==0 && f_nRecordNo != -1)
                        f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo = f_nRecordNo = (f_nRecordNo + 1);
                    
                    l_objIntlFOREXFwdScrip.UpdateIntlFOREXFwdScrip(f_objTickerPlantIntlFOREXScripInfo);
                    m_objIntlFOREXFwdScripDetailHashtable.Add(l_strIntlFOREXFwdScripDetailKey, l_objIntlFOREXFwdScrip);
                }
            }

            // A name is registered only when the exchange symbol is nonempty and the shared lookup
            // exists.
            if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol) != "" && CCommonFunctions.m_objSymbolDescrAllForex != null)
            {
                l_NameDesc = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol);
                String temp = "";

                // A symbol such as "FAB\CD" becomes "AB CD.FX". Every leading 'F' is trimmed from
                // the part before the first backslash, any text after a second backslash is
                // dropped, and the result is upper-cased. Without a backslash, "ab" becomes
                // "AB.FX".
                if (l_NameDesc.Contains("\\"))
                {
                    String[] seg = l_NameDesc.ToString().Split('\\');

                    temp = seg[0].TrimStart('F') + " " + seg[1];
                }
                else
                {
                    temp = l_NameDesc;
                }
                l_NameDesc = temp + ".FX";
                l_NameDesc = l_NameDesc.ToUpper();

                // The stored value is the scrip key followed by "@@1".
                CCommonFunctions.m_objSymbolDescrAllForex.AddOrUpdateNode(l_NameDesc, l_strIntlFOREXFwdScripDetailKey + "@@" + 1);
            }
            return 0;
        }

        /// <summary>
        /// For FT code 7 and symbol "AB", the key is "12|1|7|AB". The symbol part is the text
        /// RemoveTrailingNullChar returns for the byte array.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref String f_strIntlFOREXFwdScripKey)
        {
            f_strIntlFOREXFwdScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol).ToString();
            return 0;
        }

        private short IsKeyExist(String f_strIntlFOREXFwdScripKey)
        {
            if (false == m_objIntlFOREXFwdScripDetailHashtable.ContainsKey(f_strIntlFOREXFwdScripKey))
            {
                return 0;
            }
            return 1;
        }

        public short UpdateIntlFOREXFwdScripDetail(CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo, ref int f_nRecordNo)
        {

            if (-1 == AddOrUpdateIntlFOREXFwdScrip(f_objTickerPlantIntlFOREXScripInfo, ref f_nRecordNo))
            {
                CErrorLog.WriteLog("INTL_FOREXScripInfo.cs", " UpdateIntlFOREXFwdScripDetail()", " AddOrUpdateIntlFOREXFwdScrip() Failed.", 12);
                return -1;
            }
            return 0;
        }



        public short GetIntlFOREXFwdDetailRecords(CLINKLIST f_objListIntlFOREXFwdScripMasterDetail)
        {
            // Each entry gets its own new info object so that list nodes don't share one; the list
            // follows the Hashtable's enumeration order, which is unsorted.
            IDictionaryEnumerator l_enumIntlFOREXFwdScripDetail = m_objIntlFOREXFwdScripDetailHashtable.GetEnumerator();
            CINTL_FOREXFwdScrip l_objIntlFOREXFwdScrip;
            CTickerPlantIntlFOREXScripInfo l_objTickerPlantIntlFOREXFwdScripInfo = new CTickerPlantIntlFOREXScripInfo();
            while (l_enumIntlFOREXFwdScripDetail.MoveNext() == true)
            {
                l_objTickerPlantIntlFOREXFwdScripInfo = new CTickerPlantIntlFOREXScripInfo();

                l_objIntlFOREXFwdScrip = (CINTL_FOREXFwdScrip)l_enumIntlFOREXFwdScripDetail.Value;
                l_objIntlFOREXFwdScrip.GetIntlFOREXFwdScrip(l_objTickerPlantIntlFOREXFwdScripInfo);
                if (l_objTickerPlantIntlFOREXFwdScripInfo != null)
                {
                    f_objListIntlFOREXFwdScripMasterDetail.AddNode(l_objTickerPlantIntlFOREXFwdScripInfo);
                }
            }
            return 0;
        }

        public short GetIntlFOREXFwdDetail(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            String l_strIntlFOREXFwdScripDetailKey = "";
            if (-1 == CreateKey(12, 1, f_nFTCode, f_btExchangeSymbol, ref l_strIntlFOREXFwdScripDetailKey))
                {
                    return -1;
                }
            CINTL_FOREXFwdScrip l_objIntlFOREXFwdScrip;
            // The Hashtable indexer returns null for an unknown key, which becomes -1 here and
            // leaves the caller's object untouched.
            l_objIntlFOREXFwdScrip = (CINTL_FOREXFwdScrip)m_objIntlFOREXFwdScripDetailHashtable[l_strIntlFOREXFwdScripDetailKey];
            if (l_objIntlFOREXFwdScrip != null)
            {
                l_objIntlFOREXFwdScrip.GetIntlFOREXFwdScrip(f_objTickerPlantIntlFOREXScripInfo);
            }
            else
                return -1;
            return 0;
        }

        /// <summary>
        /// Same lookup as the overload above, but with a key already built in the CreateKey format.
        /// </summary>
        public short GetIntlFOREXFwdDetail(String f_strKey, CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            String l_strIntlFOREXFwdScripDetailKey = f_strKey;
            CINTL_FOREXFwdScrip l_objIntlFOREXFwdScrip;
            l_objIntlFOREXFwdScrip = (CINTL_FOREXFwdScrip)m_objIntlFOREXFwdScripDetailHashtable[l_strIntlFOREXFwdScripDetailKey];

            if (l_objIntlFOREXFwdScrip != null)
            {
                l_objIntlFOREXFwdScrip.GetIntlFOREXFwdScrip(f_objTickerPlantIntlFOREXScripInfo);
            }
            else
                return -1;
            return 0;
        }

        /// <summary>
        /// Returns -1 for an unknown key and leaves f_nRecordPosition unchanged. The position comes
        /// from the in-memory entry; the writer holds the file open while it asks, so nothing is
        /// read here.
        /// </summary>
        public short GetIntlFOREXFwdDetail(String f_strKey, ref int f_nRecordPosition)
        {

            CTickerPlantIntlFOREXScripInfo l_objTickerPlantIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
            String l_strIntlFOREXFwdScripDetailKey = f_strKey;
            CINTL_FOREXFwdScrip l_objIntlFOREXFwdScrip = new CINTL_FOREXFwdScrip();
            if (1 == IsKeyExist(l_strIntlFOREXFwdScripDetailKey))
            {
                l_objIntlFOREXFwdScrip = (CINTL_FOREXFwdScrip)m_objIntlFOREXFwdScripDetailHashtable[l_strIntlFOREXFwdScripDetailKey];

                if (l_objIntlFOREXFwdScrip != null)
                {
                    f_nRecordPosition = l_objIntlFOREXFwdScrip.m_longPositionInFile;
                }
            }
            else
                return -1;
            return 0;
        }
    }
}
