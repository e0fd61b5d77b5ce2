using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_BSECOM
{
    /// <summary>
    /// This class will provide all the functionalities to the client regarding the BSECOM OpenInterest
    /// </summary>
    public class CBSECOMOpenInterestInfo
    {
        #region Member Variables
        #region Private
        /// <summary>
        /// This hash table is the storage for the  OpenInterest core information
        /// </summary>
        private Hashtable m_objBSECOMOpenInterestInfoHashTable = new Hashtable();
        #endregion
        #endregion
        #region Member Functions

        #region Public

        /// <summary>
        /// This Method will convert the BSECOM OpenInterest Info into TickerPlant_BSECOM BSECOM OpenInterest info 
        /// </summary>
        /// <param name="f_stInfoFeedBSECOMOpenInterestInfo">BSECOM OpenInterest Info</param>
        /// <param name="f_objTickerPlantBSECOMOpenInterestInfo">Receives the converted information</param>
        /// <returns>Returns 0 If success Else Failure value</returns>
        public Int16 ConvertStructToClass(tagInfoFeedBSECOMOpenInterestDetail f_stInfoFeedBSECOMOpenInterestInfo,
            CTickerPlantBSECOMOpenInterestDetail f_objTickerPlantBSECOMOpenInterestInfo)
        {
            // Only the header fields listed here are carried across; the message code is not taken
            // from the feed but always set to 2 for open-interest records.
            f_objTickerPlantBSECOMOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBSECOMOpenInterestInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantBSECOMOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBSECOMOpenInterestInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantBSECOMOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 2;
            f_objTickerPlantBSECOMOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBSECOMOpenInterestInfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantBSECOMOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBSECOMOpenInterestInfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantBSECOMOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBSECOMOpenInterestInfo.InfoFeedMsgHeader.SegmentId;
            // The message version is copied as a fixed 12 bytes, so both the source and
            // destination arrays must be at least 12 long or BlockCopy throws.
            Buffer.BlockCopy(f_stInfoFeedBSECOMOpenInterestInfo.InfoFeedMsgHeader.MsgVersion, 0,
                     f_objTickerPlantBSECOMOpenInterestInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            f_objTickerPlantBSECOMOpenInterestInfo.m_nExpiryDate = f_stInfoFeedBSECOMOpenInterestInfo.ExpiryDate;
            f_objTickerPlantBSECOMOpenInterestInfo.m_nFTCode = f_stInfoFeedBSECOMOpenInterestInfo.FTCode;
            f_objTickerPlantBSECOMOpenInterestInfo.m_nScripCode = f_stInfoFeedBSECOMOpenInterestInfo.ScripCode;
            f_objTickerPlantBSECOMOpenInterestInfo.m_nAssetToken = f_stInfoFeedBSECOMOpenInterestInfo.AssetToken;
            f_objTickerPlantBSECOMOpenInterestInfo.m_nOpenInterestQty = f_stInfoFeedBSECOMOpenInterestInfo.OpenInterestQty;
            f_objTickerPlantBSECOMOpenInterestInfo.m_nOpenInterestValue = f_stInfoFeedBSECOMOpenInterestInfo.OpenInterestValue;
            f_objTickerPlantBSECOMOpenInterestInfo.m_nOpenInterestchg = f_stInfoFeedBSECOMOpenInterestInfo.OpenInterestchg;
            f_objTickerPlantBSECOMOpenInterestInfo.m_nStrikePrice = f_stInfoFeedBSECOMOpenInterestInfo.StrikePrice;
            // The instrument name, symbol and option type are copied as fixed widths of 7, 13 and
            // 3 bytes; each destination array must already be allocated to at least that size.
            Buffer.BlockCopy(f_stInfoFeedBSECOMOpenInterestInfo.InstrumentTypeName, 0,
                             f_objTickerPlantBSECOMOpenInterestInfo.m_btInstrumentType, 0, 7);

            Buffer.BlockCopy(f_stInfoFeedBSECOMOpenInterestInfo.Symbol, 0,
                             f_objTickerPlantBSECOMOpenInterestInfo.m_btSymbol, 0, 13);

            Buffer.BlockCopy(f_stInfoFeedBSECOMOpenInterestInfo.OptionType, 0,
                             f_objTickerPlantBSECOMOpenInterestInfo.m_btOptionType, 0, 3);

            // Always returns 0; a failed copy surfaces as an exception rather than as a return
            // value.
            return 0;
        }



        /// <summary>
        /// This method will updates or inserts BSECOM OpenInterest information into the Hash table .
        /// </summary>
        /// <param name="f_objTickerPlantBSECOMOpenInterestInfo">  BSECOM OpenInterest information  </param>
        /// <returns> Returns 0 if success else faliure value </returns>
        public Int16 AddOrUpdateBSECOMOpenInterestInfo(CTickerPlantBSECOMOpenInterestDetail f_objTickerPlantBSECOMOpenInterestInfo)
        {
            string l_strBSECOMOpenInterestInfoKey = "";

            // CreateKey never returns -1, so this failure branch is never taken as the code
            // stands.
            if (-1 == CreateKey(f_objTickerPlantBSECOMOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                f_objTickerPlantBSECOMOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                f_objTickerPlantBSECOMOpenInterestInfo.m_nFTCode,
                f_objTickerPlantBSECOMOpenInterestInfo.m_nScripCode,
                ref l_strBSECOMOpenInterestInfoKey))
            {
                CErrorLog.WriteLog("CBSECOMOpenInterest.cs", " AddOrUpdateBSECOMOpenInterestInfo()", " CreateKey() Failed.", (Int16)LogLevel.LOG_INFORMATIONAL);
                return -1;
            }
            CBSECOMOpenInterestDetail l_objBSECOMOpenInterestDetail;
            // One stored detail object is kept per key; a later message with the same segment,
            // instrument type, FT code and scrip code updates that object instead of adding
            // another.
            if (1 == IsKeyExist(l_strBSECOMOpenInterestInfoKey))
            {
                l_objBSECOMOpenInterestDetail = (CBSECOMOpenInterestDetail)m_objBSECOMOpenInterestInfoHashTable[l_strBSECOMOpenInterestInfoKey];
                if (l_objBSECOMOpenInterestDetail != null)
                {
                    l_objBSECOMOpenInterestDetail.UpdateBSECOMOpenInterestDetail(f_objTickerPlantBSECOMOpenInterestInfo);
                }
            }
            else
            {
                // A new detail is filled from the message before it is added, so the table never
                // holds an empty entry for a key.
                l_objBSECOMOpenInterestDetail = new CBSECOMOpenInterestDetail();
                if (l_objBSECOMOpenInterestDetail != null)
                {
                    l_objBSECOMOpenInterestDetail.UpdateBSECOMOpenInterestDetail(f_objTickerPlantBSECOMOpenInterestInfo);
                    m_objBSECOMOpenInterestInfoHashTable.Add(l_strBSECOMOpenInterestInfoKey, l_objBSECOMOpenInterestDetail);
                }
            }
            return 0;

        }
        /// <summary>
        /// This method will create a key for the given values 
        /// </summary>
        /// <param name="f_nSegmentId">  Specifies segment identification </param>
        /// <param name="f_nInstrumentType"> Specifies type of the instruments M/I  </param>
        /// <param name="f_nFTCode"> Specifies the FT code</param>
        /// <param name="f_nScripCode"> Symbol identification</param>
        /// <param name="f_strBSECOMOpenInterestInfoKey"> Returns resultant key</param>
        /// <returns>Returns 0 if success else faliure value</returns>
        public static Int16 CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nScripCode, ref string f_strBSECOMOpenInterestInfoKey)
        {
            // The key is the four numbers joined by '|', for example segment 69, type 1, FT code
            // 12 and scrip 345 give "69|1|12|345". The separator keeps, for example, 1 and 23
            // apart from 12 and 3.
            f_strBSECOMOpenInterestInfoKey = f_nSegmentId.ToString() + '|'
            + f_nInstrumentType.ToString() + '|'
            + f_nFTCode.ToString() + '|'
            + f_nScripCode.ToString();

            // Always succeeds; there is no range check on any of the four parts.
            return 0;
        }
        /// <summary>
        ///  This method returns 1 if key is already exist in the hash table .
        /// </summary>
        /// <param name="f_strBSECOMOpenInterestInfoKey"> Specifies Key to be checked for exsistence in hash table </param>
        /// <returns> Returns 1 if key exist else 0 </returns>
        private Int16 IsKeyExist(string f_strBSECOMOpenInterestInfoKey)
        {
            if (false == m_objBSECOMOpenInterestInfoHashTable.ContainsKey(f_strBSECOMOpenInterestInfoKey))
                return 0;

            return 1;
        }
        /// <summary>
        /// This method will clear the hash table
        /// </summary>
        public Int16 CleanUp()
        {
            // This only drops the table's entries; Cleanup below instead clears each stored detail
            // and keeps the entries.
            m_objBSECOMOpenInterestInfoHashTable.Clear();
            return 0;
        }

        /// <summary>
        /// This method will get the BSECOM open interest information
        /// </summary>
        /// <param name="f_nFTCode">Specify the FT Code</param>
        /// <param name="f_nScripCode">Specify the Symbol code</param>
        /// <param name=" f_btInstrument">Specify the instrument</param>
        /// <param name=" f_btSymbol"> Specify the symbol</param>
        /// <param name=" f_btOptiontype"> Specify the option type</param>
        /// <param name=" f_objTickerPlantBSECOMOpenInterestInfo"> Specify the TickerPlantBSECOMOpenInterest class</param>
        /// <returns> Returns 0 if successful else failure value.</returns>
        public short GetBSECOMOpenInterestInfo(int f_nFTCode,
                                             int f_nScripCode,
                                             byte[] f_btInstrument,
                                             byte[] f_btSymbol,                                             
                                             int f_nExpiryDate,
                                             int f_nStrikePrice,
                                             byte[] f_btOptiontype,                                             
                                             CTickerPlantBSECOMOpenInterestDetail f_objTickerPlantBSECOMOpenInterestInfo)
        {

            string l_strBSECOMOpenInterestInfoKey = "";
            CBSECOMOpenInterestDetail l_objBSECOMOpenInterestInfo = new CBSECOMOpenInterestDetail();
            // Reads look up only segment 69 and instrument type 1, so records stored under any
            // other segment or type by AddOrUpdate are never found here.
            if (-1 == CreateKey(69, 1, f_nFTCode, f_nScripCode, ref l_strBSECOMOpenInterestInfoKey))
            {
                CErrorLog.WriteLog("CBSECOMOpenInterest.cs", " GetBSECOMOpenInterestInfo()", 
                    " CreateKey() Failed.", (Int16)LogLevel.LOG_INFORMATIONAL);
                return -1;
            }

            // A missing key returns -1. A key whose stored value is null returns 0 without filling
            // the output object.
            if (1 == IsKeyExist(l_strBSECOMOpenInterestInfoKey))
            {
                l_objBSECOMOpenInterestInfo = (CBSECOMOpenInterestDetail)m_objBSECOMOpenInterestInfoHashTable[l_strBSECOMOpenInterestInfoKey];
                if (l_objBSECOMOpenInterestInfo != null &&
                    -1 == l_objBSECOMOpenInterestInfo.GetBSECOMOpenInterestDetail(f_nFTCode,
                                               f_nScripCode,
                                               f_btInstrument,
                                               f_btSymbol,                                               
                                               f_nExpiryDate,
                                               f_nStrikePrice,
                                               f_btOptiontype,                                               
                                               f_objTickerPlantBSECOMOpenInterestInfo))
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
        ///  This Method will call the AddOrUpdateBSECOMOpenInterestInfo 
        ///  Method to update or insert  BSECOM OpenInterest info into the Hash table .
        /// </summary>
        /// <param name="f_objTickerPlantBSECOMOpenInterestInfo">  BSECOM OpenInterest information  </param>
        /// <returns> Returns 0 if success else faliure value </returns>
        public Int16 UpdateBSECOMOpenInterestInfo(CTickerPlantBSECOMOpenInterestDetail f_objTickerPlantBSECOMOpenInterestInfo)
        {
            if (-1 == AddOrUpdateBSECOMOpenInterestInfo(f_objTickerPlantBSECOMOpenInterestInfo))
            {
                CErrorLog.WriteLog("CBSECOMOpenInterest.cs", "UpdateBSECOMOpenInterestInfo()", 
                                    "AddOrUpdateBSECOMOpenInterestInfo() Failed.", (Int16)LogLevel.LOG_INFORMATIONAL);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// This method will delete the BSECOM OpenInterest information.
        /// </summary>
        /// <returns> returns 0 if success, else faliure</returns>
        public short DeleteBSECOMOpenInterestInfo(int f_nFTCode,
                                               int f_nScripCode,
                                               byte[] f_btInstrument,
                                               byte[] f_btSymbol,                                               
                                               int f_nExpiryDate,
                                               int f_nStrikePrice,
                                               byte[] f_btOptiontype)
        {
            string l_strBSECOMOpenInterestInfoKey = "";
            // This object is replaced by the table lookup when the key exists and is otherwise
            // never used.
            CBSECOMOpenInterestDetail l_objBSECOMOpenInterestInfo = new CBSECOMOpenInterestDetail();
            // Deletes use the same fixed segment 69 and type 1 as reads, so they only reach
            // entries stored under those values.
            if (-1 == CreateKey(69, 1, f_nFTCode, f_nScripCode, ref l_strBSECOMOpenInterestInfoKey))
            {
                CErrorLog.WriteLog("CBSECOMOpenInterest.cs", "DeleteBSECOMOpenInterestInfo()", 
                                    "DeleteBSECOMOpenInterestInfo() Failed.", (Int16)LogLevel.LOG_INFORMATIONAL);
                return -1;
            }

            // Deleting a key that is not present is not an error and returns 0.
            if (1 == IsKeyExist(l_strBSECOMOpenInterestInfoKey))
            {
                l_objBSECOMOpenInterestInfo = (CBSECOMOpenInterestDetail)m_objBSECOMOpenInterestInfoHashTable[l_strBSECOMOpenInterestInfoKey];
                if (l_objBSECOMOpenInterestInfo != null)
                {
                    if (-1 == l_objBSECOMOpenInterestInfo.DeleteBSECOMOpenInterestDetail(f_nFTCode,
                                                                f_nScripCode,
                                                                f_btInstrument,
                                                                f_btSymbol ,
                                                               f_nExpiryDate,
                                                               f_nStrikePrice,
                                                               f_btOptiontype))
                    {
                        return -1;
                    }

                    // After the last inner record is deleted, the outer entry is removed as well,
                    // so an empty detail is never left behind to be found by later reads.
                    if (0 == l_objBSECOMOpenInterestInfo.GetDetailHashCount())
                    {
                        m_objBSECOMOpenInterestInfoHashTable.Remove(l_strBSECOMOpenInterestInfoKey);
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
        /// This method will clean all the BSECOM OpenInterest details in the hash table
        /// </summary>
        /// <returns> return 0 if success else fail</returns>
        public short Cleanup()
        {
            CBSECOMOpenInterestDetail l_objBSECOMOpenInterestDetail;
            // The table is not modified inside this loop, so enumerating while each detail clears
            // itself does not invalidate the enumerator. A null value in the table would throw
            // here.
            IDictionaryEnumerator Enumerator = m_objBSECOMOpenInterestInfoHashTable.GetEnumerator();
            while (Enumerator.MoveNext())
            {
                l_objBSECOMOpenInterestDetail = (CBSECOMOpenInterestDetail)Enumerator.Value;
                l_objBSECOMOpenInterestDetail.CleanUp();
            }

            return 0;
        }

        #endregion



        #endregion
    }
}
