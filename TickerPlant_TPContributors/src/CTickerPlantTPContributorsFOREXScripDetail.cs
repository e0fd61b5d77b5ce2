/*
 * Holds one FOREX contributor scrip record as public fields, with its seven text fields kept as
 * fixed-length byte arrays.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
	/// <summary>
	/// Summary description for CTickerPlantTPContributorsFOREXScripDetail.
	/// </summary>
	public class CTickerPlantTPContributorsFOREXScripDetail
	{
		public Int32 m_nFTCode; 
		public byte[] m_btSource;
		public byte[] m_btExchangeSymbol;
		public byte[] m_btCompositeSymbol;
		public Int32 m_nLastUpdateTime;
		public long m_nPriceMultiplier;
		public Int32 m_nConversionMultiplier;
		public Int32 m_nContributorCode;
		public Int32 m_nRegionCode;
		public Int32 m_nCityCode;
		public byte[] m_btDescription;
		public byte[] m_btSourceShortName;
		public byte[] m_btShortSymbol;
		public byte[] m_btUniqueSymbol;
		public Int32 m_nRecordNo;
		
		/// <summary>
		/// These lengths match the byte counts in the scrip info CopyFrom, which copies each array
		/// whole, so changing a length here needs the same change there.
		/// </summary>
		public CTickerPlantTPContributorsFOREXScripDetail()
		{
		m_btExchangeSymbol = new byte[21];
		m_btCompositeSymbol = new byte[41];
		m_btDescription = new byte[65];
		m_btSource = new byte[21];
		m_btSourceShortName = new byte[7];
		m_btShortSymbol = new byte[11];
		m_btUniqueSymbol = new byte[26];
		}
	}
}
