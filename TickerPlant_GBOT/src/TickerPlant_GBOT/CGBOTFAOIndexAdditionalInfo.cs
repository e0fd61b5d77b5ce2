/*
 * Keeps a cache of GBOT index additional-info objects, keyed by a string built from segment id,
 * instrument type and FTCode. Add-or-update, delete and lookup each build the key through
 * CreateKey and test it with IsKeyExist before touching the Hashtable. Delete and lookup return 0
 * on success and -1 when the key is missing. ConvertStructToClassInfo separately fills a
 * caller-supplied object from the marshalled feed struct and does not touch the table.
 */
using System;
using System.Collections.Generic;
using ecc = System.Collections;
using pct = TickerPlant_Common;

namespace TickerPlant_GBOT
{
    class CGBOTFAOIndexAdditionalInfo
    {
        /// <summary>
        /// Maps "segment|instrumentType|FTCode" strings to CTickerPlantGBOTIndexAdditionalInfo
        /// values. The table is non-generic, so values are cast when read.
        /// </summary>
        ecc::Hashtable m_objGBOTIndexAdditionalInfoHashtable = new ecc::Hashtable();

        public short AddOrUpdateGBOTIndexAdditionalDetail(CTickerPlantGBOTIndexAdditionalInfo f_objTickerPlantGBOTIndexAdditional)
        {
            string l_strGBOTIndexKey = "";

            // The key comes from the object's own header, so the header's segment id and
            // instrument type must be set before this call, for example by
            // ConvertStructToClassInfo.
            if (-1 == CreateKey(f_objTickerPlantGBOTIndexAdditional.m_objTickerPlantMsgHeader.m_nSegmentId, 
											f_objTickerPlantGBOTIndexAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType, 
											f_objTickerPlantGBOTIndexAdditional.m_nFTCode, 
											ref l_strGBOTIndexKey))
            {
                pct::CErrorLog.WriteLog("GBOTFAOIndexAdditionalInfo.cs", "     AddOrUpdateGBOTIndexAdditionalDetail()", " CreateKey() Failed.", 40);
                return -1;
            }

            // The existence check chooses between replacing through the indexer and calling Add,
            // since Hashtable.Add throws ArgumentException on a key already present.
            if (1 == IsKeyExist(l_strGBOTIndexKey))
            {
                m_objGBOTIndexAdditionalInfoHashtable[l_strGBOTIndexKey] = f_objTickerPlantGBOTIndexAdditional;
            }
            else
            {
                m_objGBOTIndexAdditionalInfoHashtable.Add(l_strGBOTIndexKey, f_objTickerPlantGBOTIndexAdditional);
            }
            return 0;
        }

        public short DeleteGBOTIndexAdditionalInfo(int f_nFTCode)
        {
            string l_strGBOTIndexAdditionalKey = "";
            CTickerPlantGBOTIndexAdditionalInfo l_objTickerPlantGBOTIndexAdditional = new CTickerPlantGBOTIndexAdditionalInfo();

            // Deletion always uses segment 55 with the FAO instrument type, so this method reaches
            // only entries stored under that pair.
            if (-1 == CreateKey(55, 
											(int)CGBOTConstants.InfoFeedGBOTInstrumentTypes.INFOFEED_GBOT_FAO_INST, 
											f_nFTCode, 
											ref l_strGBOTIndexAdditionalKey))
            {
                pct::CErrorLog.WriteLog("GBOTFAOIndexAdditionalInfo.cs", " DeleteGBOTIndexAdditionalInfo()", " CreateKey() Failed.", 40);
                return -1;
            }

            if (1 == IsKeyExist(l_strGBOTIndexAdditionalKey))
            {
                l_objTickerPlantGBOTIndexAdditional = (CTickerPlantGBOTIndexAdditionalInfo)m_objGBOTIndexAdditionalInfoHashtable[l_strGBOTIndexAdditionalKey];
                if (l_objTickerPlantGBOTIndexAdditional != null)
                {
                    m_objGBOTIndexAdditionalInfoHashtable.Remove(l_strGBOTIndexAdditionalKey);
                }
            }
            else
            {
                // An absent key gives -1, so deleting the same FTCode twice returns 0 and then -1.
                return -1;
            }

            return 0;
        }

        public short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strGBOTIndexKey)
        {
            // Segment 55, instrument type 2 and FTCode 1001 give "55|2|1001". The separator keeps
            // pairs such as 1 and 23 apart from 12 and 3. The method returns 0 in every case.
            f_strGBOTIndexKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        short IsKeyExist(string f_strGBOTIndexAdditionalKey)
        {
            if (false == m_objGBOTIndexAdditionalInfoHashtable.ContainsKey(f_strGBOTIndexAdditionalKey))
            {
                // Returns 0 or 1 rather than bool, and callers compare the result with 1.
                return 0;
            }
            return 1;
        }

        public short GetGBOTIndexAdditionalDetail(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref CTickerPlantGBOTIndexAdditionalInfo f_objTickerPlantGBOTIndexAdditional)
        {
            string l_strGBOTIndexAdditionalKey = "";
            if (-1 == CreateKey(f_nSegmentId, f_nInstrumentType, f_nFTCode, ref l_strGBOTIndexAdditionalKey))
            {
                pct::CErrorLog.WriteLog("GBOTFAOIndexAdditionalInfo.cs", " GetGBOTIndexAdditionalDetail()", " CreateKey() Failed.", 40);
                return -1;
            }
            if (1 == IsKeyExist(l_strGBOTIndexAdditionalKey))
            {
                // On a miss the ref argument keeps whatever the caller passed in, and the method
                // returns -1.
                f_objTickerPlantGBOTIndexAdditional = (CTickerPlantGBOTIndexAdditionalInfo)m_objGBOTIndexAdditionalInfoHashtable[l_strGBOTIndexAdditionalKey];
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Fills the object passed in, so the object, its header and its byte buffers must already
        /// exist. The struct's MsgVersion and IndexName arrays must hold at least 12 and 21 bytes,
        /// or Buffer.BlockCopy throws.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedGBOTIndexAdditionalInfo f_stInfoFeedGBOTIndexAdditionalInfo, CTickerPlantGBOTIndexAdditionalInfo f_objTickerPlantGBOTIndexAdditional)
        {
            f_objTickerPlantGBOTIndexAdditional.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedGBOTIndexAdditionalInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantGBOTIndexAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedGBOTIndexAdditionalInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantGBOTIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedGBOTIndexAdditionalInfo.InfoFeedMsgHeader.MsgCategory;
            // The message code comes from the GBOT additional-info constant, not from the received
            // header, so every converted object carries that code.
            f_objTickerPlantGBOTIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgCode = (int)CGBOTConstants.TerminalGBOTAdditionalMsgTypes.INFOFEED_USER_GBOT_FAO_INDEX_ADDITIONAL_INFO_MSG_CODE;
            f_objTickerPlantGBOTIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedGBOTIndexAdditionalInfo.InfoFeedMsgHeader.MsgTimeStamp;
            Buffer.BlockCopy(f_stInfoFeedGBOTIndexAdditionalInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantGBOTIndexAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantGBOTIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedGBOTIndexAdditionalInfo.InfoFeedMsgHeader.MsgLength;
            // Copies the full 21-byte index name, including any trailing nulls.
            Buffer.BlockCopy(f_stInfoFeedGBOTIndexAdditionalInfo.IndexName, 0, f_objTickerPlantGBOTIndexAdditional.m_btIndexName, 0, 21);

            f_objTickerPlantGBOTIndexAdditional.m_nLifeTimeHighPrice = f_stInfoFeedGBOTIndexAdditionalInfo.LifeTimeHighPrice;
            f_objTickerPlantGBOTIndexAdditional.m_nLifeTimeLowPrice = f_stInfoFeedGBOTIndexAdditionalInfo.LifeTimeLowPrice;
            f_objTickerPlantGBOTIndexAdditional.m_nFTCode = f_stInfoFeedGBOTIndexAdditionalInfo.FTCode;
            f_objTickerPlantGBOTIndexAdditional.m_nWeek52HighPrice = f_stInfoFeedGBOTIndexAdditionalInfo.Week52HighPrice;
            f_objTickerPlantGBOTIndexAdditional.m_nWeek52LowPrice = f_stInfoFeedGBOTIndexAdditionalInfo.Week52LowPrice;
            f_objTickerPlantGBOTIndexAdditional.m_nPrevOpenPrice = f_stInfoFeedGBOTIndexAdditionalInfo.PrevOpenPrice;
            f_objTickerPlantGBOTIndexAdditional.m_nPrevLowPrice = f_stInfoFeedGBOTIndexAdditionalInfo.PrevLowPrice;
            f_objTickerPlantGBOTIndexAdditional.m_nPrevHighPrice = f_stInfoFeedGBOTIndexAdditionalInfo.PrevHighPrice;
            f_objTickerPlantGBOTIndexAdditional.m_nWeek52HighMsgTimeStamp = f_stInfoFeedGBOTIndexAdditionalInfo.Week52HighMsgTimeStamp;
            f_objTickerPlantGBOTIndexAdditional.m_nWeek52LowMsgTimeStamp = f_stInfoFeedGBOTIndexAdditionalInfo.Week52LowMsgTimeStamp;
            f_objTickerPlantGBOTIndexAdditional.m_nWeekHighMsgTimeStamp = f_stInfoFeedGBOTIndexAdditionalInfo.WeekHighMsgTimeStamp;
            f_objTickerPlantGBOTIndexAdditional.m_nWeekLowMsgTimeStamp = f_stInfoFeedGBOTIndexAdditionalInfo.WeekLowMsgTimeStamp;
            f_objTickerPlantGBOTIndexAdditional.m_nLifeTimeHighMsgTimeStamp = f_stInfoFeedGBOTIndexAdditionalInfo.LifeTimeHighMsgTimeStamp;
            f_objTickerPlantGBOTIndexAdditional.m_nLifeTimeLowMsgTimeStamp = f_stInfoFeedGBOTIndexAdditionalInfo.LifeTimeLowMsgTimeStamp;

            return 0;
        }
    }
}
