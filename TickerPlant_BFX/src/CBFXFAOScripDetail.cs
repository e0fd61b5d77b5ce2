/*
 * Keeps an in-memory table of scrip records, each filed under a text key built by CreateKey from
 * segment 56, instrument type 1 and the contract's own fields. UpdateBFXFAOScripDetail feeds
 * AddOrUpdateBFXFAOScrip, which either refreshes a stored entry or adds a new one and hands it the
 * next record number from a counter the caller owns. The GetBFXFAOScripDetail overloads find one
 * entry by its fields or by a ready-made key and copy it out. GetBFXFAODetailRecords copies every
 * entry into a list, and Cleanup empties the table.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_BFX
{
    //Key wise stored Index
    public class CBFXFAOScripDetail
    {
        /// <summary>
        /// Maps each key string to its CBFXFAOScrip; a key holds at most one entry.
        /// </summary>
        private System.Collections.Hashtable m_objBFXFAOScripDetailHashtable = new System.Collections.Hashtable();

        /// <summary>
        /// Returns -1 only if key creation fails, otherwise 0. An existing entry keeps its stored
        /// record number: that number is copied into the incoming info before the entry is
        /// overwritten, so an update never renumbers a record.
        /// </summary>
        private short AddOrUpdateBFXFAOScrip(CTickerPlantBFXScripInfo f_objTickerPlantBFXScripInfo, ref int f_nRecordNo)
        {
            string strKey = "";
            //Create Key
            if ((short)-1 == CBFXFAOScripDetail.CreateKey(56, 1, (int)f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nFTCode, (int)f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nUnderlyingUniqueIdentifier, (int)f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nContractExpiry, (int)f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nStrikePrice, f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_btOptionType, ref strKey))
            {
                //Error While Creating Key
                CErrorLog.WriteLog("BFXScripInfo.cs", " AddOrUpdateBFXFAOScrip()", " CreateKey() Failed.", 41);
                return -1;
            }
            CBFXFAOScrip objBFXFAOScrip;
            if ((short)1 == IsKeyExist(strKey))
            {
                objBFXFAOScrip = (CBFXFAOScrip)m_objBFXFAOScripDetailHashtable[strKey];
                if (null != objBFXFAOScrip)
                {
                    //Update
                    CTickerPlantBFXScripInfo objTickerPlantBFXScripInfo = new CTickerPlantBFXScripInfo();
                    //In Update Case Gettting Record#
                    objBFXFAOScrip.GetBFXFAOScrip(objTickerPlantBFXScripInfo);

                    // Without this copy the update below would replace the stored record number
                    // with whatever the caller sent in.
                    f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nRecordNo = objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nRecordNo;

                    objBFXFAOScrip.UpdateBFXFAOScrip(f_objTickerPlantBFXScripInfo);
                }
            }
            else
            {
                // New key: the entry is filled from the caller's info and then added under the
                // key.
                objBFXFAOScrip = new CBFXFAOScrip();
                if (null != objBFXFAOScrip)
                {
                    //New
                    if (0 == f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nRecordNo && -1 != f_nRecordNo)
                    {
                        // Numbering happens only when the incoming record number is 0 and the
                        // counter is not -1. Example: with the counter at 5, both the counter and
                        // the record become 6, so the caller's counter advances for the next add.
                        // A counter of -1 leaves the record number at 0.
                        f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nRecordNo = f_nRecordNo = f_nRecordNo + 1;
                    }
                    objBFXFAOScrip.UpdateBFXFAOScrip(f_objTickerPlantBFXScripInfo);
                    // Hashtable.Add throws on a duplicate key, but the key was just found to be
                    // absent.
                    m_objBFXFAOScripDetailHashtable.Add(strKey, objBFXFAOScrip);
                }
            }

            return (0);
        }

        /// <summary>
        /// Joins the fields with '|' after stripping trailing null bytes from the option type.
        /// Example: segment 56, type 1, FTCode 7, underlying 42, expiry 100, strike 2500 gives
        /// "56|1|7|42|100|2500|" followed by the option text. This code path returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nUnderlyingUniqueIdentifier, int f_nContractExpiry, int f_nStrikePrice, byte[] f_btOptionType, ref string f_strBFXFAOScripKey)
        {
            f_strBFXFAOScripKey = f_nSegmentId.ToString() + '|' +
                f_nInstrumentType.ToString() + '|' +
                f_nFTCode.ToString() + '|' +
                f_nUnderlyingUniqueIdentifier.ToString() + '|' +
                f_nContractExpiry.ToString() + '|' +
                f_nStrikePrice.ToString() + '|' +
                CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
            return (0);
        }

        private short IsKeyExist(string f_strBFXFAOScripKey)
        {
            // Returns 1 if the key is present and 0 if it is not, matching the short result codes
            // used elsewhere in the class.
            if (false == m_objBFXFAOScripDetailHashtable.ContainsKey(f_strBFXFAOScripKey))
            {
                return 0;
            }
            return 1;
        }

        public short Cleanup()
        {
            m_objBFXFAOScripDetailHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// Returns -1 if no entry has these fields; otherwise fills the caller's info object and
        /// returns 0. Segment and instrument type are fixed at 56 and 1, as in
        /// AddOrUpdateBFXFAOScrip, so the two build the same keys.
        /// </summary>
        public short GetBFXFAOScripDetail(int f_nFTCode, int f_nUnderlyingUniqueIdentifier, int f_nContractExpiry, int f_nStrikePrice, byte[] f_btOptionType, CTickerPlantBFXScripInfo f_objTickerPlantBFXScripInfo)
        {
            string strKey = "";
            CBFXFAOScrip objBFXFAOScrip = new CBFXFAOScrip();
            if (-1 == CBFXFAOScripDetail.CreateKey(56, 1, f_nFTCode, f_nUnderlyingUniqueIdentifier, f_nContractExpiry, f_nStrikePrice, f_btOptionType, ref strKey))
            {
                //Error While Creating Key
                CErrorLog.WriteLog("BFXScripInfo.cs", " GetBFXFAOScripDetail()", "   CreateKey() Failed.", 41);
                return -1;
            }
            if ((short)1 == IsKeyExist(strKey))
            {
                objBFXFAOScrip = (CBFXFAOScrip)m_objBFXFAOScripDetailHashtable[strKey];
                if (null != objBFXFAOScrip)
                {
                    objBFXFAOScrip.GetBFXFAOScrip(f_objTickerPlantBFXScripInfo);
                }
            }
            else
            {
                return -1;
            }
            return (0);
        }

        /// <summary>
        /// Same as the overload above, but takes a key already in CreateKey's format.
        /// </summary>
        public short GetBFXFAOScripDetail(string f_strBFXFAOKey, CTickerPlantBFXScripInfo f_objTickerPlantBFXScripInfo)
        {
            string strKey = f_strBFXFAOKey;
            CBFXFAOScrip objBFXFAOScrip = new CBFXFAOScrip();
            if ((short)1 == IsKeyExist(strKey))
            {
                objBFXFAOScrip = (CBFXFAOScrip)m_objBFXFAOScripDetailHashtable[strKey];
                if (null != objBFXFAOScrip)
                {
                    objBFXFAOScrip.GetBFXFAOScrip(f_objTickerPlantBFXScripInfo);
                }
            }
            else
            {
                return -1;
            }
            return (0);
        }

        /// <summary>
        /// Only the stored file position comes back; the info object filled at 137 is local and is
        /// dropped. Returns -1 when the key is absent, leaving f_nRecordPosition unchanged.
        /// </summary>
        public short GetBFXFAOScripDetail(string f_strBFXFAOKey, ref int f_nRecordPosition)
        {
            CTickerPlantBFXScripInfo objTickerPlantBFXScripInfo = new CTickerPlantBFXScripInfo();
            string strKey = f_strBFXFAOKey;
            CBFXFAOScrip objBFXFAOScrip = new CBFXFAOScrip();
            if ((short)1 == IsKeyExist(strKey))
            {
                objBFXFAOScrip = (CBFXFAOScrip)m_objBFXFAOScripDetailHashtable[strKey];
                if (null != objBFXFAOScrip)
                {
                    objBFXFAOScrip.GetBFXFAOScrip(objTickerPlantBFXScripInfo);
                    f_nRecordPosition = objBFXFAOScrip.m_longPositionInFile;
                }
            }
            else
            {
                return -1;
            }
            return (0);
        }

        /// <summary>
        /// Passes the shared record counter by ref, so a new entry can advance the caller's copy.
        /// </summary>
        public short UpdateBFXFAOScripDetail(CTickerPlantBFXScripInfo f_objTickerPlantBFXScripInfo, ref int f_nRecordNo)
        {
            if ((short)-1 == AddOrUpdateBFXFAOScrip(f_objTickerPlantBFXScripInfo, ref f_nRecordNo))
            {
                //Error While Updating 
                CErrorLog.WriteLog("BFXScripInfo.cs", " UpdateBFXFAOScripDetail()", " AddOrUpdateBFXFAOScrip() Failed.", 41);
                return -1;
            }
            return 0;
        }

        public short GetBFXFAODetailRecords(CLINKLIST f_objListBFXFAOScripMasterDetail)
        {
            // Hashtable order is unspecified, so the list comes back in no set order.
            System.Collections.IDictionaryEnumerator objBFXFAOScripDetailEnum = m_objBFXFAOScripDetailHashtable.GetEnumerator();
            CBFXFAOScrip objBFXFAOScrip;
            CTickerPlantBFXScripInfo objFOTickerPlantBFXScripInfo = new CTickerPlantBFXScripInfo();

            while (objBFXFAOScripDetailEnum.MoveNext())
            {
                // A new info object for each entry keeps the list nodes from sharing one instance
                // that the next pass would overwrite.
                objFOTickerPlantBFXScripInfo = new CTickerPlantBFXScripInfo();
                objBFXFAOScrip = (CBFXFAOScrip)objBFXFAOScripDetailEnum.Value;
                objBFXFAOScrip.GetBFXFAOScrip(objFOTickerPlantBFXScripInfo);
                if (null != objFOTickerPlantBFXScripInfo)
                    f_objListBFXFAOScripMasterDetail.AddNode(objFOTickerPlantBFXScripInfo);
            }
            // Returns 0 even when the table is empty and no node is added.
            return 0;
        }
    }
}
