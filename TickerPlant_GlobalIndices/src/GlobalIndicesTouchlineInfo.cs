/*
 * Keeps the latest touchline for each global index in a two-level cache of Hashtables.
 * CGlobalIndicesTouchlineInfo maps a "segment|instrumentType|FTCode" key to a
 * CGlobalIndicesTouchlineDetail. That detail maps a "segment|instrumentType|FTCode|indexCode" key
 * to a CGlobalIndicesTouchline holding its own copy of the message. A feed struct is first
 * converted with ConvertStructToClassInfo, and UpdateGlobalIndicesTouchlineInfo then routes the
 * message through both levels, creating entries on first sight and overwriting them afterwards.
 * Reads copy the stored message out into a caller-supplied object, and a delete drops the outer
 * entry once its inner table is empty. The methods return 0 on success and -1 when a key is
 * missing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;


namespace TickerPlant_GlobalIndices
{
     #region Description
    ////1   CMSG_GLBLINDEX_TOUCHLINE    Global Indices Touchline message
    #endregion

    public class CGlobalIndicesTouchline
    {
        /// <summary>
        /// Created once per entry and only written or read through CopyFrom. The cache and its
        /// callers therefore never hold the same message object.
        /// </summary>
        private CTickerPlantGlobalIndicesTouchline m_objTickerPlantGlobalIndicesTouchline;

        #region CGlobalIndicesTouchline Constructor
        public CGlobalIndicesTouchline()
        {
            m_objTickerPlantGlobalIndicesTouchline = new CTickerPlantGlobalIndicesTouchline();
        }
        #endregion
       

        /// <summary>
        /// This function assigns the global indices touchline value into the global indices touchline Info.      
        /// </summary>
        /// <param name="f_objTickerPlantGlobalIndicesTouchline">
        /// This parameter has to be the instance of CTickerPlantGlobalIndicesTouchline Class.
        /// </param>
        /// <returns>
        /// Nothing
        /// </returns>
        public void UpdateGlobalIndicesTouchlineInfo(CTickerPlantGlobalIndicesTouchline f_objTickerPlantGlobalIndicesTouchline)
        {
            // Overwrites every copied field with the incoming values; nothing is merged with the
            // previous state.
            m_objTickerPlantGlobalIndicesTouchline.CopyFrom(f_objTickerPlantGlobalIndicesTouchline);
        }

        /// <summary>
        /// Copies the stored values into the caller's object, which must be non-null. It returns 0
        /// unconditionally.
        /// </summary>
        public short GetGlobalIndicesTouchlineInfo(CTickerPlantGlobalIndicesTouchline f_objTickerPlantGlobalIndicesTouchline)
        {
            f_objTickerPlantGlobalIndicesTouchline.CopyFrom(m_objTickerPlantGlobalIndicesTouchline);
            return (0);
        }
    }

    public class CGlobalIndicesTouchlineDetail
    {
        /// <summary>
        /// Keys are the four-part strings from this class's CreateKey; values are
        /// CGlobalIndicesTouchline entries for one outer bucket.
        /// </summary>
        private Hashtable m_objGlobalIndicesTouchlineDetailHashTable = new Hashtable();

        /// <summary>
        /// Builds the key from the header's instrument type, the FT code and the index code. It
        /// inserts a new entry when the key is absent and otherwise updates the existing entry in
        /// place.
        /// </summary>
        private short AddorUpdateGlobalIndicesTouchlineDetail(CTickerPlantGlobalIndicesTouchline f_objTickerPlantGlobalIndicesTouchline)
        {
            CGlobalIndicesTouchline objGlobalIndicesTouchline;
            String strGlobalIndicesTouchlineKey = "";
            if (0 > CreateKey((int)TickerPlant_Common.TickerPlantSegment.ENUM_INFOFUTIDX, f_objTickerPlantGlobalIndicesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, f_objTickerPlantGlobalIndicesTouchline.m_nFTCode, f_objTickerPlantGlobalIndicesTouchline.m_nIndexCode, ref strGlobalIndicesTouchlineKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("GlobalIndicesTouchlineInfo.cs", (" AddorUpdateGlobalIndicesTouchlineDetail()"), (" CreateKey() Failed."), (Int16)TickerPlant_Common.CErrorLog.TradeLogLevel.Info);
                return -1;
            }
            // The existence check must come before Add, because Hashtable.Add throws
            // ArgumentException on a duplicate key.
            if (0 == IsKeyExist(strGlobalIndicesTouchlineKey))
            {
                objGlobalIndicesTouchline = new CGlobalIndicesTouchline();
                if (null != objGlobalIndicesTouchline)
                {
                    objGlobalIndicesTouchline.UpdateGlobalIndicesTouchlineInfo(f_objTickerPlantGlobalIndicesTouchline);
                    m_objGlobalIndicesTouchlineDetailHashTable.Add(strGlobalIndicesTouchlineKey, objGlobalIndicesTouchline);
                }
            }
            else
            {
                objGlobalIndicesTouchline = (CGlobalIndicesTouchline)m_objGlobalIndicesTouchlineDetailHashTable[strGlobalIndicesTouchlineKey];
                if (null != objGlobalIndicesTouchline)
                {
                    // Updating in place keeps the same entry object in the table and replaces only
                    // its field values.
                    objGlobalIndicesTouchline.UpdateGlobalIndicesTouchlineInfo(f_objTickerPlantGlobalIndicesTouchline);
                }
            }

            return (0);
        }

        public static short CreateKey(int f_nSegmentId,
                                    int f_nInstrumentType,
                                    int f_nFTCode,
                                    short f_nIndexCode,
                                    ref string f_strGlobalIndicesTouchlineKey)
        {
            // For instrument type 3, FT code 1001 and index code 5 the key is "S|3|1001|5", where
            // S is the segment argument's integer text. The pipe separators stop pairs like 1,23
            // and 12,3 from producing the same string.
            f_strGlobalIndicesTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + f_nIndexCode.ToString();
            return (0);
        }

        private short IsKeyExist(string f_strGlobalIndicesTouchlineKey)
        {
            // Returns 0 when the key is absent and 1 when it is present, so callers compare
            // against 0 rather than treating it as a bool.
            if (false == m_objGlobalIndicesTouchlineDetailHashTable.ContainsKey(f_strGlobalIndicesTouchlineKey))
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Empties this bucket's table and always returns 0.
        /// </summary>
        public short CleanUpGlobalIndicesTouchline()
        {
            m_objGlobalIndicesTouchlineDetailHashTable.Clear();
            return (0);
        }

        /// <summary>
        /// The parameter order here is FT code, index code, instrument type, which differs from
        /// CreateKey and DeleteGlobalIndicesTouchlineDetail (instrument type, FT code, index code).
        /// </summary>
        public short GetGlobalIndicesTouchlineDetail(int f_nFTCode,
                                    short f_nIndexCode,
                                    int f_nInstrumentType,
                                    CTickerPlantGlobalIndicesTouchline f_objTickerPlantGlobalIndicesTouchline)
        {
            string strGlobalIndicesTouchlineKey = "";

            CGlobalIndicesTouchline objGlobalIndicesTouchline = new CGlobalIndicesTouchline();
            if (0 > CreateKey((int)TickerPlant_Common.TickerPlantSegment.ENUM_INFOFUTIDX, f_nInstrumentType, f_nFTCode, f_nIndexCode, ref strGlobalIndicesTouchlineKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog(("GlobalIndicesTouchlineInfo.cs"), (" GetGlobalIndicesTouchlineDetail()"), (" CreateKey() Failed."), (Int16)TickerPlant_Common.CErrorLog.TradeLogLevel.Info);
                return -1;
            }

            if (0 == IsKeyExist(strGlobalIndicesTouchlineKey))
            {
                // On a missing key, -1 is returned and the caller's object is left untouched.
                return -1;
            }
            else
            {
                // The lookup result replaces the placeholder created above, and the stored values
                // are copied into the caller's object.
                objGlobalIndicesTouchline = (CGlobalIndicesTouchline)m_objGlobalIndicesTouchlineDetailHashTable[strGlobalIndicesTouchlineKey];
                if (null != objGlobalIndicesTouchline)
                {
                    if (0 > objGlobalIndicesTouchline.GetGlobalIndicesTouchlineInfo(f_objTickerPlantGlobalIndicesTouchline))
                    {
                        return -1;
                    }
                }
            }
            return (0);
        }

        /// <summary>
        /// Public entry point that logs and returns -1 when the private add-or-update reports
        /// failure.
        /// </summary>
        public short UpdateGlobalIndicesTouchlineDetail(CTickerPlantGlobalIndicesTouchline f_objTickerPlantGlobalIndicesTouchline)
        {
            if (0 > AddorUpdateGlobalIndicesTouchlineDetail(f_objTickerPlantGlobalIndicesTouchline))
            {
                TickerPlant_Common.CErrorLog.WriteLog(("GlobalIndicesTouchlineInfo.cs"), (" UpdateGlobalIndicesTouchlineDetail()"), (" AddorUpdateGlobalIndicesTouchlineDetail() Failed."), (Int16)TickerPlant_Common.CErrorLog.TradeLogLevel.Info);
                return -1;
            }
            return (0);
        }

        /// <summary>
        /// The parameters come in the same order as CreateKey: instrument type, FT code, index
        /// code.
        /// </summary>
        public short DeleteGlobalIndicesTouchlineDetail(int f_nInstrumentType,
                                                        int f_nFTCode,
                                                        short f_nIndexCode)
        {
            String strGlobalIndicesTouchlineKey = "";
            if (0 > CreateKey((int)TickerPlant_Common.TickerPlantSegment.ENUM_INFOFUTIDX, f_nInstrumentType, f_nFTCode, f_nIndexCode, ref strGlobalIndicesTouchlineKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog(("GlobalIndicesTouchlineInfo.cs"), (" DeleteGlobalIndicesTouchlineDetail()"), (" CreateKey() Failed."), (Int16)TickerPlant_Common.CErrorLog.TradeLogLevel.Info);
                return -1;
            }

            if (0 == IsKeyExist(strGlobalIndicesTouchlineKey))
            {
                // Returns -1 for an unknown key without changing the table.
                return -1;
            }
            else
            {
                m_objGlobalIndicesTouchlineDetailHashTable.Remove(strGlobalIndicesTouchlineKey);
            }
            return (0);
        }

        /// <summary>
        /// Same effect as CleanUpGlobalIndicesTouchline, but it returns nothing and skips Clear on
        /// an already empty table.
        /// </summary>
        public void ClearGlobalIndicesTouchlineDetailHash()
        {
            if (m_objGlobalIndicesTouchlineDetailHashTable.Count != 0)
            {
                m_objGlobalIndicesTouchlineDetailHashTable.Clear();
            }
        }

        /// <summary>
        /// The outer class uses this count after a delete to decide whether to drop the whole
        /// bucket.
        /// </summary>
        public int GetGlobalIndicesDetailHashCount()
        {
            return m_objGlobalIndicesTouchlineDetailHashTable.Count;
        }
    }

    public class CGlobalIndicesTouchlineInfo
    {
        #region Members

        /// <summary>
        /// Keys are the three-part strings from this class's CreateKey; values are
        /// CGlobalIndicesTouchlineDetail buckets.
        /// </summary>
        private Hashtable m_objGlobalIndicesTouchlineInfoHashTable = new Hashtable();

        #endregion


        /// <summary>
        /// Copies the feed struct's header fields and index values into the target object. The
        /// 12-byte MsgVersion copy requires both version arrays to hold at least 12 bytes. The
        /// index name buffers are not written here and keep whatever the target already held. It
        /// always returns 0.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedGlobalIndicesTouchline f_stInfoFeedGlobalIndicesTouchline, CTickerPlantGlobalIndicesTouchline f_objTickerPlantGlobalIndicesTouchline)
        {
            f_objTickerPlantGlobalIndicesTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedGlobalIndicesTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantGlobalIndicesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedGlobalIndicesTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantGlobalIndicesTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedGlobalIndicesTouchline.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantGlobalIndicesTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedGlobalIndicesTouchline.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantGlobalIndicesTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedGlobalIndicesTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            Buffer.BlockCopy(f_stInfoFeedGlobalIndicesTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantGlobalIndicesTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantGlobalIndicesTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedGlobalIndicesTouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantGlobalIndicesTouchline.m_nCloseIndexValue = f_stInfoFeedGlobalIndicesTouchline.CloseIndexValue;
            f_objTickerPlantGlobalIndicesTouchline.m_nFTCode = f_stInfoFeedGlobalIndicesTouchline.FTCode;
            f_objTickerPlantGlobalIndicesTouchline.m_nHigh52WeekIndexValue = f_stInfoFeedGlobalIndicesTouchline.High52WeekIndexValue;
            f_objTickerPlantGlobalIndicesTouchline.m_nHighIndexValue = f_stInfoFeedGlobalIndicesTouchline.HighIndexValue;
            f_objTickerPlantGlobalIndicesTouchline.m_nIndexCode = f_stInfoFeedGlobalIndicesTouchline.IndexCode;
            f_objTickerPlantGlobalIndicesTouchline.m_nLastUpdateTime = f_stInfoFeedGlobalIndicesTouchline.LastUpdateTime;
            f_objTickerPlantGlobalIndicesTouchline.m_nLow52WeekIndexValue = f_stInfoFeedGlobalIndicesTouchline.Low52WeekIndexValue;
            f_objTickerPlantGlobalIndicesTouchline.m_nLowIndexValue = f_stInfoFeedGlobalIndicesTouchline.LowIndexValue;
            f_objTickerPlantGlobalIndicesTouchline.m_nOpenIndexValue = f_stInfoFeedGlobalIndicesTouchline.OpenIndexValue;
            f_objTickerPlantGlobalIndicesTouchline.m_nPreviousClosingIndex = f_stInfoFeedGlobalIndicesTouchline.PreviousClosingIndex;
            return 0;
        }

        /// <summary>
        /// The key is built from the message header's instrument type; the f_nInstrumentType
        /// argument is not read.
        /// </summary>
        public short AddorUpdateGlobalIndicesTouchlineInfo(int f_nInstrumentType,
                                                        CTickerPlantGlobalIndicesTouchline f_objTickerPlantGlobalIndicesTouchline)
        {
            string strGlobalIndicesTouchlineKey = "";
            if (0 > CreateKey((int)TickerPlant_Common.TickerPlantSegment.ENUM_INFOFUTIDX,
                            f_objTickerPlantGlobalIndicesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType,
                            f_objTickerPlantGlobalIndicesTouchline.m_nFTCode,
                            ref strGlobalIndicesTouchlineKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog(("GlobalIndicesTouchlineInfo.cs"), ("AddorUpdateGlobalIndicesTouchlineInfo()"), ("CreateKey() Failed."), (Int16)TickerPlant_Common.CErrorLog.TradeLogLevel.Info);
                return -1;
            }
            if (0 == IsKeyExist(strGlobalIndicesTouchlineKey))
            {
                CGlobalIndicesTouchlineDetail objGlobalIndicesTouchlineDetail = new CGlobalIndicesTouchlineDetail();
                if (null != objGlobalIndicesTouchlineDetail)
                {
                    // The new bucket receives its first inner entry before it is added to the
                    // outer table, so a newly added bucket is never empty.
                    objGlobalIndicesTouchlineDetail.UpdateGlobalIndicesTouchlineDetail(f_objTickerPlantGlobalIndicesTouchline);
                    m_objGlobalIndicesTouchlineInfoHashTable.Add(strGlobalIndicesTouchlineKey, objGlobalIndicesTouchlineDetail);
                }
            }
            else
            {
                CGlobalIndicesTouchlineDetail objGlobalIndicesTouchlineDetail = (CGlobalIndicesTouchlineDetail)m_objGlobalIndicesTouchlineInfoHashTable[strGlobalIndicesTouchlineKey];
                if (null != objGlobalIndicesTouchlineDetail)
                {
                    // For an existing bucket the inner add-or-update decides whether the index
                    // code is new or already cached.
                    objGlobalIndicesTouchlineDetail.UpdateGlobalIndicesTouchlineDetail(f_objTickerPlantGlobalIndicesTouchline);
                   
                }
            }
            return (0);
        }

        public static short CreateKey(int f_nSegmentId,
                                        int f_nInstrumentType,
                                        int f_nFTCode,
                                        ref string f_strGlobalIndicesTouchlineKey)
        {
            // Leaves out the index code, so every index with the same instrument type and FT code
            // shares one bucket. For instrument type 3 and FT code 1001 the key is "S|3|1001".
            f_strGlobalIndicesTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return (0);
        }

        private short IsKeyExist(string f_strGlobalIndicesTouchlineKey)
        {
            if (false == m_objGlobalIndicesTouchlineInfoHashTable.ContainsKey(f_strGlobalIndicesTouchlineKey))
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// This function gets the complete touchline info of the scrip for the input parameter from the hash sent as the input parameter.
        /// </summary>
        /// <param name="f_nFTCode">
        /// This parameter has to be the Unique Code for the scrip provided by BSE.
        /// </param>
        /// <param name="f_nIndexCode">
        /// This parameter has to be the Index Code for the scrip provided by BSE.
        /// </param>
        /// <param name="f_nInstrumentType"> 
        /// This parameter has to be the Type of Instrument for the global indices.
        /// </param>
        /// <param name="f_objTickerPlantGlobalIndicesTouchline"> 
        /// This parameter has to be the instance of CTickerPlantGlobalIndicesTouchline structure.
        /// </param>
        /// <returns>
        /// Touchline Info of the scrip in the 'CTickerPlantGlobalIndicesTouchline' Class structure.
        /// </returns>
        public short GetGlobalIndicesTouchlineInfo(int f_nFTCode,
                                    short f_nIndexCode,
                                    int f_nInstrumentType,
                                    CTickerPlantGlobalIndicesTouchline f_objTickerPlantGlobalIndicesTouchline)
        {
            // A lookup takes two steps: the outer key locates the bucket by FT code, and the
            // bucket then locates the entry by index code.
            String strGlobalIndicesTouchlineKey = "";

            CGlobalIndicesTouchlineDetail objCGlobalIndicesTouchlineDetail = new CGlobalIndicesTouchlineDetail();

            if (0 > CreateKey((int)TickerPlant_Common.TickerPlantSegment.ENUM_INFOFUTIDX, f_nInstrumentType, f_nFTCode, ref strGlobalIndicesTouchlineKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog(("GlobalIndicesTouchlineInfo.cs"), (" GetGlobalIndicesTouchlineInfo()"), (" CreateKey() Failed."), (Int16)TickerPlant_Common.CErrorLog.TradeLogLevel.Info);
                return -1;
            }
            if (0 == IsKeyExist(strGlobalIndicesTouchlineKey))
            {
                // Returns -1 when no bucket exists. When the bucket exists but lacks the index
                // code, the inner lookup returns -1, which is passed on below.
                return -1;
            }
            else
            {
                objCGlobalIndicesTouchlineDetail = (CGlobalIndicesTouchlineDetail)m_objGlobalIndicesTouchlineInfoHashTable[strGlobalIndicesTouchlineKey];
                if (null != objCGlobalIndicesTouchlineDetail)
                {
                    if (0 > objCGlobalIndicesTouchlineDetail.GetGlobalIndicesTouchlineDetail(f_nFTCode, f_nIndexCode, f_nInstrumentType, f_objTickerPlantGlobalIndicesTouchline))
                    {
                        return -1;
                    }
                }
            }
            return (0);
        }

        /// <summary>
        /// This function deletes the scrip in the hash.
        /// </summary>
        /// <param name="f_nFTCode">
        /// This parameter has to be the Unique Code for the scrip provided by BSE.
        /// </param>
        /// <param name="f_nIndexCode">
        /// This parameter has to be the Index Code for the scrip provided by BSE.
        /// </param>
        /// <param name="f_nInstrumentType"> 
        /// This parameter has to be the Type of Instrument for the global indices.
        /// </param>
        /// <returns>
        /// short
        /// </returns>
        public short DeleteGlobalIndicesTouchlineInfo(int f_nInstrumentType,
                                                    int f_nFTCode,
                                                    short f_nIndexCode)
        {
            String strGlobalIndicesTouchlineKey = "";
            if (0 > CreateKey((int)TickerPlant_Common.TickerPlantSegment.ENUM_INFOFUTIDX, f_nInstrumentType, f_nFTCode, ref strGlobalIndicesTouchlineKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog(("GlobalIndicesTouchlineInfo.cs"), (" DeleteGlobalIndicesTouchlineInfo()"), (" CreateKey() Failed."), (Int16)TickerPlant_Common.CErrorLog.TradeLogLevel.Info);
                return -1;
            }
            if (0 == IsKeyExist(strGlobalIndicesTouchlineKey))
            {
                return -1;
            }
            else
            {
                CGlobalIndicesTouchlineDetail objCGlobalIndicesTouchlineDetail = (CGlobalIndicesTouchlineDetail)m_objGlobalIndicesTouchlineInfoHashTable[strGlobalIndicesTouchlineKey];
                if (null != objCGlobalIndicesTouchlineDetail)
                {
                    // The inner entry is removed first. If that leaves the bucket empty, the
                    // bucket is removed too, so a deleted index leaves no empty bucket behind and
                    // a later update builds a fresh one.
                    if (0 > objCGlobalIndicesTouchlineDetail.DeleteGlobalIndicesTouchlineDetail(f_nInstrumentType, f_nFTCode, f_nIndexCode))
                    {
                        return -1;
                    }
                    if (0 == objCGlobalIndicesTouchlineDetail.GetGlobalIndicesDetailHashCount())
                    {
                        m_objGlobalIndicesTouchlineInfoHashTable.Remove(strGlobalIndicesTouchlineKey);
                    }
                }
            }
            return (0);
        }

        /// <summary>
        /// This function updates the global index touchline Info
        /// </summary>
        /// <param name="f_objTickerPlantGlobalIndicesTouchline">
        /// This parameter has to be the instance of CTickerPlantGlobalIndicesTouchline Class.
        /// </param>
        /// <returns>
        /// short
        /// </returns>
        public short UpdateGlobalIndicesTouchlineInfo(CTickerPlantGlobalIndicesTouchline f_objTickerPlantGlobalIndicesTouchline)
        {
            // Passes the header's instrument type, which is also what the key is built from.
            if (0 > AddorUpdateGlobalIndicesTouchlineInfo(f_objTickerPlantGlobalIndicesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, f_objTickerPlantGlobalIndicesTouchline))
            {
                TickerPlant_Common.CErrorLog.WriteLog(("GlobalIndicesTouchlineInfo.cs"), ("UpdateGlobalIndicesTouchlineInfo()"), ("AddorUpdateGlobalIndicesTouchlineInfo() Failed."), (Int16)TickerPlant_Common.CErrorLog.TradeLogLevel.Info);
                return -1;
            }
            return (0);
        }

        /// <summary>
        /// Clean up the GlobalIndicesTouchline hash
        /// </summary>
        /// <returns>
        /// short
        /// </returns>
        public short CleanUpGlobalIndices()
        {
            CGlobalIndicesTouchlineDetail objGlobalIndicesTouchlineDetail;
            // The inner tables are cleared while the outer table is only enumerated. The outer
            // Clear runs after the loop, because changing a Hashtable during enumeration makes
            // MoveNext throw InvalidOperationException.
            IDictionaryEnumerator TouchlineEnumeration = m_objGlobalIndicesTouchlineInfoHashTable.GetEnumerator();
            while (TouchlineEnumeration.MoveNext())
            {
                // The cast holds because AddorUpdateGlobalIndicesTouchlineInfo is the only method
                // that adds values, and it adds only CGlobalIndicesTouchlineDetail objects.
                objGlobalIndicesTouchlineDetail = (CGlobalIndicesTouchlineDetail)TouchlineEnumeration.Value;
                objGlobalIndicesTouchlineDetail.ClearGlobalIndicesTouchlineDetailHash();
            }
            m_objGlobalIndicesTouchlineInfoHashTable.Clear();

            return (0);
        }
     }
}
