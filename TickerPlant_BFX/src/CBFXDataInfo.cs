/*
 * Keeps the in-memory BFX data for FAO contracts and indices, and exposes it through one facade.
 * Most methods pass a call to one of the stores, log when that store returns -1, and return 0 or
 * -1 themselves. A master file is read into a CLINKLIST and then loaded into a main store. An FTP
 * file instead goes to the temporary stores and the pending record list, and is merged into the
 * main store later by the AddOrUpdateTempToMain methods. Feed structures are converted by first
 * looking up stored additional detail and then handing both to the touchline or index converter.
 * CBFXFAOScrip keeps only a record number and reads the scrip back from the file on demand.
 */
using System;
using System.IO;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_BFX
{
	/// <summary>
	/// Holds one instance of each BFX store for its whole life. Most methods treat only an exact -1
	/// from a store as failure and report any other value as 0. The time, write and file-size
	/// methods return the store's value unchanged.
	/// </summary>
	public class CBFXDataInfo
	{

		/// <summary>
		/// Creates all nine fields here, so no forwarding method needs to create a store before
		/// calling it.
		/// </summary>
		public CBFXDataInfo()
		{
			m_objBFXFAOScripInfo = new CBFXFAOScripInfo();
			m_objTempBFXFAOScripInfo = new CBFXFAOScripInfo();
			m_objLinkListForTempBFXFAORecords = new CLINKLIST();
			m_objBFXFAOTouchlineInfo = new CBFXFAOTouchlineInfo();
			m_objBFXFAOAdditionalInfo = new CBFXFAOAdditionalInfo();
			m_objBFXIndexScripInfo = new CBFXIndexMasterInfo();
			m_objTempBFXIndexScripInfo = new CBFXIndexMasterInfo();
			m_objBFXIndexInfo = new CBFXIndexInfo();
            m_objBFXFAOIndexAdditionalInfo = new CBFXFAOIndexAdditionalInfo();
		}

        /// <summary>
        /// Loads the main FAO store in two steps: the file is parsed into a local list, which is
        /// then loaded with ACTUAL_INFO. If either step returns -1, the method returns at once.
        /// </summary>
        public short InitialiseBFXScripMasterFileInfo(string f_strFileName)
        {
            CLINKLIST objLinklistBFXScripMaster = new CLINKLIST();
            if (-1 == m_objBFXFAOScripInfo.GetBFXFAOScripMasterFileInfo(f_strFileName, objLinklistBFXScripMaster))
            {
                CErrorLog.WriteLog("BFXDataInfo.cs", " InitialiseBFXScripMasterFileInfo()", " GetBFXFAOScripMasterFileInfo() Failed.", 41);
                return -1;
            }
            if (-1 == m_objBFXFAOScripInfo.LoadBFXFAOScripMasterFileInfo(objLinklistBFXScripMaster, TransferType.ACTUAL_INFO))
            {
                CErrorLog.WriteLog("BFXDataInfo.cs", " InitialiseBFXScripMasterFileInfo()", " LoadBFXFAOScripMasterFileInfo() Failed.", 41);
                return -1;
            }
            // Empties the local list after a successful load. On either failure path above, this
            // step is skipped and the list is simply dropped.
            objLinklistBFXScripMaster.DeleteAllNodes();
            return 0;
        }

		#region FTP Download File Related Function.
		/// <summary>
		/// Build Known Information.
		/// </summary>
		/// <param name="f_strFileName"></param>
		/// <returns>0 if successful else -1</returns>
		public short InitialiseBFXScripMasterFTPFileInfo(string f_strFileName)
		{
            // Parses the same kind of file as InitialiseBFXScripMasterFileInfo, but nothing is
            // loaded into the main store here. The records go to the temporary store and to the
            // pending member list instead.
            CLINKLIST objLinklistBFXScripMaster = new CLINKLIST();
            if (-1 == m_objBFXFAOScripInfo.GetBFXFAOScripMasterFileInfo(f_strFileName, objLinklistBFXScripMaster))
            {
                CErrorLog.WriteLog("BFXDataInfo.cs", " InitialiseBFXScripMasterFTPFileInfo()", " GetBFXFAOScripMasterFileInfo() Failed.", 41);
                return -1;
            }
            // Puts the parsed records into the member list that
            // AddOrUpdateTempToMainBFXFAOScripFileInfo later feeds to the main store. This happens
            // before the time step, so the records stay pending even if that step returns -1.
            m_objLinkListForTempBFXFAORecords.CopyList(objLinklistBFXScripMaster);
            // Passes the records to the temporary FAO store as TEMPORARY_INFO. That is the store
            // whose range GetTempBFXFAOMaxLastUpdateTime and GetTempBFXFAOMinLastUpdateTime
            // report.
            if (-1 == m_objTempBFXFAOScripInfo.ModifyTimeParameterForBFXFAOScripMasterFileInfo(objLinklistBFXScripMaster, TransferType.TEMPORARY_INFO))
            {
                CErrorLog.WriteLog("BFXDataInfo.cs", " InitialiseBFXScripMasterFTPFileInfo()", " ModifyTimeParameterForBFXFAOScripMasterFileInfo() Failed.", 41);
                return -1;
            }
            // Empties only the local list. The member list filled above is emptied only by
            // AddOrUpdateTempToMainBFXFAOScripFileInfo.
            objLinklistBFXScripMaster.DeleteAllNodes();
			return 0;
		}
		#endregion

		#region Get Data Related to BFX
		#region FAO

		/// <summary>
		/// Returns the main FAO store's value as it is, with no -1 check and no logging.
		/// </summary>
		public int GetBFXFAOMaxLastUpdateTime()
		{
			return m_objBFXFAOScripInfo.GetMaxLastUpdateTime();
		}

		/// <summary>
		/// Reads the temporary FAO store, which only InitialiseBFXScripMasterFTPFileInfo fills.
		/// </summary>
		public int GetTempBFXFAOMaxLastUpdateTime()
		{
			return m_objTempBFXFAOScripInfo.GetMaxLastUpdateTime();
		}

		public int GetTempBFXFAOMinLastUpdateTime()
		{
			return m_objTempBFXFAOScripInfo.GetMinLastUpdateTime();
		}

		/// <summary>
		/// Checks The File Size Integratiy with Previous File Size
		/// </summary>
		/// <returns>0 if successful else -1</returns>
		public short CheckFileSizeIntegrity(long f_nFileSize)
		{
			// Compares against the main FAO store only, never the temporary one. Any result other
			// than -1 is reported as 0.
			if (-1 == m_objBFXFAOScripInfo.CheckFileSizeIntegrity(f_nFileSize))
			{
				CErrorLog.WriteLog("BFXDataInfo.cs", "CheckFileSizeIntegrity()", "CheckFileSizeIntegrity() Failed.", 41);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Cleansup Data.
		/// </summary>
		/// <returns>0 if successful else -1</returns>
		public short CleanUpBFXFAO()
		{
			// The constructor always sets this field, so Cleanup runs here. The method returns 0
			// whether or not Cleanup succeeds.
			if (m_objBFXFAOScripInfo != null)
			{
				m_objBFXFAOScripInfo.Cleanup();
			}
			return 0;
		}

		/// <summary>
		/// Looks up a single FAO scrip by a five-part key: FT code, underlying identifier, expiry,
		/// strike and option-type bytes. The result is written into the caller's object. Failure is
		/// not logged, unlike the portfolio-based overload.
		/// </summary>
		public short GetBFXFAOScripInfo(int f_nFTCode,
            int f_nIdentifierOfTheUnderLying,int f_nContractExpiry,
			int f_nStrikePrice, byte[] f_btOptionType, CTickerPlantBFXScripInfo f_objTickerPlantBFXScripInfo)
		{
			if (-1 == m_objBFXFAOScripInfo.GetBFXFAOScripInfo(f_nFTCode, f_nIdentifierOfTheUnderLying,
                f_nContractExpiry, f_nStrikePrice, f_btOptionType, f_objTickerPlantBFXScripInfo))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Looks up by text fields rather than numeric keys. The scrip object is passed by ref, so
		/// the store may replace the caller's instance rather than fill it.
		/// </summary>
		public short GetBFXFAOQuickWatch(String f_strSymbol, int f_nExpiryDate, String f_strStrumentType,
			String f_strOptionType, String f_strStrikePrice,
			ref CTickerPlantBFXScripInfo f_objTickerPlantBFXScripInfo)
		{
			if (-1 == m_objBFXFAOScripInfo.GetBFXFAOQuickWatch(f_strSymbol, f_nExpiryDate,
                f_strStrumentType, f_strOptionType, f_strStrikePrice, ref f_objTickerPlantBFXScripInfo))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// First of three GetExpiryDates overloads. This one filters by symbol, instrument and
		/// option type, with f_bExactmatch passed straight through. The two int overloads differ
		/// only in whether they fill a SortedList or an ArrayList.
		/// </summary>
		public short GetExpiryDates(String f_strSymbol, bool f_bExactmatch,
			String f_strInstrument, String f_strOptionType, ref ArrayList f_nArrayExpiryDates)
		{
			if (-1 == m_objBFXFAOScripInfo.GetExpiryDates(f_strSymbol, f_bExactmatch,
                f_strInstrument, f_strOptionType, ref f_nArrayExpiryDates))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Get BFX FAO Scrip Info Depending on Data in f_objTickerPlantPortFolioInfo and fill the Info in 
		/// f_objLinkListBFXFAOScripMaster.
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo">CTickerPlantPortFolioInfo object input to Method. 
		/// Depending on the information in this object data is extracted.</param>
		/// <param name="f_objLinkListBFXFAOScripMaster">Linklist that contains all the scrips 
		/// corrosponding to the information given in f_objTickerPlantPortFolioInfo</param>
		/// <returns>0 if Successful else -1</returns>
        public short GetBFXFAOScripInfoForQuickWatch(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListBFXFAOScripMaster)
		{
			// The store is queried only when m_nContractType is negative. For example, a value of
			// 2 returns 0 without calling the store, and the caller's list is left as it was.
			if (f_objTickerPlantPortFolioInfo.m_nContractType < 0)
			{
				if (-1 == m_objBFXFAOScripInfo.GetBFXFAOScripInfoForQuickWatch(f_objTickerPlantPortFolioInfo, ref f_objLinkListBFXFAOScripMaster))
				{
					CErrorLog.WriteLog("BFXDataInfo.cs", " GetBFXFAOScripInfo()", "GetBFXFAOScripInfo() Failed.", 41);
					return -1;
				}
			}
			return 0;
		}
        /// <summary>
        /// Uses the same negative-contract-type gate as the quick-watch method, but calls the
        /// store's full lookup instead.
        /// </summary>
        public short GetBFXFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListBFXFAOScripMaster)
        {
            if (f_objTickerPlantPortFolioInfo.m_nContractType < 0)
            {
                if (-1 == m_objBFXFAOScripInfo.GetBFXFAOScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListBFXFAOScripMaster))
                {
                    CErrorLog.WriteLog("BFXDataInfo.cs", " GetBFXFAOScripInfo()", "GetBFXFAOScripInfo() Failed.", 41);
                    return -1;
                }
            }
            return 0;
        }

		/// <summary>
		/// Gets the BFXFAOTouchlineInfo for the 
		/// information depending on the input given to the Method.
		/// </summary>
		/// <param name="f_nFTCode">int input given to the Method. 
		/// Depending on that int data is Sent.</param>
        /// <param name="f_nIdentifierOfTheUnderlying">int input given to the Method. 
        /// Depending on that int data is Sent.</param>
        /// <param name="f_nExpiryDate">int input given to the Method. 
        /// Depending on that int data is Sent.</param>
        /// <param name="f_nStrikePrice">int input given to the Method. 
        /// Depending on that int data is Sent.</param>
        /// <param name="f_btOptionType">byte array input given to the Method. 
        /// Depending on that data is Sent.</param>
		/// <param name="f_objTickerPlantBFXTouchline">CTickerPlantBFXFAOTouchline object input to Method.</param>
		/// <returns>0 if Successful else -1</returns>
		public short GetBFXFAOTouchlineRecord(int f_nFTCode,
            int f_nIdentifierOfTheUnderlying,int f_nExpiryDate,
            int f_nStrikePrice, byte[] f_btOptionType,
			CTickerPlantBFXFAOTouchline f_objTickerPlantBFXTouchline)
		{
            // Reads from the touchline store rather than the scrip master, using the same
            // five-part key as GetBFXFAOScripInfo.
            if (-1 == m_objBFXFAOTouchlineInfo.GetBFXFAOTouchlineInfo(f_nFTCode, 
                f_nIdentifierOfTheUnderlying,f_nExpiryDate,
                f_nStrikePrice, f_btOptionType,
				f_objTickerPlantBFXTouchline))
			{
				return -1;
			}
			return 0;
		}

        /// <summary>
        /// Removes a touchline entry using the same five-part key that GetBFXFAOTouchlineRecord
        /// reads with. A -1 from the store is returned without logging.
        /// </summary>
        public short DeleteBFXFAOTouchlineRecord(int f_nFTCode,
            int f_nIdentifierOfTheUnderlying, int f_nExpiryDate,
            int f_nStrikePrice, byte[] f_btOptionType)
        {
            if (-1 == m_objBFXFAOTouchlineInfo.DeleteBFXFAOTouchlineInfo(f_nFTCode,
                f_nIdentifierOfTheUnderlying, f_nExpiryDate,
                f_nStrikePrice, f_btOptionType))
            {
                return -1;
            }
            return 0;
        }

		/// <summary>
		/// Get all BFX FAO Scrips present. Get all AsIs data.
		/// </summary>
		/// <param name="f_objLinkListBFXFAOScripMaster">Preallocated f_objLinkListBFXFAOScripMaster
		/// which contains the entire scrips.</param>
		/// <returns>0 if Successful else -1</returns>
        public short GetContractTypeRecords(ref CLINKLIST f_objLinkListBFXFAOScripMaster)
		{
            // Fills the caller's list from the main FAO store. Because the list is passed by ref,
            // the store may replace the instance.
            if (-1 == m_objBFXFAOScripInfo.GetContractTypeRecords(ref f_objLinkListBFXFAOScripMaster))
			{
                CErrorLog.WriteLog("BFXDataInfo.cs", "GetContractTypeRecords()", "GetContractTypeRecords() Failed.", 41);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Get all BFX FAO Scrips matching f_strSymbol. 
		/// Get all AsIs data.
		/// </summary>
		/// <param name="f_strSymbol">String input given to the Method. 
		/// Depending on that input all the scrips are retrived</param>
		/// <param name="f_bExactmatch">bool input given to the Method. 
		/// Depending on that input all the scrips are retrived</param>
		/// <param name="f_objLinkListBFXFAOScripMaster">Preallocated f_objLinkListBFXFAOScripMaster
		/// which contains the entire scrips.Scrips found for 
		/// f_strSymbol and f_bExactmatch is returned</param>
		/// <returns>0 if Successful else -1</returns>
        public short GetContractTypeRecordsWithSymbol(String f_strSymbol, bool f_bExactmatch, ref CLINKLIST f_objLinkListBFXFAOScripMaster)
		{
            // Narrows the records to f_strSymbol; f_bExactmatch is passed on to the store
            // unchanged.
            if (-1 == m_objBFXFAOScripInfo.GetContractTypeRecordsWithSymbol(f_strSymbol, f_bExactmatch, ref f_objLinkListBFXFAOScripMaster))
			{
                CErrorLog.WriteLog("BFXDataInfo.cs", "GetContractTypeRecordsWithSymbol()", "GetContractTypeRecordsWithSymbol() Failed.", 41);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Get Quote ScripData from BFX FAO
		/// </summary>
		/// <param name="f_objGetQuoteScripDataInfo"></param>
		/// <returns>0 if Successful else -1</returns>
		public short GetBFXFAOGetQuoteScripDataInfo(int f_nFTCode,
			int f_nIdentifierOfTheUnderlying, int f_nExpiryDate,
			int f_nStrikePrice, byte[] f_btOptionType,
			ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
		{

			// Builds quote data from the main FAO scrip store using the five-part key. The result
			// object is passed by ref.
			if (-1 == m_objBFXFAOScripInfo.GetBFXFAOGetQuoteScripDataInfo(f_nFTCode,
				f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice,
				f_btOptionType, ref f_objGetQuoteScripDataInfo))
			{
				CErrorLog.WriteLog("BFXDataInfo.cs", " GetBFXFAOGetQuoteScripDataInfo()", " GetBFXFAOGetQuoteScripDataInfo() Failed.", 41);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Get All the Symbols Present In BFX FAO Ignore Duplicates and return the Total List.
		/// </summary>
		/// <param name="f_strArraylistSymbol"></param>
		/// <returns>0 if Successful else -1</returns>
		public short GetBFXFAOSymbol(ref ArrayList f_strArraylistSymbol)
		{
			// Returns -1 without logging when the store fails.
			if (-1 == m_objBFXFAOScripInfo.GetBFXFAOSymbol(ref f_strArraylistSymbol))
			{
				return -1;
			}
			return 0;
		}

		public short GetExpiryDates(int f_nUniqueIdentifier,
			ref SortedList f_nSortedListExpiryDates)
		{
			// Fills a SortedList; the other int overload below fills an ArrayList from the same
			// store.
			if (-1 == m_objBFXFAOScripInfo.GetExpiryDates(f_nUniqueIdentifier,
				ref f_nSortedListExpiryDates))
			{
				CErrorLog.WriteLog("BFXDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", 41);
				return -1;
			}
			return 0;
		}

        public short GetExpiryDates(int f_nIdentifierOfTheUnderLying,
            ref ArrayList f_nArrayExpiryDates)
        {
            if (-1 == m_objBFXFAOScripInfo.GetExpiryDates(f_nIdentifierOfTheUnderLying,
                ref f_nArrayExpiryDates))
            {
                CErrorLog.WriteLog("BFXDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", 41);
                return -1;
            }
            return 0;
        }

		/// <summary>
		/// Add/Updates the FAO Touchline Info.
		/// </summary>
		/// <param name="f_objTickerPlantBFXFAOTouchline"></param>
		/// <returns>0 if Successful else -1</returns>
		public short AddOrUpdateBFXFAOTouchlineInfo(CTickerPlantBFXFAOTouchline f_objTickerPlantBFXFAOTouchline)
		{
			// Writes into the same touchline store that GetBFXFAOTouchlineRecord and
			// DeleteBFXFAOTouchlineRecord use.
			if (-1 == m_objBFXFAOTouchlineInfo.AddOrUpdateBFXFAOTouchlineInfo(
				f_objTickerPlantBFXFAOTouchline))
			{
				CErrorLog.WriteLog("BFXDataInfo.cs", " AddOrUpdateBFXFAOTouchlineInfo()", "AddOrUpdateBFXFAOTouchlineInfo() Failed.", 41);
				return -1;
			}
			return 0;
		}

		#endregion
		#endregion

		#region Extract Structure Info From Data Recieved From Distributor and Copy it into class Info
		#region FAO
		public short ConvertStructToClassInfo(tagInfoFeedBFXFAOTouchline f_stInfoFeedBFXFAOTouchline,
			CTickerPlantBFXFAOTouchline f_objTickerPlantBFXFAOTouchline, bool f_bNOMDFlag)
		{
			// Creates a fresh object to receive the additional detail for this record. Whatever
			// the lookup below leaves in it is what gets passed to the converter.
			CTickerPlantBFXFAOAdditionalInfo objBFXFAOAdditionalInfo = new CTickerPlantBFXFAOAdditionalInfo();

			// Looks up detail by the header's segment and instrument type plus the record's
			// five-part key. The lookup's return value is not checked, so conversion still runs
			// when no detail is found. The detail it reads is what AddBFXFAOAdditionalInfo stored.
			m_objBFXFAOAdditionalInfo.GetBFXFAOAdditionalDetail(f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.SegmentId,
                f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.InstrumentType,f_stInfoFeedBFXFAOTouchline.FTCode,
				f_stInfoFeedBFXFAOTouchline.IdentifierOfTheUnderlying,f_stInfoFeedBFXFAOTouchline.ExpiryDate,
                f_stInfoFeedBFXFAOTouchline.StrikePrice, f_stInfoFeedBFXFAOTouchline.OptionType,
				ref objBFXFAOAdditionalInfo);

			// Merges the feed structure with the looked-up detail into the caller's touchline
			// object. f_bNOMDFlag is passed only to this converter.
			if (-1 == m_objBFXFAOTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedBFXFAOTouchline,
				objBFXFAOAdditionalInfo, f_objTickerPlantBFXFAOTouchline, f_bNOMDFlag))
			{
				CErrorLog.WriteLog("BFXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 41);

				return -1;
			}

			return 0;
		}
        /// <summary>
        /// Converts an additional-info structure directly, with no lookup first.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedBFXFAOAdditionalInfo f_stInfoFeedBFXFAOAdditionalInfo, CTickerPlantBFXFAOAdditionalInfo f_objTickerPlantBFXFAOAdditionalInfo)
        {
            if (-1 == m_objBFXFAOAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedBFXFAOAdditionalInfo, f_objTickerPlantBFXFAOAdditionalInfo))
            {
                CErrorLog.WriteLog("BFXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 41);

                return -1;
            }
            return 0;
        }

		/// <summary>
		/// Same lookup-then-convert order as the overload above, but without the NOMD flag, so the
		/// three-argument touchline converter is called.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedBFXFAOTouchline f_stInfoFeedBFXFAOTouchline,
			CTickerPlantBFXFAOTouchline f_objTickerPlantBFXFAOTouchline)
		{
			CTickerPlantBFXFAOAdditionalInfo objBFXFAOAdditionalInfo = new CTickerPlantBFXFAOAdditionalInfo();

            m_objBFXFAOAdditionalInfo.GetBFXFAOAdditionalDetail(f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.SegmentId,
                f_stInfoFeedBFXFAOTouchline.InfoFeedMsgHeader.InstrumentType, f_stInfoFeedBFXFAOTouchline.FTCode,
                f_stInfoFeedBFXFAOTouchline.IdentifierOfTheUnderlying, f_stInfoFeedBFXFAOTouchline.ExpiryDate,
                f_stInfoFeedBFXFAOTouchline.StrikePrice, f_stInfoFeedBFXFAOTouchline.OptionType,
                ref objBFXFAOAdditionalInfo);
			
			if (-1 == m_objBFXFAOTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedBFXFAOTouchline,
				objBFXFAOAdditionalInfo, f_objTickerPlantBFXFAOTouchline))
			{
				CErrorLog.WriteLog("BFXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 41);
				return -1;
			}

			return 0;
		}
        public short ConvertStructToClassInfo(tagInfoFeedBFXIndex f_stInfoFeedBFXIndex, CTickerPlantBFXIndex f_objTickerPlantBFXIndex)
        {
            // Index records get their own detail object, filled from the index additional store
            // rather than the FAO one.
            CTickerPlantBFXIndexAdditionalInfo objBFXFAOIndexAdditionalInfo = new CTickerPlantBFXIndexAdditionalInfo();
            // The index lookup uses only segment, instrument type and FT code. As in the FAO case,
            // its result is not checked before conversion.
            m_objBFXFAOIndexAdditionalInfo.GetBFXIndexAdditionalDetail(f_stInfoFeedBFXIndex.InfoFeedMsgHeader.SegmentId,
                f_stInfoFeedBFXIndex.InfoFeedMsgHeader.InstrumentType, f_stInfoFeedBFXIndex.FTCode,
                ref objBFXFAOIndexAdditionalInfo);

            if (-1 == m_objBFXIndexInfo.ConvertStructToClassInfo(f_stInfoFeedBFXIndex, objBFXFAOIndexAdditionalInfo, f_objTickerPlantBFXIndex))
            {
                CErrorLog.WriteLog("BFXDataInfo.cs", " ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed.", 41);
                return -1;
            }
            return 0;
        }
        public short ConvertStructToClassInfo(tagInfoFeedBFXIndexAdditionalInfo f_stInfoFeedBFXIndexAdditional, CTickerPlantBFXIndexAdditionalInfo f_objTickerPlantBFXIndexAdditional)
        {
            // Converts the index additional structure directly, with no lookup first.
            if (-1 == m_objBFXFAOIndexAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedBFXIndexAdditional, f_objTickerPlantBFXIndexAdditional))
            {
                CErrorLog.WriteLog("BFXDataInfo.cs", " ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed.", 41);
                return -1;
            }

            return 0;
        }
		#endregion
		#endregion

		#region FTP Download File Related Function.
		/// <summary>
		/// Adds FAO Additional Information
		/// </summary>
		/// <param name="f_objTickerPlantBFXFAOAdditionalInfo"></param>
		/// <returns>0 if Successful else -1</returns>
		public short AddBFXFAOAdditionalInfo(CTickerPlantBFXFAOAdditionalInfo f_objTickerPlantBFXFAOAdditionalInfo)
		{
			// Stores detail in m_objBFXFAOAdditionalInfo, the same store the FAO
			// ConvertStructToClassInfo overloads read from.
			if (-1 == m_objBFXFAOAdditionalInfo.AddOrUpdateBFXFAOAdditionalDetail(
				f_objTickerPlantBFXFAOAdditionalInfo))
			{
				CErrorLog.WriteLog("BFXDataInfo.cs", "AddBFXFAOAdditionalInfo()", "AddOrUpdateBFXFAOAdditionalDetail() Failed.", 41);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Merges the pending FTP records into the main FAO store. The change hash is given the
		/// list first, then the same list is loaded with UPDATION_INFO.
		/// </summary>
		public short AddOrUpdateTempToMainBFXFAOScripFileInfo()
		{
			// Runs before the load, so the change hash is given the records before the main store
			// takes them in.
			if (-1 == m_objBFXFAOScripInfo.AddInChangeRecordsHash(
				m_objLinkListForTempBFXFAORecords))
			{
				CErrorLog.WriteLog("BFXDataInfo.cs", " AddOrUpdateTempToMainBFXFAOScripFileInfo()", "AddInChangeRecordsHash() Failed.", 41);
				return -1;
			}
			if(-1 == m_objBFXFAOScripInfo.LoadBFXFAOScripMasterFileInfo(
				m_objLinkListForTempBFXFAORecords, TransferType.UPDATION_INFO))
			{
				CErrorLog.WriteLog("BFXDataInfo.cs", " AddOrUpdateTempToMainBFXFAOScripFileInfo()", "LoadLIFFEScripMasterFileInfo() Failed.", 41);
				return -1;
			}
			// Empties the pending list only after both steps succeed. On failure, the records stay
			// and a later call reprocesses them.
			m_objLinkListForTempBFXFAORecords.DeleteAllNodes();
			return 0;
		}

		/// <summary>
		/// Returns the main store's result as it is, without logging.
		/// </summary>
		public short WriteBFXFAOScrip()
		{
			return m_objBFXFAOScripInfo.WriteBFXFAOScrip();
		}
		#endregion
		#region Write Scrip And GetStructureFromFile
		public short GetStrikePrice(String f_strSymbol, String f_strInstrument,
			String f_strOptionType, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrice)
		{
			// Returns -1 without logging when the store fails.
			if (-1 == m_objBFXFAOScripInfo.GetStrikePrice(f_strSymbol,f_strInstrument,
				f_strOptionType,f_nExpiryDate,ref f_nArrayStrikePrice))
			{
				return -1;
			}
			return 0;
		}

		public short GetInstrumentID(String f_strBFXKey, ref int f_nInstrumentID)
		{
			// Resolves the key against the FAO scrip master; GetIndexInstrumentID below resolves
			// against the index master instead.
			if (-1 == m_objBFXFAOScripInfo.GetInstrumentID(f_strBFXKey, ref f_nInstrumentID))
			{
				return -1;
			}
			return 0;
		}

		public short GetIndexInstrumentID(String f_strBFXKey, ref int f_nInstrumentID)
		{
			if (-1 == m_objBFXIndexScripInfo.GetIndexInstrumentID(f_strBFXKey, ref f_nInstrumentID))
			{
				return -1;
			}
			return 0;
		}

		public short CleanupBFX()
		{
			// Clears the main and temporary FAO stores, the touchline store and the FAO additional
			// store. The index stores, the index additional store and the pending FTP list are
			// left as they are. The result is always 0.
			m_objBFXFAOScripInfo.Cleanup();
			m_objBFXFAOTouchlineInfo.CleanUp();
			m_objTempBFXFAOScripInfo.Cleanup();
			m_objBFXFAOAdditionalInfo.CleanUp();

			return 0;
		}
		#endregion

		#region index

        /// <summary>
        /// Same parse-then-load sequence as the FAO master, applied to the main index store with
        /// ACTUAL_INFO.
        /// </summary>
        public short InitialiseBFXIndexMasterFileInfo(string f_strFileName)
        {

            CLINKLIST objLinklistBFXIndexMaster = new CLINKLIST();
            if (-1 == m_objBFXIndexScripInfo.GetBFXIndexMasterFileInfo(f_strFileName, objLinklistBFXIndexMaster))
            {
                CErrorLog.WriteLog("BFXDataInfo.cs", "InitialiseBFXIndexMasterFileInfo()", "GetBFXIndexMasterFileInfo() Failed.", 41);
                return -1;
            }

            if (-1 == m_objBFXIndexScripInfo.LoadBFXIndexMasterFileInfo(objLinklistBFXIndexMaster, TransferType.ACTUAL_INFO))
            {
                CErrorLog.WriteLog("BFXDataInfo.cs", " InitialiseBFXIndexMasterFileInfo()", " LoadBFXIndexMasterFileInfo() Failed.", 41);
                return -1;
            }
            objLinklistBFXIndexMaster.DeleteAllNodes();
            return 0;
        }

		public short GetBFXFAOIndexNames(int f_nInstrumentId, ref ArrayList f_strArrayListSymbol)
		{
			// The instrument id is passed through; the list is filled by ref.
			if (-1 == m_objBFXIndexScripInfo.GetBFXFAOIndexNames(f_nInstrumentId,ref f_strArrayListSymbol))
			{
				CErrorLog.WriteLog("BFXDataInfo.cs", "GetBFXFAOIndexNames()", "GetBFXFAOIndexNames() Failed.", 41);
				return -1;
			}
			return 0;
		}

		public short GetBFXIndexMasterRecord(String f_strSymbol, ref CTickerPlantBFXIndexMasterInfo f_objTickerPlantBFXIndexMasterInfo)
		{
			if (-1 == m_objBFXIndexScripInfo.GetBFXIndexMasterRecord(f_strSymbol, ref f_objTickerPlantBFXIndexMasterInfo))
			{
				return -1;
			}
			return 0;
		}
      
		/// <summary>
		/// Looks up by segment, instrument type and FT code. Unlike the symbol overload, the object
		/// is not passed by ref, so the store can only fill the caller's instance.
		/// </summary>
		public short GetBFXIndexMasterRecord(int f_nSegmentId, int f_nInstrumenttype,
            int f_nFTCode, CTickerPlantBFXIndexMasterInfo f_objTickerPlantBFXIndexMasterInfo)
		{
			if (-1 == m_objBFXIndexScripInfo.GetBFXIndexMasterRecord(f_nSegmentId,f_nInstrumenttype,f_nFTCode, 
				f_objTickerPlantBFXIndexMasterInfo))
			{
				return -1;
			}
			return 0;

		}

		/// <summary>
		/// Removes an entry from the index info store by segment, instrument type and FT code.
		/// </summary>
		public short DeleteBFXIndexInfoRecord(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode)
		{
			if (-1 == m_objBFXIndexInfo.DeleteBFXIndexInfoRecord(f_nSegmentId,
				f_nInstrumentType,f_nFTCode))
			{
				return -1;
			}
			return 0;
		}

        public short DeleteBFXIndexAdditionalInfoRecord(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode)
        {
            // Only f_nFTCode reaches the store; the segment and instrument-type arguments are not
            // passed on.
            if (-1 == m_objBFXFAOIndexAdditionalInfo.DeleteBFXIndexAdditionalInfo(f_nFTCode))
            {
                return -1;
            }
            return 0;
        }
		public short GetBFXIndexInfoRecord(int f_nSegmentId, int f_nInstrumentType,int f_nFTCode,
			CTickerPlantBFXIndex f_objTickerPlantBFXIndex)
		{
			// Reads from the index info store, which AddOrUpdateBFXIndexInfo fills, not from the
			// index master.
			if (-1 == m_objBFXIndexInfo.GetBFXIndexInfoRecord(f_nSegmentId, f_nInstrumentType, 
				f_nFTCode, f_objTickerPlantBFXIndex))
			{
				return -1;
			}
			return 0;
		}

		public short AddOrUpdateBFXIndexInfo(CTickerPlantBFXIndex f_objTickerPlantBFXindex)
		{
			if (-1 == m_objBFXIndexInfo.AddOrUpdateBFXIndexInfo(f_objTickerPlantBFXindex))
			{
				CErrorLog.WriteLog("BFXDataInfo.cs", " AddOrUpdateBFXIndexInfo()", " AddOrUpdateBFXIndexInfo() Failed.", 41);
				return -1;
			}
			return 0;
		}

        public short AddBFXIndexAdditionalRecord(CTickerPlantBFXIndexAdditionalInfo f_objTickerPlantBFXindexAdditional)
        {
            // Returns -1 without logging when the store fails.
            if (-1 == m_objBFXFAOIndexAdditionalInfo.AddOrUpdateBFXIndexAdditionalDetail(f_objTickerPlantBFXindexAdditional))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Here the list is not passed by ref, so the store can only add to the caller's instance.
        /// </summary>
        public short GetBFXIndexMasterInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objLinkListBFXScripMaster)
        {

            if (-1 == m_objBFXIndexScripInfo.GetBFXIndexMasterInfo(f_objTickerPlantPortFolioInfo, f_objLinkListBFXScripMaster))
            {
                return -1;
            }
            return 0;
        }
		#region UnnecessaryInForExchange

		public int GetBFXIndexMaxLastUpdateTime()
		{
			// Returns the main index store's value as it is.
			return m_objBFXIndexScripInfo.GetMaxLastUpdateTime();
		}

		public void CleanUpIndexInfo()
		{
			// Clears only the index info store; the index master and index additional stores are
			// left unchanged.
			m_objBFXIndexInfo.Cleanup();
		}
		#region INDEX FTP Part
		/// <summary>
		/// Unlike the FAO FTP path, no pending member list is kept. The parsed records are loaded
		/// into the temporary index store itself as TEMPORARY_INFO.
		/// </summary>
		public short InitialiseBFXIndexMasterFTPFileInfo(string f_strFileName)
		{
            CLINKLIST objLinklistBFXIndexMaster = new CLINKLIST();
            if (-1 == m_objTempBFXIndexScripInfo.GetBFXIndexMasterFileInfo(f_strFileName, objLinklistBFXIndexMaster))
            {
                CErrorLog.WriteLog("BFXDataInfo.cs", "InitialiseBFXIndexMasterFTPFileInfo()", "GetBFXIndexMasterFileInfo() Failed.", 41);
                return -1;
            }

            if (-1 == m_objTempBFXIndexScripInfo.LoadBFXIndexMasterFileInfo(objLinklistBFXIndexMaster, TransferType.TEMPORARY_INFO))
            {
                CErrorLog.WriteLog("BFXDataInfo.cs", " InitialiseBFXIndexMasterFTPFileInfo()", " LoadBFXIndexMasterFileInfo() Failed.", 41);
                return -1;
            }
            // Empties the local list; the records remain in the temporary index store.
            objLinklistBFXIndexMaster.DeleteAllNodes();
			return 0;
		}

		/// <summary>
		/// Reads the temporary index store, which only InitialiseBFXIndexMasterFTPFileInfo fills.
		/// </summary>
		public int GetBFXIndexTempMaxLastUpdateTime()
		{
			return m_objTempBFXIndexScripInfo.GetMaxLastUpdateTime();
		}

		public int GetBFXIndexTempMinLastUpdateTime()
		{
			return m_objTempBFXIndexScripInfo.GetMinLastUpdateTime();
		}

		public short CheckFileSizeIntegrityBFXIndex(long f_nFileSize)
		{
			// Checks against the main index store and returns its result unchanged, without
			// logging.
			return m_objBFXIndexScripInfo.CheckFileSizeIntegrity(f_nFileSize);
		}

        /// <summary>
        /// Merges the temporary index store into the main one. The records are first read back out
        /// of the temporary store, because this path keeps no pending list.
        /// </summary>
        public short AddOrUpdateTempToMainBFXIndexFileInfo()
        {
            CLINKLIST objLinklistBFXIndexMaster = new CLINKLIST();

            // Fills a new local list from the temporary index store. This list then goes through
            // the same change-hash and UPDATION_INFO load sequence as the FAO merge.
            if (-1 == m_objTempBFXIndexScripInfo.GetBFXIndexMasterInfo(objLinklistBFXIndexMaster))
            {
                CErrorLog.WriteLog("BFXDataInfo.cs", " AddOrUpdateTempToMainBFXIndexFileInfo()", "GetBFXIndexMasterInfo() Failed.", 41);
                return -1;
            }

            if (-1 == m_objBFXIndexScripInfo.AddInChangeRecordsHash(objLinklistBFXIndexMaster))
            {
                CErrorLog.WriteLog("BFXDataInfo.cs", " AddOrUpdateTempToMainBFXIndexFileInfo()", "AddInChangeRecordsHash() Failed.", 41);
                return -1;
            }
            // Runs only after the change hash succeeds. Neither the local list nor the temporary
            // store is cleared afterwards.
            if (-1 == m_objBFXIndexScripInfo.LoadBFXIndexMasterFileInfo(
                objLinklistBFXIndexMaster, TransferType.UPDATION_INFO))
            {
                CErrorLog.WriteLog("BFXDataInfo.cs", " AddOrUpdateTempToMainBFXIndexFileInfo()", "LoadBFXIndexMasterFileInfo() Failed.", 41);
                return -1;
            }
            return 0;
        }
        #region FOR WRITING

		public short WriteBFXIndex()
		{
			// Returns the main index store's result as it is.
			return m_objBFXIndexScripInfo.WriteBFXIndex();
		}

		#endregion
		#endregion
		#endregion
		#endregion

		#region private Variables
		/// <summary>
		/// Main FAO scrip store. It is loaded from the master file and updated by
		/// AddOrUpdateTempToMainBFXFAOScripFileInfo.
		/// </summary>
		private CBFXFAOScripInfo m_objBFXFAOScripInfo;
		private CBFXIndexMasterInfo m_objBFXIndexScripInfo;
		private CBFXIndexInfo m_objBFXIndexInfo;
		/// <summary>
		/// Temporary FAO store that receives FTP file records as TEMPORARY_INFO; it is read only
		/// for its update-time range.
		/// </summary>
		private CBFXFAOScripInfo m_objTempBFXFAOScripInfo;
		private CBFXFAOTouchlineInfo m_objBFXFAOTouchlineInfo;
		/// <summary>
		/// Temporary index store. It holds FTP records until AddOrUpdateTempToMainBFXIndexFileInfo
		/// reads them back.
		/// </summary>
		private CBFXIndexMasterInfo m_objTempBFXIndexScripInfo;
		private CBFXFAOAdditionalInfo m_objBFXFAOAdditionalInfo;
        private CBFXFAOIndexAdditionalInfo m_objBFXFAOIndexAdditionalInfo;
		/// <summary>
		/// Pending FAO records from the last FTP file. They are kept until a successful merge
		/// empties them.
		/// </summary>
		private CLINKLIST m_objLinkListForTempBFXFAORecords;
		#endregion
	}

	/// <summary>
	/// Holds only an int record number for a scrip and rebuilds the full scrip from the file when
	/// asked.
	/// </summary>
	public class CBFXFAOScrip
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public CBFXFAOScrip()
		{
		}

		public void UpdateBFXFAOScrip(CTickerPlantBFXScripInfo f_objTickerPlantBFXScripInfo)
		{
			// Takes the record number from the scrip detail; nothing else from the object is kept.
			m_longPositionInFile = f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nRecordNo;
		}

		public short GetBFXFAOScrip(CTickerPlantBFXScripInfo f_objTickerPlantBFXScripInfo)
		{
			// Reads the scrip at the stored record number through the shared reader from
			// GetObj_CGetBFXFAOScripFromFile. The object is passed by ref, and the read's outcome
			// is not checked, so the method always returns 0.
			CGetBFXFAOScripFromFile.GetObj_CGetBFXFAOScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantBFXScripInfo);
			// Writes the record number back after the read. This keeps it correct even if the read
			// replaced or refilled the detail.
			f_objTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nRecordNo = m_longPositionInFile;
			return 0;
		}
		#region public Variables
		/// <summary>
		/// Public and set only by UpdateBFXFAOScrip in this class; GetBFXFAOScrip reads from
		/// whatever value it holds.
		/// </summary>
		public int m_longPositionInFile;
		#endregion
	}
}
