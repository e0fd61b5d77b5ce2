/*
 * Keeps an in-memory table of FOREX spot scrips keyed by a string built from segment 12,
 * instrument type 2, the FT code and the exchange symbol. UpdateIntlFOREXSpotScripDetail adds a
 * new scrip or updates the one with the same key. It numbers new entries from a counter the caller
 * passes by ref and registers a symbol-description node in the shared m_objSymbolDescrAllForex
 * map. The GetIntlFOREXSpotDetail overloads look an entry up by FT code and symbol or by a
 * ready-made key. GetIntlForexDetailRecords copies every entry into a list.
 */
using System;
using System.Collections;

namespace TickerPlant_INTL_FOREX
{
    public class CINTL_FOREXSpotScripDetail
    {
        //For storing the Intl FOREX spot scrip details..
        Hashtable m_objIntlFOREXSpotScripDetailHashtable = new Hashtable();

        private short AddOrUpdateIntlFOREXSpotScrip(CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo, ref int f_nRecordNo)
        {
            string l_strIntlFOREXSpotScripKey = "";             
            string l_strKeyForexSymbolDesc = ""; 

            //Form the IntlFOREXSpotScrip key and check whether scrip already exists in the list or not.
            if (-1 == CreateKey(12,
                                2,
                                f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode,
                                f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol,
                                ref l_strIntlFOREXSpotScripKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("INTL_FOREXScripInfo.cs", 
                                       " AddOrUpdateIntlFOREXSpotScrip()",
                                       " CreateKey() Failed.",
                                       12);
                return -1;
            }

            if (1 == IsKeyExist(l_strIntlFOREXSpotScripKey))//Update record
            {
                CINTL_FOREXSpotScrip l_CINTL_FOREXSpotScrip = (CINTL_FOREXSpotScrip)m_objIntlFOREXSpotScripDetailHashtable[l_strIntlFOREXSpotScripKey];

                // If the key maps to a null value, nothing is updated, but the symbol-description
                // step below still runs.
                if (null != l_CINTL_FOREXSpotScrip)
                {
                    CTickerPlantIntlFOREXScripInfo l_objExistingTickerPlantIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();

                    l_CINTL_FOREXSpotScrip.GetIntlFOREXSpotScrip(l_objExistingTickerPlantIntlFOREXScripInfo);

                    //Update record position
                    f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo = l_objExistingTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo;
  
                    l_CINTL_FOREXSpotScrip.UpdateIntlFOREXSpotScrip(f_objTickerPlantIntlFOREXScripInfo);//Update the object
                }
            }
            else//Add record
            {
                CINTL_FOREXSpotScrip l_CINTL_FOREXSpotScrip = new CINTL_FOREXSpotScrip();

                if (null != l_CINTL_FOREXSpotScrip)
                {
                    // A new scrip with record number 0 takes the next number from the caller's
                    // counter, which advances in place. With f_nRecordNo 7, both become 8 and the
                    // next new scrip gets 9. A counter of -1 leaves the number at 0, and a nonzero
                    // record number is kept without touching the counter.
                    if (f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo == 0 && f_nRecordNo != -1)
                        f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo = f_nRecordNo = f_nRecordNo + 1;

                    l_CINTL_FOREXSpotScrip.UpdateIntlFOREXSpotScrip(f_objTickerPlantIntlFOREXScripInfo);//Update the object

                    //Insert an entry of the scrip in the IntlFOREXSpotScrip Hashtable.
                    m_objIntlFOREXSpotScripDetailHashtable.Add(l_strIntlFOREXSpotScripKey, l_CINTL_FOREXSpotScrip);   
                }
            }

            //For Forex symbol-desc node...
            if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol) != "" && null != TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllForex)
            {
                //Form the forex symbol-desc key
                l_strKeyForexSymbolDesc = (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol) + ".FX").ToUpper();
                //Add node
                TickerPlant_Common.CCommonFunctions.m_objSymbolDescrAllForex.AddOrUpdateNode(l_strKeyForexSymbolDesc, l_strIntlFOREXSpotScripKey + "@@" + 1); 
            }

            return 0;
        }

        /// <summary>
        /// Joins segment, instrument type, FT code and the exchange symbol (passed through
        /// RemoveTrailingNullChar) with '|'. For example, 12, 2, 5 and symbol text EURUSD give
        /// 12|2|5|EURUSD. Always returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strIntlFOREXSpotScripKey)
        {
            f_strIntlFOREXSpotScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString()
                                        + '|' + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol).ToString();
            return 0;
        }
        /// <summary>
        /// Returns 1 when the key is present and 0 when it is not, and callers compare against 1.
        /// </summary>
        private short IsKeyExist(string f_strIntlFOREXSpotScripKey)
        {
            if (!m_objIntlFOREXSpotScripDetailHashtable.ContainsKey(f_strIntlFOREXSpotScripKey))
                return 0;

            return 1;
        }

        /// <summary>
        /// Public entry point for adds and updates. A failure below becomes a log entry and -1. The
        /// record counter passes through by ref, so the caller sees it advance.
        /// </summary>
        public short UpdateIntlFOREXSpotScripDetail(CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo, ref int f_nRecordNo)
        {
            if (-1 == AddOrUpdateIntlFOREXSpotScrip(f_objTickerPlantIntlFOREXScripInfo, ref f_nRecordNo))
            {
                TickerPlant_Common.CErrorLog.WriteLog("INTL_FOREXScripInfo.cs",
                                  " UpdateIntlFOREXSpotScripDetail()",
                                  " AddOrUpdateIntlFOREXSpotScrip() Failed.",
                                  12);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Appends one entry per table item to the given list without clearing it first. The order
        /// follows Hashtable enumeration, which is unspecified. An empty table adds nothing, and
        /// the method always returns 0.
        /// </summary>
        public short GetIntlForexDetailRecords(TickerPlant_Common.CLINKLIST f_objListIntlFOREXSpotScripMasterDetail)
        {
            IDictionaryEnumerator l_objEnumIntlFOREXSpotScripDetail = m_objIntlFOREXSpotScripDetailHashtable.GetEnumerator();

            CINTL_FOREXSpotScrip l_objIntlFOREXSpotScripDetail;
            CTickerPlantIntlFOREXScripInfo l_objTickerPlantIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
            while (l_objEnumIntlFOREXSpotScripDetail.MoveNext())
            {
                // A fresh object on each pass keeps list nodes from sharing one object that would
                // end up holding only the last entry's values.
                l_objTickerPlantIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
                l_objIntlFOREXSpotScripDetail = (CINTL_FOREXSpotScrip)l_objEnumIntlFOREXSpotScripDetail.Value;

                l_objIntlFOREXSpotScripDetail.GetIntlFOREXSpotScrip(l_objTickerPlantIntlFOREXScripInfo);

                if (null != l_objTickerPlantIntlFOREXScripInfo)
                {
                    f_objListIntlFOREXSpotScripMasterDetail.AddNode(l_objTickerPlantIntlFOREXScripInfo);
                }
            }
            return 0;
        }

        /// <summary>
        /// Looks an entry up by FT code and exchange symbol, with segment 12 and type 2 fixed, and
        /// fills the caller's object. Returns -1 when nothing matches, because the Hashtable
        /// indexer gives null for a missing key.
        /// </summary>
        public short GetIntlFOREXSpotDetail(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            string l_strIntlFOREXSpotScripKey = "";

            if (-1 == CreateKey(12, 2, f_nFTCode, f_btExchangeSymbol, ref l_strIntlFOREXSpotScripKey))
                return -1;

            CINTL_FOREXSpotScrip l_CINTL_FOREXSpotScrip = (CINTL_FOREXSpotScrip)m_objIntlFOREXSpotScripDetailHashtable[l_strIntlFOREXSpotScripKey];

            if (null != l_CINTL_FOREXSpotScrip)
                l_CINTL_FOREXSpotScrip.GetIntlFOREXSpotScrip(f_objTickerPlantIntlFOREXScripInfo);
            else
            {
                return -1;
            }
            return 0;
        }

        //Overloaded
		public short GetIntlFOREXSpotDetail(string f_strkey, CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            // The key must match CreateKey's format exactly, including case, because Hashtable
            // compares string keys with ordinal equality by default.
            string l_strIntlFOREXSpotScripKey = f_strkey;

            CINTL_FOREXSpotScrip l_CINTL_FOREXSpotScrip = (CINTL_FOREXSpotScrip)m_objIntlFOREXSpotScripDetailHashtable[l_strIntlFOREXSpotScripKey];

            if (null != l_CINTL_FOREXSpotScrip)
                l_CINTL_FOREXSpotScrip.GetIntlFOREXSpotScrip(f_objTickerPlantIntlFOREXScripInfo);
            else
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Returns the entry's file position in the ref argument and leaves it unchanged when the
        /// key is missing, in which case the method returns -1. The position comes from the
        /// in-memory entry; the writer holds the file open while it asks, so nothing is read here.
        /// </summary>
        public short GetIntlFOREXSpotDetail(string f_strKey, ref int f_nRecordPosition)
        {
            CTickerPlantIntlFOREXScripInfo l_objTickerPlantIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
            string l_strIntlFOREXSpotScripKey = f_strKey;
            CINTL_FOREXSpotScrip l_CINTL_FOREXSpotScrip = new CINTL_FOREXSpotScrip();

            if (1 == IsKeyExist(l_strIntlFOREXSpotScripKey))
            {
                l_CINTL_FOREXSpotScrip = (CINTL_FOREXSpotScrip)m_objIntlFOREXSpotScripDetailHashtable[l_strIntlFOREXSpotScripKey];

                // A key that maps to null returns 0 with the position as passed in. A 0 return
                // alone does not prove the position was set.
                if (null != l_CINTL_FOREXSpotScrip)
                {
                    f_nRecordPosition = l_CINTL_FOREXSpotScrip.m_longPositionInFile;
                }
            }
            else
                return (-1);

            return 0;
        }

    }

}
