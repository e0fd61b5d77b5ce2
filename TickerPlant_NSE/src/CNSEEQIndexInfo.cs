/*
 * Converts raw NSE equity index feed structures into CTickerPlantNSEEQIndexInformation objects and
 * keeps the latest record per index in a Hashtable keyed "segment|instrument type|FT code".
 * ConvertStructToClassInfo fills a class object from a structure. AddOrUpdateNSEEQIndexInfo stores
 * a copy of that object under a key taken from its own header, and GetNSEEQIndexRecord copies a
 * stored record back out. GetNSEEQIndexRecord always looks up with segment 4 and instrument type
 * 1, so only records whose header carries those values can be read through it.
 * DeleteNSEEQIndexInfoRecord takes all three key parts from its caller. Methods return 0 on
 * success and -1 on failure.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Collections;
using System.Text;
using System.Net.Sockets;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    //=========================================================================
    // @Class: CNSEEQIndexInfo
    //
    /// <PURPOSE>
    ///     For NSEEQIndex Info
    /// </PURPOSE>
    //=========================================================================
    ///===========================================================================
    public class CNSEEQIndexInfo
    {
        /// <summary>
        /// The index toolbar's default NSE index (FT code 0 asks for it): NIFTY's FT code, under the index master's
        /// NSE equity instrument type (1, as the toolbar reads the master record with segment 4, type 1). Chosen.
        /// </summary>
        public enum FTCODE { ACTIVE_NSE_INDICES_FT_CODE = CNSEConstants.INFOFEED_NSE_EQ_NIFTY_INDEX_FTCODE }
        /// <summary>
        /// The cast is needed because an enum member's value must be a constant of its own
        /// underlying type. It holds the feed's NSE equity instrument code, paired with the default
        /// FT code above.
        /// </summary>
        public enum SUBCATEGORY { ACTIVE_NSE_INDICES_SUBCATEGORY_CODE = (int)CNSEConstants.InfoFeedNSEInstrumentTypes.INFOFEED_NSE_EQUITY_INST }

        #region ConvertStructToClassInfo
        /// <summary>
        ///  Function to Convert tagInfoFeedNSEEQIndexInformation structure to CTickerPlantNSEEQIndexInformation Class object
        /// </summary>
        /// <param name="f_stInfoFeedNSEEQIndexInformation"></param>
        /// <param name="f_objTickerPlantNSEEQIndexInformation"></param>
        /// <returns></returns>
        public Int16 ConvertStructToClassInfo(tagInfoFeedNSEEQIndexInformation f_stInfoFeedNSEEQIndexInformation, CTickerPlantNSEEQIndexInformation f_objTickerPlantNSEEQIndexInformation)
        {
            // Header fields are copied one at a time from the structure's InfoFeedMsgHeader. The
            // segment and instrument type set here later become the first two parts of the storage
            // key in AddOrUpdateNSEEQIndexInfo.
            f_objTickerPlantNSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSEEQIndexInformation.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantNSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSEEQIndexInformation.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSEEQIndexInformation.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to the fixed value 2 rather than copied from the structure's
            // header, so every converted index record carries the same code.
            f_objTickerPlantNSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nMsgCode = 2;
            f_objTickerPlantNSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSEEQIndexInformation.InfoFeedMsgHeader.MsgTimeStamp;
            // Buffer.BlockCopy copies exactly 12 bytes and throws ArgumentException if either the
            // source MsgVersion or the destination m_btMsgVersion is shorter than that.
            Buffer.BlockCopy(f_stInfoFeedNSEEQIndexInformation.InfoFeedMsgHeader.MsgVersion, 0,
                                                f_objTickerPlantNSEEQIndexInformation.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantNSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedNSEEQIndexInformation.InfoFeedMsgHeader.MsgLength;
            // The FT code copied here becomes the last part of the storage key, identifying the
            // index within its segment and instrument type.
            f_objTickerPlantNSEEQIndexInformation.m_nFTCode = f_stInfoFeedNSEEQIndexInformation.FTCode;
            f_objTickerPlantNSEEQIndexInformation.m_nClosingIndex = f_stInfoFeedNSEEQIndexInformation.ClosingIndex;

            f_objTickerPlantNSEEQIndexInformation.m_nDate = f_stInfoFeedNSEEQIndexInformation.Date;
            f_objTickerPlantNSEEQIndexInformation.m_nHighIndex = f_stInfoFeedNSEEQIndexInformation.HighIndex;
            f_objTickerPlantNSEEQIndexInformation.m_nLowIndex = f_stInfoFeedNSEEQIndexInformation.LowIndex;
            f_objTickerPlantNSEEQIndexInformation.m_nOpeningIndex = f_stInfoFeedNSEEQIndexInformation.OpeningIndex;
            f_objTickerPlantNSEEQIndexInformation.m_nPreviousClosingIndex = f_stInfoFeedNSEEQIndexInformation.PreviousClosingIndex;
            // The index name is copied as 18 raw bytes, with no trimming or text conversion; the
            // same length rule as the version copy applies.
            Buffer.BlockCopy(f_stInfoFeedNSEEQIndexInformation.IndexName, 0,
                                                f_objTickerPlantNSEEQIndexInformation.m_btIndexName, 0, 18);
            

            // Returns 0 on every path that does not throw, so a short array surfaces as an
            // exception rather than as -1.
            return 0;
        }

       #endregion ConvertStructToClassInfo
       #region AddOrUpdateSNSEEQIndexInfo
        /// <summary>
        /// Function to AddOrUpdateSNSEEQIndexInfo
        /// </summary>
        /// <param name="f_objTickerPlantNSEEQIndexInformation"></param>
        /// <returns></returns>
        public Int16 AddOrUpdateNSEEQIndexInfo(CTickerPlantNSEEQIndexInformation f_objTickerPlantNSEEQIndexInformation)
        {

            string l_strNSEEQIndexKey = "";
            // The key comes from the record's own header, so the segment and instrument type
            // written by ConvertStructToClassInfo decide where the record is filed.
            if (-1 == CreateKey(f_objTickerPlantNSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nSegmentId,
                                f_objTickerPlantNSEEQIndexInformation.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                f_objTickerPlantNSEEQIndexInformation.m_nFTCode,
                                ref l_strNSEEQIndexKey))
            {
                CErrorLog.WriteLog("NSEEQIndexInfo.cs", "AddOrUpdateNSEEQIndexInfo()"," CreateKey() Failed.", (Int16)7);
                return -1;
            }
            // Hashtable.Add throws on an existing key, so a known index is overwritten in place
            // and an unseen one gets a new CNSEEQIndex.
            if (1 == IsKeyExist(l_strNSEEQIndexKey))
            {
                CNSEEQIndex l_objNSEEQIndex = (CNSEEQIndex)m_objNSEIndexHashTable[l_strNSEEQIndexKey];
                if (null != l_objNSEEQIndex)
                {
                    l_objNSEEQIndex.UpdateNSEEQIndex(f_objTickerPlantNSEEQIndexInformation);
                }
            }
            else
            {
                CNSEEQIndex l_objNSEEQIndex = new CNSEEQIndex();
                if (null != l_objNSEEQIndex)
                {
                    // The wrapper is filled before it is added, so the entry is complete once it
                    // appears under the key.
                    l_objNSEEQIndex.UpdateNSEEQIndex(f_objTickerPlantNSEEQIndexInformation);
                    m_objNSEIndexHashTable.Add(l_strNSEEQIndexKey, l_objNSEEQIndex);
                }
            }
            return 0;
        }

        #endregion AddOrUpdateSNSEEQIndexInfo
        #region CreateKey
        /// <summary>
        /// Function to create the index key
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_strNCDEXIndexKey"></param>
        /// <returns></returns>
        public static Int16 CreateKey(int f_nSegmentId,
                                          int f_nInstrumentType,
                                          int f_nFTCode,
                                          ref string f_strNCDEXIndexKey)
        {
            // For example, segment 4, instrument type 1 and FT code 17 give "4|1|17". The '|'
            // separators keep inputs such as 4, 11, 7 and 41, 1, 7 apart as "4|11|7" and "41|1|7".
            StringBuilder l_strNCDEXIndex = new StringBuilder();
            l_strNCDEXIndex.Append(f_nSegmentId.ToString()); l_strNCDEXIndex.Append('|');
            l_strNCDEXIndex.Append(f_nInstrumentType.ToString());   l_strNCDEXIndex.Append('|');
            l_strNCDEXIndex.Append(f_nFTCode.ToString());
            f_strNCDEXIndexKey = l_strNCDEXIndex.ToString();
            return 0;
        }
        #endregion CreateKey
        #region IsKeyExist
        /// <summary>
        /// Function to check whether the key exists
        /// </summary>
        /// <param name="f_strNSEIndexKey"></param>
        /// <returns></returns>
        private Int16 IsKeyExist(string f_strNSEIndexKey)
        {
            // Returns 1 when the key is present and 0 when it is absent; callers compare against
            // these exact values.
            if (false == m_objNSEIndexHashTable.ContainsKey(f_strNSEIndexKey))
            {
                // Key does not exist so no need to do anything
                return 0;
            }
            return 1;
        }
        #endregion IsKeyExist
        #region Cleanup
        /// <summary>
        /// Function to clear all records
        /// </summary>
        /// <returns></returns>
        public Int16 Cleanup()
        {
            // Removes every stored index; GetNSEEQIndexRecord then returns -1 for every FT code
            // until records are added again.
            m_objNSEIndexHashTable.Clear();
            return 0;
        }
        #endregion Cleanup
        #region GetNSEEQIndexRecord
        /// <summary>
        /// Function to GetNSEEQIndexRecord
        /// </summary>
        /// <param name="f_nFtCode"></param>
        /// <param name="f_objTickerPlantNSEEQIndexInformation"></param>
        /// <returns></returns>
        public Int16 GetNSEEQIndexRecord(int f_nFtCode, CTickerPlantNSEEQIndexInformation f_objTickerPlantNSEEQIndexInformation)
        {
            string l_strNSEIndexKey = "";
            // Segment 4 and instrument type 1 are fixed here, so a record stored with other header
            // values cannot be reached by FT code alone. For FT code 17, the lookup key is
            // "4|1|17".
            if ( -1 == CreateKey(4, 1, f_nFtCode, ref l_strNSEIndexKey))
            {
                CErrorLog.WriteLog("NSEEQIndexInfo.cs", "GetNSEEQIndexRecord()", "CreateKey() Failed.", (Int16)enmErrorCodes.ISL_C255_FAILURE);
                return -1;
            }
            if (1 == IsKeyExist(l_strNSEIndexKey))
            {
                CNSEEQIndex l_objNSEEQIndex = (CNSEEQIndex)m_objNSEIndexHashTable[l_strNSEIndexKey];
                if (null != l_objNSEEQIndex)
                {
                    // On a hit, the stored record is copied into the caller's object. If the table
                    // holds null under the key, the method still returns 0 without filling the
                    // caller's object.
                    if( -1 == l_objNSEEQIndex.GetNSEEQIndex(f_objTickerPlantNSEEQIndexInformation))
                    {
                        return -1;
                    }
                }
            }
            else
            {
                // An FT code that was never stored, or has been deleted, returns -1 and leaves the
                // caller's object unchanged.
                return -1;
            }
            return 0;
        }
        #endregion GetNSEEQIndexRecord
        #region DeleteNSEEQIndexInfoRecord
        /// <summary>
        /// Function to delete an index record
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_nFTCode"></param>
        /// <returns></returns>
        public Int16 DeleteNSEEQIndexInfoRecord(int f_nSegmentId,
                                               int f_nInstrumentType,
                                               int f_nFTCode)
        {
            string l_strNSEEQMdKey = "";
            // Unlike the lookup, deletion takes the segment and instrument type from the caller.
            // They must match the header values the record was stored under, or the key will not
            // be found.
            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType,f_nFTCode,ref l_strNSEEQMdKey))
            {
                CErrorLog.WriteLog("NSEEQIndexInfo.cs", " DeleteNSEEQIndexInfoRecord()", " CreateKey() Failed.", (Int16)enmErrorCodes.ISL_C255_FAILURE);
                return -1;
            }
            // A missing key reports -1 rather than succeeding silently, as Hashtable.Remove would
            // on its own.
            if (0 == IsKeyExist(l_strNSEEQMdKey))
            {
                return -1;
            }
            m_objNSEIndexHashTable.Remove(l_strNSEEQMdKey);
            return 0;
        }
        #endregion DeleteNSEEQIndexInfoRecord
        #region Data
        // Member Variable Declaration for NSE EQ index Hashtable
        private Hashtable m_objNSEIndexHashTable = new Hashtable();
        #endregion Data
    }
}
