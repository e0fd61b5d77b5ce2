/*
 * Turns live feed ticks into rates for the parity calculator form and recalculates when a watched
 * contract changes. ProcessMessage branches on the message's segment ID and casts the message to
 * that segment's touchline type. It stamps m_strLastUpdateTime, rebuilds the subscription key with
 * that segment's CreateKey and drops the tick unless the key is in one of two lists. Keys in
 * m_arrCurrencyKeys have their scaled close stored in m_objOnlineCurrencyValuesHashTable, and
 * CalculateParityOnUSDINRValueChange runs. Keys in m_arrKeys go to m_objOnlineValuesHashTable,
 * followed by the base and future column searches. Closing the form releases both key lists, and
 * the Edit and Apply buttons open the inputs for change and submit them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using System.Text;

using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
namespace TickerPlant_UI
{
	/// <summary>
	/// FormParityCalculator
	/// </summary>
	public partial class CFrmParityCalculator : frmUIBase, IGeneralUIWindow
	{
		#region Private Methods

		/// <summary>
		/// Returns true when the key is in either the commodity list m_arrKeys or the currency list
		/// m_arrCurrencyKeys, checked in that order. The Count checks skip Contains on an empty
		/// list. Any exception is logged at level 3 and reported as false, so callers cannot tell a
		/// failure from a missing key.
		/// </summary>
		public bool IsKeyExist(string f_strKey)
		{
			try
			{
				if (m_arrKeys.Count > 0 && m_arrKeys.Contains(f_strKey))
				{
					return true;
				}
				if (m_arrCurrencyKeys.Count > 0 && m_arrCurrencyKeys.Contains(f_strKey))
				{
					return true;
				}
				return false;
			}
			catch(Exception objException)
			{
				CErrorLog.WriteLog(m_strFormName, "IsKeyExist()", objException.Message,3);
				return false;
			}
		}

		/// <summary>
		/// Returns 0 both when a tick is applied and when it is ignored, and -1 only when an
		/// exception is caught and logged. An unexpected message type in a handled segment makes
		/// the cast throw, which ends in the -1 path with nothing stored.
		/// </summary>
		public short ProcessMessage(CGeneralMessage f_objGeneralMessage)
		{
			int nSegmentID;
			int nInstrumentType;
			int nMsgCode;
			int nMsgTimeStamp;
			int nExpiryDateTime;
			int nFinancialInstrumentCode;
			int nStrikePrice;
			int nIdentifierOfTheUnderlying;
			string sKey;
			string strSymbol;
			string strUnderlyingName;
			string strOptionType;
			double dbRate;
			try
			{
				// Every key field starts as empty or zero, so a segment whose CreateKey does not
				// take a field is not affected by what a previous message left behind.
				sKey = "";
				strSymbol = "";
				nExpiryDateTime = 0;
				strOptionType = "";
				dbRate = 0;
				strUnderlyingName = "";
				nFinancialInstrumentCode = 0;
				nStrikePrice = 0;
				nIdentifierOfTheUnderlying = 0;
				nMsgTimeStamp = 0;
				DateTime objTime = new DateTime();
				// Segment and instrument type come from the general header before the cast, so the
				// segment decides which concrete touchline type the message is treated as.
				nSegmentID =  f_objGeneralMessage.GetSegmentId();
				nInstrumentType =  f_objGeneralMessage.GetInstrumentType();
				nMsgCode =  f_objGeneralMessage.GetMsgCode();
				Convert.ToString(nSegmentID);
				Convert.ToString(nInstrumentType);


				// Segments without a case fall through to return 0 and leave all state untouched,
				// including the last update time.
				switch(nSegmentID)
				{
					// Spot FX ticks feed the currency path, so only SPOT instruments whose key is
					// in m_arrCurrencyKeys change the stored currency rate.
					case (int)EN_EXCHANGESEGMENTS.INTL_FOREX:	//::::::: [For INTL_FOREX Spot: OHLC] ::::::
					{
						CTickerPlantIntlFOREXTouchline objTouchline = (CTickerPlantIntlFOREXTouchline)f_objGeneralMessage;
						strSymbol =  CCommonFunctions.RemoveTrailingNullChar(objTouchline.m_btExchangeSymbol);
						nFinancialInstrumentCode =  objTouchline.m_nFTCode;
						Convert.ToString(nFinancialInstrumentCode);
						nMsgTimeStamp = objTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
						objTime = ConvertTimeStampToDate(nMsgTimeStamp);
						// The last update time is refreshed as soon as the message is decoded,
						// before the instrument type or key is checked, so it moves even for ticks
						// that are then dropped. hh is the 12-hour clock and the pattern has no
						// AM/PM part, so 14:05 and 02:05 both read 02:05.
						m_strLastUpdateTime = objTime.ToString("dd-MMMM-yyyy hh:mm");
						if(m_strLastUpdateTime != "")
							m_strLastUpdateTime = "LUT: " + m_strLastUpdateTime;
						if(nInstrumentType == (int)EN_INSTRUMENT_TYPES.SPOT)
						{
							// The key must come out exactly as it was built when the subscription
							// was made, because Contains on the next line is the only filter. Any
							// mismatch in symbol bytes or FT code silently discards the tick.
							CINTL_FOREXSpotTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nFinancialInstrumentCode,
									System.Text.Encoding.ASCII.GetBytes(strSymbol), ref sKey);
							if(m_arrCurrencyKeys.Contains(sKey))
							{
								// The close is scaled down by ten to the power of the message's
								// own multiplier. For example, close 831250 with multiplier 4
								// gives 83.125.
								m_dbOnlineUSDINRValue = Convert.ToDouble(objTouchline.m_objTickerPlantIntlFOREXOHLC.m_nCloseRate) / 
									Convert.ToDouble(Math.Pow(10, objTouchline.m_nPriceMultiplier));
								// A zero rate is not stored, so a tick without a close keeps the
								// last good value in the table and triggers no recalculation.
								if(m_dbOnlineUSDINRValue != 0)
								{
									// Hashtable.Add throws on a key that is already present, so an
									// existing entry is overwritten in place and only a new one is
									// added.
									if(m_objOnlineCurrencyValuesHashTable.ContainsKey(sKey))
									{
										m_objOnlineCurrencyValuesHashTable[sKey] = m_dbOnlineUSDINRValue;
									}
									else
										m_objOnlineCurrencyValuesHashTable.Add(sKey, m_dbOnlineUSDINRValue);
									// The recalculation runs after the table is updated, so the
									// table already holds the new rate when it is called with this
									// key.
									CalculateParityOnUSDINRValueChange(sKey);
								}
							}
						}
						break;
					}
					// MCX_SE futures also feed the currency path, but their key also carries the
					// underlying identifier, option type, expiry and strike, in that argument
					// order.
					case (int)EN_EXCHANGESEGMENTS.MCX_SE:	//::::::: [For MCXSE Futures: Touchline] ::::::
					{
						CTickerPlantMCXSETouchline objTouchline = (CTickerPlantMCXSETouchline)f_objGeneralMessage;
						nFinancialInstrumentCode =  objTouchline.m_nFTCode;
						Convert.ToString(nFinancialInstrumentCode);
						nIdentifierOfTheUnderlying = objTouchline.m_nIdentifierOfTheUnderlying;
						strOptionType = CCommonFunctions.RemoveTrailingNullChar(objTouchline.m_btMCXSEOptionType);
						nStrikePrice = objTouchline.m_nMCXSEStrikePrice;
						nExpiryDateTime = objTouchline.m_nMCXSEContractExpiry;
						nMsgTimeStamp = objTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
						objTime = ConvertTimeStampToDate(nMsgTimeStamp);
						m_strLastUpdateTime = objTime.ToString("dd-MMMM-yyyy hh:mm");
						if(m_strLastUpdateTime != "")
							m_strLastUpdateTime = "LUT: " + m_strLastUpdateTime;
						if(nInstrumentType == (int)EN_INSTRUMENT_TYPES.FUTURE)
						{
							CMCXSEFAOTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nFinancialInstrumentCode,
									nIdentifierOfTheUnderlying, System.Text.Encoding.ASCII.GetBytes(strOptionType),
									nExpiryDateTime, nStrikePrice, ref sKey);
							if(m_arrCurrencyKeys.Contains(sKey))
							{
								// Here a fixed factor is used instead of a per-message multiplier.
								// For example, close 825000 times 0.0001 gives 82.5.
								m_dbOnlineUSDINRValue = Convert.ToDouble(objTouchline.m_objTickerPlantMCXSEOHLC.m_nMCXSECloseRate) * 0.0001;
								if(m_dbOnlineUSDINRValue != 0)
								{
									if(m_objOnlineCurrencyValuesHashTable.ContainsKey(sKey))
									{
										m_objOnlineCurrencyValuesHashTable[sKey] = m_dbOnlineUSDINRValue;
									}
									else
										m_objOnlineCurrencyValuesHashTable.Add(sKey, m_dbOnlineUSDINRValue);
									CalculateParityOnUSDINRValueChange(sKey);
								}
							}
						}
						break;
					}
					
					// This branch acts only on FUTURE instruments, and the key uses the composite
					// symbol with the message's own header type.
					case (int)EN_EXCHANGESEGMENTS.TPCONTRIBUTORS:	//::::::: [For TPCONTRIBUTORS Spot: OHLC] ::::::
					{
						CLorvaDexTPContributorsFOREXTouchline objTouchline = (CLorvaDexTPContributorsFOREXTouchline)f_objGeneralMessage;
						strSymbol =  CCommonFunctions.RemoveTrailingNullChar(objTouchline.m_btCompositeSymbol);
						nFinancialInstrumentCode =  objTouchline.m_nFTCode;
						Convert.ToString(nFinancialInstrumentCode);
						nMsgTimeStamp = objTouchline.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
						objTime = ConvertTimeStampToDate(nMsgTimeStamp);
						m_strLastUpdateTime = objTime.ToString("dd-MMMM-yyyy hh:mm");
						if(m_strLastUpdateTime != "")
							m_strLastUpdateTime = "LUT: " + m_strLastUpdateTime;
						if(nInstrumentType == (int)EN_INSTRUMENT_TYPES.FUTURE)
						{
							CTPContributorSpotTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nFinancialInstrumentCode,
									System.Text.Encoding.ASCII.GetBytes(strSymbol), ref sKey);
							if(m_arrCurrencyKeys.Contains(sKey))
							{
								// The multiplier is applied as a plain factor, not as a power of
								// ten. For example, close 8325 with multiplier 2 gives 16650.
								m_dbOnlineUSDINRValue = Convert.ToDouble(objTouchline.m_objLorvaDexTPContributorsFOREXOHLC.m_nClosePrice) * Convert.ToDouble(objTouchline.m_nPriceMultiplier);
								if(m_dbOnlineUSDINRValue != 0)
								{
									if(m_objOnlineCurrencyValuesHashTable.ContainsKey(sKey))
									{
										m_objOnlineCurrencyValuesHashTable[sKey] = m_dbOnlineUSDINRValue;
									}
									else
										m_objOnlineCurrencyValuesHashTable.Add(sKey, m_dbOnlineUSDINRValue);
									CalculateParityOnUSDINRValueChange(sKey);
								}
							}
						}
						break;
					}
					// Precious metal futures take the commodity path: the key is checked against
					// m_arrKeys and the rate goes into m_objOnlineValuesHashTable instead of the
					// currency table.
					case (int)EN_EXCHANGESEGMENTS.PRECIOUSMETAL:	//::::::: [For PRECIOUSMETAL Future: Touchline] ::::::
					{
						CTickerPlantPreciousMetalTouchline objTouchline = (CTickerPlantPreciousMetalTouchline)f_objGeneralMessage;
						strSymbol =  CCommonFunctions.RemoveTrailingNullChar(objTouchline.m_btExchangeSymbol);
						nFinancialInstrumentCode =  objTouchline.m_nFTCode;
						Convert.ToString(nFinancialInstrumentCode);
						nMsgTimeStamp = objTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
						objTime = ConvertTimeStampToDate(nMsgTimeStamp);
						m_strLastUpdateTime = objTime.ToString("dd-MMMM-yyyy hh:mm");
						if(m_strLastUpdateTime != "")
							m_strLastUpdateTime = "LUT: " + m_strLastUpdateTime;
						if(nInstrumentType == (int)EN_INSTRUMENT_TYPES.FUTURE)
						{
							CTickerPlantPreciousMetalDetail.CreateKey(nSegmentID, nInstrumentType, nFinancialInstrumentCode,
									System.Text.Encoding.ASCII.GetBytes(strSymbol), ref sKey);
							if(m_arrKeys.Contains(sKey))
							{
								// The close is multiplied by the multiplier directly, the same way
								// as the TPCONTRIBUTORS branch and unlike the power-of-ten scaling
								// in other segments.
								dbRate = Convert.ToDouble(objTouchline.m_objTickerPlantPreciousMetalOHLC.m_nCloseRate) * Convert.ToDouble(objTouchline.m_nPriceMultiplier);
								if(dbRate != 0) 
								{ 
									if(m_objOnlineValuesHashTable.ContainsKey(sKey))
									{
										m_objOnlineValuesHashTable[sKey] = dbRate;
									}
									else
										m_objOnlineValuesHashTable.Add(sKey, dbRate);
									// The base column search runs before the future column search,
									// and both run only after the new rate is in the table. Both
									// are skipped when the rate is zero.
									SearchKeyInBaseColumn(sKey);
									SearchKeyInFutureColumn(sKey);
								}
							}
						}
						break;
					}
					// COMEX futures follow the same steps as the precious metal branch: the key is
					// built from FT code and symbol, and the close is multiplied by the
					// multiplier.
					case (int)EN_EXCHANGESEGMENTS.COMEX:	//::::::: [For COMEX Futures: Touchline] ::::::
					{
						CTickerPlantCOMEXTouchline objTouchline = (CTickerPlantCOMEXTouchline)f_objGeneralMessage;
						strSymbol =  CCommonFunctions.RemoveTrailingNullChar(objTouchline.m_btExchangeSymbol);
						nFinancialInstrumentCode =  objTouchline.m_nFTCode;
						Convert.ToString(nFinancialInstrumentCode);
						nMsgTimeStamp = objTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
						objTime = ConvertTimeStampToDate(nMsgTimeStamp);
						m_strLastUpdateTime = objTime.ToString("dd-MMMM-yyyy hh:mm");
						if(m_strLastUpdateTime != "")
							m_strLastUpdateTime = "LUT: " + m_strLastUpdateTime;
						if(nInstrumentType == (int)EN_INSTRUMENT_TYPES.FUTURE)
						{
							CCOMEXFAOTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nFinancialInstrumentCode,
									System.Text.Encoding.ASCII.GetBytes(strSymbol), ref sKey);
							if(m_arrKeys.Contains(sKey))
							{
								dbRate = Convert.ToDouble(objTouchline.m_objTickerPlantCOMEXOHLC.m_nCloseRate) * Convert.ToDouble(objTouchline.m_nPriceMultiplier);
								if(dbRate != 0)
								{
									if(m_objOnlineValuesHashTable.ContainsKey(sKey))
									{
										m_objOnlineValuesHashTable[sKey] = dbRate;
									}
									else
										m_objOnlineValuesHashTable.Add(sKey, dbRate);
									SearchKeyInBaseColumn(sKey);
									SearchKeyInFutureColumn(sKey);
								}
							}
						}
						break;
					}

					// NYMEX futures are handled exactly like COMEX, differing only in the message
					// type and the key builder.
					case (int)EN_EXCHANGESEGMENTS.NYMEX:	//::::::: [For NYMEX Futures: Touchline] ::::::
					{
						CTickerPlantNYMEXTouchline objTouchline = (CTickerPlantNYMEXTouchline)f_objGeneralMessage;
						strSymbol =  CCommonFunctions.RemoveTrailingNullChar(objTouchline.m_btExchangeSymbol);
						nFinancialInstrumentCode =  objTouchline.m_nFTCode;
						Convert.ToString(nFinancialInstrumentCode);
						nMsgTimeStamp = objTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
						objTime = ConvertTimeStampToDate(nMsgTimeStamp);
						m_strLastUpdateTime = objTime.ToString("dd-MMMM-yyyy hh:mm");
						if(m_strLastUpdateTime != "")
							m_strLastUpdateTime = "LUT: " + m_strLastUpdateTime;
						if(nInstrumentType == (int)EN_INSTRUMENT_TYPES.FUTURE)
						{
							CNYMEXFAOTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nFinancialInstrumentCode,
								System.Text.Encoding.ASCII.GetBytes(strSymbol), ref sKey);
							if(m_arrKeys.Contains(sKey))
							{
								dbRate = Convert.ToDouble(objTouchline.m_objTickerPlantNYMEXOHLC.m_nCloseRate) * Convert.ToDouble(objTouchline.m_nPriceMultiplier);
								if(dbRate != 0)
								{
									if(m_objOnlineValuesHashTable.ContainsKey(sKey))
									{
										m_objOnlineValuesHashTable[sKey] = dbRate;
									}
									else
										m_objOnlineValuesHashTable.Add(sKey, dbRate);
									SearchKeyInBaseColumn(sKey);
									SearchKeyInFutureColumn(sKey);
								}
							}
						}
						break;
					}
					// This case has no braces, so objTouchlineMCX is in scope for the whole switch
					// body. It needs a name of its own, because C# rejects a nested objTouchline
					// in the braced cases that would hide an outer variable of the same name.
					case (int)EN_EXCHANGESEGMENTS.MCX:	//::::::: [For MCX Future/Option Touchline] ::::::
						CTickerPlantMCXTouchline objTouchlineMCX = (CTickerPlantMCXTouchline)f_objGeneralMessage;
						strSymbol =  CCommonFunctions.RemoveTrailingNullChar(objTouchlineMCX.m_btMCXSymbol);
						nFinancialInstrumentCode =  objTouchlineMCX.m_nFTCode;
						Convert.ToString(nFinancialInstrumentCode);
						nExpiryDateTime = objTouchlineMCX.m_nMCXContractExpiry;
						nIdentifierOfTheUnderlying =  objTouchlineMCX.m_nIdentifierOfTheUnderlying;
						Convert.ToString(nIdentifierOfTheUnderlying);
						strOptionType = CCommonFunctions.RemoveTrailingNullChar(objTouchlineMCX.m_btMCXOptionType);
						nStrikePrice =  objTouchlineMCX.m_nMCXStrikePrice;
						Convert.ToString(nStrikePrice);
						nMsgTimeStamp = objTouchlineMCX.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
						objTime = ConvertTimeStampToDate(nMsgTimeStamp);
						m_strLastUpdateTime = objTime.ToString("dd-MMMM-yyyy hh:mm");
						if(m_strLastUpdateTime != "")
							m_strLastUpdateTime = "LUT: " + m_strLastUpdateTime;
						if(nInstrumentType == (int)EN_INSTRUMENT_TYPES.FUTURE)
						{
							// Unlike MCX_SE, the MCX key builder takes expiry and strike before
							// the option type bytes. Keeping this argument order is needed for the
							// key to match.
							CMCXFAOTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nFinancialInstrumentCode,
									nIdentifierOfTheUnderlying, nExpiryDateTime, nStrikePrice,
									System.Text.Encoding.ASCII.GetBytes(strOptionType), ref sKey);
							if(m_arrKeys.Contains(sKey))
							{
								// Symbol info is filled before the zero-rate check, so the display
								// name updates even when the tick carries no close.
								if(strSymbol != "")
									FillSymbolInfo(sKey, strSymbol);
								// The close is divided by a fixed 100. For example, 5432100
								// becomes 54321.
								dbRate =  Convert.ToDouble(objTouchlineMCX.m_objTickerPlantMCXOHLC.m_nMCXCloseRate) / 100;
								if(dbRate != 0)
								{
									if(m_objOnlineValuesHashTable.ContainsKey(sKey))
									{
										m_objOnlineValuesHashTable[sKey] = dbRate;
									}
									else
										m_objOnlineValuesHashTable.Add(sKey, dbRate);
									SearchKeyInBaseColumn(sKey);
									SearchKeyInFutureColumn(sKey);
								}
							}
						}
					break;

					// The cast and the last-update stamp happen only for FUTURE instruments here,
					// so other NCDEX messages change nothing at all.
					case (int)EN_EXCHANGESEGMENTS.NCDEX:	//::::::: [For NCDEX Future/Option-: Touchline] ::::::
						if(nInstrumentType == (int)EN_INSTRUMENT_TYPES.FUTURE)
						{
							CTickerPlantNCDEXFAOTouchline objTouchlineNCDEXFAO = (CTickerPlantNCDEXFAOTouchline)f_objGeneralMessage;
							nFinancialInstrumentCode =  objTouchlineNCDEXFAO.m_nFTCode;
							strOptionType =  CCommonFunctions.RemoveTrailingNullChar(objTouchlineNCDEXFAO.m_btOptionType);
							nStrikePrice = objTouchlineNCDEXFAO.m_nStrikePrice;
							strUnderlyingName = CCommonFunctions.RemoveTrailingNullChar(objTouchlineNCDEXFAO.m_btInstrument);
							nExpiryDateTime = objTouchlineNCDEXFAO.m_nExpiryDate;
							strSymbol =  CCommonFunctions.RemoveTrailingNullChar(objTouchlineNCDEXFAO.m_btSymbol);
							nMsgTimeStamp = objTouchlineNCDEXFAO.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
							objTime = ConvertTimeStampToDate(nMsgTimeStamp);
							m_strLastUpdateTime = objTime.ToString("dd-MMMM-yyyy hh:mm");
							if(m_strLastUpdateTime != "")
								m_strLastUpdateTime = "LUT: " + m_strLastUpdateTime;
							// The NCDEX key combines the underlying name, expiry, strike, option
							// type, the raw market type bytes and the symbol. Only the string
							// fields are trimmed of trailing nulls first.
							CNCDEXFAOTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nFinancialInstrumentCode,
								System.Text.Encoding.ASCII.GetBytes(strUnderlyingName), nExpiryDateTime, nStrikePrice,
								System.Text.Encoding.ASCII.GetBytes(strOptionType), objTouchlineNCDEXFAO.m_btMarketType,
								System.Text.Encoding.ASCII.GetBytes(strSymbol), ref sKey);
							if(m_arrKeys.Contains(sKey))
							{
								if(strSymbol != "")
									FillSymbolInfo(sKey, strSymbol);
								// The close is divided by 100, the same as MCX. For example,
								// 245075 becomes 2450.75.
								dbRate =  Convert.ToDouble(objTouchlineNCDEXFAO.m_objTickerPlantNCDEXOHLC.m_nClosingPrice) / 100;
								if(dbRate != 0)
								{
									if(m_objOnlineValuesHashTable.ContainsKey(sKey))
									{
										m_objOnlineValuesHashTable[sKey] = dbRate;
									}
									else
										m_objOnlineValuesHashTable.Add(sKey, dbRate);
									SearchKeyInBaseColumn(sKey);
									SearchKeyInFutureColumn(sKey);
								}
							}
						}
						break;
					// SMX uses the display symbol only for the local string. Its key is built from
					// underlying, expiry, strike and option type, without the symbol.
					case (int)EN_EXCHANGESEGMENTS.SMX:	//::::::: [For SMX Future/Option: Touchline] ::::::
					{
						CTickerPlantSMXFAOTouchline objTouchline = (CTickerPlantSMXFAOTouchline)f_objGeneralMessage;
						strSymbol =  CCommonFunctions.RemoveTrailingNullChar(objTouchline.m_btDisplaySymbol);
						nFinancialInstrumentCode =  objTouchline.m_nFTCode;
						Convert.ToString(nFinancialInstrumentCode);
						nExpiryDateTime = objTouchline.m_nExpiryDate;
						nIdentifierOfTheUnderlying = objTouchline.m_nIdentifierOfTheUnderlying;
						Convert.ToString(nIdentifierOfTheUnderlying);
						strOptionType = CCommonFunctions.RemoveTrailingNullChar(objTouchline.m_btOptionType);
						nStrikePrice = objTouchline.m_nStrikePrice;
						Convert.ToString(nStrikePrice);
						nMsgTimeStamp = objTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
						objTime = ConvertTimeStampToDate(nMsgTimeStamp);
						m_strLastUpdateTime = objTime.ToString("dd-MMMM-yyyy hh:mm");
						if(m_strLastUpdateTime != "")
							m_strLastUpdateTime = "LUT: " + m_strLastUpdateTime;
						if (nInstrumentType == (int)EN_INSTRUMENT_TYPES.FUTURE)
						{
							CSMXFAOTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nFinancialInstrumentCode,
									nIdentifierOfTheUnderlying, nExpiryDateTime, nStrikePrice,
									System.Text.Encoding.ASCII.GetBytes(strOptionType), ref sKey);
							if (m_arrKeys.Contains(sKey))
							{
								// Math.Pow returns a double, so the division is done in floating
								// point. For example, close 123450 with multiplier 2 gives 1234.5.
								dbRate = (Convert.ToDouble((objTouchline.m_objTickerPlantSMXOHLC.m_nClosePrice)/Math.Pow(10, objTouchline.m_nPriceMultiplier)));
								if (dbRate != 0)
								{
									if(m_objOnlineValuesHashTable.ContainsKey(sKey))
									{
										m_objOnlineValuesHashTable[sKey] = dbRate;
									}
									else
										m_objOnlineValuesHashTable.Add(sKey, dbRate);
									SearchKeyInBaseColumn(sKey);
									SearchKeyInFutureColumn(sKey);
								}
							}
						}
						break;
					}
					// LME futures are keyed by FT code and symbol. Once the key matches, the
					// symbol detail text is pushed to the display.
					case (int)EN_EXCHANGESEGMENTS.LME:	//::::::: [For LME Futures: Touchline] ::::::
					{
						string strInstrumentName;
						int nSessionindicator;
						CTickerPlantLMETouchline objTouchline = (CTickerPlantLMETouchline)f_objGeneralMessage;
						strSymbol =  CCommonFunctions.RemoveTrailingNullChar(objTouchline.m_btExchangeSymbol);
						nFinancialInstrumentCode =  objTouchline.m_nFTCode;
						Convert.ToString(nFinancialInstrumentCode);
						nMsgTimeStamp = objTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
						objTime = ConvertTimeStampToDate(nMsgTimeStamp);
						m_strLastUpdateTime = objTime.ToString("dd-MMMM-yyyy hh:mm");
						if(m_strLastUpdateTime != "")
							m_strLastUpdateTime = "LUT: " + m_strLastUpdateTime;
						if(nInstrumentType == (int)EN_INSTRUMENT_TYPES.FUTURE)
						{
							CLMEMetalTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nFinancialInstrumentCode,
									System.Text.Encoding.ASCII.GetBytes(strSymbol),ref sKey);
							if (m_arrKeys.Contains(sKey))
							{
								strInstrumentName =  CCommonFunctions.RemoveTrailingNullChar(objTouchline.m_btInstrumentName);
								if(strInstrumentName.Equals("FWD OUTRIGHT"))
									strInstrumentName = "OUTRIGHT";
								nSessionindicator = objTouchline.m_nSessionIndicator;
								strUnderlyingName =  CCommonFunctions.RemoveTrailingNullChar(objTouchline.m_btSymbolDetailInfo);
								// Trim keeps a value made only of spaces from replacing the shown
								// symbol info.
								if(strUnderlyingName.Trim() != "")
									FillSymbolInfo(sKey, strUnderlyingName);
								// The close is scaled by ten to the power of the multiplier. For
								// example, close 2456000 with multiplier 3 gives 2456.
								dbRate =  Convert.ToDouble(objTouchline.m_objTickerPlantLMEOHLC.m_nCloseRate) / 
									Math.Pow(10, Convert.ToDouble(objTouchline.m_nPriceMultiplier));
								if(dbRate != 0)
								{
									if(m_objOnlineValuesHashTable.ContainsKey(sKey))
									{
										m_objOnlineValuesHashTable[sKey] = dbRate;
									}
									else
										m_objOnlineValuesHashTable.Add(sKey, dbRate);
									SearchKeyInBaseColumn(sKey);
									SearchKeyInFutureColumn(sKey);
								}
							}
						}
						break;
					}

					// DGCX SPOT ticks update a currency rate. Their key uses the unique identifier
					// bytes and the raw symbol bytes, neither of which is trimmed.
					case (int)EN_EXCHANGESEGMENTS.DGCX:	//::::::: [For DGCX Future/Option: Touchline] ::::::
					{
						CTickerPlantDGCXFNOTouchline objTouchline = (CTickerPlantDGCXFNOTouchline)f_objGeneralMessage;
						nFinancialInstrumentCode =  objTouchline.m_nFTCode;
						Convert.ToString(nFinancialInstrumentCode);
						byte[] byINDAIdentifier = objTouchline.m_btUniqueIdentifier;
						strOptionType = CCommonFunctions.RemoveTrailingNullChar(objTouchline.m_btOptionType);
						nStrikePrice = objTouchline.m_nStrikePrice;
						nExpiryDateTime = objTouchline.m_nExpiryDate;
						nMsgTimeStamp = objTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
						objTime = ConvertTimeStampToDate(nMsgTimeStamp);
						m_strLastUpdateTime = objTime.ToString("dd-MMMM-yyyy hh:mm");
						if(m_strLastUpdateTime != "")
							m_strLastUpdateTime = "LUT: " + m_strLastUpdateTime;
						if(nInstrumentType == (int)EN_INSTRUMENT_TYPES.SPOT)
						{
							CDGCXFNOTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nFinancialInstrumentCode,
									byINDAIdentifier, objTouchline.m_btSymbol,
									ref sKey);
							if(m_arrCurrencyKeys.Contains(sKey))
							{
								// DGCX spot quotes come in inverted, so the rate is 10000 divided
								// by the scaled close. Example: close 1250000 with multiplier 4
								// scales to 125, giving 10000 / 125 = 80. A close of zero gives a
								// rate of zero, which the check below skips.
								m_dbOnlineUSDINRValue = objTouchline.m_objTickerPlantDGCXOHLC.m_nCloseRate == 0 ? 0 : 10000/ (Convert.ToDouble(objTouchline.m_objTickerPlantDGCXOHLC.m_nCloseRate) / 
									Math.Pow(10, objTouchline.m_nPriceMultiplier));
								if(m_dbOnlineUSDINRValue != 0)
								{
									if(m_objOnlineCurrencyValuesHashTable.ContainsKey(sKey))
									{
										m_objOnlineCurrencyValuesHashTable[sKey] = m_dbOnlineUSDINRValue;
									}
									else
										m_objOnlineCurrencyValuesHashTable.Add(sKey, m_dbOnlineUSDINRValue);
									CalculateParityOnUSDINRValueChange(sKey);
								}
							}
						}
						break;
					}
				}
				// Segments and instrument types that match no branch end here too, so 0 does not
				// mean a rate was stored.
				return 0;
			}
			catch(Exception objException)
			{
				CErrorLog.WriteLog(m_strFormName, "ProcessMessage()", objException.Message, 3);
				return -1;
			}
		}
		/// <summary>
		/// Adds the given count of seconds to a fixed base date parsed from a string. Day and month
		/// in that string are both 01, so the parse gives the same date whichever order the current
		/// culture reads. For example, 3600 gives one hour past midnight on the base date.
		/// </summary>
		private DateTime ConvertTimeStampToDate(int f_nExpiryTimeStamp)
		{
			DateTime objDateTime = System.DateTime.Parse("01/01/1980");
			DateTime objReturnDateTime = objDateTime.AddSeconds(f_nExpiryTimeStamp);
			return objReturnDateTime;
		}
		/// <summary>
		/// Works the same way as ConvertTimeStampToDate but from a different base date. A negative
		/// count yields a time before the base.
		/// </summary>
		private DateTime ConvertTimeStampToDateforMCX(int f_nExpiryTimeStamp)
		{
			DateTime objDateTime = System.DateTime.Parse("01/01/1970");
			DateTime objReturnDateTime = objDateTime.AddSeconds(f_nExpiryTimeStamp);
			return objReturnDateTime;
		}

		/// <summary>
		/// Each non-empty key list is passed to SendEventDelBCastRequestEvnt with 1, commodity keys
		/// first and then currency keys. Empty lists are not sent, and an error in the first call
		/// skips the second.
		/// </summary>
		public void CFrmParityCalculator_FormClosed(object sender, 
			System.Windows.Forms.FormClosedEventArgs e)
		{
			try
			{
				if(m_arrKeys.Count != 0) { SendEventDelBCastRequestEvnt(m_arrKeys, 1); }
				if(m_arrCurrencyKeys.Count != 0) { SendEventDelBCastRequestEvnt(m_arrCurrencyKeys, 1); }
			}
			catch(Exception objException)
			{
				CErrorLog.WriteLog(m_strFormName, "CFrmParityCalculator_FormClosed()", objException.Message, 3);
			}
		}				

		/// <summary>
		/// Copies each shown label value into its text box and makes the box visible. Only one
		/// custom duty box opens, percent or absolute, depending on the radio button. The fineness
		/// combo opens only when the symbol text is exactly GOLD.
		/// </summary>
		private void m_BtnEdit_Click(object sender, 
			System.EventArgs e)
		{
			try
			{
				this.m_TPTextBoxCIF.Visible = true;
				this.m_TPTextBoxCIF.Text = m_LabelCIFValue.Text;
				if(this.m_rdobtnCustomDutyPercent.Checked == true)
				{
					this.m_TPTextBoxCustomValuePercent.Visible = true;
					this.m_TPTextBoxCustomValuePercent.Text = m_LabelCustomDutyPercentValue.Text;							
				}
				else
				{
					this.m_TPTextBoxCustomDuty.Visible = true;
					this.m_TPTextBoxCustomDuty.Text = m_LabelCustomDutyValue.Text;				
				}
				this.m_TPTextBoxBankCost.Visible = true;
				this.m_TPTextBoxBankCost.Text = m_LabelBankCostValue.Text;
				if(this.m_TPComboBoxSymbol.Text == "GOLD")
				{
					this.m_TPComboBoxFineness.Visible = true;
					this.m_TPComboBoxFineness.Text = m_LabelFinenessValue.Text;				
				}		
			}
			catch(Exception objException)
			{
				CErrorLog.WriteLog(m_strFormName, "m_BtnEdit_Click()", objException.Message, 3);
			}
		}

		/// <summary>
		/// All five symbol, base and future combos must be non-empty, or the click does nothing and
		/// shows no message. A -1 from CheckforAllEditableFields also stops the request.
		/// </summary>
		private void m_BtnApply_Click(object sender, 
			System.EventArgs e)
		{
			try
			{
				if((this.m_TPComboBoxSymbol.Text != "") && (this.m_TPComboBoxBase.Text != "") && (this.m_TPComboBoxFuture.Text != "")
					&&  (this.m_TPComboBoxBaseSymbol.Text != "") && (this.m_TPComboBoxFutureSymbol.Text != ""))
				{
					if(-1 == CheckforAllEditableFields())
						return;
					// The flag is set before SendRequestOnApplyOrEnter, so that call already sees
					// the request as adding a new row.
					m_bIsNewRowAddition = true;
					SendRequestOnApplyOrEnter();
				}
			}
			catch(Exception objException)
			{
				CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", objException.Message, 3);
			}
		}
		#endregion		
	}
}
