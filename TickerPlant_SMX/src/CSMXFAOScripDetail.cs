/*
 * Keeps an in-memory index of F&O scrip entries, each keyed by a pipe-joined string of fixed
 * segment 52, instrument type 1, FT code, underlying identifier, expiry, strike and option type.
 * UpdateSMXFAOScripDetail goes through AddOrUpdateSMXFAOScrip, which either updates an existing
 * entry while keeping its stored record number, or adds a new entry and may give it the next
 * number from a counter the caller owns. The GetSMXFAOScripDetail overloads find one entry, by
 * fields or by a ready-made key, and copy its data into the caller's info object or hand back its
 * file position. GetSMXFAODetailRecords copies every entry into a list, and Cleanup empties the
 * table.
 */
using System;
using TickerPlant_Common;
using System.Collections;

namespace TickerPlant_SMX
{
    public class CSMXFAOScripDetail
    {
        /// <summary>
        /// Maps CreateKey strings to CSMXFAOScrip objects; each key appears at most once because
        /// Add is only reached after IsKeyExist reports the key absent.
        /// </summary>
        private Hashtable m_objSMXFAOScripDetailHashtable = new Hashtable();

        private Int16 AddOrUpdateSMXFAOScrip(CTickerPlantSMXScripInfo f_objTickerPlantSMXScripInfo, ref Int32 f_nRecordNo)
        {
            string strSMXFAOScripDetailKey = "";

            // Segment 52 and instrument type 1 are fixed here and in the field-based lookup, so
            // both build identical keys for the same contract fields.
            if (-1 == CreateKey(52, 1, f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_nFTCode, f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_nUnderlyingUniqueIdentifier, f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_nContractExpiry, f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_nStrikePrice, f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_btOptionType, ref strSMXFAOScripDetailKey))
            {
                CErrorLog.WriteLog("SMXScripInfo.cs", " AddOrUpdateSMXFAOScrip()", " CreateKey() Failed.", 38);
                return -1;
            }

            if (1 == IsKeyExist(strSMXFAOScripDetailKey))
            {
                CSMXFAOScrip objRetreivedDetailSMXFAOScrip = (CSMXFAOScrip)m_objSMXFAOScripDetailHashtable[strSMXFAOScripDetailKey];
                if (null != objRetreivedDetailSMXFAOScrip)
                {
                    // The stored entry is read into a fresh info object only to take its record
                    // number, which is copied onto the incoming data before the update, so an
                    // update never changes an entry's record number.
                    CTickerPlantSMXScripInfo m_objTickerPlantSMXScripDetailInfo = new CTickerPlantSMXScripInfo();
                    objRetreivedDetailSMXFAOScrip.GetSMXFAOScrip(m_objTickerPlantSMXScripDetailInfo);

                    f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_nRecordNo = m_objTickerPlantSMXScripDetailInfo.m_objSMXFAOScripDetail.m_nRecordNo;
                    objRetreivedDetailSMXFAOScrip.UpdateSMXFAOScrip(f_objTickerPlantSMXScripInfo);
                }
            }
            else
            {
                CSMXFAOScrip objNewDetailSMXFAOScrip = new CSMXFAOScrip();
                if (null != objNewDetailSMXFAOScrip)
                {
                    // A number is given only when the incoming record has none (0) and the counter
                    // is not -1; for example a counter of 7 becomes 8, the record gets 8, and the
                    // caller sees 8 through the ref. Otherwise the record keeps whatever number it
                    // carries, possibly 0.
                    if (f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_nRecordNo == 0 && f_nRecordNo != -1)
                    {
                        f_objTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_nRecordNo = ++f_nRecordNo;
                    }

                    objNewDetailSMXFAOScrip.UpdateSMXFAOScrip(f_objTickerPlantSMXScripInfo);

                    // Add cannot hit a duplicate key here because IsKeyExist just reported the key
                    // missing.
                    m_objSMXFAOScripDetailHashtable.Add(strSMXFAOScripDetailKey, objNewDetailSMXFAOScrip);
                }
            }
            return 0;
        }

        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, Int32 f_nUnderlyingUniqueIdentifier, Int32 f_nContractExpiry, Int32 f_nStrikePrice, byte[] f_btOptionType, ref string f_strSMXFAOScripKey)
        {
            // Trailing null characters are stripped from the option-type bytes, so a fixed-width,
            // null-padded buffer gives the same key as its unpadded text; for example FT code 3,
            // underlying 10, expiry 20 and strike 500 give "52|1|3|10|20|500|" followed by the
            // option text.
            f_strSMXFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + f_nUnderlyingUniqueIdentifier.ToString() + '|' + f_nContractExpiry.ToString() + '|' + f_nStrikePrice.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 when absent, in the same Int16 status style as
        /// the other methods.
        /// </summary>
        private Int16 IsKeyExist(string f_strSMXFAOScripKey)
        {
            if (false == m_objSMXFAOScripDetailHashtable.ContainsKey(f_strSMXFAOScripKey))
            {
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// Only the table is emptied; the record-number counter lives with the caller and is not
        /// reset here.
        /// </summary>
        public Int16 Cleanup()
        {
            m_objSMXFAOScripDetailHashtable.Clear();

            return 0;
        }

        /// <summary>
        /// Returns -1 when no entry matches, leaving the caller's info object untouched; on a match
        /// the entry's data is copied into it.
        /// </summary>
        public Int16 GetSMXFAOScripDetail(Int32 f_nFTCode, Int32 f_nUnderlyingUniqueIdentifier, Int32 f_nContractExpiry, Int32 f_nStrikePrice, byte[] f_btOptionType, CTickerPlantSMXScripInfo f_objTickerPlantSMXScripInfo)
        {
            string strSMXFAOScripDetailKey = "";
            CSMXFAOScrip objDetailSMXFAOScrip = new CSMXFAOScrip();

            if (-1 == CreateKey(52, 1, f_nFTCode, f_nUnderlyingUniqueIdentifier, f_nContractExpiry, f_nStrikePrice, f_btOptionType, ref strSMXFAOScripDetailKey))
            {
                CErrorLog.WriteLog("SMXScripInfo.cs", " GetSMXFAOScripDetail()", "   CreateKey() Failed.", 38);
                return -1;
            }
            
            if (1 == IsKeyExist(strSMXFAOScripDetailKey))
            {
                objDetailSMXFAOScrip = (CSMXFAOScrip)m_objSMXFAOScripDetailHashtable[strSMXFAOScripDetailKey];

                if (null != objDetailSMXFAOScrip)
                {
                    objDetailSMXFAOScrip.GetSMXFAOScrip(f_objTickerPlantSMXScripInfo);
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Expects a key already in CreateKey format, so it must include the 52 and 1 prefix to
        /// match.
        /// </summary>
        public Int16 GetSMXFAOScripDetail(string f_strSMXFAOKey, CTickerPlantSMXScripInfo f_objTickerPlantSMXScripInfo)
        {
            string strSMXFAOScripDetailKey = f_strSMXFAOKey;
            CSMXFAOScrip objDetailSMXFAOScrip = new CSMXFAOScrip();

            if (1 == IsKeyExist(strSMXFAOScripDetailKey))
            {
                objDetailSMXFAOScrip = (CSMXFAOScrip)m_objSMXFAOScripDetailHashtable[strSMXFAOScripDetailKey];

                if (null != objDetailSMXFAOScrip)
                {
                    objDetailSMXFAOScrip.GetSMXFAOScrip(f_objTickerPlantSMXScripInfo);
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Hands back the matching entry's m_longPositionInFile through the ref; the data read into
        /// the local info object is not returned.
        /// </summary>
        public Int16 GetSMXFAOScripDetail(string f_strSMXFAOKey, ref Int32 f_nRecordPosition)
        {
            CTickerPlantSMXScripInfo f_objTickerPlantSMXScripInfo = new CTickerPlantSMXScripInfo();
            string strSMXFAOScripDetailKey = f_strSMXFAOKey;
            CSMXFAOScrip objDetailSMXFAOScrip = new CSMXFAOScrip();

            if (1 == IsKeyExist(strSMXFAOScripDetailKey))
            {
                objDetailSMXFAOScrip = (CSMXFAOScrip)m_objSMXFAOScripDetailHashtable[strSMXFAOScripDetailKey];

                if (null != objDetailSMXFAOScrip)
                {
                    objDetailSMXFAOScrip.GetSMXFAOScrip(f_objTickerPlantSMXScripInfo);
                    f_nRecordPosition = objDetailSMXFAOScrip.m_longPositionInFile;
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// The counter is passed on by ref, so a number assigned to a new entry stays in the
        /// caller's variable for the next call.
        /// </summary>
        public Int16 UpdateSMXFAOScripDetail(CTickerPlantSMXScripInfo f_objTickerPlantSMXScripInfo, ref Int32 f_nRecordNo)
        {
            if (-1 == AddOrUpdateSMXFAOScrip(f_objTickerPlantSMXScripInfo, ref f_nRecordNo))
            {
                CErrorLog.WriteLog("SMXScripInfo.cs", " UpdateSMXFAOScripDetail()", " AddOrUpdateSMXFAOScrip() Failed.", 38);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Each entry is copied into its own new info object, so the list nodes do not share one
        /// instance; order follows Hashtable enumeration, not key or record number, and an empty
        /// table leaves the list unchanged.
        /// </summary>
        public Int16 GetSMXFAODetailRecords(CLINKLIST f_objListSMXFAOScripMasterDetail)
        {            
            IDictionaryEnumerator objHashtableEnumerator = m_objSMXFAOScripDetailHashtable.GetEnumerator();
            CSMXFAOScrip objDetailSMXFAOScrip;
            CTickerPlantSMXScripInfo objTickerPlantSMXScripDetailInfo = new CTickerPlantSMXScripInfo();

            while (objHashtableEnumerator.MoveNext())
            {
                objTickerPlantSMXScripDetailInfo = new CTickerPlantSMXScripInfo();
                objDetailSMXFAOScrip = (CSMXFAOScrip)objHashtableEnumerator.Value;
                objDetailSMXFAOScrip.GetSMXFAOScrip(objTickerPlantSMXScripDetailInfo);

                if (null != objTickerPlantSMXScripDetailInfo)
                {
                    f_objListSMXFAOScripMasterDetail.AddNode(objTickerPlantSMXScripDetailInfo);
                }
            }

            return 0;
        }

    }
}
