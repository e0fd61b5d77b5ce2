/*
 * Turns open-interest broadcast structs into CTickerPlantBCXFAOOpenInterestInfo records and keeps
 * them in a two-level store. The outer Hashtable maps a key from CreateKey to a
 * CBCXFAOOpenInterestDetail. That detail keeps the record under its own key, built from the same
 * contract fields. A typical path is ConvertStructToClass, then UpdateBCXFAOOpenInterestInfo;
 * GetBCXFAOOpenInterestInfo and DeleteBCXFAOOpenInterestInfo find the outer entry and hand the
 * same arguments to the inner detail. Results are 0 on success and -1 when a key is absent or an
 * inner call fails.
 */
using System;
using System.Collections.Generic;
using TickerPlant_Common;

namespace TickerPlant_USE
{
    public class CBCXFAOOpenInterestInfo
    {
        /// <summary>
        /// Fills the caller's record field by field from the struct. The record, its header and its
        /// byte arrays must already exist, since nothing here allocates them.
        /// </summary>
        public Int16 ConvertStructToClass(tagInfoFeedBCXFAOOpenInterestBroadCastInfo f_stInfoFeedBCXFAOOpenInterestBroadCastInfo, 
            CTickerPlantBCXFAOOpenInterestInfo f_objTickerPlantBCXFAOOpenInterestInfo)
        {

            f_objTickerPlantBCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType
                = f_stInfoFeedBCXFAOOpenInterestBroadCastInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantBCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgCategory
                = f_stInfoFeedBCXFAOOpenInterestBroadCastInfo.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to OPENINTEREST_TP whatever code the incoming header
            // carried.
            f_objTickerPlantBCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgCode
                = (Int16)enumMsgType.OPENINTEREST_TP;
            f_objTickerPlantBCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgLength
                = f_stInfoFeedBCXFAOOpenInterestBroadCastInfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantBCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp
                = f_stInfoFeedBCXFAOOpenInterestBroadCastInfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantBCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId
                = f_stInfoFeedBCXFAOOpenInterestBroadCastInfo.InfoFeedMsgHeader.SegmentId;
            // Version bytes are copied only when present; with a null source the record keeps the
            // version bytes it already held. Buffer.BlockCopy copies exactly 12 bytes, so both
            // arrays must be at least that long or it throws.
            if (null != f_stInfoFeedBCXFAOOpenInterestBroadCastInfo.InfoFeedMsgHeader.MsgVersion)
            {
                Buffer.BlockCopy(f_stInfoFeedBCXFAOOpenInterestBroadCastInfo.InfoFeedMsgHeader.MsgVersion, 0,
                    f_objTickerPlantBCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            }

            f_objTickerPlantBCXFAOOpenInterestInfo.m_nFTCode = f_stInfoFeedBCXFAOOpenInterestBroadCastInfo.OpenInterestBroadCast.FTCode;
            f_objTickerPlantBCXFAOOpenInterestInfo.m_nAssetToken = f_stInfoFeedBCXFAOOpenInterestBroadCastInfo.OpenInterestBroadCast.AssetToken;

            f_objTickerPlantBCXFAOOpenInterestInfo.m_nExpiryDate = f_stInfoFeedBCXFAOOpenInterestBroadCastInfo.OpenInterestBroadCast.ExpiryDate;
            f_objTickerPlantBCXFAOOpenInterestInfo.m_nOpenInterestValue = f_stInfoFeedBCXFAOOpenInterestBroadCastInfo.OpenInterestBroadCast.OpenInterestValue;

            f_objTickerPlantBCXFAOOpenInterestInfo.m_nOpenInterestQty = f_stInfoFeedBCXFAOOpenInterestBroadCastInfo.OpenInterestBroadCast.OpenInterestQty;
            f_objTickerPlantBCXFAOOpenInterestInfo.m_nOpenInterestChg = f_stInfoFeedBCXFAOOpenInterestBroadCastInfo.OpenInterestBroadCast.OpenInterestchg;
            f_objTickerPlantBCXFAOOpenInterestInfo.m_nStrikePrice = f_stInfoFeedBCXFAOOpenInterestBroadCastInfo.OpenInterestBroadCast.StrikePrice;
            // Fixed lengths of 3, 11 and 7 bytes are copied for option type, symbol and instrument
            // type name. These sources have no null check, and Buffer.BlockCopy throws if either
            // side of a copy is null or shorter than the count.
            Buffer.BlockCopy(f_stInfoFeedBCXFAOOpenInterestBroadCastInfo.OpenInterestBroadCast.OptionType, 0,
                f_objTickerPlantBCXFAOOpenInterestInfo.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedBCXFAOOpenInterestBroadCastInfo.OpenInterestBroadCast.Symbol, 0,
                f_objTickerPlantBCXFAOOpenInterestInfo.m_btSymbol, 0, 11);
            Buffer.BlockCopy(f_stInfoFeedBCXFAOOpenInterestBroadCastInfo.OpenInterestBroadCast.InstrumentTypeName, 0,
                f_objTickerPlantBCXFAOOpenInterestInfo.m_btInstrumentTypeName, 0, 7);
            return 0;
        }
        /// <summary>
        /// Outer upsert. Its key takes segment and instrument type from the record's message
        /// header, while Get and Delete here use the fixed 36 and 1, so those lookups find the
        /// entry only when the header carried 36 and 1. An existing detail receives the record
        /// through its update; otherwise a new detail is filled before it is added.
        /// </summary>
        public Int16 AddOrUpdateBCXFAOOpenInterestInfo(CTickerPlantBCXFAOOpenInterestInfo f_objTickerPlantBCXFAOOpenInterestInfo)
        {
            String l_strBCXFAOOpenInterestInfoKey = "";
            if (-1 == CreateKey(f_objTickerPlantBCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                f_objTickerPlantBCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                f_objTickerPlantBCXFAOOpenInterestInfo.m_nFTCode, 
                f_objTickerPlantBCXFAOOpenInterestInfo.m_nAssetToken,
                f_objTickerPlantBCXFAOOpenInterestInfo.m_btInstrumentTypeName,
                f_objTickerPlantBCXFAOOpenInterestInfo.m_btSymbol,
                f_objTickerPlantBCXFAOOpenInterestInfo.m_nExpiryDate,
                f_objTickerPlantBCXFAOOpenInterestInfo.m_nStrikePrice,
               	f_objTickerPlantBCXFAOOpenInterestInfo.m_btOptionType,ref l_strBCXFAOOpenInterestInfoKey))             
            {
                CErrorLog.WriteLog("BCXFAOOpenInterestInfo.cs", " AddOrUpdateBCXFAOOpenInterestInfo()", " CreateKey() Failed.", (Int16)enumFileName.FILE_TP);
                return -1;
            }

            CBCXFAOOpenInterestDetail l_objBCXFAOOpenInterestDetail;
            // Checked first because Hashtable.Add throws on a key already present.
            if (1 == IsKeyExist(l_strBCXFAOOpenInterestInfoKey))
            {
                l_objBCXFAOOpenInterestDetail = (CBCXFAOOpenInterestDetail)
                    m_objBCXFAOOpenInterestInfoHashTable[l_strBCXFAOOpenInterestInfoKey];
                if (null != l_objBCXFAOOpenInterestDetail)
                {
                    l_objBCXFAOOpenInterestDetail.UpdateBCXFAOOpenInterestDetail(f_objTickerPlantBCXFAOOpenInterestInfo);
                }
            }
            else
            {
                l_objBCXFAOOpenInterestDetail = new CBCXFAOOpenInterestDetail();
                if (null != l_objBCXFAOOpenInterestDetail)
                {
                    l_objBCXFAOOpenInterestDetail.UpdateBCXFAOOpenInterestDetail(f_objTickerPlantBCXFAOOpenInterestInfo);
                    m_objBCXFAOOpenInterestInfoHashTable.Add(l_strBCXFAOOpenInterestInfoKey, l_objBCXFAOOpenInterestDetail);
                }
            }
            return 0;
        }
        
        /// <summary>
        /// Takes parameters in a different order from the detail classes' CreateKey, with option
        /// type last, yet produces the identical text layout: segment|instrument type|FT code|asset
        /// token|instrument type text|symbol|expiry|strike|option type.
        /// </summary>
        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode,
            Int32 f_nAssetToken, Byte[] f_btInstrumentType, Byte[] f_btSymbol, Int32 f_nExpiryDate, Int32 f_nStrikePrice, 
            Byte[] f_btOptionType, ref String f_strBCXFAOOpenInterestInfoKey)
        {
            f_strBCXFAOOpenInterestInfoKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|'
                + f_nFTCode.ToString() + '|' + f_nAssetToken.ToString() + '|' 
                + CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentType) + '|'
                + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) + '|' +
                f_nExpiryDate.ToString() + '|' + f_nStrikePrice.ToString() + '|' + 
                CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
            return 0;
        }

        private Int16 IsKeyExist(String f_strBCXFAOOpenInterestInfoKey)
        {
            if (!m_objBCXFAOOpenInterestInfoHashTable.ContainsKey(f_strBCXFAOOpenInterestInfoKey))
            {
                return 0;
            }
            return 1;
        }
        /// <summary>
        /// Drops every outer entry at once without clearing the details first.
        /// </summary>
        public Int16 CleanUp()
        {
            m_objBCXFAOOpenInterestInfoHashTable.Clear();
            return 0;
        }

        /// <summary>
        /// Works in two lookups: the outer key picks the detail, then the detail rebuilds its own
        /// key from the same arguments and copies the stored record into the caller's object.
        /// Either level lacking its key gives -1.
        /// </summary>
        public Int16 GetBCXFAOOpenInterestInfo( int f_nFTCode, Int32 f_nAssetToken, Byte[] f_btOptionType, Byte[] f_btInstrumentType, Byte[] f_btSymbol, Int32 f_nExpiryDate,
             Int32 f_nStrikePrice, CTickerPlantBCXFAOOpenInterestInfo f_objTickerPlantBCXFAOOpenInterestInfo)
        {
            String l_strBCXFAOOpenInterestInfoKey = "";
            CBCXFAOOpenInterestDetail l_objBCXFAOOpenInterestDetail = new CBCXFAOOpenInterestDetail();
            if (-1 == CreateKey(36, 1, f_nFTCode, f_nAssetToken, f_btInstrumentType, f_btSymbol, 
                f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref l_strBCXFAOOpenInterestInfoKey))
            {
                CErrorLog.WriteLog("BCXFAOOpenInterestInfo.cs", " GetBCXFAOOpenInterestInfo()", " CreateKey() Failed.", (Int16)enumFileName.FILE_TP);
                return -1;
            }

            if (1 == IsKeyExist(l_strBCXFAOOpenInterestInfoKey))
            {
                l_objBCXFAOOpenInterestDetail = (CBCXFAOOpenInterestDetail)
                    m_objBCXFAOOpenInterestInfoHashTable[l_strBCXFAOOpenInterestInfoKey];
                if (null != l_objBCXFAOOpenInterestDetail)
                {
                    if (-1 == l_objBCXFAOOpenInterestDetail.GetBCXFAOOpenInterestDetail(f_nFTCode,
                        f_nAssetToken, f_btOptionType, f_btInstrumentType, f_btSymbol, f_nExpiryDate,
                        f_nStrikePrice, f_objTickerPlantBCXFAOOpenInterestInfo))
                    {
                        return -1;
                    }
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }

        public Int16 UpdateBCXFAOOpenInterestInfo(CTickerPlantBCXFAOOpenInterestInfo f_objTickerPlantBCXFAOOpenInterestInfo)
        {
            if (-1 == AddOrUpdateBCXFAOOpenInterestInfo(f_objTickerPlantBCXFAOOpenInterestInfo))
            {
                CErrorLog.WriteLog("BCXFAOOpenInterestInfo.cs", "UpdateBCXFAOOpenInterestInfo()", "AddOrUpdateBCXFAOOpenInterestInfo() Failed.", (Int16)enumFileName.FILE_TP);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes the inner record first and drops the outer entry only once its detail holds no
        /// more records. A missing outer key still returns 0; a missing inner key returns -1 and
        /// leaves the outer entry in place.
        /// </summary>
        public Int16 DeleteBCXFAOOpenInterestInfo(int f_nFTCode, Int32 f_nAssetToken, Byte[] f_btOptionType, Byte[] f_btInstrumentType, 
            Byte[] f_btSymbol, Int32 f_nExpiryDate, Int32 f_nStrikePrice)
        {
            String l_strBCXFAOOpenInterestInfoKey = "";
            CBCXFAOOpenInterestDetail l_objBCXFAOOpenInterestDetail = new CBCXFAOOpenInterestDetail();
            if (-1 == CreateKey(36, 1, f_nFTCode, f_nAssetToken, f_btInstrumentType, f_btSymbol, f_nExpiryDate,
                f_nStrikePrice, f_btOptionType, ref l_strBCXFAOOpenInterestInfoKey))
            {
                CErrorLog.WriteLog("BCXFAOOpenInterestInfo.cs", "DeleteBCXFAOOpenInterestInfo()", "DeleteBCXFAOOpenInterestInfo() Failed.", (Int16)enumFileName.FILE_TP);
                return -1;
            }

            if (1 == IsKeyExist(l_strBCXFAOOpenInterestInfoKey))
            {
                l_objBCXFAOOpenInterestDetail = (CBCXFAOOpenInterestDetail)m_objBCXFAOOpenInterestInfoHashTable[l_strBCXFAOOpenInterestInfoKey];
                if (null != l_objBCXFAOOpenInterestDetail)
                {
                    if (-1 == l_objBCXFAOOpenInterestDetail.DeleteBCXFAOOpenInterestDetail(f_nFTCode,
                        f_nAssetToken, f_btOptionType, f_btInstrumentType, f_btSymbol, f_nExpiryDate,f_nStrikePrice))
                    {
                        return -1;
                    }

                    // Example: a detail holding one record falls to count 0 after the inner
                    // delete, so the outer key goes too; with two records the outer entry stays.
                    if (0 == l_objBCXFAOOpenInterestDetail.GetDetailHashCount())
                    {
                        m_objBCXFAOOpenInterestInfoHashTable.Remove(l_strBCXFAOOpenInterestInfoKey);
                    }
                }
                else
                {
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Unlike CleanUp, empties each inner detail but keeps the outer keys, so a later Get finds
        /// the outer entry yet gets -1 from the empty detail. The outer table is not modified
        /// during the loop, so the enumerator stays valid.
        /// </summary>
        public Int16 Cleanup()
        {
            System.Collections.IDictionaryEnumerator l_objEnumerator = m_objBCXFAOOpenInterestInfoHashTable.GetEnumerator();
            CBCXFAOOpenInterestDetail l_objBCXFAOOpenInterestDetail;
            while (l_objEnumerator.MoveNext())
            {
                l_objBCXFAOOpenInterestDetail = (CBCXFAOOpenInterestDetail)l_objEnumerator.Value;
                l_objBCXFAOOpenInterestDetail.CleanUp();
            }
            return 0;
        }
        /// <summary>
        /// Declared last but initialized before any constructor body runs, so every method can use
        /// it; keys come from CreateKey and values are CBCXFAOOpenInterestDetail.
        /// </summary>
        private System.Collections.Hashtable m_objBCXFAOOpenInterestInfoHashTable = new System.Collections.Hashtable();
    }
}
