/*
 * Defines the FIMMDA scrip master record and touchline message as plain objects whose text fields
 * are fixed-size byte buffers, each able to copy itself from another instance. A scrip info pairs
 * a message header with a scrip detail, and a touchline carries its header, an OHLC block and its
 * quote fields directly. The constructors allocate every nested object and buffer, and both
 * CopyFrom methods write into those existing objects instead of replacing references. So any
 * reference held to a nested object sees the copied values, and both instances must be constructed
 * before a copy.
 */
using System;
using TickerPlant_Common;
namespace TickerPlant_FIMMDA
{
	public class CTickerPlantFIMMDAScripInfo
	{
		public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
		public CTickerPlantFIMMDAScripDetail m_objTickerPlantFIMMDAScripDetail;

		/// <summary>
		/// Allocating both parts here lets CopyFrom write into them, since CopyFrom never creates
		/// objects.
		/// </summary>
		public CTickerPlantFIMMDAScripInfo()
		{
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
			m_objTickerPlantFIMMDAScripDetail = new CTickerPlantFIMMDAScripDetail();
		}
		/// <summary>
		/// Overwrites this instance's header and detail in place from the source, so the source and
		/// its nested objects must not be null. Only the fields named below are copied; the rest of
		/// the detail keeps its current values.
		/// </summary>
		public void CopyFrom(CTickerPlantFIMMDAScripInfo f_objTickerPlantFIMMDAScripInfo)
		{
			// The header copies itself through its own CopyFrom, keeping this header object and
			// its identity.
			m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantMsgHeader);

			m_objTickerPlantFIMMDAScripDetail.m_nCouponRate = f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nCouponRate;
			m_objTickerPlantFIMMDAScripDetail.m_nFTCode = f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nFTCode;
			m_objTickerPlantFIMMDAScripDetail.m_nLastUpdateTime = f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nLastUpdateTime;
			m_objTickerPlantFIMMDAScripDetail.m_nMaturityDate = f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nMaturityDate;
			m_objTickerPlantFIMMDAScripDetail.m_nPriceMultiplier = f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nPriceMultiplier;

			// Byte counts equal the sizes that the detail constructor allocates, for example 11
			// for the index name and 16 for the identifier. If either array were replaced by a
			// shorter one, Buffer.BlockCopy would throw ArgumentException, and a null array would
			// throw ArgumentNullException.
			Buffer.BlockCopy(f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btIndexName, 0, m_objTickerPlantFIMMDAScripDetail.m_btIndexName, 0, 11);
			Buffer.BlockCopy(f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btIndexIdentifier, 0, m_objTickerPlantFIMMDAScripDetail.m_btIndexIdentifier, 0, 16);
			Buffer.BlockCopy(f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSource, 0, m_objTickerPlantFIMMDAScripDetail.m_btSource, 0, 31);
			Buffer.BlockCopy(f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSymbol, 0, m_objTickerPlantFIMMDAScripDetail.m_btSymbol, 0, 26);
			Buffer.BlockCopy(f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSymbolDescription, 0, m_objTickerPlantFIMMDAScripDetail.m_btSymbolDescription, 0, 101);
			// All 201 bytes of the short description are copied.
			Buffer.BlockCopy(f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btSymbolShortDescription, 0, m_objTickerPlantFIMMDAScripDetail.m_btSymbolShortDescription, 0, 201);
			Buffer.BlockCopy(f_objTickerPlantFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btTenor, 0, m_objTickerPlantFIMMDAScripDetail.m_btTenor, 0, 11);

		}
	}
	/// <summary>
	/// Numeric fields start at zero and every byte buffer starts zero-filled at the size set in the
	/// constructor.
	/// </summary>
	public class CTickerPlantFIMMDAScripDetail
	{
		public int m_nFTCode;
		public byte[] m_btSource;
		public byte[] m_btSymbol;
		public byte[] m_btSymbolDescription;
		public byte[] m_btSymbolShortDescription;
		public byte[] m_btIndexName;
		public byte[] m_btIndexIdentifier;
		public byte[] m_btTenor;
		public byte[] m_btFrequency;
		public byte[] m_btISIN;
		public long m_nMaturityDate;
		public int m_nCouponRate;
		public Int16 m_nPriceMultiplier;
		public int m_nLastUpdateTime;
		public int m_nRecordNo;

		/// <summary>
		/// These lengths are the counts that CopyFrom relies on for the buffers it copies.
		/// </summary>
		public CTickerPlantFIMMDAScripDetail()
		{
			m_btSource = new byte[31];
			m_btSymbol = new byte[26];
			m_btSymbolDescription = new byte[101];
			m_btSymbolShortDescription = new byte[201];
			m_btIndexName = new byte[11];
			m_btIndexIdentifier = new byte[16];
			m_btTenor = new byte[11];
			m_btFrequency = new byte[16];
			m_btISIN = new byte[51];
			
		}
	}
	/// <summary>
	/// Four integer rates held by a touchline; the touchline's CopyFrom copies them one field at a
	/// time.
	/// </summary>
	public class CTickerPlantFIMMDAOHLC
	{
		public int m_nOpenRate;
		public int m_nHighRate;
		public int m_nLowRate;
		public int m_nCloseRate;
	}
	/// <summary>
	/// Touchline message that reports its segment, instrument type and message code through the
	/// CGeneralMessage overrides.
	/// </summary>
	public class CTickerPlantFIMMDATouchline: CGeneralMessage
	{
		public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;

		public int m_nFTCode;
		public byte[] m_btSymbol;
		public byte[] m_btSymbolDescription;
		public byte[] m_btIndexName;
		public byte[] m_btTenor;
		public long m_nMaturityDate;
		public int m_nCouponRate;
		public int m_nBidPrice;
		public int m_nAskPrice;
		public int m_nLastTradedPrice;
		public int m_nLastTradedYield;
		public CTickerPlantFIMMDAOHLC m_objTickerPlantFIMMDAOHLC;
		
		public double m_nNetChange;
		public double m_nPercentNetChange;
		public int m_nPreviousClosePrice;
		public int m_nPreviousCloseYield;
		public Int16 m_nPriceMultiplier;
		public int m_nLastUpdateTime;
		public byte[] m_btRemarks;
		public byte[] m_btISIN;
		public int m_nResidualDaysToMaturity;
		public int m_nWeightedAvgPrice;
		public int m_nWeightedAvgYield;
		public int m_nNoOfTrades;
		public int m_nTradeValue;

		public int m_nSpreadOverGsec;
		
		public byte[] m_btRatings;

		public int m_nGSecBaseYield;

		public byte[] m_btSymbolShortDescription;
		/// <summary>
		/// Returns 26 for every touchline, whatever the header holds.
		/// </summary>
		public override int GetSegmentId()
		{
			return 26;
		}
		/// <summary>
		/// Read from the header, so it returns whatever value the header last received through
		/// construction or CopyFrom.
		/// </summary>
		public override int GetInstrumentType()
		{
			return m_objTickerPlantMsgHeader.m_nInstrumentType;
		}

        /// <summary>
        /// The enum value is cast to int, so the code follows CFIMMDAConstants.
        /// </summary>
        public override int GetMsgCode()
        {
            return (int) CFIMMDAConstants.TerminalFIMMDAMsgCode.TERMINAL_FIMMDA_TOUCHLINE_MSG_CODE;
        }

		/// <summary>
		/// Buffer sizes here must match the counts in CopyFrom, for example 151 for remarks and 21
		/// for ratings.
		/// </summary>
		public CTickerPlantFIMMDATouchline()
		{
			m_objTickerPlantFIMMDAOHLC = new CTickerPlantFIMMDAOHLC();
			m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();

			m_btSymbol = new byte[26];
			m_btSymbolDescription = new byte[101];
			m_btIndexName = new byte[11];
			m_btTenor = new byte[11];
			m_btSymbolShortDescription = new byte[201];
			m_btISIN = new byte[51];
			m_btRemarks = new byte[151];
			m_btRatings = new byte[21];
		}

		/// <summary>
		/// Copies every field this class declares from the source into this instance's existing
		/// objects and buffers. The source and all of its buffers must be non-null and at least as
		/// long as the counts used.
		/// </summary>
		public void CopyFrom(CTickerPlantFIMMDATouchline f_objTickerPlantFIMMDATouchline)
		{
			m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantFIMMDATouchline.m_objTickerPlantMsgHeader);
			
			// Each rate is copied into the existing OHLC object, so the two touchlines never share
			// one OHLC instance.
			m_objTickerPlantFIMMDAOHLC.m_nCloseRate = f_objTickerPlantFIMMDATouchline.m_objTickerPlantFIMMDAOHLC.m_nCloseRate;
			m_objTickerPlantFIMMDAOHLC.m_nHighRate = f_objTickerPlantFIMMDATouchline.m_objTickerPlantFIMMDAOHLC.m_nHighRate;
			m_objTickerPlantFIMMDAOHLC.m_nLowRate = f_objTickerPlantFIMMDATouchline.m_objTickerPlantFIMMDAOHLC.m_nLowRate;
			m_objTickerPlantFIMMDAOHLC.m_nOpenRate = f_objTickerPlantFIMMDATouchline.m_objTickerPlantFIMMDAOHLC.m_nOpenRate;
			
			m_nAskPrice = f_objTickerPlantFIMMDATouchline.m_nAskPrice;
			m_nBidPrice = f_objTickerPlantFIMMDATouchline.m_nBidPrice;
			m_nCouponRate = f_objTickerPlantFIMMDATouchline.m_nCouponRate;
			m_nFTCode = f_objTickerPlantFIMMDATouchline.m_nFTCode;

			m_nLastTradedPrice = f_objTickerPlantFIMMDATouchline.m_nLastTradedPrice;
			m_nLastTradedYield = f_objTickerPlantFIMMDATouchline.m_nLastTradedYield;
			m_nLastUpdateTime = f_objTickerPlantFIMMDATouchline.m_nLastUpdateTime;
			m_nMaturityDate = f_objTickerPlantFIMMDATouchline.m_nMaturityDate;
			m_nNetChange = f_objTickerPlantFIMMDATouchline.m_nNetChange;
			m_nPercentNetChange = f_objTickerPlantFIMMDATouchline.m_nPercentNetChange;
			m_nPreviousClosePrice = f_objTickerPlantFIMMDATouchline.m_nPreviousClosePrice;
			m_nPreviousCloseYield = f_objTickerPlantFIMMDATouchline.m_nPreviousCloseYield;
			m_nPriceMultiplier = f_objTickerPlantFIMMDATouchline.m_nPriceMultiplier;
			
			// Fixed counts match the constructor, for example 26 symbol bytes and 51 ISIN bytes,
			// and every byte is copied, trailing zeros included.
			Buffer.BlockCopy(f_objTickerPlantFIMMDATouchline.m_btIndexName, 0, m_btIndexName, 0, 11);
			Buffer.BlockCopy(f_objTickerPlantFIMMDATouchline.m_btSymbol, 0, m_btSymbol, 0, 26);
			Buffer.BlockCopy(f_objTickerPlantFIMMDATouchline.m_btSymbolDescription, 0, m_btSymbolDescription, 0, 101);
			Buffer.BlockCopy(f_objTickerPlantFIMMDATouchline.m_btTenor, 0, m_btTenor, 0, 11);
			// As in the scrip info copy, all 201 short description bytes are copied.
			Buffer.BlockCopy(f_objTickerPlantFIMMDATouchline.m_btSymbolShortDescription, 0, m_btSymbolShortDescription, 0, 201);
			Buffer.BlockCopy(f_objTickerPlantFIMMDATouchline.m_btISIN, 0, m_btISIN, 0, 51);
			Buffer.BlockCopy(f_objTickerPlantFIMMDATouchline.m_btRemarks, 0, m_btRemarks, 0, 151);
			Buffer.BlockCopy(f_objTickerPlantFIMMDATouchline.m_btRatings, 0, m_btRatings, 0, 21);
			// Trade statistics are copied after the buffers; because each step is an independent
			// assignment, the order of these steps does not affect the result.
			m_nResidualDaysToMaturity = f_objTickerPlantFIMMDATouchline.m_nResidualDaysToMaturity;
			m_nWeightedAvgPrice = f_objTickerPlantFIMMDATouchline.m_nWeightedAvgPrice;
			m_nWeightedAvgYield = f_objTickerPlantFIMMDATouchline.m_nWeightedAvgYield;
			m_nNoOfTrades = f_objTickerPlantFIMMDATouchline.m_nNoOfTrades;
			m_nTradeValue = f_objTickerPlantFIMMDATouchline.m_nTradeValue;
		
			m_nSpreadOverGsec = f_objTickerPlantFIMMDATouchline.m_nSpreadOverGsec;

			m_nGSecBaseYield = f_objTickerPlantFIMMDATouchline.m_nGSecBaseYield;
		}
	}
}
