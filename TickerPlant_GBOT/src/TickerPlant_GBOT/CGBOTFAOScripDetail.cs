/*
 * Keeps an in-memory table of futures-and-options scrip entries, keyed by a pipe-joined string
 * built from segment 55, instrument type 1, FT code, underlying identifier, contract expiry,
 * strike price and option type. Incoming scrip info enters through UpdateGBOTFAOScripDetail, which
 * either overwrites the matching stored entry or adds a new one and assigns it the next record
 * number. Lookups rebuild the key from its parts or take a ready-made key, and fill a
 * caller-supplied info object or report a file position. GetGBOTFAODetailRecords copies every
 * stored entry into a linked list, and Cleanup empties the table.
 */
using TickerPlant_Common;

namespace TickerPlant_GBOT
{
    public class CGBOTFAOScripDetail
    {
        /// <summary>
        /// Returns 0 when the entry was updated or added, and -1 only when key creation reports
        /// failure; f_nRecordNo is the caller's running record counter and is advanced only when a
        /// new entry receives a number.
        /// </summary>
        private short AddOrUpdateGBOTFAOScrip(CTickerPlantGBOTScripInfo f_objTickerPlantGBOTScripInfo, ref int f_nRecordNo)
        {
            string l_strGBOTFAOScripKey = "";
            CGBOTFAOScrip l_objGBOTFAOScrip;

            if (CreateKey(55, 1, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nFTCode, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nUnderlyingUniqueIdentifier, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nContractExpiry, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nStrikePrice, f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_btOptionType, ref l_strGBOTFAOScripKey) == (-1))
            {
                CErrorLog.WriteLog("GBOTScripInfo.cs", " AddOrUpdateGBOTFAOScrip()", " CreateKey() Failed.", (short)ErrorLevelEnum.ERROR_LEVEL_ZERO);
                return (-1);
            }

            // For an existing key the stored record number is copied into the incoming info before
            // the overwrite, so an update keeps the entry's original record number instead of
            // whatever the caller sent.
            if (IsKeyExist(l_strGBOTFAOScripKey) == (short)CFlagEnum.SET)
            {
                l_objGBOTFAOScrip = (CGBOTFAOScrip)m_objGBOTFAOScripDetailHashtable[l_strGBOTFAOScripKey];
                if (l_objGBOTFAOScrip != null)
                {
                    CTickerPlantGBOTScripInfo l_objStoredGBOTFAOScripInfo = new CTickerPlantGBOTScripInfo();
                    l_objGBOTFAOScrip.GetGBOTFAOScrip(l_objStoredGBOTFAOScripInfo);
                    f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nRecordNo = l_objStoredGBOTFAOScripInfo.m_objGBOTFAOScripDetail.m_nRecordNo;

                    l_objGBOTFAOScrip.UpdateGBOTFAOScrip(f_objTickerPlantGBOTScripInfo);
                }
                
            }
            else
            {
                l_objGBOTFAOScrip = new CGBOTFAOScrip();
                if (l_objGBOTFAOScrip != null)
                {
                    // A new entry is numbered only if it arrives with record number 0 and the
                    // counter is not -1; for example, a counter of 4 gives the entry 5 and leaves
                    // the caller's counter at 5, while a counter of -1 leaves the record number at
                    // 0.
                    if (f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nRecordNo == 0 && f_nRecordNo != (-1))
                        f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nRecordNo = f_nRecordNo = f_nRecordNo + 1;

                    l_objGBOTFAOScrip.UpdateGBOTFAOScrip(f_objTickerPlantGBOTScripInfo);
                    // Hashtable.Add throws on a duplicate key, so this branch must run only after
                    // IsKeyExist has reported the key absent.
                    m_objGBOTFAOScripDetailHashtable.Add(l_strGBOTFAOScripKey, l_objGBOTFAOScrip);
                }
            }
            return 0;
        }

        /// <summary>
        /// The first two parameters are fixed at 55 and 1 by every caller in this class; after
        /// building the key the method returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nUnderlyingUniqueIdentifier, int f_nContractExpiry, int f_nStrikePrice, byte[] f_btOptionType, ref string f_strGBOTFAOScripKey)
        {
            // For example, FT code 10, underlying 200, expiry 300 and strike 4500 give
            // "55|1|10|200|300|4500|" followed by the option-type bytes passed through
            // CCommonFunctions.RemoveTrailingNullChar.
            f_strGBOTFAOScripKey  =  f_nSegmentId.ToString()
                                    + '|' 
                                    + f_nInstrumentType.ToString() 
                                    + '|' 
                                    + f_nFTCode.ToString() 
                                    + '|' 
                                    + f_nUnderlyingUniqueIdentifier.ToString() 
                                    + '|' 
                                    + f_nContractExpiry.ToString() 
                                    + '|' 
                                    + f_nStrikePrice.ToString() 
                                    + '|' 
                                    + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);

            return 0;
        }

        /// <summary>
        /// Returns CFlagEnum.SET when the key is present and CFlagEnum.RESET otherwise.
        /// </summary>
        private short IsKeyExist(string f_strGBOTFAOScripKey)
        {
            if(!m_objGBOTFAOScripDetailHashtable.ContainsKey(f_strGBOTFAOScripKey))
            return (short)CFlagEnum.RESET;

            return (short)CFlagEnum.SET;
        }

        public short Cleanup()
        {
            m_objGBOTFAOScripDetailHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// Builds the same key as AddOrUpdateGBOTFAOScrip from its parts; returns -1 when no entry
        /// matches and 0 otherwise, filling the caller's info object on a match.
        /// </summary>
        public short GetGBOTFAOScripDetail(int f_nFTCode, int f_nUnderlyingUniqueIdentifier, int f_nContractExpiry, int f_nStrikePrice, byte[] f_btOptionType, CTickerPlantGBOTScripInfo f_objTickerPlantGBOTScripInfo)
        {
            string l_strGBOTFAOScripKey = "";
            CGBOTFAOScrip l_objGBOTFAOScrip = new CGBOTFAOScrip();

           if (CreateKey(55, 1, f_nFTCode, f_nUnderlyingUniqueIdentifier, f_nContractExpiry, f_nStrikePrice, f_btOptionType, ref l_strGBOTFAOScripKey) == (-1))
           {
               CErrorLog.WriteLog("GBOTScripInfo.cs", " GetGBOTFAOScripDetail()", "   CreateKey() Failed.", (short)ErrorLevelEnum.ERROR_LEVEL_ZERO);
               return (-1);
           }

           if (IsKeyExist(l_strGBOTFAOScripKey) == (short)CFlagEnum.SET)
            {
                l_objGBOTFAOScrip = (CGBOTFAOScrip)m_objGBOTFAOScripDetailHashtable[l_strGBOTFAOScripKey];
                if (l_objGBOTFAOScrip != null)
                    l_objGBOTFAOScrip.GetGBOTFAOScrip(f_objTickerPlantGBOTScripInfo);
            }
            else
                return (-1);

            return 0;
        }

        /// <summary>
        /// Takes a key already in CreateKey's format and looks it up directly, with the same 0 or
        /// -1 result as the overload above.
        /// </summary>
        public short GetGBOTFAOScripDetail(string f_strGBOTFAOKey, CTickerPlantGBOTScripInfo f_objTickerPlantGBOTScripInfo)
        {
            string l_strGBOTFAOScripKey = (string)(f_strGBOTFAOKey);
            CGBOTFAOScrip l_objGBOTFAOScrip = new CGBOTFAOScrip();

            if (IsKeyExist(l_strGBOTFAOScripKey) == (short)CFlagEnum.SET)
            {
                l_objGBOTFAOScrip = (CGBOTFAOScrip)m_objGBOTFAOScripDetailHashtable[l_strGBOTFAOScripKey];
                if (l_objGBOTFAOScrip != null)
                    l_objGBOTFAOScrip.GetGBOTFAOScrip(f_objTickerPlantGBOTScripInfo);
            }
            else
                return (-1);

            return 0;
        }

        /// <summary>
        /// On a match, f_nRecordPosition receives the stored entry's m_longPositionInFile; when the
        /// key is absent it is left unchanged and -1 is returned.
        /// </summary>
        public short GetGBOTFAOScripDetail(string f_strGBOTFAOKey, ref int f_nRecordPosition)
        {
            CTickerPlantGBOTScripInfo l_objStoredGBOTFAOScripInfo = new CTickerPlantGBOTScripInfo();
            string l_strGBOTFAOScripKey = (string)(f_strGBOTFAOKey);
            CGBOTFAOScrip l_objGBOTFAOScrip = new CGBOTFAOScrip();

            if (IsKeyExist(l_strGBOTFAOScripKey) == (short)CFlagEnum.SET)
            {
                l_objGBOTFAOScrip = (CGBOTFAOScrip)m_objGBOTFAOScripDetailHashtable[l_strGBOTFAOScripKey];
                if (l_objGBOTFAOScrip != null)
                {
                    l_objGBOTFAOScrip.GetGBOTFAOScrip(l_objStoredGBOTFAOScripInfo);
                    f_nRecordPosition = l_objGBOTFAOScrip.m_longPositionInFile;
                }
            }
            else
                return (-1);

            return 0;
        }

        #region "PUBLIC METHODS"
        /// <summary>
        /// Public entry point for both inserts and updates; the caller must keep passing the same
        /// counter variable so that new record numbers keep increasing.
        /// </summary>
        public short UpdateGBOTFAOScripDetail(CTickerPlantGBOTScripInfo f_objTickerPlantGBOTScripInfo, ref int f_nRecordNo)
        {
            if (AddOrUpdateGBOTFAOScrip(f_objTickerPlantGBOTScripInfo, ref f_nRecordNo) == (-1))
            {
                CErrorLog.WriteLog("GBOTScripInfo.cs", " UpdateGBOTFAOScripDetail()", " AddOrUpdateGBOTFAOScrip() Failed.", (short)ErrorLevelEnum.ERROR_LEVEL_ZERO);
                return (-1);
            }

            return 0;
        }

        /// <summary>
        /// Enumerates the hashtable, so the list receives entries in the table's internal order,
        /// not in insertion or record-number order.
        /// </summary>
        public short GetGBOTFAODetailRecords(CLINKLIST f_objListGBOTFAOScripMasterDetail)
        {
            System.Collections.IDictionaryEnumerator l_enumGBOTFAOList = m_objGBOTFAOScripDetailHashtable.GetEnumerator();

            CGBOTFAOScrip l_objGBOTFAOScrip;//converting value stored in hashtable to required type..
            CTickerPlantGBOTScripInfo l_objGBOTFAOScripInfo = new CTickerPlantGBOTScripInfo();
            while (l_enumGBOTFAOList.MoveNext())
            {
                // A fresh info object is made for each entry so that no two list nodes are filled
                // into the same object.
                l_objGBOTFAOScripInfo = new CTickerPlantGBOTScripInfo();
                l_objGBOTFAOScrip = (CGBOTFAOScrip)l_enumGBOTFAOList.Value;
                l_objGBOTFAOScrip.GetGBOTFAOScrip(l_objGBOTFAOScripInfo);

                if (l_objGBOTFAOScripInfo != null)
                {
                    f_objListGBOTFAOScripMasterDetail.AddNode(l_objGBOTFAOScripInfo);
                }

            }
            return 0;
        }

        #endregion "PUBLIC METHODS"

        /// <summary>
        /// Maps each key string from CreateKey to its CGBOTFAOScrip; values are cast back to
        /// CGBOTFAOScrip on every read.
        /// </summary>
        private System.Collections.Hashtable m_objGBOTFAOScripDetailHashtable = new System.Collections.Hashtable();
    }
}
