/*
 * Routes COMEX market-data requests to three stores that it creates and owns: a scrip (contract
 * master) store, a touchline store and an additional-info store. Each method returns 0 on success
 * and -1 on failure, and most failures are logged first. Touchline and additional-info calls go
 * straight through without locking. Every scrip-store call except the file-size check runs under
 * one static lock object shared by all instances, so file loads and lookups made through this
 * class never overlap. Converting a touchline struct first fetches the matching additional detail,
 * then hands both to the touchline store.
 */
namespace TickerPlant_COMEX
{
    using System;
    using TickerPlant_Common;
	using System.IO;
	using System.Collections;

    public class CCOMEXDataInfo
    {
        /// <summary>
        /// Because this is static, there is one lock for every instance of the class. Two
        /// instances, each with its own scrip store, still wait on each other.
        /// </summary>
        public static object m_objMRECOMEXScrip = new object();
    
        /// <summary>
        /// The constructor creates these three stores and nothing in this class replaces them, so
        /// each one lives as long as this object.
        /// </summary>
        CCOMEXFAOScripInfo m_objCOMEXFAOScripInfo;
        CCOMEXFAOTouchlineInfo m_objCOMEXFAOTouchlineInfo;
        CCOMEXAdditionalInfo m_objCOMEXAdditionalInfo;

        public CCOMEXDataInfo()
        {
            m_objCOMEXFAOScripInfo = new CCOMEXFAOScripInfo();
            m_objCOMEXFAOTouchlineInfo = new CCOMEXFAOTouchlineInfo();
            m_objCOMEXAdditionalInfo = new CCOMEXAdditionalInfo();
        }


        #region "Touchline ById"

        /// <summary>
        /// Any return value other than -1 from the store counts as success, so a store result of 1
        /// or 0 both become 0 here. Only -1 is logged and passed back. No lock is taken, so thread
        /// safety is left to the touchline store.
        /// </summary>
        public short AddOrUpdateCOMEXFAOTouchlineInfo(CTickerPlantCOMEXTouchline f_objTickerPlantCOMEXTouchline)
        {
            if (m_objCOMEXFAOTouchlineInfo.AddOrUpdateCOMEXFAOTouchlineInfo(f_objTickerPlantCOMEXTouchline) == -1)
            {
                CErrorLog.WriteLog("COMEXDataInfo.cs", " AddOrUpdateCOMEXFAOTouchlineInfo()", " AddOrUpdateCOMEXFAOTouchlineInfo() Failed.", 8);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Builds a touchline object from a feed struct in two steps. First it looks up the
        /// additional detail, keyed by segment id, instrument type, FT code and exchange symbol.
        /// Then it gives the struct, the detail and the caller's target object to the touchline
        /// store.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedCOMEXTouchline f_stInfoFeedCOMEXTouchline, CTickerPlantCOMEXTouchline f_objTickerPlantCOMEXTouchline)
        {
            // A fresh object per call keeps detail from one instrument out of the conversion of
            // the next one.
            CTickerPlantCOMEXAdditional objTickerPlantCOMEXAdditional = new CTickerPlantCOMEXAdditional();

            // The lookup's return value is not checked. Conversion goes ahead with the object as
            // the lookup leaves it, whether or not a match was found.
            m_objCOMEXAdditionalInfo.GetCOMEXAdditionalDetail(f_stInfoFeedCOMEXTouchline.InfoFeedMsgHeader.SegmentId, f_stInfoFeedCOMEXTouchline.InfoFeedMsgHeader.InstrumentType, f_stInfoFeedCOMEXTouchline.FTCode, f_stInfoFeedCOMEXTouchline.ExchangeSymbol, ref objTickerPlantCOMEXAdditional);
            
			if (-1 == m_objCOMEXFAOTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedCOMEXTouchline, objTickerPlantCOMEXAdditional, f_objTickerPlantCOMEXTouchline))
            {
                CErrorLog.WriteLog("COMEXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 8);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Same two steps as the overload above, but for the NOMD touchline struct. It uses the
        /// same four lookup keys, taken from the same header and field names.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedCOMEXNOMDTouchline f_stInfoFeedCOMEXNOMDTouchline, CTickerPlantCOMEXTouchline f_objTickerPlantCOMEXTouchline)
        {
            CTickerPlantCOMEXAdditional objTickerPlantCOMEXAdditional = new CTickerPlantCOMEXAdditional();

            m_objCOMEXAdditionalInfo.GetCOMEXAdditionalDetail(f_stInfoFeedCOMEXNOMDTouchline.InfoFeedMsgHeader.SegmentId, f_stInfoFeedCOMEXNOMDTouchline.InfoFeedMsgHeader.InstrumentType, f_stInfoFeedCOMEXNOMDTouchline.FTCode, f_stInfoFeedCOMEXNOMDTouchline.ExchangeSymbol, ref objTickerPlantCOMEXAdditional);
			
			if (-1 == m_objCOMEXFAOTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedCOMEXNOMDTouchline, objTickerPlantCOMEXAdditional, f_objTickerPlantCOMEXTouchline))
            {
                CErrorLog.WriteLog("COMEXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 8);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Fills the caller's object from the touchline store, keyed by FT code and exchange
        /// symbol. On -1 nothing is logged, so the caller decides whether a miss matters.
        /// </summary>
        public short GetCOMEXFAOTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantCOMEXTouchline f_objTickerPlantCOMEXTouchline)
        {
            if (m_objCOMEXFAOTouchlineInfo.GetCOMEXFAOTouchlineInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantCOMEXTouchline) == -1)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes one touchline entry, using the same FT code and exchange symbol key as the
        /// lookup above. A -1 from the store is passed back without logging.
        /// </summary>
        public short DeleteCOMEXFAOTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (m_objCOMEXFAOTouchlineInfo.DeleteCOMEXFAOTouchlineInfo(f_nFTCode, f_btExchangeSymbol) == -1)
            {
                return -1;
            }
            return 0;
        }

        #endregion

        #region "CleanUp"

        /// <summary>
        /// Clears the touchline store and then the additional-info store. The scrip store is not
        /// touched here, so loaded master data stays after this call.
        /// </summary>
        public void CleanUp()
        {
            m_objCOMEXFAOTouchlineInfo.Cleanup();
            m_objCOMEXAdditionalInfo.CleanUp();
        }

        #endregion

        #region "Additional_Info"

        /// <summary>
        /// Adds a detail record, or updates one that already exists. Later touchline conversions
        /// read it through GetCOMEXAdditionalDetail, so a record added here is picked up by the
        /// next conversion for the same keys.
        /// </summary>
        public short AddCOMEXFAOAdditionalInfo(CTickerPlantCOMEXAdditional f_objTickerPlantCOMEXAdditional)
        {
            if(-1==m_objCOMEXAdditionalInfo.AddOrUpdateCOMEXAdditionalDetail( f_objTickerPlantCOMEXAdditional))
            {
                CErrorLog.WriteLog("COMEXDataInfo.cs", "AddCOMEXFAOAdditionalInfo()", "AddOrUpdateMCXFAOAdditionalDetail() Failed.", 8);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Converts a raw additional-info feed struct into the caller's object. It does not store
        /// the result; AddCOMEXFAOAdditionalInfo does that.
        /// </summary>
        public short ConvertStructToClassInfo( tagInfoFeedCOMEXAdditionalInfo f_stInfoFeedCOMEXAdditionalInfo, CTickerPlantCOMEXAdditional f_objTickerPlantCOMEXAdditional)
        {
            if (-1 == m_objCOMEXAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedCOMEXAdditionalInfo, f_objTickerPlantCOMEXAdditional))
            {
                CErrorLog.WriteLog("COMEXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 8);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Deletes by the same four keys the touchline conversion uses for its lookup. After a
        /// delete, conversions for that instrument no longer find its detail. Failure is returned
        /// without logging.
        /// </summary>
        public short DeleteCOMEXAdditionalInfo(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if(-1==m_objCOMEXAdditionalInfo.DeleteCOMEXAdditionalInfo(f_nSegmentId,f_nInstrumentType, f_nFTCode, f_btExchangeSymbol))
            {
                return -1;
            }
            return 0;
        }
        #endregion

        #region "FTP File"

        /// <summary>
        ///    This function gets GetCOMEXFAOMaxLastUpdateTime
        /// </summary>
        /// <returns>int datatype.</returns>
        public int GetCOMEXFAOMaxLastUpdateTime()
        {
            // Starts at 0 and stays 0 if the store throws before assigning. A caller therefore
            // gets 0 both for an exception and for a store that really reports 0.
            int nLastUpdateTime = 0;
            // Held while the store is read, so the value cannot change mid-read because of a file
            // load made through this class.
            lock (m_objMRECOMEXScrip)
            {

                try
                {
                    nLastUpdateTime = m_objCOMEXFAOScripInfo.GetMaxLastUpdateTime();
                }
                catch (Exception e)
                {
                    CErrorLog.WriteLog("COMEXDataInfo.cs", " GetCOMEXFAOMaxLastUpdateTime()", " GetCOMEXFAOMaxLastUpdateTime() Failed.  Execption : " + e.Message, 8);
                    return nLastUpdateTime;
                }
            }

            return nLastUpdateTime;
        }

        /// <summary>
        /// This function gets Temp GetCOMEXFAOMinLastUpdateTime.
        /// </summary>
        /// <returns>int datatype.</returns>
        public int GetTempCOMEXFAOMinLastUpdateTime()
        {
			int nLastUpdateTime = 0;
			lock (m_objMRECOMEXScrip)
			{
				try
				{
					// Same pattern as the maximum above. On an exception the logged method returns
					// 0 rather than -1, because the int result doubles as the time value.
					nLastUpdateTime = m_objCOMEXFAOScripInfo.GetTempMinLastUpdateTime();
				}
				catch (Exception e)
				{
					CErrorLog.WriteLog("COMEXDataInfo.cs", " GetTempCOMEXFAOMinLastUpdateTime()", " GetTempCOMEXFAOMinLastUpdateTime() Failed.  Execption : " + e.Message, 8);
					return nLastUpdateTime;
				}
			}

			return nLastUpdateTime;
		}

        /// <summary>
        ///  This function gets Temp GetCOMEXFAOMaxLastUpdateTime.
        /// </summary>
        /// <returns>int datatype.</returns>
        public int GetTempCOMEXFAOMaxLastUpdateTime()
        {
			int nLastUpdateTime = 0;
			lock (m_objMRECOMEXScrip)
			{
				try
				{
					// Reads the temporary maximum. It uses the same lock and the same
					// 0-on-exception rule as the minimum just above.
					nLastUpdateTime = m_objCOMEXFAOScripInfo.GetTempMaxLastUpdateTime();
				}
				catch (Exception e)
				{
					CErrorLog.WriteLog("COMEXDataInfo.cs", " GetTempCOMEXFAOMaxLastUpdateTime()", " GetTempCOMEXFAOMaxLastUpdateTime() Failed.  Execption : " + e.Message, 8);
					return nLastUpdateTime;
				}
			}

			return nLastUpdateTime;
		}

        /// <summary>
        /// This function Checks COMEXFAOFileSizeIntegrity.
        /// </summary>
        /// <param name="f_nFileSize">long file size.</param>
        /// <returns>short datatype.</returns>
        public short CheckCOMEXFAOFileSizeIntegrity(long f_nFileSize)
        {
            // This is the only scrip-store call made without the static lock, and it has no try
            // block. An exception from the store reaches the caller, and the store's short result
            // is returned unchanged rather than mapped to 0 or -1.
            return  m_objCOMEXFAOScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        #endregion


        #region "Full File"
        /// <summary>
        /// This functions gets strike price for particular security.
        /// </summary>
        /// <param name="f_strSymbol,f_strInstrument,f_strOptionType,f_nSessionIndicator,f_nExpiryDate">Symbol, Instrument, Option Type, Session Indicator, Expiry Date.</param>
        /// <returns>int datatype.</returns>
        public short GetCOMEXFAOStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nSessionIndicator, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
			// The store fills the caller's list through ref, so it may replace the list object
			// itself. A -1 from the store is returned without a log entry. Only exceptions are
			// logged.
			lock (m_objMRECOMEXScrip)
			{
				try
				{
					if (-1 == m_objCOMEXFAOScripInfo.GetCOMEXFAOStrikePrice(f_strSymbol, f_strInstrument, f_strOptionType, f_nSessionIndicator, f_nExpiryDate, ref f_nArrayStrikePrices))
					{
						return -1;
					}
				}
				catch (Exception e)
				{
					CErrorLog.WriteLog("COMEXDataInfo.cs", " GetCOMEXFAOStrikePrice()", " GetCOMEXFAOStrikePrice() Failed.  Execption : " + e.Message, 8);
					return -1;
				}
			}
			
			return 0;
        }


        /// <summary>
        ///    This functions initialise COMEXFAOScripInfo.
        /// </summary>
        /// <param name="f_strFileName">String f_strFileName[File Name].</param>
        /// <returns>int datatype.</returns>
        public short InitialiseCOMEXScripMasterFileInfo(string f_strFileName)
        {
			// Loading the master file under the lock makes every lookup below wait until the load
			// finishes, and makes a load wait for any lookup in progress.
			lock (m_objMRECOMEXScrip)
			{
				try
				{
					// A -1 from the store is logged and returned. An exception is logged
					// separately with its message, so the two failure kinds can be told apart in
					// the log.
					if (-1 == m_objCOMEXFAOScripInfo.InitializeFAOScripMasterFileInfoForSymbolSearch(f_strFileName))
					{
						CErrorLog.WriteLog("COMEXDataInfo.cs", " InitialiseCOMEXScripMasterFileInfo()", " GetCOMEXScripMasterFileInfo() Failed.", 8);
						return -1;
					}
				}
				catch (Exception e)
				{
					CErrorLog.WriteLog("COMEXDataInfo.cs", " InitialiseCOMEXScripMasterFileInfo()", " InitialiseCOMEXScripMasterFileInfo() Failed.  Execption : " + e.Message, 8);
					return -1;
				}
			}
			return 0;
        }
   
		/// <summary>
		/// Picks a lookup based on the portfolio's contract type and fills the caller's linked
		/// list. Unlike its neighbours, this method has no try block, so an exception from the
		/// store goes to the caller once the lock is released.
		/// </summary>
		public short GetCOMEXFAOScripInfo(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCOMEXFAOScripMaster)
		{
			
			lock (m_objMRECOMEXScrip)
			{
				// A negative contract type such as -1 selects the general scrip lookup. Zero or
				// any positive value selects the contract-specific lookup.
				if (f_objTickerPlantPortFolioInfo.m_nContractType < 0)
				{
					if (-1 == m_objCOMEXFAOScripInfo.GetCOMEXFAOScripInfo(f_objTickerPlantPortFolioInfo, ref  f_objLinkListCOMEXFAOScripMaster))
					{
						return -1;
					}
				}
				else
				{
					if (-1 == m_objCOMEXFAOScripInfo.GetCOMEXFAOContractScripInfo(f_objTickerPlantPortFolioInfo,ref f_objLinkListCOMEXFAOScripMaster))
					{
						return -1;
					}
				}
			}
			return 0;
		}

       
      
        /// <summary>
        /// This function gets Scrip Details from COMEXFAOScripInfo Hash Table.
        /// </summary>
        /// <param name="f_nFTCode, f_btExchangeSymbol, f_objTickerPlantCOMEXScripInfo">int, byte[] and CTickerPlantCOMEXScripInfo object.
        ///f_nFTCode [FT Code]
        ///f_btExchangeSymbol[Exchange Symbol]
        ///f_objTickerPlantCOMEXScripInfo[scrip information object].</param>
        /// <returns>int datatype.</returns>
        public short GetCOMEXFAOScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, ref CTickerPlantCOMEXScripInfo f_objTickerPlantCOMEXScripInfo)
        {
			lock (m_objMRECOMEXScrip)
			{
				try
				{
					// Looks up a single scrip by FT code and exchange symbol, and the store may
					// replace the caller's object through ref. A miss returns -1 without logging.
					if (-1 == m_objCOMEXFAOScripInfo.GetCOMEXFAOScripInfo(f_nFTCode, f_btExchangeSymbol, ref f_objTickerPlantCOMEXScripInfo))
					{
						return -1;
					}
				}
				catch (Exception e)
				{
					CErrorLog.WriteLog("COMEXDataInfo.cs", " GetCOMEXFAOScripInfo()", " GetCOMEXFAOScripInfo() Failed.  Execption : " + e.Message, 8);
					return -1;
				}
			}
			return 0;
        }

        /// <summary>
        /// This function gets Security Details from COMEX FAO scrip info Hash Table.
        /// </summary>
        /// <param name="f_strInstrument,f_strSymbol,f_strOptionType,f_strStrikePrice,f_nExpiryDate,f_nSessionIndicator,f_objTickerPlantCOMEXScripInfo">string,string,string,string,int,int and CTickerPlantCOMEXScripInfo Object.
        ///f_strInstrument[Exchange Instrument Type](OPTCOM/FUTCOM)
        ///f_strSymbol[Symbol]
        ///f_strStrikePrice[For Future ->0.00000] [For Option -> value]
        ///f_nExpiryDate[Expiry Date]
        ///f_nSessionIndicator[Session Indicator]
        ///f_objTickerPlantCOMEXScripInfo[scrip information object].</param>
        /// <returns>int datatype.</returns>
        public short GetCOMEXFAOQuickWatch(string f_strInstrument, string f_strSymbol, string f_strOptionType, string f_strStrikePrice, int f_nExpiryDate, int f_nSessionIndicator, ref CTickerPlantCOMEXScripInfo f_objTickerPlantCOMEXScripInfo)
        {
			lock (m_objMRECOMEXScrip)
			{
				try
				{
					// Passes all six selection values through unchanged. A -1 is logged here as
					// well as returned, which differs from the FT-code lookup above, where a miss
					// is silent.
					if (-1 == m_objCOMEXFAOScripInfo.GetCOMEXFAOQuickWatch(f_strInstrument, f_strSymbol, f_strOptionType, f_strStrikePrice, f_nExpiryDate, f_nSessionIndicator, ref f_objTickerPlantCOMEXScripInfo))
					{
						CErrorLog.WriteLog("COMEXDataInfo.cs", " GetCOMEXFAOQuickWatch()", " GetCOMEXFAOQuickWatch() Failed.", 8);
						return -1;
					}
				}
				catch (Exception e)
				{
					CErrorLog.WriteLog("COMEXDataInfo.cs", " GetCOMEXFAOQuickWatch()", " GetCOMEXFAOQuickWatch() Failed.  Execption : " + e.Message, 8);
					return -1;
				}
			}
			return 0;
		}

        /// <summary>
        /// This function gets Symbol based on exchange instrument type from COMEXScripInfo.
        /// </summary>
        /// <param name="f_strArrayListSymbol">ArrayList</param>
        /// <returns>int datatype.</returns>
        public short GetCOMEXFAOSymbol(string f_strInstrument, string f_strOptionType, int f_nSessionIndicator, ref ArrayList f_strArrayListSymbol)
        {
			lock (m_objMRECOMEXScrip)
			{
				try
				{
					// Lists symbols for an instrument, option type and session. The store fills
					// the caller's list through ref.
					if (-1 == m_objCOMEXFAOScripInfo.GetCOMEXFAOSymbol(f_strInstrument, f_strOptionType, f_nSessionIndicator, ref f_strArrayListSymbol))
					{
						CErrorLog.WriteLog("COMEXDataInfo.cs", " GetCOMEXFAOSymbol()", " GetCOMEXFAOSymbol() Failed.", 8);
						return -1;
					}
				}
				catch (Exception e)
				{
					CErrorLog.WriteLog("COMEXDataInfo.cs", " GetCOMEXFAOSymbol()", " GetCOMEXFAOSymbol() Failed.  Execption : " + e.Message, 8);
					return -1;
				}
			}
			return 0;
		}


        /// <summary>
        /// This function gets Symbol and Details based on exchange instrument type from FAOScripInfo.
        /// </summary>
        /// <param name="f_strInstrument, f_strOptionType, f_nSessionIndicator,f_objSymbolFTCodeExchSymbolHashTable">string, string, int, Hashtable</param>
        /// <returns>int datatype.</returns>
        public short GetCOMEXFAOSymbolAndDetails(string f_strInstrument, string f_strOptionType, int f_nSessionIndicator, ref Hashtable f_objSymbolFTCodeExchSymbolHashTable)
        {
			lock (m_objMRECOMEXScrip)
			{
				try
				{
					// Fills the caller's hashtable through ref. Whether entries are appended or
					// the table is replaced is up to the store.
					if (-1 == m_objCOMEXFAOScripInfo.GetCOMEXFAOSymbolAndDetails(f_strInstrument, f_strOptionType, f_nSessionIndicator, ref f_objSymbolFTCodeExchSymbolHashTable))
					{
						CErrorLog.WriteLog("COMEXDataInfo.cs", " GetCOMEXFAOSymbolAndDetails()", " GetCOMEXFAOSymbolAndDetails() Failed.", 8);
						return -1;
					}
				}
				catch (Exception e)
				{
					CErrorLog.WriteLog("COMEXDataInfo.cs", " GetCOMEXFAOSymbolAndDetails()", " GetCOMEXFAOSymbolAndDetails() Failed.  Execption : " + e.Message, 8);
					return -1;
				}
			}
			return 0;
		}

        /// <summary>
        /// This function gets Expiry Date based on symbol, option type,instrument type, and session indicator from FAOScripInfo.
        /// </summary>
        /// <param name="f_nArrayExpiryDates">ArrayList</param>
        /// <returns>int datatype.</returns>
        public short GetExpiryDates(string f_strSymbol, string f_strOptionType, string f_strInstrument, int f_nSesssionIndicator, bool f_bExactmatch,
                                                                                                                  ref ArrayList f_nArrayExpiryDates)
        {
			lock (m_objMRECOMEXScrip)
			{
				try
				{
					// The exact-match flag is passed straight to the store, so how loosely the
					// symbol is matched is decided there.
					if (-1 == m_objCOMEXFAOScripInfo.GetExpiryDates(f_strSymbol, f_strOptionType, f_strInstrument, f_nSesssionIndicator, f_bExactmatch, ref f_nArrayExpiryDates))
					{
						CErrorLog.WriteLog("COMEXDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", 8);
						return -1;
					}
				}
				catch (Exception e)
				{
					CErrorLog.WriteLog("COMEXDataInfo.cs", " GetExpiryDate()", " GetExpiryDate()4 Failed.  Execption : " + e.Message, 8);
					return -1;
				}
			}
			return 0;
		}


        /// <summary>
        /// Same lock, logging and return rules as the other expiry-date overloads. Here the
        /// portfolio object and the symbol are both passed through to the store.
        /// </summary>
        public short GetExpiryDates(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            lock (m_objMRECOMEXScrip)
            {
                try
                {

                    if (-1 == m_objCOMEXFAOScripInfo.GetExpiryDates(f_objTickerPlantPortFolioInfo, f_strSymbol, ref f_nArrayExpiryDates))
                    {
                        CErrorLog.WriteLog("COMEXDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", 8);
                        return -1;
                    }
                }
                catch (Exception e)
                {
                    CErrorLog.WriteLog("COMEXDataInfo.cs", " GetExpiryDate()", " GetExpiryDate()3 Failed.  Execption : " + e.Message, 8);
                    return -1;
                }
            }
            return 0;
        }


        /// <summary>
        /// This function gets Expiry Date based on FT Code and exchange symbol from FAOScripInfo.
        /// </summary>
        /// <param name="f_nFTCode and f_strExchangeSymbol">int, string exchange symbol.</param>
        /// <param name="f_nSortedExpiryDates">SortedList</param>
        /// <returns>int datatype.</returns>
        public short GetExpiryDates(int f_nFTCode, string f_strExchangeSymbol, ref SortedList f_nSortedExpiryDates)
        {
			lock (m_objMRECOMEXScrip)
			{
				try
				{
					// Results come back in a SortedList, so any ordering comes from that
					// collection's keys as the store fills them.
					if (-1 == m_objCOMEXFAOScripInfo.GetExpiryDates(f_nFTCode, f_strExchangeSymbol, ref f_nSortedExpiryDates))
					{
						CErrorLog.WriteLog("COMEXDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", 8);
						return -1;
					}
				}
				catch (Exception e)
				{
					CErrorLog.WriteLog("COMEXDataInfo.cs", " GetExpiryDate()", " GetExpiryDate()2 Failed.  Execption : " + e.Message, 8);
					return -1;
				}
			}
			return 0;
		}


        /// <summary>
        /// This function gets Expiry Date based on symbol from FAOScripInfo.
        /// </summary>
        /// <param name="f_strSymbol">string symbol.</param>
        /// <param name="f_objSortedList">Sorted List</param>
        /// <returns>int datatype.</returns>
        public short GetExpiryDates(string f_strSymbol, ref SortedList f_objSortedList)
        {
			lock (m_objMRECOMEXScrip)
			{
				try
				{
					// Looks up expiries by symbol alone, with the same lock and the same -1
					// handling as the overloads above.
					if (-1 == m_objCOMEXFAOScripInfo.GetExpiryDates(f_strSymbol, ref f_objSortedList))
					{
						CErrorLog.WriteLog("COMEXDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", 8);
						return -1;
					}
				}
				catch (Exception e)
				{
					CErrorLog.WriteLog("COMEXDataInfo.cs", " GetExpiryDate()", " GetExpiryDate() Failed.  Execption : " + e.Message, 8);
					return -1;
				}
			}
			return 0;
		}

        /// <summary>
        /// This function gets Expiry Date based on FT Code and exchange symbol from FAOScripInfo.
        /// </summary>
        /// <param name="f_nFTCode">int.</param>
        /// <param name="f_btExchangeSymbol">byte[] exchange symbol.</param>
        /// <param name="f_nExpiryDate">int expiry date.</param>
        /// <returns>int datatype.</returns>
        public short GetExpiryDate(int f_nFTCode, byte[] f_btExchangeSymbol, ref int f_nExpiryDate)
        {
			lock (m_objMRECOMEXScrip)
			{
				try
				{
					// Writes a single expiry into the caller's int through ref. On -1 the caller
					// should not rely on that value.
					if (-1 == m_objCOMEXFAOScripInfo.GetExpiryDate(f_nFTCode, f_btExchangeSymbol, ref f_nExpiryDate))
					{
						CErrorLog.WriteLog("COMEXDataInfo.cs", " GetExpiryDate()", " GetExpiryDate() Failed.", 8);
						return -1;
					}
				}
				catch (Exception e)
				{
					CErrorLog.WriteLog("COMEXDataInfo.cs", " GetExpiryDate()", " GetExpiryDate() Failed.  Execption : " + e.Message, 8);
					return -1;
				}
			}
			return 0;
		}


        /// <summary>
        /// This function gets Latest Scrip nased on Symbol and CurrentDate from FAOScripInfo.
        /// </summary>
        /// <param name="f_strSymbol">String Symbol</param>
        /// <param name="f_nCurrentDate">Current Date</param>
        /// <param name="f_objTickerPlantCOMEXScripInfo">TickerPlantCOMEXScripInfo Class Object</param>
        /// <returns>int datatype.</returns>
        public short GetLatestScrip(string f_strSymbol, int f_nCurrentDate, ref CTickerPlantCOMEXScripInfo f_objTickerPlantCOMEXScripInfo)
        {

			lock (m_objMRECOMEXScrip)
			{
				try
				{
					// Finds the latest scrip for a symbol relative to the given current date. A -1
					// from the store is returned without logging; only exceptions are logged.
					if (-1 == m_objCOMEXFAOScripInfo.GetLatestScrip(f_strSymbol, f_nCurrentDate, ref f_objTickerPlantCOMEXScripInfo))
					{
						return -1;
					}
				}
				catch (Exception e)
				{
					CErrorLog.WriteLog("COMEXDataInfo.cs", " GetLatestScrip()", " GetLatestScrip() Failed.  Execption : " + e.Message, 8);
					return -1;
				}
			}
			return 0;
		}

        /// <summary>
        /// This functions initialize incremental cummulative data compiled into nodes.
        /// </summary>
        /// <param name="f_strFileName">String file name.</param>
        /// <returns>int datatype.</returns>
        public short UpdateScripMasterIncrementalFileInfo(string f_strFileName)
        {
			// Applies an incremental file under the same lock as the full load. Lookups made
			// through this class never see a half-applied update.
			lock (m_objMRECOMEXScrip)
			{
				try
				{
					// A -1 from the store is logged and returned. The log entry names a different
					// method than this one, so search the log by the message text.
					if (-1 == m_objCOMEXFAOScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName))
					{
						CErrorLog.WriteLog("COMEXDataInfo.cs", " InitialiseCOMEXScripMasterFTPFileInfo()", " UpdateScripMasterIncrementalFileInfo() Failed.", 8);
						return -1;
					}
				}
				catch (Exception e)
				{
					CErrorLog.WriteLog("COMEXDataInfo.cs", " UpdateScripMasterIncrementalFileInfo()", " UpdateScripMasterIncrementalFileInfo() Failed.  Execption : " + e.Message, 8);
					return -1;
				}
			}
			return 0;
		}
		#endregion
	}
}
