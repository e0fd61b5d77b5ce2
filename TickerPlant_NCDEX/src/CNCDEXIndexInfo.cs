/*
 * Turns NCDEX index feed structs into CTickerPlantNCDEXIndex objects and keeps the latest one per
 * index in a Hashtable. ConvertStructToClassInfo fills a caller-supplied object from the feed
 * struct. AddOrUpdateNCDEXIndexInfo then keys that object by segment, instrument type and FT code
 * and stores it in a CNCDEXIndex entry, replacing the entry's contents when the key is already
 * present. GetNCDEXIndexInfoRecord and DeleteNCDEXIndexInfoRecord rebuild the same key from the
 * three numbers, so callers must pass the values the record was stored with. Methods return 0 on
 * success and -1 on failure, and Cleanup empties the whole store.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
	public class CNCDEXIndexInfo
	{

        /// <summary>
        /// Maps the CreateKey string to a CNCDEXIndex; entries persist until they are deleted or
        /// the store is cleared.
        /// </summary>
        private Hashtable m_objNCDEXIndexInfoHashtable = new Hashtable();
        
		public CNCDEXIndexInfo()
		{
		}

        /// <summary>
        /// Copies header and index fields one by one; the caller's object and its byte arrays must
        /// already exist, since nothing here allocates them, and Buffer.BlockCopy throws if a
        /// destination is shorter than the count.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNCDEXIndex f_stInfoFeedNCDEXIndex, 
                                              CTickerPlantNCDEXIndex f_objTickerPlantNCDEXIndex)
        {

            f_objTickerPlantNCDEXIndex.m_objTickerPlantMsgHeader.m_nSegmentId    = f_stInfoFeedNCDEXIndex.InfoFeedMsgHeader.SegmentId ;
            f_objTickerPlantNCDEXIndex.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNCDEXIndex.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNCDEXIndex.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNCDEXIndex.InfoFeedMsgHeader.MsgCategory ;
            // The feed header's message code is not carried over; the record is tagged with the
            // terminal's index message code (2) instead.
            f_objTickerPlantNCDEXIndex.m_objTickerPlantMsgHeader.m_nMsgCode = (short)CNCDEXConstants.TerminalNCDEXMsgTypes.TERMINAL_NCDEX_INDEX_MSG_CODE;
            f_objTickerPlantNCDEXIndex.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNCDEXIndex.InfoFeedMsgHeader.MsgTimeStamp ;
            // Copies 12 bytes (24 / 2) of the version array.
            Buffer.BlockCopy(f_stInfoFeedNCDEXIndex.InfoFeedMsgHeader.MsgVersion, 0,
                                f_objTickerPlantNCDEXIndex.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,
                                24 / 2);
            f_objTickerPlantNCDEXIndex.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedNCDEXIndex.InfoFeedMsgHeader.MsgLength ;

            f_objTickerPlantNCDEXIndex.m_nFTCode = f_stInfoFeedNCDEXIndex. FTCode;
            f_objTickerPlantNCDEXIndex.m_nIndexClosePrice = f_stInfoFeedNCDEXIndex.IndexClosePrice ;
            f_objTickerPlantNCDEXIndex.m_nIndexPreviousClosePrice =  f_stInfoFeedNCDEXIndex.IndexPreviousClosePrice;
            f_objTickerPlantNCDEXIndex.m_nIndexPrice = f_stInfoFeedNCDEXIndex.IndexPrice;
            f_objTickerPlantNCDEXIndex.m_nIndexPriceUpdateTimeStamp = f_stInfoFeedNCDEXIndex.IndexPriceUpdateTimeStamp;
            f_objTickerPlantNCDEXIndex.m_btMarketType = f_stInfoFeedNCDEXIndex.MarketType ;
            // Each text field is copied with one byte past its length: 7 bytes for the 6-byte
            // instrument and 11 for the 10-byte symbol below.
            Buffer.BlockCopy(f_stInfoFeedNCDEXIndex.Instrument, 0,
                                f_objTickerPlantNCDEXIndex.m_btInstrument, 0,
                                (int)CNCDEXConstants.INFOFEED_NCDEX_INSTRUMENT_LEN +1);
            Buffer.BlockCopy(f_stInfoFeedNCDEXIndex.Symbol, 0,
                                f_objTickerPlantNCDEXIndex.m_btSymbol, 0,
                                (int)CNCDEXConstants.INFOFEED_NCDEX_SYMBOL_LEN +1);
            return 0;
        }

        /// <summary>
        /// Stores a converted record under its segment|instrument|FT-code key, creating the
        /// CNCDEXIndex on first sight and otherwise overwriting the stored snapshot, so the store
        /// holds one entry per key with only the latest update.
        /// </summary>
        public short AddOrUpdateNCDEXIndexInfo(CTickerPlantNCDEXIndex f_objTickerPlantNCDEXindex)
        {
            string strNCDEXIndexKey = "";
            
            if (-1 == CreateKey(f_objTickerPlantNCDEXindex.m_objTickerPlantMsgHeader.m_nSegmentId, 
                                   f_objTickerPlantNCDEXindex.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                   f_objTickerPlantNCDEXindex.m_nFTCode, 
                                   ref strNCDEXIndexKey))
            {
                CErrorLog.WriteLog("NCDEXIndexInfo.cs", "AddOrUpdateNCDEXIndexInfo()" ," CreateKey() Failed.", (short)CErrorCodes.SEED_ERROR_INFO);
                return -1;
            }

            //check if record already exists, if not, add a new one
            CNCDEXIndex objNCDEXIndex;

            if (1 == IsKeyExist(strNCDEXIndexKey))
            {
                objNCDEXIndex = (CNCDEXIndex)m_objNCDEXIndexInfoHashtable[strNCDEXIndexKey];
                if (objNCDEXIndex != null)
                {
                    objNCDEXIndex.UpdateNCDEXIndex(f_objTickerPlantNCDEXindex);
                }
            }
            else
            {
                objNCDEXIndex = new CNCDEXIndex();
                if (objNCDEXIndex != null)
                {
                    objNCDEXIndex.UpdateNCDEXIndex(f_objTickerPlantNCDEXindex);
                    m_objNCDEXIndexInfoHashtable.Add(strNCDEXIndexKey, objNCDEXIndex);
                }
            }

            return 0;
        }

        /// <summary>
        /// Joins the three numbers with '|'; for example, segment 2, instrument type 1 and FT code
        /// 5097 give "2|1|5097". The separator keeps pairs such as 1,23 and 12,3 from colliding.
        /// </summary>
        public static short CreateKey(int f_nSegmentId,
                                     int f_nInstrumentType,
                                     int f_nFTCode,
                                     ref string f_strNCDEXIndexKey)
        {
            f_strNCDEXIndexKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise, which are the flags the callers
        /// compare against.
        /// </summary>
        private short IsKeyExist(string f_strNCDEXIndexKey)
        {
            if (false == m_objNCDEXIndexInfoHashtable.ContainsKey(f_strNCDEXIndexKey))
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Fills the caller's object from the stored snapshot and returns 0, or returns -1 and
        /// leaves the object untouched when no record has the key.
        /// </summary>
        public short GetNCDEXIndexInfoRecord(Int32 f_nSegmentId,
                                             Int32 f_nInstrumentType,
                                             Int32 f_nFTCode,
                                        CTickerPlantNCDEXIndex f_objTickerPlantNCDEXIndex)
        {
            string strNCDEXIndexInfoKey = "";
            if (-1 == CreateKey(f_nSegmentId,
                                   f_nInstrumentType,
                                   f_nFTCode, ref 
                                   strNCDEXIndexInfoKey))
            {
                CErrorLog.WriteLog ("NCDEXIndexInfo.cs", " GetNCDEXIndexInfoRecord()" , " CreateKey() Failed.", (short)CErrorCodes.SEED_ERROR_INFO);
                return -1;
            }

            //Get the value of the key from the hash table
            if (1 == IsKeyExist(strNCDEXIndexInfoKey))
            {
                CNCDEXIndex objNCDEXIndex = (CNCDEXIndex)m_objNCDEXIndexInfoHashtable[strNCDEXIndexInfoKey];
                if (objNCDEXIndex != null)
                {
                    if (-1 == objNCDEXIndex.GetNCDEXIndex(f_objTickerPlantNCDEXIndex))
                    {
                        return -1;
                    }
                }
            }
            else
                return -1;

            return 0;
        }

        /// <summary>
        /// Returns -1 when the key is absent, so a repeated delete of the same index reports
        /// failure instead of succeeding.
        /// </summary>
        public short DeleteNCDEXIndexInfoRecord(Int32 f_nSegmentId,
                                             Int32 f_nInstrumentType,
                                             Int32 f_nFTCode)
        {
            string strNCDEXIndexInfoKey = "";
            if (-1 == CreateKey(f_nSegmentId,
                                   f_nInstrumentType,
                                   f_nFTCode, ref 
                                   strNCDEXIndexInfoKey))
            {
                CErrorLog.WriteLog ("NCDEXIndexInfo.cs", " DeleteNCDEXIndexInfoRecord()" , " CreateKey() Failed.", (short)CErrorCodes.SEED_ERROR_INFO);
                return -1;
            }

            //Check that the key is in the hash table
            if (0 == IsKeyExist(strNCDEXIndexInfoKey))
            {
                return -1;
            }
            m_objNCDEXIndexInfoHashtable.Remove (strNCDEXIndexInfoKey);


            return 0;
        }
        /// <summary>
        /// Drops every stored index record; later lookups return -1 until records are added again.
        /// </summary>
        public short Cleanup()
        {
            m_objNCDEXIndexInfoHashtable.Clear();

            return 0;
        }

	}
}
