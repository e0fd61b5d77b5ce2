/*
 * Holds the in-memory shapes of precious-metal messages: a touchline quote with its OHLC rates, a
 * scrip master record, and ten-slot batches of each. Every byte array gets a fixed length in its
 * constructor. The CopyFrom methods copy exactly those lengths with Buffer.BlockCopy, so the
 * constructor and copy sizes must match. CPreciousMetalScrip keeps only a record position and
 * rebuilds a full scrip record on demand by reading it back from a file stream through a shared
 * reader object.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_PRECIOUSMETAL
{
	/// <summary>
	/// Plain rate holder with no logic; CTickerPlantPreciousMetalTouchline.CopyFrom copies all four
	/// rates field by field.
	/// </summary>
	public class CTickerPlantPreciousMetalOHLC
	{
		public int					m_nOpenRate;					// Opening rate (price)
		public int					m_nHighRate;					// Highest rate (price)
		public int					m_nLowRate;						// Lowest Rate (price)
		public int					m_nCloseRate;					// Previous Close day's Rate 

		public CTickerPlantPreciousMetalOHLC()
		{
		}
	}

	/// <summary>
	/// Quote for one scrip, looked up by the data class through FT code and exchange symbol,
	/// carrying its own message header and OHLC rates.
	/// </summary>
	public class CTickerPlantPreciousMetalTouchline : CGeneralMessage
	{
		public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
		public CTickerPlantPreciousMetalOHLC m_objTickerPlantPreciousMetalOHLC;
		public int					m_nFTCode;						// Financial Tool Code													Constant
		public byte[]				m_btSymbol;						// Scrip Symbol
		public byte[]				m_btExchangeSymbol;				// Exchange Code (NSE, BSE, CME)										Constant
		public int					m_nContributorCode;				// It represents the Exchange Group like for NSE it is NSECASH, NSENFO			Constant
		public int					m_nRegionCode;					// It represents the Region for e.g. INDIA like code											Constant
		public int					m_nCityCode;					// It represents the City for e.g. Mumbai etc															Constant
		public double				m_nPriceMultiplier;				// By default price multiplying factor is 1.0.														Constant
		public int					m_nBidRate;						// Higest buying rate (price) so far													
		public int					m_nAskRate;						// Lowest selling rate (price) so far													
		public int					m_nLastTradedRate;				// Last traded rate (price)												
		public int					m_nNetChange;					// Last Traded Rate - Previous Close Rate
		public int					m_nPercentNetChange;			// (Last Traded Rate - Previous Close Rate) * 100 / Previous Close Rate
		public int					m_nLastTradedTime;				// time of last traded volume occurance
		public byte					m_btTickIndicator;				// static 'O' for Rise,'U' for fall and ' ' in all other cases			Constant
		public int					m_nPreviousCloseRate;			// Previous Close day's Rate

		public byte[]				m_btSymbolDescription;			// Scrip's Actual Name/ Description (best to match with symbol)
		public byte[]				m_btSourceName;					// Source Description from exchange (NSE-CASH)											Constant
		public byte[]				m_btShortSourceName;			// Short Source Description from exchange (NSE-C)										Constant 

		/// <summary>
		/// Returns 13 whatever m_nSegmentId in the header holds.
		/// </summary>
		public override int GetSegmentId()
		{
			return (13);
		}

		/// <summary>
		/// This is the only override that reads the header. The constructor creates the header, so
		/// it is not null unless a caller replaces it.
		/// </summary>
		public override int GetInstrumentType()
		{
			return(m_objTickerPlantMsgHeader.m_nInstrumentType);
		}

		/// <summary>
		/// Returns 1 regardless of the header's m_nMsgCode.
		/// </summary>
		public override int GetMsgCode()
		{
			return (1);
		}

		/// <summary>
		/// These array sizes must stay equal to the counts passed to Buffer.BlockCopy in CopyFrom.
		/// A source or target array shorter than the count makes BlockCopy throw ArgumentException.
		/// </summary>
		public CTickerPlantPreciousMetalTouchline()
		{
			m_objTickerPlantPreciousMetalOHLC = new CTickerPlantPreciousMetalOHLC();
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();

			m_btExchangeSymbol = new byte[21]; 
			m_btSymbol = new byte[21];
			m_btSymbolDescription = new byte[51];

			m_btSourceName= new byte[101];
			m_btShortSourceName= new byte[7];
		}

		/// <summary>
		/// Writes into this object's existing header, OHLC object and arrays rather than taking the
		/// source's references, so later changes to the source do not show here. Every member of
		/// the source must be non-null.
		/// </summary>
		public  void CopyFrom(CTickerPlantPreciousMetalTouchline f_objTickerPlantPreciousMetalTouchline)
		{			
			m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantPreciousMetalTouchline.m_objTickerPlantMsgHeader);
			m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantPreciousMetalTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
			m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantPreciousMetalTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
			m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantPreciousMetalTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
			m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantPreciousMetalTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
			m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantPreciousMetalTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantPreciousMetalTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
			// The version is copied as 12 bytes, so both headers' m_btMsgVersion must hold at
			// least 12.
			Buffer.BlockCopy(f_objTickerPlantPreciousMetalTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

			m_objTickerPlantPreciousMetalOHLC.m_nCloseRate = f_objTickerPlantPreciousMetalTouchline.m_objTickerPlantPreciousMetalOHLC.m_nCloseRate;
			m_objTickerPlantPreciousMetalOHLC.m_nHighRate = f_objTickerPlantPreciousMetalTouchline.m_objTickerPlantPreciousMetalOHLC.m_nHighRate;
			m_objTickerPlantPreciousMetalOHLC.m_nLowRate = f_objTickerPlantPreciousMetalTouchline.m_objTickerPlantPreciousMetalOHLC.m_nLowRate;
			m_objTickerPlantPreciousMetalOHLC.m_nOpenRate = f_objTickerPlantPreciousMetalTouchline.m_objTickerPlantPreciousMetalOHLC.m_nOpenRate;
			m_nCityCode = f_objTickerPlantPreciousMetalTouchline.m_nCityCode;
			m_nRegionCode = f_objTickerPlantPreciousMetalTouchline.m_nRegionCode;
			m_nContributorCode = f_objTickerPlantPreciousMetalTouchline.m_nContributorCode;
			m_nAskRate = f_objTickerPlantPreciousMetalTouchline.m_nAskRate;
			m_nBidRate = f_objTickerPlantPreciousMetalTouchline.m_nBidRate;
			m_nFTCode = f_objTickerPlantPreciousMetalTouchline.m_nFTCode;
			m_nLastTradedRate = f_objTickerPlantPreciousMetalTouchline.m_nLastTradedRate;
			m_nLastTradedTime = f_objTickerPlantPreciousMetalTouchline.m_nLastTradedTime;
			m_nNetChange = f_objTickerPlantPreciousMetalTouchline.m_nNetChange;
			m_nPercentNetChange = f_objTickerPlantPreciousMetalTouchline.m_nPercentNetChange;
			m_nPreviousCloseRate = f_objTickerPlantPreciousMetalTouchline.m_nPreviousCloseRate;
			m_nPriceMultiplier = f_objTickerPlantPreciousMetalTouchline.m_nPriceMultiplier;
			m_btTickIndicator = f_objTickerPlantPreciousMetalTouchline.m_btTickIndicator;
			// Each whole fixed buffer is copied, including bytes after the text, so leftovers from
			// a longer earlier value are overwritten too.
			Buffer.BlockCopy(f_objTickerPlantPreciousMetalTouchline.m_btExchangeSymbol, 0, m_btExchangeSymbol, 0, 21);
			Buffer.BlockCopy(f_objTickerPlantPreciousMetalTouchline.m_btSymbol, 0, m_btSymbol, 0, 21);
			Buffer.BlockCopy(f_objTickerPlantPreciousMetalTouchline.m_btSymbolDescription, 0, m_btSymbolDescription, 0, 51);
			Buffer.BlockCopy(f_objTickerPlantPreciousMetalTouchline.m_btSourceName, 0, m_btSourceName, 0, 101);
			Buffer.BlockCopy(f_objTickerPlantPreciousMetalTouchline.m_btShortSourceName, 0, m_btShortSourceName, 0, 7);
		}
	}

	/// <summary>
	/// Scrip master entry; CPreciousMetalScrip stores m_nRecordNo as its file position.
	/// </summary>
	public class CTickerPlantPreciousMetalScripDetail
	{
		public int m_nFTCode;						// Financial Tool Code													
		public int m_nLastUpdateTime;				// Last Update time in DateTime Format	
		public byte[] m_btSymbol;
		public byte[] m_btExchangeSymbol;
		public byte[] m_btSymbolDescription;
		public int  m_nRecordNo;

		public CTickerPlantPreciousMetalScripDetail()
		{
			m_btExchangeSymbol = new byte[21];
			m_btSymbol = new byte[21];
			m_btSymbolDescription = new byte[51];
		}
	}
	/// <summary>
	/// Pairs one message header with one scrip detail.
	/// </summary>
	public class CTickerPlantPreciousMetalScripInfo
	{
		public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
		public CTickerPlantPreciousMetalScripDetail m_objTickerPlantPreciousMetalScripDetail;

		public CTickerPlantPreciousMetalScripInfo()
		{
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
			m_objTickerPlantPreciousMetalScripDetail = new CTickerPlantPreciousMetalScripDetail();
		}

		/// <summary>
		/// Copies every detail field, including m_nRecordNo, into the existing arrays. The 21, 51
		/// and 21-byte counts must match the detail constructor's sizes.
		/// </summary>
		public  void CopyFrom(CTickerPlantPreciousMetalScripInfo f_objTickerPlantFeedPreciousMetalScripInfo)
		{						
			m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantFeedPreciousMetalScripInfo.m_objTickerPlantMsgHeader);
			m_objTickerPlantPreciousMetalScripDetail.m_nFTCode = f_objTickerPlantFeedPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nFTCode;
			m_objTickerPlantPreciousMetalScripDetail.m_nLastUpdateTime = f_objTickerPlantFeedPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nLastUpdateTime;
			Buffer.BlockCopy(f_objTickerPlantFeedPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btExchangeSymbol, 0, m_objTickerPlantPreciousMetalScripDetail.m_btExchangeSymbol, 0, 21);
			Buffer.BlockCopy(f_objTickerPlantFeedPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btSymbolDescription, 0, m_objTickerPlantPreciousMetalScripDetail.m_btSymbolDescription, 0, 51);
			Buffer.BlockCopy(f_objTickerPlantFeedPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
			Buffer.BlockCopy(f_objTickerPlantFeedPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btSymbol, 0, m_objTickerPlantPreciousMetalScripDetail.m_btSymbol,0, 21);
			m_objTickerPlantPreciousMetalScripDetail.m_nRecordNo = f_objTickerPlantFeedPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nRecordNo;
			
		}
	}

	/// <summary>
	/// Batch of scrip details in a fixed array of ten, all built up front. Nothing here keeps
	/// m_nNumberOfRecords within 0 to 10.
	/// </summary>
	public class CTickerPlantPreciousMetalMultiScripInfo
	{
		public CTickerPlantMsgHeader						m_objTickerPlantMsgHeader;			// Message Header
		public int											m_nNumberOfRecords;					// Number of records in the message
		public CTickerPlantPreciousMetalScripDetail[]		m_objTickerPlantPreciousMetalScripDetail;	// Actual Data

		public CTickerPlantPreciousMetalMultiScripInfo()
		{
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
			m_objTickerPlantPreciousMetalScripDetail = new CTickerPlantPreciousMetalScripDetail[10];
			for (int ind=0 ; ind < 10 ; ind++)
			{
				m_objTickerPlantPreciousMetalScripDetail[ind] = new CTickerPlantPreciousMetalScripDetail();
			}
		}
	}

	/// <summary>
	/// Each of the ten touchlines is built with its own header, OHLC object and arrays, so creating
	/// one batch allocates all of them at once.
	/// </summary>
	public class CTickerPlantPreciousMetalMultiTouchlineInfo
	{
		public CTickerPlantMsgHeader							m_objTickerPlantMsgHeader;					// Message Header
		public int												m_nNumberOfRecords;							// Number of records in the message
		public CTickerPlantPreciousMetalTouchline[]		m_objTickerPlantPreciousMetalTouchlineDetail;		// Actual Data

		public CTickerPlantPreciousMetalMultiTouchlineInfo()
		{
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
			m_objTickerPlantPreciousMetalTouchlineDetail = new CTickerPlantPreciousMetalTouchline[10];

			for (int ind=0; ind < 10 ; ind++)
			{
				m_objTickerPlantPreciousMetalTouchlineDetail[ind] = new CTickerPlantPreciousMetalTouchline();
			}
		}
	}


	/// <summary>
	/// Keeps only where a scrip record sits, so the full record is not held in memory between
	/// reads.
	/// </summary>
	public class CPreciousMetalScrip
	{
		/// <summary>
		/// When set by UpdatePreciousMetalScripInfo it holds an int value, so the cast back to int
		/// in GetPreciousMetalScripInfo loses nothing.
		/// </summary>
		public Int64 m_longPositionInFile;
		
		public CPreciousMetalScrip()
		{
		}
		/// <summary>
		/// Example: a detail with m_nRecordNo 42 leaves m_longPositionInFile at 42; nothing else
		/// from the record is kept.
		/// </summary>
		public void UpdatePreciousMetalScripInfo(CTickerPlantPreciousMetalScripInfo f_objTickerPlantPreciousMetalScripInfo)
		{
			m_longPositionInFile = f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nRecordNo;
		}

		/// <summary>
		/// Reads the record at the stored position into the caller's object through the shared
		/// reader, then writes the position back into m_nRecordNo. With the example above it ends
		/// at 42 whatever the read placed there.
		/// </summary>
		public void GetPreciousMetalScripInfo(CTickerPlantPreciousMetalScripInfo f_objTickerPlantPreciousMetalScripInfo)
		{
			CGetPreciousMetalScripFromFile.GetObj_CGetPreciousMetalScripFromFile().GetStructureFromFileStream(m_longPositionInFile,ref f_objTickerPlantPreciousMetalScripInfo);

			f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nRecordNo = (int)m_longPositionInFile;
		}
	}
}
