/*
 * Wraps the scrip, market-picture, additional-info and open-interest stores behind one facade that
 * turns a store's -1 into a logged -1 and success into 0. Scrip-store queries are serialised on
 * the static m_objMREBCXFAOScrip lock and wrapped in try/catch, so an exception becomes a log
 * entry and -1, or 0 for the update-time getters. Converting a raw market-picture struct first
 * looks up the contract's additional info, then hands that object, together with the struct, to
 * the market-picture store, so the additional info present at conversion time is what goes into
 * the picture. Calls to the market-picture, additional-info and open-interest stores take no lock
 * and catch nothing here.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_USE
{
    /// <summary>
    /// Each instance owns its own stores, but the lock is static, so scrip queries on two different
    /// instances still wait for each other.
    /// </summary>
    public class CUSEDataInfo
    {
        /// <summary>
        /// Shared lock object for every scrip-store access. It is static, so all instances
        /// serialise on the same object, created once with the type.
        /// </summary>
        public static Object m_objMREBCXFAOScrip = new Object();
        /// <summary>
        /// Scrip master store; every scrip query in this class reads it under the shared lock,
        /// including the Temp-named update-time getters.
        /// </summary>
        private CBCXFAOScripInfo m_objBCXFAOScripInfo;
        private CBCXFAOScripInfo m_objTempBCXFAOScripInfo;
        private CBCXFAOMarketPictureInfo m_objBCXFAOMarketPictureInfo;
        private CBCXFAOAdditionalInfo m_objBCXFAOAdditionalInfo;
        private CBCXFAOOpenInterestInfo m_objBCXFAOOpenInterestInfo;
        private CLINKLIST m_objLinkListForTempBCXFAORecords;

        /// <summary>
        /// Creates every store up front, so no member below checks a store for null before calling
        /// it.
        /// </summary>
        public CUSEDataInfo()
        {
            m_objBCXFAOScripInfo = new CBCXFAOScripInfo();
            m_objBCXFAOMarketPictureInfo = new CBCXFAOMarketPictureInfo();
            m_objBCXFAOAdditionalInfo = new CBCXFAOAdditionalInfo();
            m_objBCXFAOOpenInterestInfo = new CBCXFAOOpenInterestInfo();
            m_objTempBCXFAOScripInfo = new CBCXFAOScripInfo();
            m_objLinkListForTempBCXFAORecords = new CLINKLIST();
        }


        /// <summary>
        /// Passes the size straight through to the scrip store without taking the shared lock and
        /// returns that store's short status unchanged.
        /// </summary>
        public short CheckFileSizeIntegrityBCXFAOScrip(long f_nFileSize)
        {
            return m_objBCXFAOScripInfo.CheckFileSizeIntegrity((long)f_nFileSize);
        }

        public int GetBCXFAOMaxLastUpdateTime()
        {
            // Starts at 0 so the catch path has a value: if GetMaxLastUpdateTime throws, the
            // assignment never happens and 0 comes back, the same as a store that reports 0, so
            // callers cannot tell the two apart.
            int nLastUpdateTime=0;
            lock (m_objMREBCXFAOScrip)
            {
                try
                {
                    nLastUpdateTime = m_objBCXFAOScripInfo.GetMaxLastUpdateTime();
                }
                catch (System.Exception excp)
                {
                    CErrorLog.WriteLog("BCXFAODataInfo.cs"," GetMaxLastUpdateTime()"," GetMaxLastUpdateTime() Failed.  Execption : "+excp.Message,CErrorLog.ACCESS_DATA_FAILURE);
                    return nLastUpdateTime;
                }

            }
            return nLastUpdateTime;
        }
        
        /// <summary>
        /// Calls GetMaxLastUpdateTime on m_objBCXFAOScripInfo, the same store and call as
        /// GetBCXFAOMaxLastUpdateTime; only the text it logs on an exception differs.
        /// </summary>
        public int GetBCXFAOTempMaxLastUpdateTime()
        {
            int nLastUpdateTime = 0;
            lock (m_objMREBCXFAOScrip)
            {
                try
                {
                    nLastUpdateTime = m_objBCXFAOScripInfo.GetMaxLastUpdateTime();
                }
                catch (System.Exception excp)
                {
                    CErrorLog.WriteLog("BCXFAODataInfo.cs", " GetBCXFAOTempMaxLastUpdateTime()", " GetBCXFAOTempMaxLastUpdateTime() Failed.  Execption : " + excp.Message, CErrorLog.ACCESS_DATA_FAILURE);
                    return nLastUpdateTime;
                }

            }
            return nLastUpdateTime;
        }

        /// <summary>
        /// Same pattern for the earliest update time from m_objBCXFAOScripInfo; an exception is
        /// logged and 0 is returned.
        /// </summary>
        public int GetBCXFAOTempMinLastUpdateTime()
        {
            int nLastUpdateTime = 0;
            lock (m_objMREBCXFAOScrip)
            {
                try
                {
                    nLastUpdateTime = m_objBCXFAOScripInfo.GetMinLastUpdateTime();
                }
                catch (System.Exception excp)
                {
                    CErrorLog.WriteLog("BCXFAODataInfo.cs", " GetBCXFAOTempMinLastUpdateTime()", " GetBCXFAOTempMinLastUpdateTime() Failed.  Execption : " + excp.Message, CErrorLog.ACCESS_DATA_FAILURE);
                    return nLastUpdateTime;
                }

            }
            return nLastUpdateTime;
        }

        /// <summary>
        /// Builds the ticker-plant market picture in two steps: look up the contract's additional
        /// info by seven key fields (FT code, asset token, option type, instrument type name,
        /// symbol, expiry date, strike price) taken from MarketPictureDetail, then convert the
        /// struct together with that info into the caller's object.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedBCXFAOMarketPictureInfo f_stInfoFeedBCXFAOMarketPictureInfo, CTickerPlantBCXFAOMarketPictureInfo f_objTickerPlantBCXFAOMarketPictureInfo)
        {            
           CTickerPlantBCXFAOAdditionalInfo objAdditionalInfo=new CTickerPlantBCXFAOAdditionalInfo();            
           // The lookup's -1 is not acted on, so conversion still runs with objAdditionalInfo as
           // the lookup left it; only a failed conversion is logged and returns -1.
           if(-1==m_objBCXFAOAdditionalInfo.GetBCXFAOAdditionalDetail(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.FTCode,                                                      
                                                      f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.AssetToken,
                                                      f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.OptionType,
                                                      f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.InstrumentTypeName,
                                                      f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.Symbol,
                                                      f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.ExpiaryDate,
                                                      f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.StrikePrice,
                                                      ref objAdditionalInfo))
               {
               }
            if(-1==m_objBCXFAOMarketPictureInfo.ConvertStructToClassInfo(f_stInfoFeedBCXFAOMarketPictureInfo,objAdditionalInfo,f_objTickerPlantBCXFAOMarketPictureInfo))
            {
                CErrorLog.WriteLog("BCXFAODataInfo.cs"," ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed.",CErrorLog.DATA_MODIFICATION_FAILURE);
                return -1;
            }
            return 0; 
        }

        /// <summary>
        /// Straight delegation to the additional-info store; a -1 from it is logged as a data
        /// modification failure and returned.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedBCXFAOAdditionalInfo f_stInfoFeedBCXFAOAdditionalInfo, CTickerPlantBCXFAOAdditionalInfo f_objTickerPlantBCXFAOAdditionalInfo)
        {
            if (-1 == m_objBCXFAOAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedBCXFAOAdditionalInfo , f_objTickerPlantBCXFAOAdditionalInfo))
            {
                CErrorLog.WriteLog("BCXFAODataInfo.cs", " ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed.", CErrorLog.DATA_MODIFICATION_FAILURE);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Same as the two-argument market-picture overload, but forwards f_bNoMDFlag to the
        /// store's conversion; its log text names the No MD path so a failure can be told apart
        /// from the other overload.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedBCXFAOMarketPictureInfo f_stInfoFeedBCXFAOMarketPictureInfo, CTickerPlantBCXFAOMarketPictureInfo f_objTickerPlantBCXFAOMarketPictureInfo, bool f_bNoMDFlag)
        {
            CTickerPlantBCXFAOAdditionalInfo objAdditionalInfo = new CTickerPlantBCXFAOAdditionalInfo();
            if (-1 == m_objBCXFAOAdditionalInfo.GetBCXFAOAdditionalDetail(f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.FTCode,
                                                                          f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.AssetToken,
                                                                          f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.OptionType,
                                                                          f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.InstrumentTypeName,
                                                                          f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.Symbol,
                                                                          f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.ExpiaryDate,
                                                                          f_stInfoFeedBCXFAOMarketPictureInfo.MarketPictureDetail.StrikePrice,
                                                                          ref objAdditionalInfo))
            {
            }
            // As above, only a failure of this conversion, not of the preceding lookup, makes the
            // method return -1.
            if (-1 == m_objBCXFAOMarketPictureInfo.ConvertStructToClassInfo(f_stInfoFeedBCXFAOMarketPictureInfo, objAdditionalInfo, f_objTickerPlantBCXFAOMarketPictureInfo, f_bNoMDFlag))
            {
                CErrorLog.WriteLog("BCXFAODataInfo.cs", " ConvertStructToClassInfo()", "ConvertStructToClassInfo() For No MD Failed.", CErrorLog.DATA_MODIFICATION_FAILURE);
                return -1;
            }
            return 0;

        }

        /// <summary>
        /// No lock here; the picture object is handed to the market-picture store as is, and a -1
        /// from it is logged and passed back.
        /// </summary>
        public short AddorUpdateBCXFAOMarketPictureDetail(CTickerPlantBCXFAOMarketPictureInfo f_objTickerPlantBCXFAOMarketPictureInfo)
        {
            if (-1 == m_objBCXFAOMarketPictureInfo.AddorUpdateBCXFAOMarketPictureDetail(f_objTickerPlantBCXFAOMarketPictureInfo))
            {
                CErrorLog.WriteLog("BCXFAODataInfo.cs", "AddorUpdateBCXFAOMarketPictureDetail()", "AddorUpdateBCXFAOMarketPictureDetail() Failed.",
                                   CErrorLog.DATA_MODIFICATION_FAILURE);
                return -1;
            }
            return 0;

        }

        /// <summary>
        /// Fills f_objLINKLIST with the scrips for the portfolio while holding the lock; a -1 from
        /// the store is returned without a log entry, while an exception is logged first.
        /// </summary>
        public short GetBCXFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLINKLIST)
        {
            lock (m_objMREBCXFAOScrip)
            {
                try
                {
                    if (-1 == m_objBCXFAOScripInfo.GetBCXFAOScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLINKLIST))
                    {
                        return -1;
                    }
                }
                catch (System.Exception excp)
                {
                    CErrorLog.WriteLog("BCXFAODataInfo.cs", " GetBCXFAOScripInfo()", " GetBCXFAOScripInfo() Failed.  Execption : " + excp.Message, CErrorLog.ACCESS_DATA_FAILURE);
                    return -1;
                }

            }
            return 0;
        }

        /// <summary>
        /// Looks up one scrip by the seven-field contract key and fills the caller's
        /// f_objTickerPlantBCXFAOScripInfo; the caller must supply that object, since it is not
        /// replaced here.
        /// </summary>
        public short GetBCXFAOScripInfo(int f_nFTCode, int f_nAssetToken, byte[] f_btOptionType,
                              byte[] f_btInstrumentType, byte[] f_btSymbol, int f_nExpiryDate,
                              int f_nStrikePrice, CTickerPlantBCXFAOScripInfo f_objTickerPlantBCXFAOScripInfo)
        {
            lock (m_objMREBCXFAOScrip)
            {
                try
                {
                    if (-1 == m_objBCXFAOScripInfo.GetBCXFAOScripInfo(f_nFTCode, f_nAssetToken, f_btOptionType, f_btInstrumentType, f_btSymbol,
                                                  f_nExpiryDate, f_nStrikePrice, f_objTickerPlantBCXFAOScripInfo))
                    {
                        return -1;
                    }
                }
                catch (System.Exception excp)
                {
                    CErrorLog.WriteLog("BCXFAODataInfo.cs", " GetBCXFAOScripInfo()", " GetBCXFAOScripInfo() Failed.  Execption : " + excp.Message, CErrorLog.ACCESS_DATA_FAILURE);
                    return -1;
                }

            }
            return 0;
        }

        /// <summary>
        /// Unlike the scrip queries, this lookup and the deletes below run without the lock and
        /// without try/catch, so an exception from the store reaches the caller unlogged.
        /// </summary>
        public short GetBCXFAOMarketPictureInfo(int f_nFTCode, int f_nAssetToken, byte[] f_btOptionType,
                                              byte[] f_btInstrumentType, byte[] f_btSymbol, int f_nExpiryDate,
                                              int f_nStrikePrice, CTickerPlantBCXFAOMarketPictureInfo f_objTickerPlantBCXFAOMarketPictureInfo)
        {
            if (-1 == m_objBCXFAOMarketPictureInfo.GetBCXFAOMarketPictureInfo(f_nFTCode, f_nAssetToken, f_btOptionType, f_btInstrumentType, f_btSymbol,
                                         f_nExpiryDate, f_nStrikePrice, f_objTickerPlantBCXFAOMarketPictureInfo))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes one picture by the same seven-field key used for lookup; a -1 from the store is
        /// returned without logging.
        /// </summary>
        public short DeleteBCXFAOMarketPictureInfo( int f_nFTCode, int f_nAssetToken, byte[] f_btOptionType,
                              byte[] f_btInstrumentType, byte[] f_btSymbol, int f_nExpiryDate,
                              int f_nStrikePrice)
        {
            if (-1 == m_objBCXFAOMarketPictureInfo.DeleteBCXFAOMarketPictureInfo(f_nFTCode, f_nAssetToken, f_btOptionType, f_btInstrumentType, f_btSymbol,
                                        f_nExpiryDate, f_nStrikePrice))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Takes the segment id and a numeric instrument type in addition to the seven-field key
        /// that other lookups use, and forwards all nine values unchanged.
        /// </summary>
        public short DeleteBCXFAOAdditionalInfo(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nAssetToken,
                                                byte[] f_btOptionType, byte[] f_btInstrumentType, byte[] f_btSymbol,
                                                int f_nExpiryDate, int f_nStrikePrice)
        {
            if (-1 == m_objBCXFAOAdditionalInfo.DeleteBCXFAOAdditionalInfo(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_nAssetToken, f_btOptionType, f_btInstrumentType,
                                         f_btSymbol, f_nExpiryDate, f_nStrikePrice))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Both a store failure and an exception are logged, under different error codes, before -1
        /// is returned.
        /// </summary>
        public short GetBCXFAOScripInfoForQuickWatch(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListBCXFAOScripMaster)
        {
            lock (m_objMREBCXFAOScrip)
            {
                try
                {
                    if (-1 == m_objBCXFAOScripInfo.GetBCXFAOScripInfoForQuickWatch(f_objTickerPlantPortFolioInfo, ref f_objLinkListBCXFAOScripMaster))
                    {
                        CErrorLog.WriteLog("BCXFAODataInfo.cs", " GetBCXFAOScripInfoForQuickWatch()", "GetBCXFAOScripInfoForQuickWatch() Failed.",
                              42);
                        return -1;
                    }
                }
                catch (System.Exception excp)
                {
                    CErrorLog.WriteLog("BCXFAODataInfo.cs", " GetBCXFAOScripInfoForQuickWatch()", " GetBCXFAOScripInfoForQuickWatch() Failed.  Execption : " + excp.Message, CErrorLog.ACCESS_DATA_FAILURE);
                    return -1;
                }

            }
            return 0;           
        }

        /// <summary>
        /// Results go into the caller's ArrayList by ref; this method does not clear it, so after a
        /// -1 it holds whatever the store left in it.
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, bool f_bExactmatch, string f_strInstrument, string f_strOptionType, ref ArrayList f_nArrayExpiryDates)
        {
            lock (m_objMREBCXFAOScrip)
            {
                try
                {
                    if (-1 == m_objBCXFAOScripInfo.GetExpiryDates(f_strSymbol, f_bExactmatch, f_strInstrument, f_strOptionType, ref f_nArrayExpiryDates))
                    {
                        return -1;
                    }
                }
                catch (System.Exception excp)
                {
                    CErrorLog.WriteLog("BCXFAODataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.  Execption : " + excp.Message, CErrorLog.ACCESS_DATA_FAILURE);
                    return -1;
                }

            }
            return 0;
        }

        /// <summary>
        /// Fills the caller's list with strike prices for one symbol, instrument, option type and
        /// expiry date, under the lock; -1 from the store is returned without logging.
        /// </summary>
        public short GetStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrice)
        {
                        
            lock (m_objMREBCXFAOScrip)
            {
                try
                {
                    if(-1==m_objBCXFAOScripInfo.GetStrikePrice(f_strSymbol,f_strInstrument,f_strOptionType,f_nExpiryDate,ref f_nArrayStrikePrice))
                    {
                        return -1;
                    }
                }
                catch (System.Exception excp)
                {
                    CErrorLog.WriteLog("BCXFAODataInfo.cs", " GetStrikePrice()", " GetStrikePrice() Failed.  Execption : " + excp.Message, CErrorLog.ACCESS_DATA_FAILURE);
                    return -1;
                }

            }
             return 0;      
        }

        /// <summary>
        /// Here the strike price arrives as a string and the key is symbol-based, while the
        /// byte-array lookups take it as an int.
        /// </summary>
        public short GetBCXFAOQuickWatch(string f_strSymbol, int f_nExpiryDate, string f_strStrumentType, string f_strOptionType,
                                         string f_strStrikePrice, ref CTickerPlantBCXFAOScripInfo f_objTickerPlantUSEScripInfo)
        {
            lock (m_objMREBCXFAOScrip)
            {
                try
                {
                    if (-1 == m_objBCXFAOScripInfo.GetBCXFAOQuickWatch(f_strSymbol, f_nExpiryDate, f_strStrumentType, f_strOptionType, f_strStrikePrice, ref f_objTickerPlantUSEScripInfo))
                    {
                        return -1;
                    }
                }
                catch (System.Exception excp)
                {
                    CErrorLog.WriteLog("BCXFAODataInfo.cs", " GetBCXFAOQuickWatch()", " GetBCXFAOQuickWatch() Failed.  Execption : " + excp.Message, CErrorLog.ACCESS_DATA_FAILURE);
                    return -1;
                }

            }
            return 0;
        }

        /// <summary>
        /// f_bExactmatch is forwarded unchanged, as in the ArrayList overload of GetExpiryDates; a
        /// store failure is logged before -1 is returned.
        /// </summary>
        public short GetContractTypeRecordsWithSymbol(string f_strSymbol, string f_strInstrument, bool f_bExactmatch, ref CLINKLIST f_objLinkListBFXFAOScripMaster)
        {
            lock (m_objMREBCXFAOScrip)
            {
                try
                {
                    if (-1 == m_objBCXFAOScripInfo.GetContractTypeRecordsWithSymbol(f_strSymbol, f_strInstrument, f_bExactmatch, ref f_objLinkListBFXFAOScripMaster))
                    {
                        CErrorLog.WriteLog("BCXFAODataInfo.cs", "GetContractTypeRecordsWithSymbol()", "GetContractTypeRecordsWithSymbol() Failed.",
                              42);
                        return -1;
                    }
                }
                catch (System.Exception excp)
                {
                    CErrorLog.WriteLog("BCXFAODataInfo.cs", " GetContractTypeRecordsWithSymbol()", " GetContractTypeRecordsWithSymbol() Failed.  Execption : " + excp.Message, CErrorLog.ACCESS_DATA_FAILURE);
                    return -1;
                }

            }
            return 0;           
        }

        /// <summary>
        /// Fills the caller's list with contract-type records without any filter, under the lock.
        /// </summary>
        public short GetContractTypeRecords(ref CLINKLIST f_objLinkListBCXFAOScripMaster)
        {
            lock (m_objMREBCXFAOScrip)
            {
                try
                {
                    if (-1 == m_objBCXFAOScripInfo.GetContractTypeRecords(ref f_objLinkListBCXFAOScripMaster))
                    {
                        return -1;
                    }
                }
                catch (System.Exception excp)
                {
                    CErrorLog.WriteLog("BCXFAODataInfo.cs", " GetContractTypeRecords()", " GetContractTypeRecords() Failed.  Execption : " + excp.Message, CErrorLog.ACCESS_DATA_FAILURE);
                    return -1;
                }

            }
            return 0;           
        }
        public short InitialiseBCXFAOScripMasterFTPFileInfo(string f_strFileName)
        {            
            return 0;
        }

        /// <summary>
        /// Forwards to the store's add-or-update call; picture conversion and GetPreviousInterest
        /// read from this same store, so what is added here is what they find.
        /// </summary>
        public short AddBCXFAOAdditionalInfo(CTickerPlantBCXFAOAdditionalInfo f_objTickerPlantBCXFAOAdditionalInfo)
        {
            if(-1==m_objBCXFAOAdditionalInfo.AddOrUpdateBCXFAOAdditionalDetail(f_objTickerPlantBCXFAOAdditionalInfo))
            {
                CErrorLog.WriteLog("BCXFAODataInfo.cs","AddBCXFAOAdditionalInfo()","AddOrUpdateBCXFAOAdditionalDetail() Failed.",41);
                return -1;
            }
            return 0;
        }
		
        
		/// <summary>
		/// Fills the caller's quote object by the seven-field key while holding the lock; store
		/// failure and exception are both logged.
		/// </summary>
		public short GetBCXFAOGetQuoteScripDataInfo(int f_nFTCode, int f_nAssetToken, byte[] f_btOptionType,
                                              byte[] f_btInstrumentType, byte[] f_btSymbol, int f_nExpiryDate,
                                              int f_nStrikePrice, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            lock (m_objMREBCXFAOScrip)
            {
                try
                {
                   if (-1 == m_objBCXFAOScripInfo.GetBCXFAOGetQuoteScripDataInfo(f_nFTCode, f_nAssetToken, f_btOptionType, f_btInstrumentType, f_btSymbol, f_nExpiryDate, f_nStrikePrice, ref f_objGetQuoteScripDataInfo))
                    {
                        CErrorLog.WriteLog("BCXFAODataInfo.cs", " GetBCXFAOGetQuoteScripDataInfo()", " GetBCXFAOGetQuoteScripDataInfo () Failed.", 42);
                        return -1;
                    }
                }
                catch (System.Exception excp)
                {
                    CErrorLog.WriteLog("BCXFAODataInfo.cs", " GetBCXFAOGetQuoteScripDataInfo()", " GetBCXFAOGetQuoteScripDataInfo() Failed.  Execption : " + excp.Message, CErrorLog.ACCESS_DATA_FAILURE);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Overload keyed by product code and instrument type name; a SortedList keeps its entries
        /// ordered by key, whatever key the store uses.
        /// </summary>
        public short GetExpiryDates(string f_strProductCode, string f_strInstTypeName, ref SortedList f_nSortedListExpiryDates)
        {
            lock (m_objMREBCXFAOScrip)
            {
                try
                {
                    if (-1 == m_objBCXFAOScripInfo.GetExpiryDates(f_strProductCode, f_strInstTypeName, ref f_nSortedListExpiryDates))
                    {
                        CErrorLog.WriteLog("BCXFAODataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", 41);
                        return -1;
                    }
                }
                catch (System.Exception excp)
                {
                    CErrorLog.WriteLog("BCXFAODataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.  Execption : " + excp.Message, CErrorLog.ACCESS_DATA_FAILURE);
                    return -1;
                }
            }
            return 0; 
        }

        /// <summary>
        /// No lock; the object is handed to the open-interest store, and a -1 is logged as a data
        /// modification failure and returned.
        /// </summary>
        public short AddOrUpdateBCXFAOOpenInterestInfo(CTickerPlantBCXFAOOpenInterestInfo f_objTickerPlantBCXFAOOpenInterestInfo)
        {
            if(-1==m_objBCXFAOOpenInterestInfo.AddOrUpdateBCXFAOOpenInterestInfo(f_objTickerPlantBCXFAOOpenInterestInfo))
            {
                CErrorLog.WriteLog("BCXFAODataInfo.cs", "AddOrUpdateNSEFAOOpenInterestInfo()",
                                   "AddOrUpdateNSEFAOOpenInterestInfo() Failed.", CErrorLog.DATA_MODIFICATION_FAILURE);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Converts an open-interest broadcast struct into the caller's object through the
        /// open-interest store; failure is logged and returns -1.
        /// </summary>
        public short ConvertStructToClass(tagInfoFeedBCXFAOOpenInterestBroadCastInfo f_stTickerPlantBCXFAOOpenInterestBroadCastInfo, CTickerPlantBCXFAOOpenInterestInfo f_objTickerPlantBCXFAOOpenInterestInfo)
        {
            if (-1 == m_objBCXFAOOpenInterestInfo.ConvertStructToClass(f_stTickerPlantBCXFAOOpenInterestBroadCastInfo, f_objTickerPlantBCXFAOOpenInterestInfo))
            {
                CErrorLog.WriteLog("BCXFAODataInfo.cs", "ConvertStructToClass()", "ConvertStructToClass() For USE OpenInterest failed.", CErrorLog.DATA_MODIFICATION_FAILURE);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Looks up open interest by the seven-field key without the lock; a -1 is returned without
        /// logging.
        /// </summary>
        public short GetBCXFAOOpenInterestInfo(int f_nFTCode, int f_nAssetToken, byte[] f_btOptionType,
                                              byte[] f_btInstrumentType, byte[] f_btSymbol, int f_nExpiryDate,
                                              int f_nStrikePrice, CTickerPlantBCXFAOOpenInterestInfo f_objTickerPlantBCXFAOOpenInterestInfo)
        {
            if (-1 == m_objBCXFAOOpenInterestInfo.GetBCXFAOOpenInterestInfo(f_nFTCode, f_nAssetToken, f_btOptionType, f_btInstrumentType, f_btSymbol,
                                         f_nExpiryDate, f_nStrikePrice, f_objTickerPlantBCXFAOOpenInterestInfo))
            { 
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// Reads previous open interest from the additional-info store, not the open-interest
        /// store. A failed lookup gives 0, so a missing contract and a true zero look the same: not
        /// found gives 0, and found with m_nPrevOpenInterest 1500 gives 1500.
        /// </summary>
        public int GetPreviousInterest
            (int f_nFTCode, int f_nAssetToken, byte[] f_btOptionType,
            byte[] f_btInstrumentType, byte[] f_btSymbol, int f_nExpiryDate,
            int f_nStrikePrice)
        {
            CTickerPlantBCXFAOAdditionalInfo objTickerPlantBCXFAOAdditionalInfo = new CTickerPlantBCXFAOAdditionalInfo();
            if (m_objBCXFAOAdditionalInfo.GetBCXFAOAdditionalDetail(f_nFTCode, f_nAssetToken, f_btOptionType, f_btInstrumentType, f_btSymbol, f_nExpiryDate, f_nStrikePrice, ref objTickerPlantBCXFAOAdditionalInfo) == -1)
            {
                return 0;
            }
            else
            {
                return (objTickerPlantBCXFAOAdditionalInfo.m_nPrevOpenInterest);
            }
        }

    }
}
