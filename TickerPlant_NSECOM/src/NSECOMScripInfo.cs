/*
 * Forwards NSECOM FAO scrip lookups to an NSECOMFAOScripInfo instance; most methods turn a -1
 * result from it into -1 and any other result into 0. The exception is the
 * GetNSECOMFAOAllInfoLinkList overload whose list parameter is not ref. It queries the database
 * directly through the CDataLayer field and appends one CTickerPlantNSECOMFAOScripInfo per row to
 * the caller's list. The portfolio overload of GetNSECOMFAOScrip goes through that query path
 * rather than through the forwarding overload.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using TickerPlant_Common;

namespace TickerPlant_NSECOM
{
	/// <summary>
	/// Summary description for NSECOMScripInfo.
	/// </summary>
	public class NSECOMScripInfo
	{
		//declaration
		private NSECOMFAOScripInfo			m_objNSECOMFAOScripInfo ;	
		private NSECOMSPOTScripInfo		m_objNSECOMSPOTScripInfo;
		/// <summary>
		/// Rebuilt on every call of the query method; holds only the most recent SQL text.
		/// </summary>
		string								m_strQueryString			=	"";
		/// <summary>
		/// Taken from CDataLayer.DataLayer when this object is built and used for every query it
		/// runs.
		/// </summary>
		private	CDataLayer					m_objDataLayer				=	CDataLayer.DataLayer;
		/// <summary>
		/// Kept in a field between executing the query and closing it; each query call overwrites
		/// it.
		/// </summary>
		private OleDbDataReader				m_objDataReader;

		public NSECOMScripInfo()
		{
			m_objNSECOMFAOScripInfo =new NSECOMFAOScripInfo();
			m_objNSECOMSPOTScripInfo=new NSECOMSPOTScripInfo();
		}
		public short GetNSECOMInstrumentforQuickWatch(int f_nNSECOMSegmentId, int f_nNSECOMInstrumentType, ref ArrayList f_ArrayListNSECOMInstrument)
		{
			if (-1 == m_objNSECOMFAOScripInfo.GetNSECOMInstrumentforQuickWatchData (f_nNSECOMSegmentId ,f_nNSECOMInstrumentType,ref f_ArrayListNSECOMInstrument))
			{
				return -1;
			}
           
			return 0;
		}
		public short GetNSECOMSymbolforQuickWatch(string f_strInstrument, ref ArrayList f_ArrayListNSECOMSymbol)
		{
			if (-1 == m_objNSECOMFAOScripInfo.GetNSECOMSymbolforQuickWatchData (f_strInstrument,ref f_ArrayListNSECOMSymbol))
			{
				return -1;
			}
           
			return 0;
		}
		/// <summary>
		/// Failure passes through as -1; the single-statement if has no braces.
		/// </summary>
		public short GetExpiryDatesPortfolio (string f_strInstrumnetName,string f_strSymbol,string f_strOptionType,bool f_bExactmatch,ref System.Collections.ArrayList f_strArraylistExpiryDates)
		{
			if (-1 == m_objNSECOMFAOScripInfo.GetExpiryDatesPortfolio (f_strInstrumnetName,f_strSymbol,f_strOptionType,f_bExactmatch,ref f_strArraylistExpiryDates))
				return -1;
			return 0;
		}
		/// <summary>
		/// Unlike the other wrappers, returns the delegate's value unchanged rather than mapping it
		/// to 0 or -1.
		/// </summary>
		public int GetNSECOMFAOMaxLastUpdateTime()
		{
			return(m_objNSECOMFAOScripInfo.GetMaxLastUpdateTime ());
		}
		public short InitializeNSECOMFAOScripMasterFileInfo()
		{
			if (-1 == m_objNSECOMFAOScripInfo.GetNSECOMFAOScripMasterFileInfo ())
			{
				CErrorLog.WriteLog("NSECOMScripInfo.cs"," InitializeNCXFAOScripMasterFileInfo()" ," GetNCXFAOScripMasterFileInfo() Failed.",CConstants.ERROR_LOG);			
				return -1;	
			}
			
			return 0;
		}
		public short GetNSECOMFAOAllInfoLinkList ( CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListNSECOMFAOScripMaster)
		{
			if (-1 == m_objNSECOMFAOScripInfo.GetNSECOMFAOAllInfoLinkList (f_objTickerPlantPortFolioInfo,ref f_objLinkListNSECOMFAOScripMaster))
			{
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Takes the symbol as a string, while the GetNSECOMFAOScrip overload below takes it as a
		/// byte array.
		/// </summary>
		public short GetNSECOMFAOScripPortfolio (int f_nFTCode, byte[] f_btInstrument ,string f_strSymbol ,int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType ,ref CTickerPlantNSECOMFAOScripInfo f_objTickerPlantNSECOMFAOScripInfo)
		{
			if (-1 == m_objNSECOMFAOScripInfo.GetNSECOMFAOScripPortfolio( f_nFTCode  ,f_btInstrument  , f_strSymbol  ,f_nExpiryDate, f_nStrikePrice, f_btOptionType ,ref f_objTickerPlantNSECOMFAOScripInfo))
			{
				return -1;
			}
			return 0;

		}
		public short GetNSECOMFAOGetQuoteScripDataInfo( int f_nFTCode, string f_strInstrument,string f_strSymbol,int f_nExpiryDate,int f_nStrikePrice,string f_strOptionType,ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
		{
			if (-1 == m_objNSECOMFAOScripInfo.GetNSECOMFAOGetQuoteScripDataInfo ( f_nFTCode, f_strInstrument ,f_strSymbol , f_nExpiryDate ,f_nStrikePrice ,f_strOptionType,ref f_objGetQuoteScripDataInfo))
			{
				return -1;
			}
			return 0;
		}
		public short GetContractTypeRecordsPortfolio (int f_nInstrumentType ,string f_strInstrumentName ,ref CLINKLIST f_objLinkListNSECOMFAOScripMaster)
		{
			if (-1 == m_objNSECOMFAOScripInfo.GetContractTypeRecordsPortfolio (f_nInstrumentType,f_strInstrumentName ,ref  f_objLinkListNSECOMFAOScripMaster))
			{
				return -1;
			}
			return 0;
		}
		public short GetContractTypeRecordsWithSymbolPortfolio(string f_strSymbol,bool f_bExactmatch, ref CLINKLIST f_objLinkListNCXFAOScripMaster)
		{
			if (-1 == m_objNSECOMFAOScripInfo.GetContractTypeRecordsWithSymbolPortfolio(f_strSymbol,f_bExactmatch,ref f_objLinkListNCXFAOScripMaster))
			{
				CErrorLog.WriteLog("NSECOMScripInfo.cs","GetContractTypeRecordsWithSymbol()","GetNCXFAOGetQuoteScripDataInfo() Failed.",CConstants.ERROR_LOG);			
				return -1;
			}	
			return 0;
		}
		public short GetContractTypeRecordsWithSymbol(string f_strInstrumentName, string f_strSymbol,bool f_bExactmatch, ref CLINKLIST f_objLinkListNSECOMFAOScripMaster)
		{
			// The three-argument overload forwards to the four-argument
			// GetContractTypeRecordsWithSymbolPortfolio on the delegate, with the instrument name
			// added in front.
			if (-1 == m_objNSECOMFAOScripInfo.GetContractTypeRecordsWithSymbolPortfolio(f_strInstrumentName, f_strSymbol,f_bExactmatch,ref f_objLinkListNSECOMFAOScripMaster))
			{
				return -1;
			}	
			return 0;
		}
		/// <summary>
		/// The two GetExpiryDates overloads call different delegate methods: this one goes to
		/// GetExpiryDatesForQuickwatch, the next one to GetExpiryDates.
		/// </summary>
		public short GetExpiryDates(string f_strOptionType,string f_strSymbol,bool f_bExactmatch,ref System.Collections.ArrayList f_nArrayExpiryDates)
		{
			if (-1 == m_objNSECOMFAOScripInfo.GetExpiryDatesForQuickwatch (f_strOptionType,f_strSymbol,f_bExactmatch ,ref  f_nArrayExpiryDates))
			{
				return -1;
			}	
			return 0;
		}
		public short GetExpiryDates(int f_nFTCode,string f_strInstrument, byte[] f_btSymbol,ref System.Collections.ArrayList f_strArraylistExpiryDates)
		{
			if (-1 == m_objNSECOMFAOScripInfo.GetExpiryDates (f_nFTCode,f_strInstrument ,f_btSymbol ,ref  f_strArraylistExpiryDates))
				return -1;
			return 0;
		}
		public short GetContractTypeRecordsWithSymbol(string f_strSymbol, string f_strStrikePrice, string f_strOptionType,bool f_bExactmatch,ref CLINKLIST f_objLinkListNCXFAOScripMaster)
		{
			if (-1 == m_objNSECOMFAOScripInfo.GetContractTypeRecordsWithSymbol(f_strSymbol,f_strStrikePrice,f_strOptionType,f_bExactmatch,ref f_objLinkListNCXFAOScripMaster))
			{
				CErrorLog.WriteLog("NSECOMScripInfo.cs","GetContractTypeRecordsWithSymbol()","GetNCXFAOGetQuoteScripDataInfo() Failed.",CConstants.ERROR_LOG);			
				return -1;
			}	
			return 0;
		}
		public short GetNSECOMFAOScrip (int f_nFTCode, byte[] f_btInstrument ,byte[] f_btSymbol,int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType,byte f_btMarketType ,ref CTickerPlantNSECOMFAOScripInfo f_objTickerPlantNSECOMFAOScripInfo)
		{
			if (-1 == m_objNSECOMFAOScripInfo.GetNSECOMFAOScrip( f_nFTCode , f_btInstrument ,f_btSymbol , f_nExpiryDate , f_nStrikePrice , f_btOptionType ,f_btMarketType , ref f_objTickerPlantNSECOMFAOScripInfo))
			{
				return -1;
			}
			return 0;

		}
		/// <summary>
		/// Builds into a local list and assigns it to the ref argument only on success, so a
		/// failing call leaves the caller's list untouched.
		/// </summary>
		public short GetNSECOMFAOScrip ( CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo ,ref CLINKLIST f_objNSECOMFAOScripMasterLinkList)
		{
			CLINKLIST l_objNSECOMFAOScripMasterLinkList = new CLINKLIST();

			// Without ref on the list argument, this call resolves to the local database-query
			// overload below, not to the forwarding overload that takes a ref list.
			if (-1 == GetNSECOMFAOAllInfoLinkList(f_objTickerPlantPortFolioInfo ,l_objNSECOMFAOScripMasterLinkList))
			{
				return -1;
			}
			
			f_objNSECOMFAOScripMasterLinkList= l_objNSECOMFAOScripMasterLinkList;
		
			return 0;

		}

		public short GetNSECOMFAOScrip ( string f_strSymbol,int f_nExpiryDate,string f_strInstrument ,string f_strOptionType,string f_strStrikePrice,ref CTickerPlantNSECOMFAOScripInfo l_objTickerPlantNSECOMFAOScripInfo)
		{
			if (-1 == m_objNSECOMFAOScripInfo.GetNSECOMFAOScrip ( f_strSymbol ,f_nExpiryDate,f_strInstrument ,f_strOptionType,f_strStrikePrice ,ref l_objTickerPlantNSECOMFAOScripInfo))
			{
				return -1;
			}
			return 0;
		}
		public short GetNSECOMFAOAllInfoLinkList ( CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList)
		{
			// The portfolio's byte fields go through the common helper before being placed in the
			// SQL text.
			string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
			int nExpiryDate =  f_objTickerPlantPortFolioInfo.m_nExpiryDate ;
			string strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
			string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType );
			strOptionType = strOptionType.Trim();
			// After trimming, "N/A" or an empty option type becomes "XX", so such portfolios match
			// only rows whose sopttype is XX.
			if(strOptionType == "N/A" || strOptionType == "")
			{
				strOptionType="XX";
			}

			/* As there is problem in parsing data from portfolio wirte the code here ( Connection to database)
			*/

			this.m_strQueryString = ("select ninsttype,nftcode, ntoken, nasstoken, sinstname, ssymbol, nexpdate, nstrkprice, sopttype,markettype,nPrcMulti, nConMulti, sRateUnit,  ticksize,freezeq, baseprice, localtime from NCXFAOScripMaster where ssymbol like '")
									   +strSymbol +
									   ("%' and ( nexpdate = ")+nExpiryDate+
									   (" or 0 = ")+nExpiryDate+
									   (")  and (sopttype like '")+strOptionType+
									   ("' or '' = '")+strOptionType+
									   ("') and sinstname like '")+strInstrument+
									   ("'");


			// The query requires a symbol prefix match ('sym%'), an expiry equal to the given
			// value or any expiry when it is 0, and an instrument name compared with like but
			// without a wildcard.
			m_objDataReader =(OleDbDataReader) m_objDataLayer.ExecuteQuery (m_strQueryString);
			// When no reader comes back the loop is skipped and the list stays as it was, yet the
			// method still returns 0.
			if (m_objDataReader != null )
			{
				try
				{
				// Each row becomes a new object; GetInt32 throws if a column holds DBNull or a
				// non-integer type, which ends the loop with the exception after the finally block
				// runs.
				while (m_objDataReader.Read())
				{
					CTickerPlantNSECOMFAOScripInfo l_objTickerPlantNSECOMFAOScripInfo = new CTickerPlantNSECOMFAOScripInfo ();

					// The segment id is a fixed value rather than a column read from the row.
					l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 35;
					l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType  = Convert.ToInt32 (m_objDataReader .GetInt32(m_objDataReader.GetOrdinal ("ninsttype")));
					l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail .m_nFTCode = Convert.ToInt32 (m_objDataReader .GetInt32(m_objDataReader.GetOrdinal ("nftcode")));
					l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail .m_nToken = Convert.ToInt32 (m_objDataReader .GetInt32(m_objDataReader.GetOrdinal ("ntoken")));
					l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail .m_nAssetToken = Convert.ToInt32 (m_objDataReader .GetInt32(m_objDataReader.GetOrdinal ("nasstoken")));
					// ASCII yields one byte per character, so the trimmed string length is also
					// the byte count; a value longer than the destination array makes BlockCopy
					// throw.
					System.Buffer.BlockCopy (System.Text.Encoding.ASCII.GetBytes(m_objDataReader .GetValue(m_objDataReader.GetOrdinal ("sinstname")).ToString().Trim()), 0, l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail .m_btInstrumentName , 0 , (m_objDataReader .GetValue(m_objDataReader.GetOrdinal ("sinstname")).ToString().Trim().Length));
					System.Buffer.BlockCopy (System.Text.Encoding.ASCII.GetBytes(m_objDataReader .GetValue(m_objDataReader.GetOrdinal ("ssymbol")).ToString().Trim()), 0, l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail .m_btSymbol , 0 , (m_objDataReader .GetValue(m_objDataReader.GetOrdinal ("ssymbol")).ToString().Trim().Length));
					l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail .m_nExpiryDate = Convert.ToInt32((int)m_objDataReader .GetInt32(m_objDataReader.GetOrdinal ("nexpdate")));
					l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail .m_nStrikePrice = Convert.ToInt32 ( m_objDataReader .GetInt32(m_objDataReader.GetOrdinal ("nstrkprice")));
					System.Buffer.BlockCopy (System.Text.Encoding.ASCII.GetBytes(m_objDataReader .GetValue(m_objDataReader.GetOrdinal ("sopttype")).ToString().Trim()), 0, l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail .m_btOptionType , 0 , (m_objDataReader .GetValue(m_objDataReader.GetOrdinal ("sopttype")).ToString().Trim().Length));
					l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail .m_nTickSize = Convert.ToInt32 ( m_objDataReader .GetInt32(m_objDataReader.GetOrdinal ("ticksize")));
					l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail .m_nFreezeQuantity = Convert.ToInt32 ( m_objDataReader .GetInt32(m_objDataReader.GetOrdinal ("freezeq")));
					l_objTickerPlantNSECOMFAOScripInfo.m_objTickerPlantScripDetail .m_nBasePrice = Convert.ToInt32 ( m_objDataReader .GetInt32(m_objDataReader.GetOrdinal ("baseprice")));

					// Rows are appended in the order the reader returns them; nothing earlier in
					// the list is cleared.
					f_objFilteredLinkList.AddNode (l_objTickerPlantNSECOMFAOScripInfo);
				}
				}
				finally
				{
				// Runs even when a read or copy throws, so the reader is always closed and
				// disposed once it was obtained.
				m_objDataReader.Close();
                m_objDataReader.Dispose();
				}
			}
			// Returns 0 on every path that does not throw, so an empty list means either no
			// matching rows or no reader.
			return 0;
		}
	}
}
