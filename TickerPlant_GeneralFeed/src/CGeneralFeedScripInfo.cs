/*
 * Keeps the general-feed scrip master tables for money markets, RBI reference rate and commodity
 * in step with a binary incremental file, and answers lookups by handing them to three per-feed
 * helper objects built in the constructor. UpdateScripMasterIncrementalFileInfo reads the file one
 * fixed-size record at a time and sends each record to the table chosen by its instrument type. It
 * replaces any row with the same nFTCode and tracks the lowest and highest LastUpdateTime per
 * feed. The Temp getters report those values, so they mean something only after that method has
 * run. The three source-name lookups share one cache hashtable, and most other public methods just
 * forward a call and fold its result into 0 or -1.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections;
using System.Text;


using TickerPlant_Common;
using System.Data;

namespace TickerPlant_GeneralFeed
{
	public class CGeneralFeedScripInfo
	{
		/// <summary>
		/// Shared reader field that every query in this class reuses; each use closes and disposes
		/// it before the next query is issued.
		/// </summary>
		private OleDbDataReader m_objDataReader;
		/// <summary>
		/// Source-name cache shared by all three feeds, keyed by instrument type digits followed by
		/// the trimmed source, so type 5 with source "ABC " gives key "5ABC"; values are
		/// CTickerPlantLongShortSourceInfo byte buffers.
		/// </summary>
		private Hashtable m_objSourceNameHashtable = new Hashtable();

		/// <summary>
		/// Non-temp helper for money markets: all forwarded money-market lookups and the
		/// money-market source-name fallback go through this instance.
		/// </summary>
		private CGeneralFeedMoneyMarketsScripInfo m_objGeneralFeedMoneyMarketsScripInfo;
		private CGeneralFeedMoneyMarketsScripInfo m_objTempGeneralFeedMoneyMarketsScripInfo;

		private CLINKLIST m_objLinkListForTempGeneralFeedMoneyMarketsRecords;

		/// <summary>
		/// Helper for the RBI reference-rate feed; the FOREX instrument-name lookups are also
		/// served by this instance.
		/// </summary>
		private CGeneralFeedRBIRefRateScripInfo m_objGeneralFeedRBIRefRateScripInfo;
		private CGeneralFeedRBIRefRateScripInfo m_objTempGeneralFeedRBIRefRateScripInfo;

		private CLINKLIST m_objLinkListForTempGeneralFeedRBIRefRateRecords;

		/// <summary>
		/// Helper for the commodity feed; every mandi and commodity lookup below is forwarded to
		/// it.
		/// </summary>
		private CGeneralFeedCommodityScripInfo m_objGeneralFeedCommodityScripInfo;
		private CGeneralFeedCommodityScripInfo m_objTempGeneralFeedCommodityScripInfo;

		private CLINKLIST m_objLinkListForTempGeneralFeedCommodityRecords;

		/// <summary>
		/// Per-feed lowest and highest LastUpdateTime from the last incremental file; all six are
		/// reset to 0 at the start of each update, and 0 means no record of that type was seen.
		/// </summary>
		private int m_nMaxMoneyMarketTempLastUpdatetime = 0;
		private int m_nMinMoneyMarketTempLastUpdatetime = 0;
		private int m_nMaxRBIRefRateTempLastUpdatetime = 0;
		private int m_nMinRBIRefRateTempLastUpdatetime = 0;
		private int m_nMaxCommodityTempLastUpdatetime = 0;
		private int m_nMinCommodityTempLastUpdatetime = 0;

		/// <summary>
		/// Returns the value from the most recent UpdateScripMasterIncrementalFileInfo run, or 0
		/// before any run.
		/// </summary>
		public int GetMoneyMarketTempMaxLastUpdateTime()
		{
			return m_nMaxMoneyMarketTempLastUpdatetime;
		}

		public int GetMoneyMarketTempMinLastUpdateTime()
		{
			return m_nMinMoneyMarketTempLastUpdatetime;
		}

		public int GetRBIRefRateTempMaxLastUpdateTime()
		{
			return m_nMaxRBIRefRateTempLastUpdatetime;
		}

		public int GetRBIRefRateTempMinLastUpdateTime()
		{
			return m_nMinRBIRefRateTempLastUpdatetime;
		}

		public int GetCommodityTempMaxLastUpdateTime()
		{
			return m_nMaxCommodityTempLastUpdatetime;
		}

		public int GetCommodityTempMinLastUpdateTime()
		{
			return m_nMinCommodityTempLastUpdatetime;
		}

		/// <summary>
		/// Holds the SQL text of the current step; each select, delete and insert overwrites it.
		/// </summary>
		private string m_strQueryString = "";
		/// <summary>
		/// Shared data-layer instance; every query here goes through ExecuteQuery and its result is
		/// cast to OleDbDataReader.
		/// </summary>
		private CDataLayer m_objDataLayer = CDataLayer.DataLayer;

		/// <summary>
		/// Builds the main and temp helper objects and list for each feed, so later calls can
		/// forward without null checks on these fields.
		/// </summary>
		public CGeneralFeedScripInfo()
		{
			m_objGeneralFeedMoneyMarketsScripInfo = new CGeneralFeedMoneyMarketsScripInfo();
			m_objTempGeneralFeedMoneyMarketsScripInfo = new CGeneralFeedMoneyMarketsScripInfo();
			m_objLinkListForTempGeneralFeedMoneyMarketsRecords = new CLINKLIST();

			m_objGeneralFeedRBIRefRateScripInfo = new CGeneralFeedRBIRefRateScripInfo();
			m_objTempGeneralFeedRBIRefRateScripInfo = new CGeneralFeedRBIRefRateScripInfo();
			m_objLinkListForTempGeneralFeedRBIRefRateRecords = new CLINKLIST();

			m_objGeneralFeedCommodityScripInfo = new CGeneralFeedCommodityScripInfo();
			m_objTempGeneralFeedCommodityScripInfo = new CGeneralFeedCommodityScripInfo();
			m_objLinkListForTempGeneralFeedCommodityRecords = new CLINKLIST();
		}

		/// <summary>
		/// Copies the message header and the text and id parts of the scrip detail from the
		/// marshalled struct into the class form the ticker plant uses. Numeric fields such as
		/// StrikePrice, dates and lot sizes are not copied here.
		/// </summary>
		short ConvertStructToClassInfo(tagInfoFeedGeneralFeedScripInfo f_stInfoFeedGeneralFeedScripInfo, CTickerPlantGeneralFeedScripInfo f_objTickerPlantGeneralFeedScripInfo)
		{
			f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedGeneralFeedScripInfo.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedGeneralFeedScripInfo.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedGeneralFeedScripInfo.InfoFeedMsgHeader.MsgCategory;
			f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedGeneralFeedScripInfo.InfoFeedMsgHeader.MsgCode;
			f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedGeneralFeedScripInfo.InfoFeedMsgHeader.MsgTimeStamp;
			// Each BlockCopy moves a fixed byte count. Both the struct array and the class array
			// must be at least that long, or Buffer.BlockCopy throws ArgumentException.
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
			f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedGeneralFeedScripInfo.InfoFeedMsgHeader.MsgLength;

			f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nFTCode = f_stInfoFeedGeneralFeedScripInfo.ScripDetail.FTCode;
			// The counts (21, 7, 26 and so on) are byte widths of each text field; they must match
			// the field sizes declared on both sides when either layout changes.
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.Source, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSource, 0, 21);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.SourceShortName, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSourceShortName, 0, 7);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.Symbol, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSymbol, 0, 26);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.ShortSymbol, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btShortSymbol, 0, 11);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.DisplaySymbol, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btDisplaySymbol, 0, 26);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.LongDescription, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btLongDescription, 0, 51);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.ShortDescription, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btShortDescription, 0, 26);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.IssuerName, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btIssuerName, 0, 31);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.IssuerDesc, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btIssuerDesc, 0, 51);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.Instrument, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btInstrument, 0, 7);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.Series, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSeries, 0, 3);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.MarketType, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btMarketType, 0, 5);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.OptionType, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btOptionType, 0, 3);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.ISIN, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btISIN, 0, 51);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.Tenor, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btTenor, 0, 21);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.Ratings, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btRatings, 0, 51);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.SettlementIndicator, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSettlementIndicator, 0, 5);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.BookIndicator, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btBookIndicator, 0, 5);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.DailyPriceRange, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btDailyPriceRange, 0, 51);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.UnderlyingName, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btUnderlyingName, 0, 11);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.SectorOrGroup, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSectorOrGroup, 0, 51);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.Category, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btCategory, 0, 51);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.SubCategory, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btSubCategory, 0, 51);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.Grade, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btGrade, 0, 51);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.TradingUnit, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btTradingUnit, 0, 41);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.DeliveryUnit, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btDeliveryUnit, 0, 41);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.ArrivalUnit, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btArrivalUnit, 0, 41);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.PriceQuotationUnit, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btPriceQuotationUnit, 0, 41);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.MandiName, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btMandiName, 0, 51);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.Location, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btLocation, 0, 51);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.CountryName, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btCountryName, 0, 51);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.CompanyName, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btCompanyName, 0, 51);
			Buffer.BlockCopy(f_stInfoFeedGeneralFeedScripInfo.ScripDetail.CouponFrequency, 0, f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_btCouponFrequency, 0, 13);
			// Trailing integer fields that identify the related segment and instrument type and
			// carry the creation and update stamps used for the min and max tracking.
			f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nRelatedSegmentId = f_stInfoFeedGeneralFeedScripInfo.ScripDetail.RelatedSegmentId;
			f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nRelatedInstrumentType = f_stInfoFeedGeneralFeedScripInfo.ScripDetail.RelatedInstrumentType;
			f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nCreationTime = f_stInfoFeedGeneralFeedScripInfo.ScripDetail.CreationTime;
			f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nLastUpdateTime = f_stInfoFeedGeneralFeedScripInfo.ScripDetail.LastUpdateTime;
			f_objTickerPlantGeneralFeedScripInfo.m_objTickerPlantScripDetail.m_nUpdateFlag = f_stInfoFeedGeneralFeedScripInfo.ScripDetail.UpdateFlag;
			// Returns 0 on every path; a failure shows up only as an exception from a copy.
			return 0;
		}

		/// <summary>
		/// Returns 0 when the file length is a whole number of marshalled records and -1 otherwise.
		/// With a record size R, a file of 3R bytes passes, 3R+5 fails, and an empty file passes.
		/// </summary>
		public short CheckFileSizeIntegrity(long f_nFileSize)
		{
			if (f_nFileSize % Marshal.SizeOf(new tagInfoFeedGeneralFeedScripInfo()) != 0)
				return -1;
			else
				return 0;
		}

		/// <summary>
		/// Resolves short and long source names for the RBI reference-rate feed, first from the
		/// shared cache and then from the RBI helper, caching the answer. Returns -1 only when the
		/// helper lookup fails.
		/// </summary>
		public short GetGeneralFeedRBIRefRateSourceShortName(int f_nInstType, string f_strSource, ref string f_strSourceShortName, ref string f_strSourceLongName)
		{
			// A null source throws here on Trim before any lookup; the key is the same
			// concatenation used for storing below.
			if (m_objSourceNameHashtable.Contains(f_nInstType.ToString().Trim()+f_strSource.Trim()))
			{
				CTickerPlantLongShortSourceInfo l_objTickerPlantLongShortSourceInfo = ((CTickerPlantLongShortSourceInfo)m_objSourceNameHashtable[f_nInstType.ToString().Trim() + f_strSource.Trim()]);
				// Cached names are stored as byte buffers, so trailing nulls are stripped to get
				// back the plain strings.
				f_strSourceShortName = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantLongShortSourceInfo.m_btSourceShortName);
				f_strSourceLongName = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantLongShortSourceInfo.m_btLongSourceName);
			}
			else
			{
				// The helper is consulted only when the type matches this feed; for any other type
				// the caller's incoming ref values are cached as they are.
				if (f_nInstType == CCommonVariables.g_nInstGeneralFEEDTYPERBIREFRATE)
				{
					if (-1 == m_objGeneralFeedRBIRefRateScripInfo.GetGeneralFeedRBIRefRateSourceShortName(f_strSource, ref f_strSourceShortName, ref f_strSourceLongName))
					{
						CErrorLog.WriteLog("GeneralFeedScripInfo.cs", " GetGeneralFeedSourceShortName()", " GetGeneralFeedRBIRefRateSourceShortName() Failed.", 30);
						return -1;
					}
				}
				// Encoding.ASCII gives one byte per character, so the byte count equals the string
				// Length. The cache buffers must be at least that long, and a null name throws
				// here before anything is cached.
				CTickerPlantLongShortSourceInfo l_objTickerPlantLongShortSourceInfo = new CTickerPlantLongShortSourceInfo();
				Buffer.BlockCopy(Encoding.ASCII.GetBytes(f_strSourceShortName), 0, l_objTickerPlantLongShortSourceInfo.m_btSourceShortName, 0, f_strSourceShortName.Length);
				Buffer.BlockCopy(Encoding.ASCII.GetBytes(f_strSourceLongName), 0, l_objTickerPlantLongShortSourceInfo.m_btLongSourceName, 0, f_strSourceLongName.Length);
				// Checked again before Add because Hashtable.Add throws on a duplicate key.
				if (!m_objSourceNameHashtable.Contains(f_nInstType.ToString().Trim() + f_strSource.Trim()))
				{
					m_objSourceNameHashtable.Add(f_nInstType.ToString().Trim() + f_strSource.Trim(), l_objTickerPlantLongShortSourceInfo);
				}
			}
			// Returns 0 both for a cache hit and for a freshly cached miss.
			return 0;
		}

		/// <summary>
		/// Same cache-then-helper flow as the RBI variant, using the commodity helper and type;
		/// entries land in the same shared hashtable.
		/// </summary>
		public short GetGeneralFeedCommoditySourceShortName(int f_nInstType, string f_strSource, ref string f_strSourceShortName, ref string f_strSourceLongName)
		{
			if (m_objSourceNameHashtable.Contains(f_nInstType.ToString().Trim()+f_strSource.Trim()))
			{
				CTickerPlantLongShortSourceInfo l_objTickerPlantLongShortSourceInfo = ((CTickerPlantLongShortSourceInfo)m_objSourceNameHashtable[f_nInstType.ToString().Trim() + f_strSource.Trim()]);
				f_strSourceShortName = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantLongShortSourceInfo.m_btSourceShortName);
				f_strSourceLongName = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantLongShortSourceInfo.m_btLongSourceName);
			}
			else
			{
				// Only the commodity type reaches the commodity helper; other types cache whatever
				// names the caller passed in.
				if (f_nInstType == CCommonVariables.g_nInstGeneralFEEDTYPECOMMODITY)
				{
					if (-1 == m_objGeneralFeedCommodityScripInfo.GetGeneralFeedCommoditySourceShortName(f_strSource, ref f_strSourceShortName, ref f_strSourceLongName))
					{
						CErrorLog.WriteLog("GeneralFeedScripInfo.cs", " GetGeneralFeedSourceShortName()", " GetGeneralFeedCommoditySourceShortName() Failed.", 30);
						return -1;
					}
				}
				CTickerPlantLongShortSourceInfo l_objTickerPlantLongShortSourceInfo = new CTickerPlantLongShortSourceInfo();
				Buffer.BlockCopy(Encoding.ASCII.GetBytes(f_strSourceShortName), 0, l_objTickerPlantLongShortSourceInfo.m_btSourceShortName, 0, f_strSourceShortName.Length);
				Buffer.BlockCopy(Encoding.ASCII.GetBytes(f_strSourceLongName), 0, l_objTickerPlantLongShortSourceInfo.m_btLongSourceName, 0, f_strSourceLongName.Length);
				if (!m_objSourceNameHashtable.Contains(f_nInstType.ToString().Trim() + f_strSource.Trim()))
				{
					m_objSourceNameHashtable.Add(f_nInstType.ToString().Trim() + f_strSource.Trim(), l_objTickerPlantLongShortSourceInfo);
				}
			}
			return 0;
		}

		/// <summary>
		/// Same cache-then-helper flow for money markets; because the key starts with the type, the
		/// three feeds do not overwrite each other's entries for the same source text.
		/// </summary>
		public short GetGeneralFeedMoneyMarketsSourceShortName(int f_nInstType, string f_strSource, ref string f_strSourceShortName, ref string f_strSourceLongName)
		{
			if (m_objSourceNameHashtable.Contains(f_nInstType.ToString().Trim() + f_strSource.Trim()))
			{
				CTickerPlantLongShortSourceInfo l_objTickerPlantLongShortSourceInfo = ((CTickerPlantLongShortSourceInfo)m_objSourceNameHashtable[f_nInstType.ToString().Trim() + f_strSource.Trim()]);
				f_strSourceShortName = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantLongShortSourceInfo.m_btSourceShortName);
				f_strSourceLongName = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantLongShortSourceInfo.m_btLongSourceName);
			}
			else
			{
				// Only the money-market type reaches the helper; a helper result of -1 is logged
				// and returned without caching.
				if (f_nInstType == CCommonVariables.g_nInstGeneralFEEDTYPEMM)
				{
					if (-1 == m_objGeneralFeedMoneyMarketsScripInfo.GetGeneralFeedMoneyMarketsSourceShortName(f_strSource, ref f_strSourceShortName, ref f_strSourceLongName))
					{
						CErrorLog.WriteLog("GeneralFeedScripInfo.cs", " GetGeneralFeedSourceShortName()", " GetGeneralFeedMoneyMarketsSourceShortName() Failed.", 30);
						return -1;
					}
				}
				CTickerPlantLongShortSourceInfo l_objTickerPlantLongShortSourceInfo = new CTickerPlantLongShortSourceInfo();
				Buffer.BlockCopy(Encoding.ASCII.GetBytes(f_strSourceShortName), 0, l_objTickerPlantLongShortSourceInfo.m_btSourceShortName, 0, f_strSourceShortName.Length);
				Buffer.BlockCopy(Encoding.ASCII.GetBytes(f_strSourceLongName), 0, l_objTickerPlantLongShortSourceInfo.m_btLongSourceName, 0, f_strSourceLongName.Length);
				if (!m_objSourceNameHashtable.Contains(f_nInstType.ToString().Trim() + f_strSource.Trim()))
				{
					m_objSourceNameHashtable.Add(f_nInstType.ToString().Trim() + f_strSource.Trim(), l_objTickerPlantLongShortSourceInfo);
				}
			}
			return 0;
		}

		/// <summary>
		/// Applies one incremental scrip-master file to the database. Each record goes to the
		/// money-market, RBI reference-rate or commodity table by its header InstrumentType. Any
		/// existing rows with the same nFTCode are deleted and the record is inserted. Per-feed min
		/// and max LastUpdateTime are updated along the way. Returns 0 whenever it does not throw.
		/// </summary>
		public short UpdateScripMasterIncrementalFileInfo(string f_strFileName)
		{
			// Reset first so the Temp getters describe only this file and not an earlier run.
			this.m_nMaxMoneyMarketTempLastUpdatetime = 0;
			this.m_nMinMoneyMarketTempLastUpdatetime = 0;
			this.m_nMaxRBIRefRateTempLastUpdatetime = 0;
			this.m_nMinRBIRefRateTempLastUpdatetime = 0;
			this.m_nMaxCommodityTempLastUpdatetime = 0;
			this.m_nMinCommodityTempLastUpdatetime = 0;
			bool l_bExist = false;
			m_strQueryString = "";
			// Relative folder, resolved against the process working directory; it is created if
			// missing.
			string l_strMarketViewTerminalsMastersFolder = "MarketViewTerminalMasters";
			if (l_strMarketViewTerminalsMastersFolder != "")
			{
				if (!Directory.Exists(l_strMarketViewTerminalsMastersFolder))
				{
					Directory.CreateDirectory(l_strMarketViewTerminalsMastersFolder);
				}
			}
			// Ensures a backslash separator so the file name can be appended directly.
			if (!l_strMarketViewTerminalsMastersFolder.EndsWith(@"\"))
			{
				l_strMarketViewTerminalsMastersFolder = l_strMarketViewTerminalsMastersFolder + @"\";
			}
			string l_strCompleteFilePath = l_strMarketViewTerminalsMastersFolder + f_strFileName;

			// A missing file is created empty, so the open below succeeds, the loop reads nothing
			// and all six stats stay 0.
			if (!File.Exists(l_strCompleteFilePath))
			{
				FileStream l_objFileStreamTemp = new FileStream(l_strCompleteFilePath, FileMode.CreateNew);
				l_objFileStreamTemp.Close();
			}
			FileStream l_objFileStream = new FileStream(l_strCompleteFilePath, FileMode.Open, FileAccess.Read);
			try
			{
			// One buffer sized to the marshalled record, reused for every read.
			byte[] l_btRecordBuffer = new byte[Marshal.SizeOf(new tagInfoFeedGeneralFeedScripInfo())];
			object l_objTemp;
			// Read returns 0 at end of file, which ends the loop; a file that passes
			// CheckFileSizeIntegrity splits into whole records, one per pass.
			while (l_objFileStream.Read(l_btRecordBuffer, 0, l_btRecordBuffer.Length) > 0)
			{
				// Reset per record so a match from the previous record cannot trigger a delete for
				// this one.
				l_bExist = false;
				tagInfoFeedGeneralFeedScripInfo l_stInfoFeedGeneralFeedScripInfo = new tagInfoFeedGeneralFeedScripInfo();
				// Unmanaged scratch block for turning the raw bytes into the struct; it is
				// released in the finally below on every path, including continue and exceptions.
				IntPtr pnt = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedGeneralFeedScripInfo));
				try
				{
				Marshal.Copy(l_btRecordBuffer, 0, pnt, Marshal.SizeOf(l_stInfoFeedGeneralFeedScripInfo));
				l_objTemp = Marshal.PtrToStructure(pnt, l_stInfoFeedGeneralFeedScripInfo.GetType());
				l_stInfoFeedGeneralFeedScripInfo = (tagInfoFeedGeneralFeedScripInfo)l_objTemp;
				Marshal.DestroyStructure(pnt, l_stInfoFeedGeneralFeedScripInfo.GetType());
				// Only the three general-feed instrument types are handled; any other type is
				// skipped without touching the database or the stats.
				if (l_stInfoFeedGeneralFeedScripInfo.InfoFeedMsgHeader.InstrumentType == CCommonVariables.g_nInstGeneralFEEDTYPEMM)
				{
					// The minimum starts from the first record of this type. Example: times 500,
					// 300, 700 give min 500 and max 500, then min 300, then max 700. A record
					// carrying 0 sets min to 0 and the next record reseeds it.
					if (this.m_nMinMoneyMarketTempLastUpdatetime == 0)
					{
						this.m_nMinMoneyMarketTempLastUpdatetime = l_stInfoFeedGeneralFeedScripInfo.ScripDetail.LastUpdateTime;
					}
					if (l_stInfoFeedGeneralFeedScripInfo.ScripDetail.LastUpdateTime > this.m_nMaxMoneyMarketTempLastUpdatetime)
					{
						this.m_nMaxMoneyMarketTempLastUpdatetime = l_stInfoFeedGeneralFeedScripInfo.ScripDetail.LastUpdateTime;
					}
					if (l_stInfoFeedGeneralFeedScripInfo.ScripDetail.LastUpdateTime < this.m_nMinMoneyMarketTempLastUpdatetime)
					{
						this.m_nMinMoneyMarketTempLastUpdatetime = l_stInfoFeedGeneralFeedScripInfo.ScripDetail.LastUpdateTime;
					}
					// Existence probe keyed only on nFTCode in the money-market table.
					m_strQueryString = "select * from GeneralFeedMoneyMarketsScripMaster where nFTCode = " + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.FTCode;
				}
				else if (l_stInfoFeedGeneralFeedScripInfo.InfoFeedMsgHeader.InstrumentType == CCommonVariables.g_nInstGeneralFEEDTYPERBIREFRATE)
				{
					// Same min and max tracking as above for the RBI reference-rate records.
					if (this.m_nMinRBIRefRateTempLastUpdatetime == 0)
					{
						this.m_nMinRBIRefRateTempLastUpdatetime = l_stInfoFeedGeneralFeedScripInfo.ScripDetail.LastUpdateTime;
					}
					if (l_stInfoFeedGeneralFeedScripInfo.ScripDetail.LastUpdateTime > this.m_nMaxRBIRefRateTempLastUpdatetime)
					{
						this.m_nMaxRBIRefRateTempLastUpdatetime = l_stInfoFeedGeneralFeedScripInfo.ScripDetail.LastUpdateTime;
					}
					if (l_stInfoFeedGeneralFeedScripInfo.ScripDetail.LastUpdateTime < this.m_nMinRBIRefRateTempLastUpdatetime)
					{
						this.m_nMinRBIRefRateTempLastUpdatetime = l_stInfoFeedGeneralFeedScripInfo.ScripDetail.LastUpdateTime;
					}
					// Existence probe in the RBI reference-rate table for this record's nFTCode.
					m_strQueryString = "select * from GeneralFeedRBIREFRATEScripMaster where nFTCode = " + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.FTCode;
				}
				else if (l_stInfoFeedGeneralFeedScripInfo.InfoFeedMsgHeader.InstrumentType == CCommonVariables.g_nInstGeneralFEEDTYPECOMMODITY)
				{
					// Same min and max tracking for commodity records.
					if (this.m_nMinCommodityTempLastUpdatetime == 0)
					{
						this.m_nMinCommodityTempLastUpdatetime = l_stInfoFeedGeneralFeedScripInfo.ScripDetail.LastUpdateTime;
					}
					if (l_stInfoFeedGeneralFeedScripInfo.ScripDetail.LastUpdateTime > this.m_nMaxCommodityTempLastUpdatetime)
					{
						this.m_nMaxCommodityTempLastUpdatetime = l_stInfoFeedGeneralFeedScripInfo.ScripDetail.LastUpdateTime;
					}
					if (l_stInfoFeedGeneralFeedScripInfo.ScripDetail.LastUpdateTime < this.m_nMinCommodityTempLastUpdatetime)
					{
						this.m_nMinCommodityTempLastUpdatetime = l_stInfoFeedGeneralFeedScripInfo.ScripDetail.LastUpdateTime;
					}
					// Existence probe in the commodity table for this record's nFTCode.
					m_strQueryString = "select * from GeneralFeedCommodityScripMaster where nFTCode = " + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.FTCode;
				}
				else
				{
					// Skips unrecognised types; the finally still frees the unmanaged block.
					continue;
				}
				// If the query returns null, the whole delete and insert block is skipped and this
				// record is not applied.
				m_objDataReader = (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);
				if (m_objDataReader != null)
				{
					// Reads every row only to learn whether at least one exists.
					while (m_objDataReader.Read())
					{
						l_bExist = true;
					}
					if (m_objDataReader != null)
					{
						m_objDataReader.Close();
						m_objDataReader.Dispose();
					}
					// Deletes all rows with this nFTCode in the feed's table, so the insert below
					// leaves exactly one row for the code.
					if (l_bExist)
					{
						if (l_stInfoFeedGeneralFeedScripInfo.InfoFeedMsgHeader.InstrumentType== CCommonVariables.g_nInstGeneralFEEDTYPEMM)
						{
							m_strQueryString = "delete from GeneralFeedMoneyMarketsScripMaster where nFTCode = " + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.FTCode;
						}
						else if (l_stInfoFeedGeneralFeedScripInfo.InfoFeedMsgHeader.InstrumentType== CCommonVariables.g_nInstGeneralFEEDTYPERBIREFRATE)
						{
							m_strQueryString = "delete from GeneralFeedRBIREFRATEScripMaster where nFTCode = " + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.FTCode;
						}
						else if (l_stInfoFeedGeneralFeedScripInfo.InfoFeedMsgHeader.InstrumentType== CCommonVariables.g_nInstGeneralFEEDTYPECOMMODITY)
						{
							m_strQueryString = "delete from GeneralFeedCommodityScripMaster where nFTCode = " + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.FTCode;
						}
						// The delete result is only closed; its outcome does not change whether
						// the insert runs.
						m_objDataReader = (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);
						if (m_objDataReader != null)
						{
							m_objDataReader.Close();
							m_objDataReader.Dispose();
						}
					}
					// Shared value list for the insert, in the table's column order after the two
					// leading columns. Text fields are wrapped in quotes after
					// RemoveTrailingNullCharAndHandleSingleQoute; numbers use their default
					// ToString.
					string l_strQueryDetailPart;
					// Example: FTCode 101 and Source bytes "ABC" with trailing nulls start the
					// part as 101,'ABC',. Reordering a struct field here or a table column shifts
					// every later value.
					l_strQueryDetailPart = l_stInfoFeedGeneralFeedScripInfo.ScripDetail.FTCode +
						",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.Source) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.SourceShortName) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.Symbol) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.ShortSymbol) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.DisplaySymbol) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.LongDescription) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.ShortDescription) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.IssuerName) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.IssuerDesc) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.Instrument) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.Series) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.MarketType) +
						"'," + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.StrikePrice +
						",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.OptionType) +
						"'," + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.ExpiryDate +
						"," + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.MaturityDate +
						"," + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.SettlementDate +
						"," + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.ListingDate +
						"," + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.DeliveryStartDate +
						"," + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.DeliveryEndDate +
						"," + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.TenderPeriodStartDate +
						"," + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.TenderPeriodEndDate +
						",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.ISIN) +
						"'," + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.CouponRate +
						",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.Tenor) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.Ratings) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.SettlementIndicator) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.BookIndicator) +
						"'," + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.InstrumentIdentifier +
						"," + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.IdentifieroftheUnderlying +
						"," + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.PriceMultiplier +
						"," + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.ContributorCode +
						"," + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.RegionCode +
						"," + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.CityCode +
						"," + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.RegularLot +
						"," + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.TickSize +
						"," + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.FaceValue +
						"," + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.IssueCapital +
						",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.DailyPriceRange) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.UnderlyingName) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.SectorOrGroup) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.Category) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.SubCategory) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.Grade) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.TradingUnit) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.DeliveryUnit) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.ArrivalUnit) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.PriceQuotationUnit) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.MandiName) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.Location) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.CountryName) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.CompanyName) +
						"','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedGeneralFeedScripInfo.ScripDetail.CouponFrequency) +
						"'," + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.RelatedSegmentId +
						"," + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.RelatedInstrumentType +
						"," + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.CreationTime +
						"," + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.LastUpdateTime +
						"," + l_stInfoFeedGeneralFeedScripInfo.ScripDetail.UpdateFlag;
					// The insert has no column list: the literal 47 fills the first column and the
					// feed's type constant the second.
					// InitializeFOREXScripMasterFileInfoForSymbolSearch passes the same 47 to
					// CreateKey.
					if (l_stInfoFeedGeneralFeedScripInfo.InfoFeedMsgHeader.InstrumentType== CCommonVariables.g_nInstGeneralFEEDTYPEMM)
					{
						this.m_strQueryString = "insert into GeneralFeedMoneyMarketsScripMaster values(" +
							47 +
    						"," + CCommonVariables.g_nInstGeneralFEEDTYPEMM +
							"," + l_strQueryDetailPart + ")";
					}
					else if (l_stInfoFeedGeneralFeedScripInfo.InfoFeedMsgHeader.InstrumentType== CCommonVariables.g_nInstGeneralFEEDTYPERBIREFRATE)
					{
						this.m_strQueryString = "insert into GeneralFeedRBIREFRATEScripMaster values(" +
							47 +
							"," + CCommonVariables.g_nInstGeneralFEEDTYPERBIREFRATE +
							"," + l_strQueryDetailPart + ")";
					}
					else if (l_stInfoFeedGeneralFeedScripInfo.InfoFeedMsgHeader.InstrumentType== CCommonVariables.g_nInstGeneralFEEDTYPECOMMODITY)
					{
						this.m_strQueryString = "insert into GeneralFeedCommodityScripMaster values(" +
							47 +
							"," + CCommonVariables.g_nInstGeneralFEEDTYPECOMMODITY +
							"," + l_strQueryDetailPart + ")";
					}
					// The insert runs on every applied record, whether a delete happened or not.
					m_objDataReader = (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);
					if (m_objDataReader != null)
					{
						m_objDataReader.Close();
						m_objDataReader.Dispose();
					}
				}
				}
				finally
				{
				// Freed per record, so each pass allocates and releases its own block.
				Marshal.FreeCoTaskMem(pnt);
				}
			}
			}
			finally
			{
			// Closes the file even when a query or conversion throws.
			l_objFileStream.Close();
			}
			// Reaching here returns 0; a failing query is not reported through the return value.
			return 0;
		}		 

		/// <summary>
		/// Maximum reported by the RBI helper itself, not the value gathered from the last
		/// incremental file.
		/// </summary>
		public int GetGeneralFeedRBIRefRateMaxLastUpdateTime()
		{
			return m_objGeneralFeedRBIRefRateScripInfo.GetMaxLastUpdateTime();
		}

		/// <summary>
		/// Temp wrappers return the min and max gathered by the last incremental update.
		/// </summary>
		public int GetTempGeneralFeedRBIRefRateMaxLastUpdateTime()
		{
			return this.GetRBIRefRateTempMaxLastUpdateTime();
		}

		public int GetTempGeneralFeedRBIRefRateMinLastUpdateTime()
		{
			return this.GetRBIRefRateTempMinLastUpdateTime();
		}

		/// <summary>
		/// The forwarding wrappers below keep one pattern: a helper result of -1 becomes -1, and
		/// any other value becomes 0.
		/// </summary>
		public short GetGeneralFeedRBIRefRateScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListGeneralFeedScripMaster)
		{
			if (-1 == m_objGeneralFeedRBIRefRateScripInfo.GetGeneralFeedRBIRefRateScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListGeneralFeedScripMaster))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Looks up one RBI reference-rate scrip by FT code and symbol bytes and fills the caller's
		/// object through the helper.
		/// </summary>
		public short GetGeneralFeedRBIRefRateScripInfo(int f_nFTCode, byte[] f_btSymbol, ref CTickerPlantGeneralFeedScripInfo f_objTickerPlantGeneralFeedScripInfo)
		{
			if (-1 == m_objGeneralFeedRBIRefRateScripInfo.GetGeneralFeedRBIRefRateScripInfo(f_nFTCode, f_btSymbol, ref f_objTickerPlantGeneralFeedScripInfo))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Fills the caller's list with RBI reference-rate symbols for the given instrument type
		/// text.
		/// </summary>
		public short GetGeneralFeedRBIRefRateSymbol(string f_strInstrumentType, ref ArrayList f_strArrayList)
		{
			if (-1 == m_objGeneralFeedRBIRefRateScripInfo.GetGeneralFeedRBIRefRateSymbol(f_strInstrumentType, ref f_strArrayList))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Symbol-only lookup in the RBI reference-rate data.
		/// </summary>
		public short GetGeneralFeedRBIRefRateScripInfo(byte[] f_btSymbol, ref CTickerPlantGeneralFeedScripInfo f_objTickerPlantGeneralFeedScripInfo)
		{
			if (-1 == m_objGeneralFeedRBIRefRateScripInfo.GetGeneralFeedRBIRefRateScripInfo(f_btSymbol, ref f_objTickerPlantGeneralFeedScripInfo))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Unlike most wrappers, this one logs the failure before returning -1.
		/// </summary>
		public short GetGeneralFeedRBIRefRateInstrumentName(ref ArrayList f_ArrayListInstrumentName)
		{
			if (-1 == m_objGeneralFeedRBIRefRateScripInfo.GetGeneralFeedRBIRefRateInstrumentName(ref f_ArrayListInstrumentName))
			{ 
				CErrorLog.WriteLog("GeneralFeedScripInfo.cs", " GetGeneralFeedRBIRefRateInstrumentName()", "GetGeneralFeedRBIRefRateInstrumentName() Failed.", 30);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// FOREX instrument names are resolved by the RBI reference-rate helper.
		/// </summary>
		public short GetGeneralFeedFOREXInstrumentName(string f_strDescription, ref string f_strInstrumentName)
		{
			if (-1 == m_objGeneralFeedRBIRefRateScripInfo.GetGeneralFeedInstrumentName(f_strDescription, ref f_strInstrumentName))
			{ 
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Returns 0 whether the helper succeeds or fails, so callers must judge success from the
		/// ref output.
		/// </summary>
		public short GetGeneralFeedFOREXInstrumentNameFromSymbol(string f_strSymbol, ref string f_strInstrumentName)
		{
			if (-1 == m_objGeneralFeedRBIRefRateScripInfo.GetGeneralFeedFOREXInstrumentNameFromSymbol(f_strSymbol, ref f_strInstrumentName))
			{ 
				return 0;
			}
			return 0;
		}

		public short InitializeFOREXScripMasterFileInfoForSymbolSearch(string f_strFileName)
		{
			// The file name is only checked for existence; the data itself comes from the database
			// table.
			if (-1 == CCommonFunctions.CheckFileExists(f_strFileName))
			{
				return 0;
			}
			string l_strMarketSymbol = "";
			string l_strSymDescr = "";
			string l_strSymbol = "";
			string l_strCode = "";
			string l_strInst="";
			// Sorting by short symbol makes nodes arrive in symbol order.
			m_strQueryString = "select * from GeneralFeedRBIREFRATEScripMaster order by sShSymbol";
			m_objDataReader = (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);
			if (m_objDataReader != null)
			{
				while (m_objDataReader.Read())
				{
					// Symbol text from the sSymbol column, trimmed before it is turned into ASCII
					// bytes for the key.
					l_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
					int FTCode=m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					// The key is built before the sInst switch, so a CreateKey failure aborts the
					// whole load even for a row the switch would skip; the reader is closed before
					// returning.
					if (-1 == CGeneralFeedRBIRefRateScripInfo.CreateKey(47, CCommonVariables.g_nInstGeneralFEEDTYPERBIREFRATE, FTCode, System.Text.Encoding.ASCII.GetBytes(l_strSymbol), ref  l_strCode))
					{
						CErrorLog.WriteLog("GeneralFeedScripInfo.cs", " InitializeFOREXScripMasterFileInfoForSymbolSearch()", " CreateKey() Failed.", 30);
						m_objDataReader.Close();
						m_objDataReader.Dispose();
						return -1;
					}

					l_strInst=m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim();
					l_strMarketSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sShSymbol")).ToString().Trim();
					// Example: short symbol "usdinr" with sInst "RBI" gives "USDINR.RBI"; with
					// "OPTION" it gives "USDINR.FX".
					switch(l_strInst)
					{
						case "RBI":
							l_strSymDescr=(l_strMarketSymbol + ".RBI").ToUpper();
							break;
						case "ECB":
							l_strSymDescr=(l_strMarketSymbol + ".ECB").ToUpper();
							break;
						case "OPTION":
							l_strSymDescr=(l_strMarketSymbol + ".FX").ToUpper();
							break;

						// RISK and FEDAI rows share the .FEDAI suffix, so two rows with the same
						// short symbol and these two types map to one description.
						case "RISK":
						case "FEDAI":
							l_strSymDescr=(l_strMarketSymbol + ".FEDAI").ToUpper();
							break;
						// Any other sInst value moves on to the next row without adding a node.
						default:
							continue;

					}

					// AddOrUpdateNode with a repeated description keeps a single node for it.
					CCommonFunctions.m_objSymbolDescrAllForex.AddOrUpdateNode(l_strSymDescr, l_strCode + "@@" + 1);
				}
				// Reached only after every row is read; the early-return path closes the reader
				// itself.
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return 0;
		}

		/// <summary>
		/// Money-market wrappers forward to the money-market helper with the same 0 or -1 mapping.
		/// </summary>
		public short GetGeneralFeedMoneyMarketsScripInfo(string f_strInstrument, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListGeneralFeedMoneyMarketsScripMaster)
		{
			if (-1 == m_objGeneralFeedMoneyMarketsScripInfo.GetGeneralFeedMoneyMarketsScripInfo(f_strInstrument, f_objTickerPlantPortFolioInfo, ref f_objLinkListGeneralFeedMoneyMarketsScripMaster))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Fills the caller's list with money-market symbols for the given instrument text.
		/// </summary>
		public short GetGeneralFeedMoneyMarketsSymbol(string f_strInstrument, ref ArrayList f_objArrayList)
		{
			if (-1 == m_objGeneralFeedMoneyMarketsScripInfo.GetGeneralFeedMoneyMarketsSymbol(f_strInstrument, ref f_objArrayList))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Returns int rather than short, but with the same 0 or -1 values.
		/// </summary>
		public int GetGeneralFeedInstrumentName(ref ArrayList f_strInstrumentNameList)
		{
			if (-1 == m_objGeneralFeedMoneyMarketsScripInfo.GetGeneralFeedInstrumentName(ref f_strInstrumentNameList))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Resolves a money-market instrument name from a symbol through the helper.
		/// </summary>
		public short GetGeneralFeedInstrumentNameFromSymbol(string f_strSymbol, ref string f_strInstrumentName)
		{
			if (-1 == m_objGeneralFeedMoneyMarketsScripInfo.GetGeneralFeedInstrumentNameFromSymbol(f_strSymbol, ref f_strInstrumentName))
			{ 
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Overload that resolves the instrument name from description text instead of filling a
		/// list.
		/// </summary>
		public short GetGeneralFeedInstrumentName(string f_strDescription, ref string f_strInstrumentName)
		{
			if (-1 == m_objGeneralFeedMoneyMarketsScripInfo.GetGeneralFeedInstrumentName(f_strDescription, ref f_strInstrumentName))
			{ 
				return -1;
			}
			return 0;
		}

     
		/// <summary>
		/// Looks up one money-market scrip by FT code and symbol bytes.
		/// </summary>
		public short GetGeneralFeedMoneyMarketsScripInfo(int f_nFTCode, byte[] f_btSymbol, ref CTickerPlantGeneralFeedScripInfo f_objTickerPlantGeneralFeedCPScripInfo)
		{
			if (-1 == m_objGeneralFeedMoneyMarketsScripInfo.GetGeneralFeedMoneyMarketsScripInfo(f_nFTCode, f_btSymbol, ref f_objTickerPlantGeneralFeedCPScripInfo))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Looks up one money-market scrip by instrument text and symbol bytes.
		/// </summary>
		public short GetGeneralFeedMoneyMarketsScripInfo(string f_strInstrument, byte[] f_btSymbol, ref CTickerPlantGeneralFeedScripInfo f_objTickerPlantGeneralFeedScripInfo)
		{
			if (-1 == m_objGeneralFeedMoneyMarketsScripInfo.GetGeneralFeedMoneyMarketsScripInfo(f_strInstrument, f_btSymbol, ref f_objTickerPlantGeneralFeedScripInfo))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Maximum reported by the money-market helper itself; the Temp versions below come from
		/// the last incremental file.
		/// </summary>
		public int GetGeneralFeedMoneyMarketsMaxLastUpdateTime()
		{
			return m_objGeneralFeedMoneyMarketsScripInfo.GetMaxLastUpdateTime();
		}

		public int GetTempGeneralFeedMoneyMarketsMaxLastUpdateTime()
		{
			return this.GetMoneyMarketTempMaxLastUpdateTime();
		}

		public int GetTempGeneralFeedMoneyMarketsMinLastUpdateTime()
		{
			return this.GetMoneyMarketTempMinLastUpdateTime();
		}

		/// <summary>
		/// Fills the caller's hashtable with money-market symbols and details for one instrument.
		/// </summary>
		public short GetGeneralFeedMoneyMarketSymbolsAndDetails(string f_strInstrument, ref Hashtable f_objHashTableSymbols)
		{
			if (-1 == m_objGeneralFeedMoneyMarketsScripInfo.GetGeneralFeedMoneyMarketSymbolsAndDetails(f_strInstrument, ref f_objHashTableSymbols))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// LIBOR underlying names come from the money-market helper.
		/// </summary>
		public short GetLIBORUnderlyingName(ref ArrayList f_strUnderlyingNameList)
		{
			if (-1 == m_objGeneralFeedMoneyMarketsScripInfo.GetLIBORUnderlyingName(ref f_strUnderlyingNameList))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Long descriptions for one LIBOR underlying name.
		/// </summary>
		public short GetLIBORLongDesc(string f_strUnderlyingName, ref ArrayList f_strLongDescList)
		{
			if (-1 == m_objGeneralFeedMoneyMarketsScripInfo.GetLIBORLongDesc(f_strUnderlyingName, ref f_strLongDescList))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Commodity wrappers forward to the commodity helper with the same 0 or -1 mapping.
		/// </summary>
		public short GetGeneralFeedCommodityScripInfo(string f_strInstrument, CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListGeneralFeedCommodityScripMaster)
		{
			if (-1 == m_objGeneralFeedCommodityScripInfo.GetGeneralFeedCommodityScripInfo(f_strInstrument, f_objTickerPlantPortFolioInfo, ref f_objLinkListGeneralFeedCommodityScripMaster))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Forwards to the helper's GetGeneralMandiScripInfo; the parameter is an ArrayList despite
		/// its name.
		/// </summary>
		public short GetMandiScripInfo(string f_strInstrument, ref ArrayList f_objLinkListGeneralFeedCommodityScripMaster)
		{
			if (-1 == m_objGeneralFeedCommodityScripInfo.GetGeneralMandiScripInfo(f_strInstrument, ref f_objLinkListGeneralFeedCommodityScripMaster))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Composite mandi commodity lookup for one instrument.
		/// </summary>
		public short GetCompositeMandiCommodityScripInfo(string f_strInstrument,ref ArrayList f_objLinkListGeneralFeedCommodityScripMaster)
		{
			if (-1 == m_objGeneralFeedCommodityScripInfo.GetCompositeMandiCommodityScripInfo(f_strInstrument, ref f_objLinkListGeneralFeedCommodityScripMaster))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Plain mandi commodity lookup for one instrument.
		/// </summary>
		public short GetMandiCommodityScripInfo(string f_strInstrument,ref ArrayList f_objLinkListGeneralFeedCommodityScripMaster)
		{
			if (-1 == m_objGeneralFeedCommodityScripInfo.GetMandiCommodityScripInfo(f_strInstrument, ref f_objLinkListGeneralFeedCommodityScripMaster))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// The mandi drill-down narrows step by step: category and commodity here, then variety,
		/// state and mandi name in the later methods.
		/// </summary>
		public short GetCompositeMandiVarietyScripInfo(string f_Category,string f_Commodity,
			ref ArrayList f_objLinkListGeneralFeedCommodityScripMaster)
		{
			if (-1 == m_objGeneralFeedCommodityScripInfo.GetCompositeMandiVarietyScripInfo(f_Category,f_Commodity,ref f_objLinkListGeneralFeedCommodityScripMaster))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Variety lookup for a category and commodity, without the composite flavour.
		/// </summary>
		public short GetMandiVarietyScripInfo(string f_Category,string f_Commodity, ref ArrayList f_objLinkListGeneralFeedCommodityScripMaster)
		{
			if (-1 == m_objGeneralFeedCommodityScripInfo.GetMandiVarietyScripInfo(f_Category,f_Commodity,ref f_objLinkListGeneralFeedCommodityScripMaster))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Adds variety to the filter.
		/// </summary>
		public short GetMandiStateScripInfo(string f_Category,string f_Commodity,string f_Variety,
			ref ArrayList f_objLinkListGeneralFeedCommodityScripMaster)
		{
			if (-1 == m_objGeneralFeedCommodityScripInfo.GetMandiStateScripInfo(f_Category,f_Commodity,f_Variety,ref f_objLinkListGeneralFeedCommodityScripMaster))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Adds state to the filter.
		/// </summary>
		public short GetMandiNameScripInfo(string f_Category,string f_Commodity,string f_Variety,string f_State,
			ref ArrayList f_objLinkListGeneralFeedCommodityScripMaster)
		{
			if (-1 == m_objGeneralFeedCommodityScripInfo.GetMandiNameScripInfo(f_Category,f_Commodity,f_Variety,f_State,ref f_objLinkListGeneralFeedCommodityScripMaster))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Returns an empty DataTable instead of throwing when the helper throws; the message goes
		/// only to the console.
		/// </summary>
		public DataTable GetMandiSourceScripInfo(string f_Category,string f_Commodity,string f_Variety, string f_State,string f_Mandi)
		{
			DataTable l_objDataTable = new DataTable();

			try
			{
				l_objDataTable = m_objGeneralFeedCommodityScripInfo.GetMandiSourceScripInfo(f_Category,f_Commodity,f_Variety,f_State,f_Mandi);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}

			return l_objDataTable;
		}

		/// <summary>
		/// Same as above with a mandi source added to the filter.
		/// </summary>
		public DataTable GetMandiSourceScripInfo(string f_Category,string f_Commodity,string f_Variety, string f_State,string f_Mandi,string f_strMandiSource)
		{
			DataTable l_objDataTable = new DataTable();

			try
			{
				l_objDataTable = m_objGeneralFeedCommodityScripInfo.GetMandiSourceScripInfo(f_Category,f_Commodity,f_Variety,f_State,f_Mandi,f_strMandiSource);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}

			return l_objDataTable;
		}


		/// <summary>
		/// Looks up by mandi source alone, with the same console-only error handling.
		/// </summary>
		public DataTable GetMandiSourceScripInfo(string f_strMandiSource)
		{
			DataTable l_objDataTable = new DataTable();

			try
			{
				l_objDataTable = m_objGeneralFeedCommodityScripInfo.GetMandiSourceScripInfo(f_strMandiSource);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}

			return l_objDataTable;
		}

		/// <summary>
		/// Looks up one commodity scrip by FT code and symbol bytes.
		/// </summary>
		public short GetGeneralFeedCommodityScripInfo(int f_nFTCode, byte[] f_btSymbol, ref CTickerPlantGeneralFeedScripInfo f_objTickerPlantGeneralFeedScripInfo)
		{
			if (-1 == m_objGeneralFeedCommodityScripInfo.GetGeneralFeedCommodityScripInfo(f_nFTCode, f_btSymbol, ref f_objTickerPlantGeneralFeedScripInfo))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Returns 0 whether the helper succeeds or fails, so callers must judge success from the
		/// ref output.
		/// </summary>
		public short GetGeneralFeedCommodityInstrumentNameFromSymbol(string f_strSymbol, ref string f_strInstrumentName)
		{
			if (-1 == m_objGeneralFeedCommodityScripInfo.GetGeneralFeedInstrumentNameFromSymbol(f_strSymbol, ref f_strInstrumentName))
			{
				return 0;
			}
			return 0;
		}

		/// <summary>
		/// Underlying names for one commodity instrument.
		/// </summary>
		public short GetGeneralFeedCommodityUnderlyingName(string f_strInstrument, ref ArrayList f_strArrayList)
		{
			if (-1 == m_objGeneralFeedCommodityScripInfo.GetGeneralFeedCommodityUnderlyingName(f_strInstrument, ref f_strArrayList))
			{ 
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Symbols that belong to one commodity underlying.
		/// </summary>
		public short GetGeneralFeedCommoditySymbolFromUnderlying(string f_strUnderlying, ref ArrayList f_strArrayList)
		{
			if (-1 == m_objGeneralFeedCommodityScripInfo.GetGeneralFeedCommoditySymbolFromUnderlying(f_strUnderlying, ref f_strArrayList))
			{ 
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Fills the caller's list with commodity instrument names.
		/// </summary>
		public short GetGeneralFeedCommodityInstrumentName(ref ArrayList f_strArrayList)
		{
			if (-1 == m_objGeneralFeedCommodityScripInfo.GetGeneralFeedCommodityInstrumentName(ref f_strArrayList))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Resolves a commodity instrument name from description text.
		/// </summary>
		public short GetGeneralFeedCommodityInstrumentName(string f_strDescription, ref string f_strInstrumentName)
		{
			if (-1 == m_objGeneralFeedCommodityScripInfo.GetGeneralFeedCommodityInstrumentName(f_strDescription, ref f_strInstrumentName))
			{ 
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Looks up one commodity scrip by instrument text and symbol bytes.
		/// </summary>
		public short GetGeneralFeedCommodityScripInfo(string f_strInstrument, byte[] f_btSymbol, ref CTickerPlantGeneralFeedScripInfo f_objTickerPlantGeneralFeedScripInfo)
		{
			if (-1 == m_objGeneralFeedCommodityScripInfo.GetGeneralFeedCommodityScripInfo(f_strInstrument, f_btSymbol, ref f_objTickerPlantGeneralFeedScripInfo))
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Maximum reported by the commodity helper itself, as opposed to the last incremental
		/// file's value.
		/// </summary>
		public int GetGeneralFeedCommodityMaxLastUpdateTime()
		{
			return m_objGeneralFeedCommodityScripInfo.GetMaxLastUpdateTime();
		}

		/// <summary>
		/// Value from the last incremental update, or 0 if no commodity record was seen.
		/// </summary>
		public int GetTempGeneralFeedCommodityMaxLastUpdateTime()
		{
			return this.GetCommodityTempMaxLastUpdateTime();
		}

		/// <summary>
		/// Minimum from the last incremental update; 0 means none seen or a record carried 0.
		/// </summary>
		public int GetTempGeneralFeedCommodityMinLastUpdateTime()
		{
			return this.GetCommodityTempMinLastUpdateTime();
		}
    
	}
}
