/*
 * Keeps the latest open-interest detail per BSE commodity contract in a hashtable whose values are
 * CBSECOMOpenInterest wrappers, keyed by the pipe-joined string from CreateKey. AddOrUpdate
 * creates a wrapper the first time a key is seen and refreshes it afterwards, so repeated updates
 * for a contract reuse one wrapper. Reads and deletes rebuild keys the same way with the BSECOM
 * segment and the equity instrument type, and CleanUp empties the whole table.
 */
using System.Collections.Generic;
using TickerPlant_Common;
using System.Collections;

namespace TickerPlant_BSECOM
{
    public class CBSECOMOpenInterestDetail
    {

        /// <summary>
        /// Every value is a CBSECOMOpenInterest; the casts in this class depend on nothing else
        /// being stored.
        /// </summary>
        Hashtable m_objBSECOMOpenInterestDetailHashTable = new Hashtable();

        /// <summary>
        /// Builds the key from the detail's fields, using m_btInstrumentType as the instrument
        /// part. It then refreshes the stored wrapper or adds a new one filled from the detail.
        /// Returns 0, or -1 only when CreateKey reports -1.
        /// </summary>
        public short AddOrUpdateBSECOMOpenInterestDetail(CTickerPlantBSECOMOpenInterestDetail f_objTickerPlantBSECOMOpenInterestInfo)
        {
            string l_strBSECOMOpenInterestKey = "";
            CBSECOMOpenInterest l_objBSECOMOpenInterest = null;

            if (-1 == CreateKey((int)ETickerPlantSegmentId.BSECOM_SEGMENTID, (int)ENUM_TICKERPLANT_INSTRUMENT_TYPE.INSTRUMENT_TYPE_EQUITY,
                                    f_objTickerPlantBSECOMOpenInterestInfo.m_nFTCode, f_objTickerPlantBSECOMOpenInterestInfo.m_nScripCode,
                                    f_objTickerPlantBSECOMOpenInterestInfo.m_btInstrumentType, f_objTickerPlantBSECOMOpenInterestInfo.m_btSymbol,
                                    f_objTickerPlantBSECOMOpenInterestInfo.m_nExpiryDate, f_objTickerPlantBSECOMOpenInterestInfo.m_nStrikePrice,
                                    f_objTickerPlantBSECOMOpenInterestInfo.m_btOptionType, ref l_strBSECOMOpenInterestKey))
            {

                CErrorLog.WriteLog("BSECOMMarketPictureInfo.cs", "AddOrUpdateBSECOMAdditionalDetail()", 
                "CreateKey() Failed.",(short) e_ErrorCodes.TICKER_PLANT_COMMON_GET_KEY_ERROR);
                return -1;
            }

            if (1 == IsKeyExist(l_strBSECOMOpenInterestKey))
            {
                l_objBSECOMOpenInterest = (CBSECOMOpenInterest)m_objBSECOMOpenInterestDetailHashTable[l_strBSECOMOpenInterestKey];
                if (l_objBSECOMOpenInterest != null)
                {
                    l_objBSECOMOpenInterest.UpdateBSECOMOpenInterest(f_objTickerPlantBSECOMOpenInterestInfo);
                }
            }
            else
            {
                // The wrapper is filled before Add, so it never sits in the table holding only its
                // constructor-made detail.
                l_objBSECOMOpenInterest = new CBSECOMOpenInterest();
                if (l_objBSECOMOpenInterest != null)
                {
                    l_objBSECOMOpenInterest.UpdateBSECOMOpenInterest(f_objTickerPlantBSECOMOpenInterestInfo);
                    m_objBSECOMOpenInterestDetailHashTable.Add(l_strBSECOMOpenInterestKey, l_objBSECOMOpenInterest);
                }
            }

            return 0;
        }


        /// <summary>
        /// Same layout as BSECOMAdditionalInfo.CreateKey: nine parts joined by '|'. For example, FT
        /// code 3, scrip code 42, expiry 0 and strike 0 give
        /// '&lt;segment&gt;|&lt;type&gt;|3|42|&lt;instrument&gt;|&lt;symbol&gt;|0|0|&lt;option&gt;'.
        /// Returns 0 on every shown path.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nScripCode,
                                     byte[] f_btInstrumentName, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice,
                                     byte[] f_btOptionType, ref string l_strBSECOMMarketPictureDetailKey)
        {
            l_strBSECOMMarketPictureDetailKey = (f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' +
                                                f_nFTCode.ToString() + '|' + f_nScripCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentName) + '|' +
                                                CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) + '|' + f_nExpiryDate.ToString() + '|' + f_nStrikePrice.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType));
            return 0;
        }


        /// <summary>
        /// Returns 1 if the key is stored and 0 if not.
        /// </summary>
        private short IsKeyExist(string f_strBSECOMOpenInterestKey)
        {
            if (false == m_objBSECOMOpenInterestDetailHashTable.ContainsKey(f_strBSECOMOpenInterestKey))
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Drops every stored contract at once and always returns 0; GetDetailHashCount reads 0
        /// afterwards.
        /// </summary>
        public short CleanUp()
        {
            m_objBSECOMOpenInterestDetailHashTable.Clear();
            return 0;
        }


        /// <summary>
        /// Fills the caller's detail object from the wrapper stored for the contract and returns 0,
        /// or returns -1 when no entry exists. The caller must pass an allocated object, because
        /// the data is written into it rather than returned.
        /// </summary>
        public short GetBSECOMOpenInterestDetail(int f_nFTCode, int f_nScripCode, byte[] f_btInstrument,
                                                byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptiontype,
                                                CTickerPlantBSECOMOpenInterestDetail f_objTickerPlantBSECOMOpenInterestInfo)
        {
            string l_strBSECOMOpenInterestDetailInfoKey = "";
            CBSECOMOpenInterest l_objBSECOMOpenInterestDetailInfo = new CBSECOMOpenInterest();
            if (-1 == CreateKey((int)ETickerPlantSegmentId.BSECOM_SEGMENTID, (int)ENUM_TICKERPLANT_INSTRUMENT_TYPE.INSTRUMENT_TYPE_EQUITY,
                                    f_nFTCode, f_nScripCode, f_btInstrument, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptiontype,
                                    ref l_strBSECOMOpenInterestDetailInfoKey))
            {

                CErrorLog.WriteLog("BSECOMMarketPictureInfo.cs", "GetBSECOMOpenInterestDetail()", 
                "CreateKey() Failed.",(short)e_ErrorCodes.TICKER_PLANT_COMMON_GET_KEY_ERROR);

                return -1;
            }

            if (1 == IsKeyExist(l_strBSECOMOpenInterestDetailInfoKey))
            {
                l_objBSECOMOpenInterestDetailInfo = (CBSECOMOpenInterest)m_objBSECOMOpenInterestDetailHashTable[l_strBSECOMOpenInterestDetailInfoKey];
                if ((l_objBSECOMOpenInterestDetailInfo != null) && (-1 == l_objBSECOMOpenInterestDetailInfo.GetBSECOMOpenInterest(f_objTickerPlantBSECOMOpenInterestInfo)))
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Delegates to AddOrUpdateBSECOMOpenInterestDetail and logs a failure, but returns 0
        /// either way, so the result does not show whether the update was stored.
        /// </summary>
        public short UpdateBSECOMOpenInterestDetail(CTickerPlantBSECOMOpenInterestDetail f_objTickerPlantBSECOMOpenInterestInfo)
        {
            if (-1 == AddOrUpdateBSECOMOpenInterestDetail(f_objTickerPlantBSECOMOpenInterestInfo))
            {
                CErrorLog.WriteLog("CBSECOMOpenInterest.cs", "UpdateBSECOMOpenInterestDetail()", "AddOrUpdateBSECOMOpenInterestDetail() Failed",(short) e_ErrorCodes.TICKER_PLANT_COMMON_GET_KEY_ERROR);
            }

            return 0;
        }

        /// <summary>
        /// Removes the entry for the contract and returns 0, or returns -1 when nothing is stored
        /// under the key.
        /// </summary>
        public short DeleteBSECOMOpenInterestDetail(int f_nFTCode, int f_nScripCode, byte[] f_btInstrument,
                                                byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptiontype)
        {
            string l_strBSECOMOpenInterestInfoKey = "";

            if (-1 == CreateKey((int)ETickerPlantSegmentId.BSECOM_SEGMENTID, (int)ENUM_TICKERPLANT_INSTRUMENT_TYPE.INSTRUMENT_TYPE_EQUITY,
                                    f_nFTCode, f_nScripCode, f_btInstrument, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptiontype,
                                    ref l_strBSECOMOpenInterestInfoKey))
            {

                CErrorLog.WriteLog("BSECOMMarketPictureInfo.cs", "DeleteBSECOMOpenInterestDetail()", "CreateKey() Failed.",(short)e_ErrorCodes.TICKER_PLANT_COMMON_GET_KEY_ERROR);
                return -1;
            }

            if (0 == IsKeyExist(l_strBSECOMOpenInterestInfoKey))
            {          
                return -1;
            }
            m_objBSECOMOpenInterestDetailHashTable.Remove(l_strBSECOMOpenInterestInfoKey);

            return 0;
        }


        /// <summary>
        /// Number of contracts currently stored, one per distinct key.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objBSECOMOpenInterestDetailHashTable.Count;
        }
    }
}
