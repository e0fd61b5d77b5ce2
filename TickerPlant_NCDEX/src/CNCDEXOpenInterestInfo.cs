/*
 * Keeps an in-memory cache of NCDEX open-interest records, grouped into CNCDEXOpenInterestDetail
 * containers held in a Hashtable keyed by segment id, instrument type and FT code.
 * ConvertStructToClass first copies an incoming feed struct into a CTickerPlantNCDEXOpenInterest
 * object. UpdateNCDEXOpenInterestInfo then hands that object on, and the container for its key is
 * either created or updated. Lookups and deletions rebuild the key from the fixed segment 9, the
 * fixed instrument type 1 and the caller's FT code, and pass the remaining fields to the
 * container, which does the finer matching. Methods return 0 on success and -1 on failure.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
	/// <summary>
	/// One instance owns the whole table, and every public method reads or changes that shared
	/// state.
	/// </summary>
	public class CNCDEXOpenInterestInfo
	{
        /// <summary>
        /// Maps a key string such as "9|1|1234" to the CNCDEXOpenInterestDetail that holds the
        /// records for that segment, instrument type and FT code. Values are stored untyped and
        /// cast back on each read.
        /// </summary>
        private Hashtable m_objNCDEXOpenInterestInfoHashTable = new Hashtable();

        /// <summary>
        /// Copies the feed struct field by field into the caller's existing object, whose header
        /// and byte arrays must already be allocated. Nothing is created here, and the method
        /// always returns 0.
        /// </summary>
        public short ConvertStructToClass(tagInfoFeedNCDEXOpenInterest f_stInfoFeedNCDEXOpenInterest, 
            CTickerPlantNCDEXOpenInterest f_objTickerPlantNCDEXOpenInterest)
        {
            f_objTickerPlantNCDEXOpenInterest.m_objTickerPlantMsgHeader.m_nInstrumentType =  f_stInfoFeedNCDEXOpenInterest.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNCDEXOpenInterest.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNCDEXOpenInterest.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to the constant 3 instead of being taken from the feed
            // header.
            f_objTickerPlantNCDEXOpenInterest.m_objTickerPlantMsgHeader.m_nMsgCode = 3;
            f_objTickerPlantNCDEXOpenInterest.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedNCDEXOpenInterest.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantNCDEXOpenInterest.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNCDEXOpenInterest.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantNCDEXOpenInterest.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNCDEXOpenInterest.InfoFeedMsgHeader.SegmentId;
            // The version is copied only when present. Buffer.BlockCopy copies exactly 12 bytes
            // and throws if either array is shorter, and a null version leaves the target's
            // earlier bytes unchanged.
            if ( f_stInfoFeedNCDEXOpenInterest.InfoFeedMsgHeader.MsgVersion != null )
            {
                Buffer.BlockCopy(f_stInfoFeedNCDEXOpenInterest.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNCDEXOpenInterest.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }
            f_objTickerPlantNCDEXOpenInterest.m_nExpiryDate = f_stInfoFeedNCDEXOpenInterest.ExpiryDate;
            f_objTickerPlantNCDEXOpenInterest.m_nFTCode = f_stInfoFeedNCDEXOpenInterest.FTCode;
            f_objTickerPlantNCDEXOpenInterest.m_nOpenInterest = f_stInfoFeedNCDEXOpenInterest.OpenInterest;
            f_objTickerPlantNCDEXOpenInterest.m_nStrikePrice = f_stInfoFeedNCDEXOpenInterest.StrikePrice;
            // Fixed byte counts are used: 7 for the instrument, 3 for the option type and 11 for
            // the symbol. Each source and target array must hold at least that many bytes, or
            // BlockCopy throws.
            Buffer.BlockCopy(f_stInfoFeedNCDEXOpenInterest.Instrument, 0, f_objTickerPlantNCDEXOpenInterest.m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_stInfoFeedNCDEXOpenInterest.OptionType, 0, f_objTickerPlantNCDEXOpenInterest.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedNCDEXOpenInterest.Symbol, 0, f_objTickerPlantNCDEXOpenInterest.m_btSymbol, 0, 11);
            f_objTickerPlantNCDEXOpenInterest.m_btMarketType = f_stInfoFeedNCDEXOpenInterest.MarketType;
            return 0;
        }

        /// <summary>
        /// Files a record under its header segment id, header instrument type and FT code. The
        /// container is created the first time a key is seen, and later records for that key go to
        /// the existing container.
        /// </summary>
        public short AddOrUpdateNCDEXOpenInterestInfo(CTickerPlantNCDEXOpenInterest f_objTickerPlantNCDEXOpenInterest )
        {
            string strNCDEXOpenInterestInfoKey = "";
            if ( -1 == CNCDEXOpenInterestInfo.CreateKey(f_objTickerPlantNCDEXOpenInterest.m_objTickerPlantMsgHeader.m_nSegmentId , 
                f_objTickerPlantNCDEXOpenInterest.m_objTickerPlantMsgHeader.m_nInstrumentType , f_objTickerPlantNCDEXOpenInterest.m_nFTCode ,ref strNCDEXOpenInterestInfoKey))
            {
                CErrorLog.WriteLog("NCDEXOpenInterestInfo.cs",
                    " AddOrUpdateNCDEXOpenInterestInfo()"," CreateKey() Failed.",7);

                return -1;
            
            }
            CNCDEXOpenInterestDetail objNCDEXOpenInterestDetail;
            // For an existing key, the stored container updates itself in place, so the table
            // needs no re-insertion.
            if (1 == this.IsKeyExist(strNCDEXOpenInterestInfoKey))
            {
                objNCDEXOpenInterestDetail = (CNCDEXOpenInterestDetail)m_objNCDEXOpenInterestInfoHashTable[strNCDEXOpenInterestInfoKey];
                if (objNCDEXOpenInterestDetail != null)
                {
                    objNCDEXOpenInterestDetail.UpdateNCDEXOpenInterestDetail(f_objTickerPlantNCDEXOpenInterest);
                }
            }
            else
            {
                objNCDEXOpenInterestDetail = new CNCDEXOpenInterestDetail();
                if (null != objNCDEXOpenInterestDetail)
                {
                    // The update runs before Add, so the container enters the table already
                    // holding the record. Add would throw on a duplicate key, but the IsKeyExist
                    // check above rules that out.
                    objNCDEXOpenInterestDetail.UpdateNCDEXOpenInterestDetail(f_objTickerPlantNCDEXOpenInterest);
                    m_objNCDEXOpenInterestInfoHashTable.Add(strNCDEXOpenInterestInfoKey, objNCDEXOpenInterestDetail);
                }
            }
            return 0;
        }

	
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,ref string f_strNCDEXOpenInterestInfoKey)
        {
            // Joins the three numbers with '|' separators. For example, segment 9, type 1 and FT
            // code 1234 give "9|1|1234", and the separators keep (1,23,4) and (12,3,4) apart as
            // "1|23|4" and "12|3|4".
            f_strNCDEXOpenInterestInfoKey = f_nSegmentId + "|" + f_nInstrumentType + "|" + f_nFTCode;
            return 0;
        }
        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise, following the short result codes of
        /// the other methods.
        /// </summary>
        private short IsKeyExist(string f_strNCDEXOpenInterestInfoKey)
        {
            if ( false == m_objNCDEXOpenInterestInfoHashTable.ContainsKey(f_strNCDEXOpenInterestInfoKey))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Drops every container from the table at once, unlike Cleanup below, which leaves the
        /// entries in place.
        /// </summary>
        public short CleanUp()
        {
            m_objNCDEXOpenInterestInfoHashTable.Clear();
            return 0;
        }

        /// <summary>
        /// Looks up by FT code alone under segment 9 and instrument type 1, so records stored with
        /// other header values are not reached here. The container then matches the remaining
        /// fields and fills the caller's object.
        /// </summary>
        public short GetNCDEXOpenInterestInfo(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate,
                                            int f_nStrikePrice, byte[] f_btOptiontype, byte f_btMarketType, byte[] f_btSymbol, CTickerPlantNCDEXOpenInterest f_objTickerPlantNCDEXOpenInterest)
        {
            string strNCDEXOpenInterestInfoKey = "";
            CNCDEXOpenInterestDetail objNCDEXOpenInterestDetail = new CNCDEXOpenInterestDetail();
            if (-1 == CNCDEXOpenInterestInfo.CreateKey(9, 
                1, f_nFTCode, ref strNCDEXOpenInterestInfoKey))
            {
                CErrorLog.WriteLog("NCDEXOpenInterestInfo.cs",
                    " GetNCDEXOpenInterestInfo()", " CreateKey() Failed.", 7);

                return -1;

            }
            if (1 == this.IsKeyExist(strNCDEXOpenInterestInfoKey))
            {
                objNCDEXOpenInterestDetail = (CNCDEXOpenInterestDetail)m_objNCDEXOpenInterestInfoHashTable[strNCDEXOpenInterestInfoKey];
                // A key mapped to null falls through to return 0 without touching the output
                // object.
                if (objNCDEXOpenInterestDetail != null)
                {
                    if (-1 == objNCDEXOpenInterestDetail.GetNCDEXOpenInterestDetail(f_nFTCode, f_btInstrument, f_nExpiryDate,
                        f_nStrikePrice, f_btOptiontype, f_btMarketType, f_btSymbol, f_objTickerPlantNCDEXOpenInterest))
                    {
                        return -1;
                    }
                }
            }
            else
            {
                // An unknown key returns -1, the same code as a failed match inside the container.
                return -1;
            }
            
            return 0;
        }

        /// <summary>
        /// Wraps AddOrUpdateNCDEXOpenInterestInfo and adds an error-log entry when that call
        /// returns -1.
        /// </summary>
        public short UpdateNCDEXOpenInterestInfo( CTickerPlantNCDEXOpenInterest f_objTickerPlantNCDEXOpenInterest)
        {
            // Add Msg to HashTable
            if (-1 == AddOrUpdateNCDEXOpenInterestInfo(f_objTickerPlantNCDEXOpenInterest))
            {
                CErrorLog.WriteLog("NCDEXOpenInterestInfo.cs", "UpdateNCDEXOpenInterestInfo()", 
                    "AddOrUpdateNCDEXOpenInterestInfo() Failed.", 7);

                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes one record from the container for segment 9, instrument type 1 and the given FT
        /// code. A missing key returns 0, treating an absent entry as nothing to delete.
        /// </summary>
        public short DeleteNCDEXOpenInterestInfo(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate,
            int f_nStrikePrice, byte[] f_btOptiontype, byte f_btMarketType, byte[] f_btSymbol)
        {
            string strNCDEXOpenInterestInfoKey = "";
            CNCDEXOpenInterestDetail objNCDEXOpenInterestDetail = new CNCDEXOpenInterestDetail();
            if (-1 == CreateKey(9, 1, f_nFTCode, ref strNCDEXOpenInterestInfoKey))
            {
                CErrorLog.WriteLog("NCDEXOpenInterestInfo.cs", "DeleteNCDEXOpenInterestInfo()", 
                    "DeleteNCDEXOpenInterestInfo() Failed.", 7);

                return -1;
            }
            if (1 == this.IsKeyExist(strNCDEXOpenInterestInfoKey))
            {
                objNCDEXOpenInterestDetail = (CNCDEXOpenInterestDetail)m_objNCDEXOpenInterestInfoHashTable[strNCDEXOpenInterestInfoKey];
                if (objNCDEXOpenInterestDetail != null)
                {
                    if (-1 == objNCDEXOpenInterestDetail.DeleteNCDEXOpenInterestDetail(f_nFTCode, f_btInstrument, f_nExpiryDate,
                                                f_nStrikePrice, f_btOptiontype, f_btSymbol))
                    {
                        return -1;
                    }
                    // Removing the entry from the HashTable once it holds no more details for this code.
                    if (objNCDEXOpenInterestDetail.GetDetailHashCount() == 0)
                    {
                        m_objNCDEXOpenInterestInfoHashTable.Remove(strNCDEXOpenInterestInfoKey);
                    }
                }
                else
                {
                    // A null container under an existing key returns -1 here, while the lookup
                    // path returns 0 in the same case.
                    return -1;
                }

            }
            return 0;
        }

        /// <summary>
        /// Asks each stored container to clean itself up but keeps the keys and containers in the
        /// table. The cast expects every value to be a non-null CNCDEXOpenInterestDetail.
        /// </summary>
        public short Cleanup()
        {
            IDictionaryEnumerator objHashTableEnumerator = m_objNCDEXOpenInterestInfoHashTable.GetEnumerator();
            while (objHashTableEnumerator.MoveNext())
            {
                CNCDEXOpenInterestDetail objNCDEXOpenInterestDetail = (CNCDEXOpenInterestDetail)objHashTableEnumerator.Value;
                objNCDEXOpenInterestDetail.CleanUp();
            }


            return 0;
        }
	}
}
