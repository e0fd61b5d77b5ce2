using System;
using System.Data;
using TickerPlant_Common;
using System.Collections;

namespace TickerPlant_BSE
{
	/// <summary>
	/// Summary description for CBSEDataInfo.
	/// All relevant Database classes are wrapped by this class. This is a facade between the database classes of the 
	/// individual services and the services logic.
	/// </summary>
	public class CBSEDataInfo
	{
		/// <summary>
		/// The instrument type the main program's portfolio keys give a BSE index: its member stocks' (BSE equity, 1),
		/// which the predefined portfolio searches expand (046's PredefinedPortFolioSearch, PREDEFINSTRUMENT_EQUITY).
		/// </summary>
		public enum BSEEQUITY_INSTRUMENT_TYPE { BSEEQINDEX = 1 }

		private CBSEEQScripInfo  m_objBSEEQScripInfo;
		private CGarnoTecMasterInfo  m_objIndexMasterInfo;
		private CGarnoTecFTCodeMasterInfo m_objGarnoTecFTCodeMasterInfo;
		private CBSEMarketBreadthMasterInfo m_objMarketBreadthMasterInfo;
		private CBSEEQMarketPictureInfo m_objBSEEQMarketPictureInfo;
		private CBSEEQAdditionalInfo m_objBSEEQAdditionalInfo;
		private CBSEEQIndexInfo m_objBSEEQIndexInfo;
		private CBSEEQIndicesInfo m_objBSEEQIndicesInfo;
		private CBSEEQINDEXAdditionalInfo m_objBSEEQIndexAdditionalInfo;
		private CTerminalBSEAnnouncementMsg m_objInfoFeedBSEAnnouncement;
		private CTerminalBSEAnnouncementRTMsg m_objInfoFeedBSEAnnouncementRT;
		/// <summary>
		/// Each of these four objects is the lock for one group of master data: scrip, index
		/// master, index FT code link, and market breadth. Calls on the same group are serialized,
		/// while calls on different groups do not block each other. Each is boxed as a new int once,
		/// when the class loads, so every instance shares the same four lock objects.
		/// </summary>
		public static object m_objMREBSEScrip = (int)1;
		public static object m_objMREBSEEQIndexMaster = (int)1;
		public static object m_objMREBSEEQIndexFTCodeLinkMaster = (int)1;
		public static object m_objMREBSEEQMB = (int)1;

		/// <summary>
		/// Constructor for the class.
		/// Creates objects of the individual classes.
		/// </summary>
		public CBSEDataInfo()
		{
			// The helpers below are instance fields, while the locks above are static. The locks
			// therefore guard data that belongs to each instance.
			m_objBSEEQScripInfo			= new CBSEEQScripInfo();
			m_objBSEEQMarketPictureInfo = new CBSEEQMarketPictureInfo();
			m_objBSEEQAdditionalInfo    = new CBSEEQAdditionalInfo();
			m_objBSEEQIndexInfo         = new CBSEEQIndexInfo();
			m_objIndexMasterInfo        = new CGarnoTecMasterInfo();
			m_objBSEEQIndicesInfo      = new CBSEEQIndicesInfo();
			m_objBSEEQIndexAdditionalInfo = new CBSEEQINDEXAdditionalInfo();
			m_objGarnoTecFTCodeMasterInfo  = new CGarnoTecFTCodeMasterInfo();
			m_objInfoFeedBSEAnnouncement = new CTerminalBSEAnnouncementMsg();
			m_objInfoFeedBSEAnnouncementRT = new CTerminalBSEAnnouncementRTMsg();
			m_objMarketBreadthMasterInfo = new CBSEMarketBreadthMasterInfo();
		}

		/// <summary>
		///	conversion method. Converts the struct information to class.
		///		tagInfoFeedBSEEQMarketPictureInfo contains all common market picture information. The stored
		///		additional information for the FT Code is fetched and used for the conversion.
		/// </summary>
		/// <param name="f_stInfoFeedBSEEQMarketPictureInfo">structure to be converted.</param>
		/// <param name="f_objTickerPlantBSEEQMarketPictureInfo">class which will carry the converted information.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short ConvertStructToClassInfo(tagInfoFeedBSEEQMarketPictureInfo  f_stInfoFeedBSEEQMarketPictureInfo, CTickerPlantBSEEQMarketPictureInfo f_objTickerPlantBSEEQMarketPictureInfo )
		{
			// The stored additional record for this FT code is fetched first, and the market
			// picture conversion below reads it. Its return value is ignored, so a code with no
			// stored record still converts with a freshly constructed additional object.
			int l_nFTCode = f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.FTCode;
			CTickerPlantBSEEQAdditional l_objTickerPlantBSEEQAdditional = new CTickerPlantBSEEQAdditional();
			m_objBSEEQAdditionalInfo.GetBSEEQAdditionalDetail(l_nFTCode,ref l_objTickerPlantBSEEQAdditional);
			// Only -1 counts as failure. Any other return value from the helper is treated as
			// success.
			if ( -1 == m_objBSEEQMarketPictureInfo.ConvertStructToClassInfo(f_stInfoFeedBSEEQMarketPictureInfo,l_objTickerPlantBSEEQAdditional,f_objTickerPlantBSEEQMarketPictureInfo) )
			{
				CErrorLog.WriteLog("BSEDataInfo.cs"," ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed.", 5 );
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Converts a feed additional-info record on its own. Nothing is stored here; the caller
		/// persists the result through AddBSEEQAdditionalInfo.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedBSEEQAdditionalInfo f_stInfoFeedBSEEQAdditionalInfo, CTickerPlantBSEEQAdditional f_objTickerPlantBSEEQAdditional)
		{
			if ( -1 == m_objBSEEQAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedBSEEQAdditionalInfo, f_objTickerPlantBSEEQAdditional) )
			{
				CErrorLog.WriteLog("BSEDataInfo.cs"," ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed.", 5 );
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// This is the no-market-depth variant. After the main conversion, a second pass merges the
		/// fetched additional record into the same output object. The order matters, because the
		/// second pass works on the object the first pass filled.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedBSEEQMarketPictureInfo  f_stInfoFeedBSEEQMarketPictureInfo, CTickerPlantBSEEQMarketPictureInfo f_objTickerPlantBSEEQMarketPictureInfo, bool f_bNoMDFlag )
		{
			// The lookup result is ignored here as well, so a missing record leaves default values
			// in the additional object.
			int l_nFTCode = f_stInfoFeedBSEEQMarketPictureInfo.MarketPictureDetail.FTCode;
			CTickerPlantBSEEQAdditional l_objTickerPlantBSEEQAdditional = new CTickerPlantBSEEQAdditional();
			m_objBSEEQAdditionalInfo.GetBSEEQAdditionalDetail(l_nFTCode,ref l_objTickerPlantBSEEQAdditional);
			if ( -1 == m_objBSEEQMarketPictureInfo.ConvertStructToClassInfo(f_stInfoFeedBSEEQMarketPictureInfo,l_objTickerPlantBSEEQAdditional,f_objTickerPlantBSEEQMarketPictureInfo,f_bNoMDFlag) )
			{
				CErrorLog.WriteLog("BSEDataInfo.cs"," ConvertStructToClassInfo()","ConvertStructToClassInfo() For No MD Failed.", 5 );
				return -1;
			}
			// The second pass runs only after the first has succeeded. If either pass fails, the
			// method returns -1, and the output may already be partly filled.
			if( -1 == m_objBSEEQMarketPictureInfo.ConvertStructToClassInfo(l_objTickerPlantBSEEQAdditional,f_objTickerPlantBSEEQMarketPictureInfo) )
			{
				CErrorLog.WriteLog("BSEDataInfo.cs"," ConvertStructToClassInfo()","ConvertStructToClassInfo() For No MD Failed.", 5 );
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Merges an already held additional record into an existing market picture object without
		/// reading any feed structure.
		/// </summary>
		public short ConvertStructToClassInfo(CTickerPlantBSEEQAdditional f_objBSEEQAdditional, CTickerPlantBSEEQMarketPictureInfo f_objTickerPlantBSEEQMarketPictureInfo)
		{
			if ( -1 == m_objBSEEQMarketPictureInfo.ConvertStructToClassInfo(f_objBSEEQAdditional,f_objTickerPlantBSEEQMarketPictureInfo))
			{
				CErrorLog.WriteLog("BSEDataInfo.cs"," ConvertStructToClassInfo()","ConvertStructToClassInfo() For No MD Failed.", 5 );
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// contains logic to add or update the market picture detail.
		/// </summary>
		/// <param name="f_objTickerPlantBSEEQMarketPictureInfo">class which conatain the market picture information.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short AddorUpdateBSEEQMarketPictureDetail(CTickerPlantBSEEQMarketPictureInfo f_objTickerPlantBSEEQMarketPictureInfo)
		{
			if(-1 == m_objBSEEQMarketPictureInfo.AddorUpdateBSEEQMarketPictureDetail(f_objTickerPlantBSEEQMarketPictureInfo))
			{
				CErrorLog.WriteLog("BSEDataInfo.cs","AddorUpdateBSEEQMarketPictureDetail()","AddorUpdateBSEEQMarketPictureDetail() Failed.", 5);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Contains logic to add the additional information.
		/// </summary>
		/// <param name="f_objTickerPlantBSEEQAdditional">Contains the additional information</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short AddBSEEQAdditionalInfo(CTickerPlantBSEEQAdditional f_objTickerPlantBSEEQAdditional)
		{
			if(-1 ==m_objBSEEQAdditionalInfo.AddOrUpdateBSEEQAdditionalDetail(f_objTickerPlantBSEEQAdditional))
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// This method a method to GetBSEEQMarketPictureRecord from the 
		/// CBSEEQMarketPictureInfo object
		/// </summary>
		/// <param name="f_nFtCode">Integer specifying the FtCode</param>
		/// <param name="f_nExistStatus">Indicates whether the record exists.</param>
		/// <param name="f_objTickerPlantBSEEQMarketPictureInfo">CTickerPlantBSEEQMarketPictureInfo of the record.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQMarketPictureRecord(int f_nFtCode,ref short f_nExistStatus,CTickerPlantBSEEQMarketPictureInfo f_objTickerPlantBSEEQMarketPictureInfo)
		{
			if ( -1 == m_objBSEEQMarketPictureInfo.GetBSEEQMarketPictureRecord(f_nFtCode, ref f_nExistStatus, f_objTickerPlantBSEEQMarketPictureInfo) )
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// This method a method to GetBSEEQAdditionalRecord from the 
		/// CBSEEQAdditionalInfo object
		/// </summary>
		/// <param name="f_nFtCode">Integer specifying the FtCode</param>
		/// <param name="f_objTickerPlantBSEEQAdditional">CTickerPlantBSEEQAdditional of the record.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQAdditionalRecord(int f_nFtCode,CTickerPlantBSEEQAdditional f_objTickerPlantBSEEQAdditional)
		{
			if ( -1 == m_objBSEEQAdditionalInfo.GetBSEEQAdditionalDetail(f_nFtCode, ref f_objTickerPlantBSEEQAdditional) )
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		///	conversion method. Converts the struct information to class.
		///		tagInfoFeedBSEEQIndex contains all common index information.
		/// </summary>
		/// <param name="f_stInfoFeedBSEEQIndex">structure to be converted.</param>
		/// <param name="f_objTickerPlantBSEEQIndex">class which will carry the converted information.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short ConvertStructToClassInfo(tagInfoFeedBSEEQIndex f_stInfoFeedBSEEQIndex, CTickerPlantBSEEQIndex f_objTickerPlantBSEEQIndex)
		{
			if (-1 == m_objBSEEQIndexInfo.ConvertStructToClassInfo(f_stInfoFeedBSEEQIndex, f_objTickerPlantBSEEQIndex))
			{
				CErrorLog.WriteLog("BSEDataInfo.cs","ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed.", 5);
				return -1;
			}
			return 0;
		}
		/// <summary>
		///	conversion method. Converts the struct information to class.
		///		tagInfoFeedBSEEQMultipleIndex contains the information of multiple indices.
		/// </summary>
		/// <param name="f_stInfoFeedBSEEQMultipleIndex">structure to be converted.</param>
		/// <param name="f_objTickerPlantBSEEQMultipleIndex">class which will carry the converted information.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short ConvertStructToClassInfo(tagInfoFeedBSEEQMultipleIndex f_stInfoFeedBSEEQMultipleIndex , CTickerPlantBSEEQMultipleIndex f_objTickerPlantBSEEQMultipleIndex)
		{
			if (-1 == m_objBSEEQIndexInfo.ConvertStructToClassInfo(f_stInfoFeedBSEEQMultipleIndex, f_objTickerPlantBSEEQMultipleIndex))
			{
				CErrorLog.WriteLog("BSEDataInfo.cs","ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed.", 5);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Method to add or update the BSEEQIndex detail
		/// </summary>
		/// <param name="f_objTickerPlantBSEEQIndexInfo">CTickerPlantBSEEQIndex containing the index information</param>
		/// <returns>0 on success and -1 on failuer.</returns>
		public short AddorUpdateBSEEQIndexDetail(CTickerPlantBSEEQIndex f_objTickerPlantBSEEQIndexInfo)
		{
			if(-1 == m_objBSEEQIndexInfo.AddorUpdateBSEEQIndexDetail(f_objTickerPlantBSEEQIndexInfo))
			{
				CErrorLog.WriteLog("BSEDataInfo.cs","AddorUpdateBSEEQIndexDetail()","AddorUpdateBSEEQIndexDetail() Failed.", 5);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Method to add or update the 
		///		BSEEQMultipleIndex detail
		/// </summary>
		/// <param name="f_objTickerPlantBSEEQMultipleIndexInfo">CTickerPlantBSEEQMultipleIndex containing the information</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short AddorUpdateBSEEQMultipleIndexDetail(CTickerPlantBSEEQMultipleIndex f_objTickerPlantBSEEQMultipleIndexInfo)
		{
			if(-1 == m_objBSEEQIndexInfo.AddorUpdateBSEEQMultipleIndexDetail(f_objTickerPlantBSEEQMultipleIndexInfo))
			{
				CErrorLog.WriteLog("BSEDataInfo.cs","AddorUpdateBSEEQMultipleIndexDetail()","AddorUpdateBSEEQMultipleIndexDetail() Failed.", 5);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// This method a method to GetBSEEQIndex from the 
		/// CBSEEQIndexInfo object
		/// </summary>
		/// <param name="f_nFTCode">Integer specifying the FtCode</param>
		/// <param name="f_nExistStatus">Indicates whether the record exists.</param>
		/// <param name="f_objTickerPlantBSEEQIndexInfo">CTickerPlantBSEEQIndex of the record.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQIndex(int f_nFTCode,ref short f_nExistStatus,CTickerPlantBSEEQIndex f_objTickerPlantBSEEQIndexInfo)
		{
			if ( -1 == m_objBSEEQIndexInfo.GetBSEEQIndexRecord(f_nFTCode, ref f_nExistStatus, f_objTickerPlantBSEEQIndexInfo) )
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Method to delete the market picture
		/// </summary>
		/// <param name="f_nFtCode">Integer specifying the detail.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short DeleteBSEEQMarketPictureRecord(int f_nFtCode, ref short f_nExistStatus)
		{
			if(-1 == m_objBSEEQMarketPictureInfo.DeleteBSEEQMarketPictureRecord(f_nFtCode, ref f_nExistStatus))
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Method to delete the BSE EQ Additional Record
		/// </summary>
		/// <param name="f_nFtCode">FT Code for which this has to be deleted</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short DeleteBSEEQAdditionalRecord(int f_nFtCode)
		{
			if(-1 == m_objBSEEQAdditionalInfo.DeleteBSEEQAdditionalInfo(f_nFtCode))
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Method to convert the struct to class
		/// </summary>
		/// <param name="f_stInfoFeedBSEEQIndicesInfo">tagInfoFeedBSEEQIndicesInfo which is to be converted</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short ConvertStructToClassInfo(tagInfoFeedBSEEQIndicesInfo f_stInfoFeedBSEEQIndicesInfo, CTerminalBSEEQIndicesInfo f_objTerminalBSEEQIndicesInfo)
		{
			// The index additional detail for this FT code is fetched before the conversion and
			// used by it. Its return value is ignored, so the conversion also runs when no detail
			// is stored.
			int  l_nFTCode = f_stInfoFeedBSEEQIndicesInfo.IndicesInfoReply.FTCode;
			CTickerPlantBSEEQIndexAdditional l_objTickerPlantBSEEQIndexAdditional = new CTickerPlantBSEEQIndexAdditional();
			m_objBSEEQIndexAdditionalInfo.GetBSEEQIndexAdditionalDetail(l_nFTCode, ref l_objTickerPlantBSEEQIndexAdditional);
			if (-1 == m_objBSEEQIndicesInfo.ConvertStructToClassInfo(f_stInfoFeedBSEEQIndicesInfo, l_objTickerPlantBSEEQIndexAdditional, f_objTerminalBSEEQIndicesInfo))
			{
				CErrorLog.WriteLog("BSEDataInfo.cs","ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed.", 5);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// This function converts the structure tagInfoFeedBSEEQIndexAdditionalInfo to CTickerPlantBSEEQIndexAdditional.
		/// </summary>
		/// <param name="f_stInfoFeedBSEEQIndexAdditionalInfo">tagInfoFeedBSEEQIndexAdditionalInfo which is to be converted</param>
		/// <param name="f_objTickerPlantBSEEQIndexAdditional">var parameter which will carry the CTickerPlantBSEEQIndexAdditional information</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short ConvertStructToClassInfo(tagInfoFeedBSEEQIndexAdditionalInfo f_stInfoFeedBSEEQIndexAdditionalInfo, CTickerPlantBSEEQIndexAdditional f_objTickerPlantBSEEQIndexAdditional)
		{
			if (-1 == m_objBSEEQIndexAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedBSEEQIndexAdditionalInfo, f_objTickerPlantBSEEQIndexAdditional))
			{
				CErrorLog.WriteLog("BSEDataInfo.cs","ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed.", 5);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// This function converts the structure tagInfoFeedBSEIndicatorResponseMsg to CTickerPlantBSEEQAdditional.
		/// </summary>
		/// <param name="f_stInfoFeedBSEEQIndicatorResponseMsg">Indicator Response Message structure which has to be converted</param>
		/// <param name="f_objTickerPlantBSEEQAdditional">var parameter which will carry the CTickerPlantBSEEQAdditional information</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short ConvertStructToClassInfo(tagInfoFeedBSEIndicatorResponseMsg f_stInfoFeedBSEEQIndicatorResponseMsg, ref CTickerPlantBSEEQAdditional f_objTickerPlantBSEEQAdditional)
		{
			if (-1 == m_objBSEEQAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedBSEEQIndicatorResponseMsg, ref f_objTickerPlantBSEEQAdditional))
			{
				CErrorLog.WriteLog("BSEDataInfo.cs","ConvertStructToClassInfo()","ConvertStructToClassInfo() Failed.", 5);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Method to add or update the indices information
		/// </summary>
		/// <param name="f_objTerminalBSEEQIndicesInfo">CTerminalBSEEQIndicesInfo containing the indices information</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short AddorUpdateBSEIndicesInfo(CTerminalBSEEQIndicesInfo f_objTerminalBSEEQIndicesInfo)
		{
			if (-1 == m_objBSEEQIndicesInfo.AddorUpdateBSEIndicesInfo(f_objTerminalBSEEQIndicesInfo))
			{
				CErrorLog.WriteLog("BSEDataInfo.cs","AddorUpdateBSEIndicesInfo()","AddorUpdateBSEIndicesInfo() Failed.", 5);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Contains logic to add or update the Index Additional Information.
		/// </summary>
		/// <param name="f_objTickerPlantBSEEQIndexAdditional">Contains the index additional information</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short AddorUpdateGarnoTecAdditionalInfo(CTickerPlantBSEEQIndexAdditional f_objTickerPlantBSEEQIndexAdditional)
		{
			if(-1 == m_objBSEEQIndexAdditionalInfo.AddOrUpdateBSEEQIndexAdditionalDetail(f_objTickerPlantBSEEQIndexAdditional))
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Contains logic to add or update the Index Additional Information.
		/// </summary>
		/// <param name="f_objTerminalBSEEQIndicesInfo">Contains the index additional information</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short AddorUpdateGarnoTecAdditionalInfo(CTerminalBSEEQIndicesInfo f_objTerminalBSEEQIndicesInfo)
		{
			if(-1 == m_objBSEEQIndexAdditionalInfo.AddOrUpdateBSEEQIndexAdditionalDetail(f_objTerminalBSEEQIndicesInfo))
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// The lookup key is segment, instrument type and FT code together. The exists flag is set
		/// by the helper and is separate from the return code.
		/// </summary>
		public short GetBSEIndicesInfoRecord(int f_nSegmentId, int f_nInstrumentType, int f_nFtCode, ref short f_nExistsFlag, CTerminalBSEEQIndicesInfo f_objTerminalBSEEQIndicesInfo)
		{
			if(-1 == m_objBSEEQIndicesInfo.GetBSEIndicesInfoRecord(f_nSegmentId, f_nInstrumentType, f_nFtCode, ref f_nExistsFlag, f_objTerminalBSEEQIndicesInfo))
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// The name is spelled as it stands and callers depend on it. Renaming it breaks them.
		/// </summary>
		public short DeleteBSEEIndiceseRecord(int f_nFtCode)
		{
			if(-1 == m_objBSEEQIndicesInfo.DeleteBSEEIndicesRecord(f_nFtCode))
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Removes only the index additional entry. The indices record is deleted separately
		/// through DeleteBSEEIndiceseRecord.
		/// </summary>
		public short DeleteBSEEIndicesAdditionalRecord(int f_nFtCode)
		{
			if(-1 == m_objBSEEQIndexAdditionalInfo.DeleteBSEEQIndexAdditionalInfo(f_nFtCode))
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// clears all the information's hold in class
		/// </summary>
		public void CleanUp()
		{
			m_objBSEEQMarketPictureInfo.Clear();
			m_objBSEEQIndexInfo.Clear();
			m_objBSEEQIndicesInfo.Clear();
			m_objBSEEQAdditionalInfo.CleanUp();
			m_objBSEEQIndexAdditionalInfo.CleanUp();
		}
		/// <summary>
		/// Function to Clean up the Index Details.
		/// </summary>
		public void CleanUpIndexInfo()
		{
			// Only the index store is cleared. Indices and index additional data are kept.
			m_objBSEEQIndexInfo.Clear();
		}
		/// <summary>
		/// Function to Fetch the Index Additional Details.
		/// </summary>
		/// <param name="f_nFtCode">FTCode for which the information is fetched.</param>
		/// <param name="l_objTickerPlantBSEEQIndexAdditional">Contaainer which will hold the Index Additional Detail</param>
		/// <returns>0 always.</returns>
		public short GetBSEEQIndexAdditionalDetail(int f_nFtCode, ref CTickerPlantBSEEQIndexAdditional l_objTickerPlantBSEEQIndexAdditional)
		{
			m_objBSEEQIndexAdditionalInfo.GetBSEEQIndexAdditionalDetail(f_nFtCode, ref l_objTickerPlantBSEEQIndexAdditional);
			return 0;
		}
		/// <summary>
		/// This function converts the structure tagInfoFeedBSEAnnouncementMsg to CTerminalBSEAnnouncementMsg.
		/// </summary>
		/// <param name="f_stInfoFeedBSEAnnouncementMsg">tagInfoFeedBSEAnnouncementMsg which is to be converted</param>
		/// <param name="f_objInfoFeedBSEAnnouncementMsg">var parameter which will carry the CTerminalBSEAnnouncementMsg information</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short ConvertStructToClassInfo(tagInfoFeedBSEAnnouncementMsg f_stInfoFeedBSEAnnouncementMsg, CTerminalBSEAnnouncementMsg f_objInfoFeedBSEAnnouncementMsg)
		{
			if (-1 == m_objInfoFeedBSEAnnouncement.ConvertStructToClassInfo(f_stInfoFeedBSEAnnouncementMsg, f_objInfoFeedBSEAnnouncementMsg))
			{
				CErrorLog.WriteLog("BSEDataInfo.cs"," ConvertStructToClassInfo()"," ConvertStructToClassInfo() Failed.", 5);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// This function converts the structure tagInfoFeedBSEAnnouncementRTMsg to CTerminalBSEAnnouncementRTMsg.
		/// </summary>
		/// <param name="f_stInfoFeedBSEAnnouncementRTMsg">tagInfoFeedBSEAnnouncementRTMsg which is to be converted</param>
		/// <param name="f_objInfoFeedBSEAnnouncementRTMsg">var parameter which will carry the CTerminalBSEAnnouncementRTMsg information</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short ConvertStructToClassInfo(tagInfoFeedBSEAnnouncementRTMsg f_stInfoFeedBSEAnnouncementRTMsg, CTerminalBSEAnnouncementRTMsg f_objInfoFeedBSEAnnouncementRTMsg)
		{
			// The real-time announcement is converted through m_objInfoFeedBSEAnnouncement, the
			// non-RT helper, and not through m_objInfoFeedBSEAnnouncementRT. The overload chosen
			// on that helper is decided by the RT structure type.
			if (-1 == m_objInfoFeedBSEAnnouncement.ConvertStructToClassInfo(f_stInfoFeedBSEAnnouncementRTMsg, f_objInfoFeedBSEAnnouncementRTMsg))
			{
				CErrorLog.WriteLog("BSEDataInfo.cs"," ConvertStructToClassInfo()"," ConvertStructToClassInfo() Failed.", 5);
				return -1;
			}
			return 0;
		}

		#region MarketBreadthFunctions.

		/// <summary>
		/// This method loads the market breadth master file for symbol search.
		/// </summary>
		/// <param name="f_strFileName">Final Loaded File Name.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short InitialiseBSEMarketBreadthMasterFileInfo(string f_strFileName)
		{
			// Loading takes the market breadth lock, so readers in this region never see a
			// half-loaded master. Any exception is logged and turned into -1, so none reaches the
			// caller.
			lock (m_objMREBSEEQMB)
			{
				try
				{
					if (-1 == m_objMarketBreadthMasterInfo.InitializeBSEMBFileInfoForSymbolSearch(f_strFileName))
					{
						CErrorLog.WriteLog("BSEDataInfo.cs", " InitialiseBSEMarketBreadthMasterFileInfo()", "LoadBSEEQMarketBreadthMasterFileInfo() Failed.", 5);
						return -1;
					}
				}
				catch (Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs", " InitialiseBSEMarketBreadthMasterFileInfo()", "InitialiseBSEMarketBreadthMasterFileInfo() Failed. Exception : " + ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}
		/// <summary>
		/// This method will check wthether the file size has got increased.
		/// </summary>
		/// <param name="f_nFileSize">Current File Size.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short CheckBSEEQMBFileSizeIntegrity(long f_nFileSize)
		{
			short l_nResult = 0;
			lock (m_objMREBSEEQMB)
			{
				try
				{
					l_nResult = m_objMarketBreadthMasterInfo.CheckFileSizeIntegrity(f_nFileSize);
				}
				catch (Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs", " CheckBSEEQMBFileSizeIntegrity()", "CheckBSEEQMBFileSizeIntegrity() Failed. Exception : " + ex.Message, 5);
					return -1;
				}
			}
			return l_nResult;
		}
		/// <summary>
		/// Method to get the Max Last Update Time
		/// </summary>
		/// <returns>Max Last Update Time.</returns>
		public int GetBSEEQMBMaxLastUpdateTime()
		{
			int l_nResult = 0;
			lock (m_objMREBSEEQMB)
			{
				try
				{
					l_nResult = m_objMarketBreadthMasterInfo.GetMaxLastUpdateTime();
				}
				catch (Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs", " GetBSEEQMBMaxLastUpdateTime()", "GetBSEEQMBMaxLastUpdateTime() Failed. Exception : " + ex.Message, 5);
					return l_nResult;
				}
			}
			return l_nResult;
		}
		/// <summary>
		/// This function retrieves the names of the market breadths.
		/// </summary>
		/// <param name="f_ArrayListBSEEQMBNames">arraylist which contains the market breadths information</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQMarketBreadthNames(ArrayList f_ArrayListBSEEQMBNames)
		{

			lock (m_objMREBSEEQMB)
			{
				try
				{
					if (-1 == m_objMarketBreadthMasterInfo.GetBSEEQMarketBreadthNames(f_ArrayListBSEEQMBNames))
					{
						return -1;
					}
				}
				catch (Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs", " GetBSEEQMarketBreadthNames()", "GetBSEEQMarketBreadthNames() Failed. Exception : " + ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}
		/// <summary>
		/// This method send the MarketBreadthMasterinformation according to the symbol specified.
		/// </summary>
		/// <param name="f_strSymbol">Contains the Symbol.</param>
		/// <param name="f_objTickerPlantEquityMarketBreadthIndicatorInfo">CTickerPlantEquityMarketBreadthIndicatorInfo which holds the MB information.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQMarketBreadthMasterRecord(string f_strSymbol, ref CTickerPlantEquityMarketBreadthIndicatorInfo f_objTickerPlantEquityMarketBreadthIndicatorInfo)
		{

			lock (m_objMREBSEEQMB)
			{
				try
				{
					if (-1 == m_objMarketBreadthMasterInfo.GetBSEEQMarketBreadthMasterRecord(f_strSymbol, ref f_objTickerPlantEquityMarketBreadthIndicatorInfo))
					{
						return -1;
					}
				}
				catch (Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs", " GetBSEEQMarketBreadthMasterRecord()", "GetBSEEQMarketBreadthMasterRecord() Failed. Exception : " + ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}
		/// <summary>
		/// This method send the MarketBreadthMasterinformation according to the FT Code specified.
		/// </summary>
		/// <param name="f_nFtCode">Contains the FT Code.</param>
		/// <param name="f_nExistStatus">Contains the ExistStatus.</param>
		/// <param name="f_objTickerPlantEquityMarketBreadthIndicatorInfo">CTickerPlantEquityMarketBreadthIndicatorInfo which holds the MB information.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQMarketBreadthMasterRecord(int f_nFtCode, ref short f_nExistStatus, ref CTickerPlantEquityMarketBreadthIndicatorInfo f_objTickerPlantEquityMarketBreadthIndicatorInfo)
		{

			lock (m_objMREBSEEQMB)
			{
				try
				{
					if (-1 == m_objMarketBreadthMasterInfo.GetBSEEQMarketBreadthMasterRecord(f_nFtCode, ref f_nExistStatus, ref f_objTickerPlantEquityMarketBreadthIndicatorInfo))
					{
						return -1;
					}
				}
				catch (Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs", " GetBSEEQMarketBreadthMasterRecord()", "GetBSEEQMarketBreadthMasterRecord()2 Failed. Exception : " + ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// This method will fill the linklist with the Market Breadth Master Entry for the respecitve portfolio.
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo">Contains the information about the portfolio for which the Equity Market Breadth Indicators should be returned.</param>
		/// <param name="f_objLinkListBSEEQIndexMaster">Linklist which has to be filled.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQMarketBreadthMasterInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objLinkListBSEEQIndexMaster)
		{

			lock (m_objMREBSEEQMB)
			{
				try
				{
					if (-1 == m_objMarketBreadthMasterInfo.GetBSEEQMarketBreadthMasterInfo(f_objTickerPlantPortFolioInfo, f_objLinkListBSEEQIndexMaster))
					{
						return -1;
					}
				}
				catch (Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs", " GetBSEEQMarketBreadthMasterInfo()", "GetBSEEQMarketBreadthMasterInfo() Failed. Exception : " + ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}
		#endregion	//	#region MarketBreadthFunctions.

		#region IndexFTCodeLinkFunctions
		/// <summary>
		/// This method will GetIndexFTCodeLinkMasterList for the specified IndexFTCode
		/// </summary>
		///<param name="f_nIndexFTCode">IndexFTCode for which the IndexFTCode Link Master List has to be filled.</param>
		/// <param name="f_objGarnoTecFTCodeLinkMasterList">List which has to be filled.</param>
		/// <returns>0 on success and -1 on Failure.</returns>
		public short GetGarnoTecFTCodeLinkMasterList(int f_nIndexFTCode, ref CLINKLIST f_objGarnoTecFTCodeLinkMasterList)
		{
			// The list is passed by ref, so the helper may replace it with a different instance.
			lock (m_objMREBSEEQIndexFTCodeLinkMaster)
			{
				try
				{
					if (-1 == m_objGarnoTecFTCodeMasterInfo.GetGarnoTecFTCodeLinkMasterList(f_nIndexFTCode, ref f_objGarnoTecFTCodeLinkMasterList))
					{
						CErrorLog.WriteLog("BSEDataInfo.cs", " GetGarnoTecFTCodeLinkMasterList()", "GetGarnoTecFTCodeLinkMasterList() Failed.", 5);
						return -1;
					}
				}
				catch (Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs", " GetGarnoTecFTCodeLinkMasterList()", "GetGarnoTecFTCodeLinkMasterList() Failed. Exception : " + ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}
		/// <summary>
		/// This method will check wthether the file size has got increased.
		/// </summary>
		/// <param name="f_nFileSize">Current File Size.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public int CheckGarnoTecFTCodeLinkFileSizeIntegrity(long f_nFileSize)
		{
			int l_nResult = 0;
			lock (m_objMREBSEEQIndexFTCodeLinkMaster)
			{
				try
				{
					l_nResult = m_objGarnoTecFTCodeMasterInfo.CheckFileSizeIntegrity(f_nFileSize);
				}
				catch (Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs", " CheckGarnoTecFTCodeLinkFileSizeIntegrity()", "CheckGarnoTecFTCodeLinkFileSizeIntegrity() Failed. Exception : " + ex.Message, 5);
					return -1;
				}
			}
			return l_nResult;
		}
		/// <summary>
		/// Method to get the Max Last Update Time
		/// </summary>
		/// <returns>Max Last Update Time.</returns>
		public int GetGarnoTecFTCodeMaxLastUpdateTime()
		{
			int l_nResult = 0;
			lock (m_objMREBSEEQIndexFTCodeLinkMaster)
			{
				try
				{
					l_nResult = m_objGarnoTecFTCodeMasterInfo.GetMaxLastUpdateTime();
				}
				catch (Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs", " GetGarnoTecFTCodeMaxLastUpdateTime()", "GetGarnoTecFTCodeMaxLastUpdateTime() Failed. Exception : " + ex.Message, 5);
					return l_nResult;
				}
			}
			return l_nResult;
		}		
	
		/// <summary>
		/// Method to get the Max Last Update Time of the temporary scrip information.
		/// </summary>
		/// <returns>Max Last Update Time.</returns>
		public int GetBSEEQTempMaxLastUpdateTime()
		{
			int l_nResult = 0;
			lock(m_objMREBSEScrip)
			{
				try
				{
					l_nResult = m_objBSEEQScripInfo.GetBSEEQTempMaxLastUpdateTime();
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQTempMaxLastUpdateTime()","GetBSEEQTempMaxLastUpdateTime() Failed. Exception : "+ex.Message, 5);
					return l_nResult;
				}
			}
			return l_nResult;	
		}

		/// <summary>
		/// Method to get the Min Last Update Time of the temporary scrip information.
		/// </summary>
		/// <returns>Min Last Update Time.</returns>
		public int GetBSEEQTempMinLastUpdateTime()
		{
			int l_nResult = 0;
			lock(m_objMREBSEScrip)
			{
				try
				{
					l_nResult = m_objBSEEQScripInfo.GetBSEEQTempMinLastUpdateTime();
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQTempMinLastUpdateTime()","GetBSEEQTempMinLastUpdateTime() Failed. Exception : "+ex.Message, 5);
					return l_nResult;
				}
			}
			return l_nResult;	
		}

		/// <summary>
		/// Method to get the Max Last Update Time
		/// </summary>
		/// <returns>Max Last Update Time.</returns>
		public int GetBSEEQMaxLastUpdateTime()
		{
			int l_nResult = 0;
			lock(m_objMREBSEScrip)
			{
				try
				{
					l_nResult = m_objBSEEQScripInfo.GetMaxLastUpdateTime();
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQMaxLastUpdateTime()","GetBSEEQMaxLastUpdateTime() Failed. Exception : "+ex.Message, 5);
					return l_nResult;
				}
			}
			return l_nResult;
		}

		/// <summary>
		/// This method retrieves the scrip records of a group.
		/// </summary>
		/// <param name="f_strGroup">Group of the scrips.</param>
		/// <param name="f_strUserEntrySymbol">Symbol entered by the user.</param>
		/// <param name="f_objBSEEQGroupRecords">Container for the records.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQGroupMasterRecords(string f_strGroup,string f_strUserEntrySymbol,ref CLINKLIST f_objBSEEQGroupRecords)
		{
			lock(m_objMREBSEScrip)
			{
				try
				{
					if(-1 == m_objBSEEQScripInfo.GetBSEEQGroupMasterRecords(f_strGroup,f_strUserEntrySymbol,ref f_objBSEEQGroupRecords))
					{
						CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQGroupMasterRecords()","GetBSEEQGroupMasterRecords() Failed.", 5);
						return -1;
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQGroupMasterRecords()","GetBSEEQGroupMasterRecords() Failed. Exception : "+ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// This function retrieves the group records.
		/// </summary>
		/// <param name="f_strArrayListGroup">arraylist to hold the group records</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEGroup(ref ArrayList f_strArrayListGroup)
		{
			lock(m_objMREBSEScrip)
			{
				try
				{
					if(-1 == m_objBSEEQScripInfo.GetBSEGroup(ref f_strArrayListGroup))
					{
						CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEGroup()","GetBSEGroup() Failed.", 5);
						return -1;
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEGroup()","GetBSEGroup() Failed. Exception : "+ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// This method will check wthether the file size has got increased.
		/// </summary>
		/// <param name="f_nFileSize">Current File Size.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public int CheckBSEScripFileSizeIntegrity(long f_nFileSize)
		{
			// The result starts at -1, unlike the other integrity checks, which start at 0. The
			// start value only matters if the try block is left without assigning it. An exception
			// returns -1 directly.
			int l_nResult = -1;
			lock(m_objMREBSEScrip)
			{
				try
				{
					l_nResult = m_objBSEEQScripInfo.CheckFileSizeIntegrity(f_nFileSize);
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," CheckBSEScripFileSizeIntegrity()","CheckBSEScripFileSizeIntegrity() Failed. Exception : "+ex.Message, 5);
					return -1;
				}
			}
			return l_nResult;
		}

		/// <summary>
		/// This function loads the scrip master for symbol lookup.
		/// </summary>
		/// <returns>0 on success and -1 on failure.</returns>
		public short InitialiseBSEEQScripMasterFileInfo(string f_strFileName)
		{
			// The scrip lock is held for the whole load, so every scrip lookup waits until loading
			// finishes.
			lock(m_objMREBSEScrip)
			{
				try
				{
					if(-1 == m_objBSEEQScripInfo.InitializeBSEEQScripMasterFileInfoForSymbolSearch(f_strFileName))
					{
						CErrorLog.WriteLog("BSEDataInfo.cs"," InitialiseBSEEQScripMasterFileInfo()","LoadBSEEQScripMasterTableInfo() Failed.", 5 );
						return -1;
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," InitialiseBSEEQScripMasterFileInfo()","InitialiseBSEEQScripMasterFileInfo() Failed. Exception : "+ex.Message, 5 );
					return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// This method will check wthether the Incremental file changes have occured
		/// </summary>
		/// <param name="f_strFileName">File Name</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short UpdateBSEEQScripMasterIncrementalFileInfo(string f_strFileName)
		{
			lock(m_objMREBSEScrip)
			{
				try
				{
					// The helper's return value is ignored. This method returns -1 only if an
					// exception is thrown, and otherwise 0.
					m_objBSEEQScripInfo.UpdateBSEEQScripMasterIncrementalFileInfo(f_strFileName);
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs", " UpdateBSEEQScripMasterIncrementalFileInfo()","UpdateBSEEQScripMasterIncrementalFileInfo() Failed. Exception : "+ex.Message, 5 );
					return -1;
				}
			}
			return 0;
		}
		#endregion //#region IndexFTCodeLinkFunctions

		#region BSEEQScrip
		/// <summary>
		/// This function retrives quickwatch info given a symbol.
		/// </summary>
		/// <param name="f_strSymbol">BSE symbol</param>
		/// <param name="f_objTickerPlantBSEEQScripInfo">BSE Scrip Container</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQQuickWatchData(string f_strSymbol, ref  CTickerPlantBSEEQScripInfo f_objTickerPlantBSEEQScripInfo)
		{
			lock(m_objMREBSEScrip)
			{
				try
				{
					if(-1 == m_objBSEEQScripInfo.GetBSEEQQuickWatchData(f_strSymbol, ref f_objTickerPlantBSEEQScripInfo))
					{
						return -1;
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQQuickWatchData()","GetBSEEQQuickWatchData() Failed. Exception : "+ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}
		/// <summary>
		/// This function retrives quickwatch info given a fticode.
		/// </summary>
		/// <param name="f_nFTCodeRequested">FT Code of the scrip</param>
		/// <param name="f_objTickerPlantBSEEQScripInfo">BSE Scrip Container</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQQuickWatchData(int f_nFTCodeRequested, ref  CTickerPlantBSEEQScripInfo f_objTickerPlantBSEEQScripInfo)
		{
			lock(m_objMREBSEScrip)
			{
				try
				{
					if(-1 == m_objBSEEQScripInfo.GetBSEEQQuickWatchData(f_nFTCodeRequested, ref f_objTickerPlantBSEEQScripInfo))
					{
						return -1;
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQQuickWatchData()","GetBSEEQQuickWatchData() Failed. Exception : "+ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}
		/// <summary>
		/// This function retrives code and  Group given a symbol.
		/// </summary>
		/// <param name="f_strSymbol">BSE symbol</param>
		/// <param name="f_nScripCode">BSE Scrip Code</param>
		/// <param name="f_strGroup">BSE Scrip Group</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQScripCodeData(string f_strSymbol, ref  int f_nScripCode, ref string f_strGroup)
		{
			lock(m_objMREBSEScrip)
			{
				try
				{
					if(-1 == m_objBSEEQScripInfo.GetBSEEQScripCodeData(f_strSymbol, ref f_nScripCode, ref f_strGroup))
					{
						return -1;
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQScripCodeData()","GetBSEEQScripCodeData() Failed. Exception : "+ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}
		/// <summary>
		/// This method retrives the Symbol List
		/// </summary>
		/// <param name="f_strArrayListSymbol">Container to store the Symbols</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQSymbol(ref  ArrayList f_strArrayListSymbol)
		{
			lock(m_objMREBSEScrip)
			{
				try
				{
					if(-1 == m_objBSEEQScripInfo.GetBSEEQSymbol(ref f_strArrayListSymbol))
					{
						CErrorLog.WriteLog("BSEDataInfo.cs","GetBSEEQSymbol()","GetBSEEQSymbol() Failed.", 5);
						return -1;
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQSymbol()","GetBSEEQSymbol() Failed. Exception : "+ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}
		/// <summary>
		/// This function retrieves the ISIN information.
		/// </summary>
		/// <param name="f_strArrayListISIN">Container to hold the isin information.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQISIN(ref  ArrayList f_strArrayListISIN)
		{
			lock(m_objMREBSEScrip)
			{
				try
				{
					if(-1 == m_objBSEEQScripInfo.GetBSEEQISIN(ref f_strArrayListISIN))
					{
						CErrorLog.WriteLog("BSEDataInfo.cs","GetBSEEQISIN()","GetBSEEQISIN() Failed.", 5);
						return -1;
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQISIN()","GetBSEEQISIN() Failed. Exception : "+ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}	
		/// <summary>
		/// This method retrives the scrip Code List.
		/// </summary>
		/// <param name="f_nArrayListScripCode">Container to store the Scrip Codes.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQScripCode(ref  ArrayList f_nArrayListScripCode)
		{
			lock(m_objMREBSEScrip)
			{
				try
				{
					if(-1 == m_objBSEEQScripInfo.GetBSEEQScripCode(ref f_nArrayListScripCode))
					{
						CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQScripCode()","GetBSEEQScripCode() Failed.", 5);
						return -1;
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQScripCode()","GetBSEEQScripCode() Failed. Exception : "+ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}
		/// <summary>
		/// This method retrives the scrip Code List.
		/// </summary>
		/// <param name="f_objSymbolScripInfo">Hashtable to hole symbol,scrip Code details</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQScripCode(Hashtable f_objSymbolScripInfo)
		{
			lock(m_objMREBSEScrip)
			{
				try
				{
					if(-1 == m_objBSEEQScripInfo.GetBSEEQScripCode(f_objSymbolScripInfo))
					{
						CErrorLog.WriteLog("BSEDataInfo.cs","GetBSEEQScripCode()","GetBSEEQScripCode() Failed.", 5);
						return -1;
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQScripCode()","GetBSEEQScripCode() Failed. Exception : "+ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// This function retrieves the symbol and group given the scrip code
		/// </summary>
		/// <param name="f_nScripCode">BSE Scrip Code</param>
		/// <param name="f_strSymbol">Contains the EQ Symbol</param>
		/// <param name="f_strGroupSeries">Group Series</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQSymbolAndGroup(int f_nScripCode,ref string f_strSymbol,ref string f_strGroupSeries)
		{
			lock(m_objMREBSEScrip)
			{
				try
				{
					if(-1 == m_objBSEEQScripInfo.GetBSEEQSymbolAndGroup(f_nScripCode, ref f_strSymbol, ref f_strGroupSeries))
					{
						CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQSymbolAndGroup()","GetBSEEQSymbolAndGroup() Failed.", 5);
						return -1;
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQSymbolAndGroup()","GetBSEEQSymbolAndGroup() Failed. Exception : "+ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// This method retrieves the scrip code and group given a symbol
		/// </summary>
		/// <param name="f_strSymbol">Contains the EQ Symbol</param>
		/// <param name="f_nScripCode">BSE Scrip Code</param>
		/// <param name="f_strGroupSeries">Group Series</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQScripCodeAndGroup(string f_strSymbol,ref int f_nScripCode,ref string f_strGroupSeries)
		{
			lock(m_objMREBSEScrip)
			{
				try
				{
					if(-1 == m_objBSEEQScripInfo.GetBSEEQScripCodeAndGroup(f_strSymbol, ref f_nScripCode, ref f_strGroupSeries))
					{
						CErrorLog.WriteLog("BSEDataInfo.cs","GetBSEEQScripCodeAndGroup()","GetBSEEQScripCodeAndGroup() Failed.", 5);
						return -1;
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQScripCodeAndGroup()","GetBSEEQScripCodeAndGroup() Failed. Exception : "+ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// This method retrieves the get quote information for the FT Code specified.
		/// </summary>
		/// <param name="f_nFTCode">Contains the FT Code.</param>
		/// <param name="f_objGetQuoteInfo">Container for the get quote information.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQgetQuoteInfo(int f_nFTCode, ref CGetQuoteScripDataInfo f_objGetQuoteInfo)
		{
			lock(m_objMREBSEScrip)
			{
				try
				{
					if(-1 == m_objBSEEQScripInfo.GetBSEEQGetQuoteInfo(f_nFTCode, ref f_objGetQuoteInfo))
					{
						CErrorLog.WriteLog("BSEDataInfo.cs","GetBSEEQgetQuoteInfo()","GetBSEEQGetQuoteInfo() Failed.", 5);
						return -1;
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQgetQuoteInfo()","GetBSEEQgetQuoteInfo() Failed. Exception : "+ ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}
		/// <summary>
		/// This method will send the Scrip  
		/// information according to the FT Code specified.
		/// </summary>
		/// <param name="f_nFTCode">Contains the FT Code.</param>
		/// <param name="f_nExistStatus">Contains the ExistStatus.</param>
		/// <param name="f_objTickerPlantBSEEQScripInfo">Contains the scrip information</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQScrip(int f_nFTCode, ref short f_nExistStatus, ref CTickerPlantBSEEQScripInfo f_objTickerPlantBSEEQScripInfo)
		{
			lock(m_objMREBSEScrip)
			{
				try
				{
					if(-1 == m_objBSEEQScripInfo.GetBSEEQScrip(f_nFTCode, ref f_nExistStatus, ref f_objTickerPlantBSEEQScripInfo))
					{
						return -1;
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQScrip()","GetBSEEQScrip() Failed. Exception : "+ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}
		/// <summary>
		/// This method will send the Scrip information in a dataset according to the FT Code specified
		/// </summary>
		/// <param name="f_nFTCode">Contains the FT Code.</param>
		/// <param name="f_dsBSEDataInfo">Contains the scrip information</param>
		/// <param name="f_strScripKey">Contains the scrip key</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQScrip(int f_nFTCode, ref DataSet f_dsBSEDataInfo,ref string f_strScripKey)
		{
			lock(m_objMREBSEScrip)
			{
				try
				{
					if(-1 == m_objBSEEQScripInfo.GetBSEEQScrip(f_nFTCode, ref f_dsBSEDataInfo,ref f_strScripKey))
					{
						return -1;
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQScrip()","GetBSEEQScrip() Failed. Exception : "+ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}
		#endregion //#region BSEEQScrip

		#region BSEPortFolioScrip
		/// <summary>
		/// This method will fill the linklist with the Scrip Master Entry for the respecitve portfolio.
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo">Contains the information about the portfolio for which the scrip master information should be returned.</param>
		/// <param name="f_objLinkListBSEEQScripMaster">Linklist which has to be filled.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objLinkListBSEEQScripMaster)
		{
			lock(m_objMREBSEScrip)
			{
				try
				{
					if(-1 == m_objBSEEQScripInfo.GetBSEEQScripInfo(f_objTickerPlantPortFolioInfo, f_objLinkListBSEEQScripMaster))
					{
						return -1;
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQScripInfo()","GetBSEEQScripInfo() Failed. Exception : "+ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}
		#endregion	//#region BSEPortFolioScrip

		#region BSENEQIndex
		/// <summary>
		/// This method will fill the hashtable with the Index Names.
		/// </summary>
		/// <param name="f_objHashTableGarnoTecNames">Hashtable which contains the Index Information.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQIndexNames(ref Hashtable f_objHashTableGarnoTecNames)
		{
			lock(m_objMREBSEEQIndexMaster)
			{
				try
				{
					if(-1 == m_objIndexMasterInfo.GetBSEEQIndexNames(ref f_objHashTableGarnoTecNames))
					{
						return -1;
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQIndexNames()","GetBSEEQIndexNames() Failed. Exception : "+ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}
		/// <summary>
		/// This method will check wthether the file size has got increased.
		/// </summary>
		/// <param name="f_nFileSize">Current File Size.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public int CheckGarnoTecFileSizeIntegrityIndex(long f_nFileSize)
		{
			int l_nResult = 0;
			lock(m_objMREBSEEQIndexMaster)
			{
				try
				{
					l_nResult = m_objIndexMasterInfo.CheckFileSizeIntegrity(f_nFileSize);
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," CheckGarnoTecFileSizeIntegrityIndex()","CheckGarnoTecFileSizeIntegrityIndex() Failed. Exception : "+ex.Message, 5);
					l_nResult = -1;
					return -1;
				}
			}
			return l_nResult;
		}
		/// <summary>
		/// This method will send the Index Master
		/// information according to the FT Code specified.
		/// </summary>
		/// <param name="f_nFtCode">Contains the FTCode.</param>
		/// <param name="f_nExistStatus">Contains the ExistStatus.</param>
		/// <param name="f_objTerminalGarnoTecMasterInfo">Contains the IndexMasterInfo</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQIndexMasterRecord(int f_nFtCode, ref short f_nExistStatus, ref CTerminalGarnoTecMasterInfo f_objTerminalGarnoTecMasterInfo)
		{
			lock(m_objMREBSEEQIndexMaster)
			{
				try
				{
					if(-1 == m_objIndexMasterInfo.GetBSEEQIndexMasterRecord(f_nFtCode, ref f_nExistStatus, ref f_objTerminalGarnoTecMasterInfo))
					{
						return -1;
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQIndexMasterRecord()","GetBSEEQIndexMasterRecord() Failed. Exception : "+ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}
		/// <summary>
		/// Method to get the Max Last Update Time
		/// </summary>
		/// <returns>Max Last Update Time.</returns>
		public int GetGarnoTecMaxLastUpdateTime()
		{
			int l_nResult = 0;
			lock(m_objMREBSEEQIndexMaster)
			{
				try
				{
					l_nResult = m_objIndexMasterInfo.GetMaxLastUpdateTime();
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetGarnoTecMaxLastUpdateTime()","GetGarnoTecMaxLastUpdateTime() Failed. Exception : "+ex.Message, 5);
					return -1;
				}
			}
			return l_nResult;
		}
		#endregion //#region BSEEQIndex

		#region BSEEQIndexMaster
		/// <summary>
		/// This method loads the index master file for symbol search.
		/// </summary>
		/// <param name="f_strFileName">Final Loaded File Name.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short InitialiseGarnoTecMasterFileInfo(string f_strFileName)
		{
			lock(m_objMREBSEEQIndexMaster)
			{
				try
				{
					if(-1 == m_objIndexMasterInfo.InitializeBSEEQIndexMasterFileInfoForSymbolSearch(f_strFileName))
					{
						CErrorLog.WriteLog("BSEDataInfo.cs"," InitialiseGarnoTecMasterFileInfo()","LoadBSEEQIndexMasterFileInfo() Failed.", 5);
						return -1;
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," InitialiseGarnoTecMasterFileInfo()","InitialiseGarnoTecMasterFileInfo() Failed. Exception : "+ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}
		/// <summary>
		/// This method will fill the linklist with the Index Master entries.
		/// </summary>
		/// <param name="f_objLinkListBSEEQIndexMaster">Linklist which has to be filled.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQIndexMasterInfo(CLINKLIST f_objLinkListBSEEQIndexMaster)
		{
			lock(m_objMREBSEEQIndexMaster)
			{
				try
				{
					if(-1 == m_objIndexMasterInfo.GetBSEEQIndexMasterInfo(f_objLinkListBSEEQIndexMaster))
					{
						return -1;
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQIndexMasterInfo()","GetBSEEQIndexMasterInfo() Failed. Exception : "+ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}
		/// <summary>
		///  This method will fill the linklist with the Index Master Entry for the respecitve portfolio.
		/// </summary>
		/// <param name="f_objTickerPlantPortFolioInfo">Contains the information about the portfolio for which the Index Master information should be returned.</param>
		/// <param name="f_objLinkListBSEEQIndexMaster">Linklist which has to be filled.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQIndexMasterInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,CLINKLIST f_objLinkListBSEEQIndexMaster)
		{
			lock(m_objMREBSEEQIndexMaster)
			{
				try
				{
					if(-1 == m_objIndexMasterInfo.GetBSEEQIndexMasterInfo(f_objTickerPlantPortFolioInfo,f_objLinkListBSEEQIndexMaster))
					{
						return -1;
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQIndexMasterInfo()","GetBSEEQIndexMasterInfo() Failed. Exception : "+ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}		
		/// <summary>
		/// This method will fill the arraylist with the Index Name.
		/// </summary>
		/// <param name="f_ArrayListBSEEQIndexMaster">Arraylist which contains the Index Information.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQIndexNames(ArrayList f_ArrayListBSEEQIndexMaster)
		{
			lock(m_objMREBSEEQIndexMaster)
			{
				try
				{
					if(-1 == m_objIndexMasterInfo.GetBSEEQIndexNames(f_ArrayListBSEEQIndexMaster))
					{
						return -1;
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQIndexNames()","GetBSEEQIndexNames() Failed. Exception : "+ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}
		/// <summary>
		/// This method will get the dataset containing the Index Master.
		/// </summary>
		/// <param name="f_DataSetBSEEQIndexMaster">Contains the dataset containing the Index Information.</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQIndexDataSet(ref DataSet f_DataSetBSEEQIndexMaster)
		{
			lock(m_objMREBSEEQIndexMaster)
			{
				try
				{
					if(-1 == m_objIndexMasterInfo.GetBSEEQIndexDataSet(ref f_DataSetBSEEQIndexMaster))
					{
						return -1;
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQIndexDataSet()","GetBSEEQIndexDataSet() Failed. Exception : "+ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}
		/// <summary>
		/// This method will send the Index Master
		/// information according to the Symbol specified.
		/// </summary>
		/// <param name="f_strSymbol">Contains the Symbol.</param>
		/// <param name="f_objTerminalGarnoTecMasterInfo">Contains the IndexMasterInfo</param>
		/// <returns>0 on success and -1 on failure.</returns>
		public short GetBSEEQIndexMasterRecord(string f_strSymbol, ref CTerminalGarnoTecMasterInfo f_objTerminalGarnoTecMasterInfo)
		{
			lock(m_objMREBSEEQIndexMaster)
			{
				try
				{
					if(-1 == m_objIndexMasterInfo.GetBSEEQIndexMasterRecord(f_strSymbol, ref f_objTerminalGarnoTecMasterInfo))
					{
						return -1;
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEDataInfo.cs"," GetBSEEQIndexMasterRecord()","GetBSEEQIndexMasterRecord() Failed. Exception : "+ex.Message, 5);
					return -1;
				}
			}
			return 0;
		}
		#endregion	//#region BSEEQIndexMaster
	}
}
