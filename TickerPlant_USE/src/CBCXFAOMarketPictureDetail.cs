/*
 * Keeps the latest market-picture record for each contract in a Hashtable. CreateKey builds a
 * pipe-separated key from the contract fields inside the record's
 * m_objTickerPlantBCXFAOMarketPictureDetail, with 36 and 1 fixed as the first two parts. The key
 * maps to a CBCXFAOMarketPicture that holds the record. UpdateBCXFAOMarketPictureDetail is the
 * public entry for writes and goes through the private upsert; Get copies a stored record out by
 * key, and Delete removes one. Results are 0 on success and -1 when the key is absent or a step
 * fails.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_USE
{
    public class CBCXFAOMarketPictureDetail
    {
        private Hashtable m_objBCXFAOMarketPictureDetailHashtable = new Hashtable();
        /// <summary>
        /// Private upsert. Key fields are read from the nested detail object of the incoming
        /// record, so that object must be set. An existing holder is updated in place; otherwise a
        /// new one is filled and then added.
        /// </summary>
        private Int16 AddOrUpdateBCXFAOMarketPictureDetail(CTickerPlantBCXFAOMarketPictureInfo f_objTickerPlantBCXFAOMarketPictureInfo)
        {
            String l_strBCXFAOMarketPictureDetailKey = "";
            if (-1 ==CreateKey(36, 1, f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nFTCode,
                f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nAssetToken,
                f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btOptionType,
                f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btInstrumentTypeName,
                f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btSymbol,
                f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nExpiryDate,
                f_objTickerPlantBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nStrikePrice,
                ref l_strBCXFAOMarketPictureDetailKey))
            {
                CErrorLog.WriteLog("BCXFAOMarketPictureInfo.cs", "AddOrUpdateBCXFAOMarketPictureDetail()", "CreateKey() Failed.", (Int16)enumFileName.FILE_TP);
                return -1;
            }

            CBCXFAOMarketPicture l_objBCXFAOMarketPicture;
            // Checked before Add because Hashtable.Add throws when the key is already present.
            if (1 == IsKeyExist(l_strBCXFAOMarketPictureDetailKey))
            {
                l_objBCXFAOMarketPicture = (CBCXFAOMarketPicture)m_objBCXFAOMarketPictureDetailHashtable[l_strBCXFAOMarketPictureDetailKey];
                if (null != l_objBCXFAOMarketPicture)
                {
                    l_objBCXFAOMarketPicture.UpdateBCXFAOMarketPicture(f_objTickerPlantBCXFAOMarketPictureInfo);
                }
            }
            else
            {
                l_objBCXFAOMarketPicture = new CBCXFAOMarketPicture();
                if (null != l_objBCXFAOMarketPicture)
                {
                    l_objBCXFAOMarketPicture.UpdateBCXFAOMarketPicture(f_objTickerPlantBCXFAOMarketPictureInfo);
                    m_objBCXFAOMarketPictureDetailHashtable.Add(l_strBCXFAOMarketPictureDetailKey, l_objBCXFAOMarketPicture);
                }
            }
            return 0;
        }
        /// <summary>
        /// Same layout as the open-interest key: segment|instrument type|FT code|asset
        /// token|instrument type text|symbol|expiry|strike|option type, with option type last
        /// despite its earlier parameter position. For 36, 1, 7, 200, byte fields yielding OPT, XYZ
        /// and CE, expiry 10 and strike 1500, the key is 36|1|7|200|OPT|XYZ|10|1500|CE.
        /// </summary>
        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, 
            Int32 f_nAssetToken,  Byte[] f_btOptionType, Byte[] f_btInstrumentType, Byte[] f_btSymbol, 
            Int32 f_nExpiryDate, Int32 f_nStrikePrice,ref String l_strBCXFAOMarketPictureDetailKey)
        {
            l_strBCXFAOMarketPictureDetailKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() 
                + '|' + f_nFTCode.ToString() + '|' + f_nAssetToken.ToString() + '|' 
                + CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentType) + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) + '|'
                + f_nExpiryDate.ToString() + '|' + f_nStrikePrice.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);
            return 0;
        }

        private Int16 IsKeyExist(String f_strBCXFAOMarketPictureKey)
        {
            if (!m_objBCXFAOMarketPictureDetailHashtable.ContainsKey(f_strBCXFAOMarketPictureKey))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// The lookup needs the same field values that were in the stored record's detail object. A
        /// missing key returns -1 and leaves the caller's object unchanged; a hit copies the stored
        /// record into it.
        /// </summary>
        public Int16 GetBCXFAOMarketPictureDetail(int f_nFTCode,
            Int32 f_nAssetToken, Byte[] f_btOptionType, Byte[] f_btInstrumentType,Byte[] l_btSymbol,Int32 f_nExpiryDate, 
            Int32 f_nStrikePrice, CTickerPlantBCXFAOMarketPictureInfo f_objTickerPlantBCXFAOMarketPictureInfo)
        {
            String l_strBCXFAOMarketPictureDetailKey = "";
            CBCXFAOMarketPicture l_objBCXFAOMarketPicture = new CBCXFAOMarketPicture();
            if (-1 == CreateKey(36, 1, f_nFTCode, f_nAssetToken, f_btOptionType, f_btInstrumentType, 
                l_btSymbol, f_nExpiryDate, f_nStrikePrice, ref l_strBCXFAOMarketPictureDetailKey))
            {
                CErrorLog.WriteLog("BCXFAOMarketPictureInfo.cs", "GetBCXFAOMarketPictureDetail()", "CreateKey() Failed.", (Int16)enumFileName.FILE_TP);
                return -1;
            }

            if (1 == IsKeyExist(l_strBCXFAOMarketPictureDetailKey))
            {
                l_objBCXFAOMarketPicture = (CBCXFAOMarketPicture)
                    m_objBCXFAOMarketPictureDetailHashtable[l_strBCXFAOMarketPictureDetailKey];
                if (null != l_objBCXFAOMarketPicture)
                {
                    if (-1 == l_objBCXFAOMarketPicture.GetBCXFAOMarketPicture(f_objTickerPlantBCXFAOMarketPictureInfo))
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
        /// <summary>
        /// Unlike the open-interest detail, a failed upsert here is logged and also passed on as
        /// -1.
        /// </summary>
        public Int16 UpdateBCXFAOMarketPictureDetail(CTickerPlantBCXFAOMarketPictureInfo f_objTickerPlantBCXFAOMarketPictureInfo)
        {
            if (-1 == AddOrUpdateBCXFAOMarketPictureDetail(f_objTickerPlantBCXFAOMarketPictureInfo))
            {
                CErrorLog.WriteLog("BCXFAOMarketPictureInfo.cs", "UpdateBCXFAOMarketPictureDetail()", "AddOrUpdateBCXFAOMarketPictureDetail() Failed.", (Int16)enumFileName.FILE_TP);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Returns -1 if nothing is stored under the key, otherwise removes the entry and returns
        /// 0.
        /// </summary>
        public Int16 DeleteBCXFAOMarketPictureDetail(int f_nFTCode,
            Int32 f_nAssetToken, Byte[] f_btOptionType, Byte[] f_btInstrumentType, 
            Byte[] l_btSymbol, Int32 f_nExpiryDate, Int32 f_nStrikePrice)
        {
            String l_strBCXFAOMarketPictureDetailKey = "";
            if (-1 == CreateKey(36, 1, f_nFTCode, f_nAssetToken, f_btOptionType, f_btInstrumentType, l_btSymbol,
                f_nExpiryDate, f_nStrikePrice, ref l_strBCXFAOMarketPictureDetailKey))
            {
                CErrorLog.WriteLog("BCXFAOMarketPictureInfo.cs", "DeleteBCXFAOMarketPictureDetail()", "CreateKey() Failed.", (Int16)enumFileName.FILE_TP);
                return -1;
            }

            if (0 == IsKeyExist(l_strBCXFAOMarketPictureDetailKey))
            {
                return -1;
            }
            else
            {
                m_objBCXFAOMarketPictureDetailHashtable.Remove(l_strBCXFAOMarketPictureDetailKey);
                return 0;
            }
        }
        /// <summary>
        /// Empties the whole table; Get returns -1 for every key until records are added again.
        /// </summary>
        public Int16 CleanUp()
        {
            m_objBCXFAOMarketPictureDetailHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// Number of contracts currently stored.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objBCXFAOMarketPictureDetailHashtable.Count;
        }
    }
}
