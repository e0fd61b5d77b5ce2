/*
 * Rewrites a pipe-separated instrument key so that it names one contract in an ordered expiry
 * series instead of the exact series it was built from.
 * ProcessContractTypeAndGenerateKeForUniqueSymbology splits the key and switches on the market ID
 * in field 0. For the message IDs each market handles, it parses the remaining fields into typed
 * values. When a positive contract type is given, it asks m_objfrmPortfolio_m_eventGetExpiry for
 * that instrument's series and replaces the expiry-related fields with those of the entry at
 * position 0, 1 or 2. The market's CreateKey then rebuilds the key into the same ref string. That
 * string ends up empty when the wanted entry does not exist or CreateKey reports -1.
 */
using System;
using System.Data;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Collections;
using ArrayMembers = System.Collections.Generic;
using TickerPlant_Common;




namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form 
	{

		/// <summary>
		/// Rebuilds f_strKey in place and returns 0 on every path except an exception, which is
		/// logged and gives -1. Field 0 must parse as a market ID and field 1 as a message ID. How
		/// many later fields there are, and in what order, depends on the market and message. A
		/// missing or non-numeric field throws and ends in the catch. A key whose market has no
		/// case, or whose message ID none of that market's branches test, leaves f_strKey untouched
		/// and still returns 0.
		/// </summary>
		private int ProcessContractTypeAndGenerateKeForUniqueSymbology(int f_nContractType, ref string f_strKey)
		{
			// Every parse, cast and series lookup below can throw on a malformed key or an
			// unexpected series entry. The single catch at the end turns all of these into -1.
			try
			{
				//Split The string based on the "|" seperator
				string[] splitKey = f_strKey.Split('|');
				// Split keeps empty fields, so a key such as "7||3" yields three entries, and
				// Convert.ToInt32 throws a FormatException on the empty one. A null f_strKey
				// throws on Split itself.
				int nMarketIdfq = Convert.ToInt32(splitKey[0]);
				int nMessageIdfq = Convert.ToInt32(splitKey[1]);

				// Only the market decides which positions are read, so the same field index means
				// a different value under different markets.
				switch (nMarketIdfq)
				{
					// MCX handles only the FAO touchline message. Any other message ID for this
					// market leaves the key exactly as it came in.
					case (int)eMarket.MCX:

						#region eMarket.MCX
						if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FAO_TOUCHLINE)
						{
							// Fields 2 to 4 are the contract, instrument and generation numbers.
							// The last two may be replaced below, while the contract ID is never
							// reassigned.
							int nContractIDfq = Convert.ToInt32(splitKey[2]);
							int nInstrumentIdfq = Convert.ToInt32(splitKey[3]);
							int nGenNumberfq = Convert.ToInt32(splitKey[4]);

							#region if(m_nContractType > 0)
							// A contract type of zero or below skips the lookup, so CreateKey
							// receives the fields exactly as parsed from the key.
							if (f_nContractType > 0)
							{
								SortedList slSeries = new SortedList();
								// The series lookup is keyed by the instrument ID as text. The
								// code then takes each sorted key as a generation number and
								// element 0 of its object[] value as the instrument ID for that
								// generation.
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, nInstrumentIdfq.ToString(), ref slSeries);
								// NEAR takes index 0, NEXT index 1 and FAR index 2 of the sorted
								// list, as the symbol search names them (NEAR.MCX 1, NEXT.MCX 2,
								// FAR.MCX 3). Each needs Count to be above that index. For example,
								// with Count 2, NEAR and NEXT resolve but FAR empties the key.
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
								{
									if (slSeries.Count > 0)
									{
										// GetKey returns the key at a sorted position, and the
										// value is fetched back by that key boxed as an int. A
										// missing key or keys of another type therefore throw, and
										// the catch returns -1. With keys 101, 105 and 110, NEAR
										// picks generation 101 and the instrument ID stored under
										// it.
										nGenNumberfq = Convert.ToInt32(slSeries.GetKey(0));
										nInstrumentIdfq = Convert.ToInt32(((object[])slSeries[nGenNumberfq])[0].ToString());
									}
									else
									{
										// Clearing the key and returning 0 reports that the
										// requested contract is not in the series. The caller sees
										// success with an empty key rather than the original
										// series.
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
									{
										if (slSeries.Count > 1)
										{
											// Second position in ascending key order: with keys
											// 101, 105 and 110, NEXT takes 105 and its instrument
											// ID.
											nGenNumberfq = Convert.ToInt32(slSeries.GetKey(1));
											nInstrumentIdfq = Convert.ToInt32(((object[])slSeries[nGenNumberfq])[0].ToString());
										}
										else
										{
											// Fewer than two entries means there is no NEXT
											// contract, so the key is emptied.
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										// A positive contract type other than NEAR, NEXT or FAR
										// matches none of these branches. The lookup still runs,
										// but every parsed field stays as it was.
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
										{
											if (slSeries.Count > 2)
											{
												// Third position: with keys 101, 105 and 110, FAR
												// takes 110.
												nGenNumberfq = Convert.ToInt32(slSeries.GetKey(2));
												nInstrumentIdfq = Convert.ToInt32(((object[])slSeries[nGenNumberfq])[0].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}
							}
							#endregion

							// The contract type and symbol are read after the lookup and are never
							// changed by it. They reach CreateKey as they appear in fields 5 and
							// 6.
							int nContractTypefq = Convert.ToInt32(splitKey[5]);
							// Encoding.ASCII turns any non-ASCII character into '?', so the bytes
							// match the field text only for plain ASCII input.
							byte[] arrSymbolfq = System.Text.Encoding.ASCII.GetBytes(splitKey[6]);

							// CreateKey writes the rebuilt key into f_strKey. A -1 result empties
							// it, yet the method still returns 0.
							if (-1 == TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(nMarketIdfq, nMessageIdfq, nContractIDfq, nInstrumentIdfq, nGenNumberfq, nContractTypefq, arrSymbolfq, ref f_strKey))
							{
								f_strKey = "";
							}
						}
						#endregion

						break;
					// For the FAO touchline message, NCDEX reads fields 2 to 6 and field 8; field
					// 7 is not read. CreateKey also receives a fixed (byte)'N' argument after the
					// block flag bytes, and that byte comes from nothing in the key.
					case (int)eMarket.NCDEX:

						#region eMarket.NCDEX
						if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FAO_TOUCHLINE)
						{
							int nContractTypePadFQ = 0;
							int nContractIDfq = Convert.ToInt32(splitKey[2]);
							// Field 3 is the series, kept as bytes and passed through unchanged.
							byte[] arrSeriesfq = System.Text.Encoding.ASCII.GetBytes(splitKey[3]);
							nContractTypePadFQ = Convert.ToInt32(splitKey[4]);
							// Fields 5 and 6 are a unique-key count and a block flag, both copied
							// straight into CreateKey.
							int nUniqueKeyCountfq = Convert.ToInt32(splitKey[5]);
							byte[] arrBlockFlagfq = System.Text.Encoding.ASCII.GetBytes(splitKey[6]);
							// Field 8 is the symbol. It is both the input to the lookup and one of
							// the values the lookup may replace.
							byte[] arrSymbolFQ = System.Text.Encoding.ASCII.GetBytes(splitKey[8]);


							#region if(m_nContractType > 0)
							if (f_nContractType > 0)
							{

								// The lookup takes a string, so the symbol bytes are turned back
								// into text through CCommonFunctions.RemoveTrailingNullChar first.
								string strSymbolTemp = CCommonFunctions.RemoveTrailingNullChar(arrSymbolFQ);
								SortedList slSeries = new SortedList();
								// The sorted keys are taken as contract-type values, and element 0
								// of each object[] value as the symbol that goes with it.
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, strSymbolTemp, ref slSeries);
								// Unlike MCX and NSE, this market maps FAR to the first sorted
								// entry, NEAR to the second and NEXT to the third. With keys 3, 5
								// and 8, FAR picks 3, NEAR 5 and NEXT 8.
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										// The selected key replaces the contract-type field, and
										// element 0 of its value array becomes the new symbol
										// bytes. A missing key makes the cast or index throw into
										// the catch.
										nContractTypePadFQ = Convert.ToInt32(slSeries.GetKey(0));
										arrSymbolFQ = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nContractTypePadFQ])[0].ToString());
									}
									else
									{
										// No entries means FAR cannot be resolved. FAR needs one
										// entry, NEAR two and NEXT three.
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nContractTypePadFQ = Convert.ToInt32(slSeries.GetKey(1));
											arrSymbolFQ = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nContractTypePadFQ])[0].ToString());
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nContractTypePadFQ = Convert.ToInt32(slSeries.GetKey(2));
												arrSymbolFQ = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nContractTypePadFQ])[0].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}
							}
							#endregion

							// The parsed series bytes and the possibly replaced contract type and
							// symbol go into CreateKey. A -1 result leaves an empty key.
							if (-1 == TickerPlant_NCDEX.CNCDEXFAOTouchlineDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nContractIDfq, arrSeriesfq, nContractTypePadFQ, nUniqueKeyCountfq,
								arrBlockFlagfq, (byte)'N', arrSymbolFQ,
								ref f_strKey))
							{
								f_strKey = "";
							}
						}
						#endregion

						break;
					// NSE is handled only for the FAO spread message, unlike the touchline test
					// that most other markets use.
					case (int)eMarket.NSE:

						#region NSE
						if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FAO_SPREAD)
						{
							byte[] arrSymbolfq = new byte[7];
							byte[] arrInstrumentTypefq = new byte[3];
							// Field 3 is the symbol and field 6 the instrument type; their byte
							// lengths follow the field text.
							arrSymbolfq = System.Text.Encoding.ASCII.GetBytes(splitKey[3]);
							arrInstrumentTypefq = System.Text.Encoding.ASCII.GetBytes(splitKey[6]);
							// Field 2 is the contract ID, field 4 the expiry date and field 5 the
							// asset token. Field 3 is read twice: as bytes for CreateKey and as
							// text for the lookup.
							int nContractIDfq = Convert.ToInt32(splitKey[2]);
							int nAssetTokenfq = Convert.ToInt32(splitKey[5]);
							int nExpiryDatefq = Convert.ToInt32(splitKey[4]);
							string strUniqueSymble = splitKey[3].ToString();

							#region if(m_nContractType > 0)
							if (f_nContractType > 0)
							{
								// This market's lookup fills an ArrayList, sorted ascending: NEAR
								// takes index 0, NEXT index 1 and FAR index 2, as the symbol search
								// names them (NEAR.NSE 1, NEXT.NSE 2, FAR.NSE 3).
								ArrayList alSeries = new ArrayList();
								// This overload takes the contract ID as well as the symbol text.
								// It fills an ArrayList whose entries are converted straight to
								// expiry dates, with no value arrays involved.
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, strUniqueSymble, nContractIDfq, ref alSeries);
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
								{
									if (alSeries.Count > 0)
									{
										// Only the expiry date changes here; symbol, token and
										// instrument type stay as parsed. With entries 11, 12 and
										// 13, NEAR sets the expiry to 11.
										nExpiryDatefq = Convert.ToInt32(alSeries[0]);
									}
									else
									{
										// An empty list means no NEAR contract exists, so the key
										// is cleared and 0 returned.
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
									{
										if (alSeries.Count > 1)
										{
											// With entries 11, 12 and 13, NEXT sets the expiry to
											// 12. A list of one entry empties the key.
											nExpiryDatefq = Convert.ToInt32(alSeries[1]);
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
										{
											if (alSeries.Count > 2)
											{
												// FAR needs a third entry. With 11, 12 and 13 it
												// selects 13.
												nExpiryDatefq = Convert.ToInt32(alSeries[2]);
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}
							}
							#endregion
							// The key is rebuilt from the possibly replaced expiry date and the
							// other fields as parsed.
							if (-1 == TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nContractIDfq, arrSymbolfq, nExpiryDatefq,
								nAssetTokenfq, arrInstrumentTypefq, ref f_strKey))
							{
								f_strKey = "";
							}
						}
						#endregion

						break;
					// COMEX handles only the FAO touchline message and reads just the contract ID
					// in field 2 and the symbol in field 3.
					case (int)eMarket.COMEX:

						#region eMarket.COMEX
						if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FAO_TOUCHLINE)
						{
							int nContractIDCOMEXfq = Convert.ToInt32(splitKey[2]);
							int nExpiryDateCOMEXfq = 0;
							byte[] szSymbolCOMEXfq = System.Text.Encoding.ASCII.GetBytes(splitKey[3]);

							#region if(m_nContractType>0)
							if (f_nContractType > 0)
							{
								// The lookup needs text, so the symbol bytes are converted back
								// through RemoveTrailingNullChar.
								string strSymbolTemp = CCommonFunctions.RemoveTrailingNullChar(szSymbolCOMEXfq);
								SortedList slSeries = new SortedList();
								// The lookup is keyed by symbol and contract ID. Each sorted key
								// is taken as an expiry date, and element 0 of its value as the
								// symbol of that contract.
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, strSymbolTemp, nContractIDCOMEXfq, ref slSeries);
								// FAR takes the first sorted entry, NEAR the second and NEXT the
								// third. With expiry keys 4, 9 and 15, NEAR selects 9 and the
								// symbol stored with it.
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nExpiryDateCOMEXfq = Convert.ToInt32(slSeries.GetKey(0));
										// The symbol is fetched back by the int expiry key. A list
										// whose keys are not ints throws here, and the catch
										// returns -1.
										szSymbolCOMEXfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDateCOMEXfq])[0].ToString());
									}
									else
									{
										// No entries means no FAR contract, so the key is cleared
										// and the method returns 0.
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nExpiryDateCOMEXfq = Convert.ToInt32(slSeries.GetKey(1));
											szSymbolCOMEXfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDateCOMEXfq])[0].ToString());
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nExpiryDateCOMEXfq = Convert.ToInt32(slSeries.GetKey(2));
												szSymbolCOMEXfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDateCOMEXfq])[0].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}
							}
							#endregion

							// Only the contract ID from the original key and the selected symbol
							// reach CreateKey. The chosen contract therefore shows in the key
							// through its symbol.
							if (-1 == TickerPlant_COMEX.CCOMEXFAOTouchlineDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nContractIDCOMEXfq,
								szSymbolCOMEXfq, ref f_strKey))
							{
								f_strKey = "";
							}
						}
						#endregion

						break;
					// NYMEX follows the COMEX pattern. It parses the contract ID and symbol, may
					// swap the symbol for the one of the selected expiry, and builds the key from
					// those two.
					case (int)eMarket.NYMEX:

						#region eMarket.NYMEX
						if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FAO_TOUCHLINE)
						{
							int nContractIDNYMEXfq = Convert.ToInt32(splitKey[2]);
							int nExpiryDateNYMEXfq = 0;
							// Field 3 is the symbol; it serves as the lookup text and may be
							// replaced by it.
							byte[] szSymbolNYMEXfq = System.Text.Encoding.ASCII.GetBytes(splitKey[3]);

							#region if(m_nContractType>0)
							if (f_nContractType > 0)
							{
								string strSymbolTemp = CCommonFunctions.RemoveTrailingNullChar(szSymbolNYMEXfq);
								SortedList slSeries = new SortedList();
								// The lookup is keyed by the trimmed symbol and the contract ID.
								// Sorted keys are read as expiry dates, and element 0 of each
								// value as a symbol.
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, strSymbolTemp, nContractIDNYMEXfq, ref slSeries);
								// Order here is FAR at position 0, NEAR at 1 and NEXT at 2. A
								// series with two entries resolves FAR and NEAR but empties the
								// key for NEXT.
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nExpiryDateNYMEXfq = Convert.ToInt32(slSeries.GetKey(0));
										// The value is looked up by the boxed int key, so keys of
										// another type throw into the catch.
										szSymbolNYMEXfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDateNYMEXfq])[0].ToString());
									}
									else
									{
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nExpiryDateNYMEXfq = Convert.ToInt32(slSeries.GetKey(1));
											szSymbolNYMEXfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDateNYMEXfq])[0].ToString());
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nExpiryDateNYMEXfq = Convert.ToInt32(slSeries.GetKey(2));
												szSymbolNYMEXfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDateNYMEXfq])[0].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}
							}
							#endregion

							// CreateKey takes the original contract ID and the possibly replaced
							// symbol. A -1 result clears the key.
							if (-1 == TickerPlant_NYMEX.CNYMEXFAOTouchlineDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nContractIDNYMEXfq,
								szSymbolNYMEXfq, ref f_strKey))
							{
								f_strKey = "";
							}
						}
						#endregion

						break;
					// NCX has no message ID test, so every NCX key reaches this block and must
					// carry at least seven fields.
					case (int)eMarket.NCX:

						#region eMarket.NCX
						{
							int nContractIDfq = Convert.ToInt32(splitKey[2]); //security ID
							byte[] arrSymbolFQ = System.Text.Encoding.ASCII.GetBytes(splitKey[3]);//Symbol
							// Fields 4 and 5 are the generation number and expiry date. Only the
							// generation number can change below.
							int nGenerationNofq = Convert.ToInt32(splitKey[4]);
							int nExpiryDatefq = Convert.ToInt32(splitKey[5]);
							byte[] arrBlockFlagfq = System.Text.Encoding.ASCII.GetBytes(splitKey[6]);//block flag

							#region if(m_nContractType > 0)
							if (f_nContractType > 0)
							{
								ArrayList alSeries = new ArrayList();
								// The lookup uses the symbol text and contract ID and fills an
								// ArrayList. Its entries are converted directly to generation
								// numbers.
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, CCommonFunctions.RemoveTrailingNullChar(arrSymbolFQ), nContractIDfq, ref alSeries);
								// FAR takes entry 0, NEAR entry 1 and NEXT entry 2. With entries
								// 4, 6 and 9, NEAR sets the generation number to 6.
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (alSeries.Count > 0)
									{
										nGenerationNofq = Convert.ToInt32(alSeries[0]);
									}
									else
									{
										// An empty list leaves nothing for FAR, so the key is
										// emptied and 0 returned.
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (alSeries.Count > 1)
										{
											nGenerationNofq = Convert.ToInt32(alSeries[1]);
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (alSeries.Count > 2)
											{
												// NEXT needs three entries. With 4, 6 and 9 it takes
												// 9.
												nGenerationNofq = Convert.ToInt32(alSeries[2]);
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}

							}
							#endregion

							// Contract ID, symbol, expiry date and block flag come straight from
							// the key. Only the generation number may differ from it.
							if (-1 == TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nContractIDfq, arrSymbolFQ,
								nGenerationNofq, nExpiryDatefq, arrBlockFlagfq,
								ref f_strKey))
							{
								f_strKey = "";
							}
						}
						#endregion

						break;
					// MCXSX has two branches. One handles the derivative touchline message; the
					// other takes every other message ID, reading the same positions but building
					// through a different CreateKey.
					case (int)eMarket.MCXSX:

						#region eMarket.MCXSX
						if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_DERIVATIVE_TOUCHLINE)
						{
							// Fields are 2 contract ID, 3 expiry date, 4 symbol, 5 generation
							// number and 6 product ID.
							int nContractIDDERVfq = Convert.ToInt32(splitKey[2]);
							int nExpiryDateDERVfq = Convert.ToInt32(splitKey[3]);
							byte[] arrSymbolfq = System.Text.Encoding.ASCII.GetBytes(splitKey[4]);
							int nGenerationNofq = Convert.ToInt32(splitKey[5]);
							int nProductIdfq = Convert.ToInt32(splitKey[6]);

							#region if(m_nContractType>0)
							if (f_nContractType > 0)
							{
								SortedList slSeries = new SortedList();
								// The lookup key is the expiry date as text. Only the sorted keys
								// are used here, taken as generation numbers; the values are not
								// read.
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, nExpiryDateDERVfq.ToString(), ref slSeries);
								// FAR picks the first key, NEAR the second and NEXT the third.
								// With keys 2, 4 and 7, NEXT selects generation 7.
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nGenerationNofq = Convert.ToInt32(slSeries.GetKey(0));
									}
									else
									{
										// No entries means the requested generation does not
										// exist, so the key is emptied.
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nGenerationNofq = Convert.ToInt32(slSeries.GetKey(1));
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nGenerationNofq = Convert.ToInt32(slSeries.GetKey(2));
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}
							}
							#endregion

							// Expiry date, symbol and product ID pass through unchanged. Only the
							// generation number reflects the selected contract.
							if (-1 == TickerPlant_MCX_SE.CMCXSEDERVTouchlineDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nContractIDDERVfq, nExpiryDateDERVfq,
								arrSymbolfq, nGenerationNofq, nProductIdfq,
								ref f_strKey))
							{
								f_strKey = "";
							}
						}
						else
						{
							// This branch defers reading field 4 (symbol) and field 6 (product ID)
							// until after the lookup. Neither is changed by it.
							int nContractIDfq = Convert.ToInt32(splitKey[2]);
							int nExpiryDatefq = Convert.ToInt32(splitKey[3]);
							int nGenerationNofq = Convert.ToInt32(splitKey[5]);

							#region if(m_nContractType>0)
							if (f_nContractType > 0)
							{
								SortedList slSeries = new SortedList();
								// This uses the same lookup as the derivative branch, but here
								// element 0 of the value array also replaces the expiry date.
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, nExpiryDatefq.ToString(), ref slSeries);
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nGenerationNofq = Convert.ToInt32(slSeries.GetKey(0));
										// The value is fetched by the int generation key. With
										// keys 2, 4 and 7, FAR uses generation 2 and the expiry
										// stored under it.
										nExpiryDatefq = Convert.ToInt32(((object[])slSeries[nGenerationNofq])[0].ToString());
									}
									else
									{
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nGenerationNofq = Convert.ToInt32(slSeries.GetKey(1));
											// NEAR takes the second generation key and its stored
											// expiry. Fewer than two entries empties the key.
											nExpiryDatefq = Convert.ToInt32(((object[])slSeries[nGenerationNofq])[0].ToString());
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nGenerationNofq = Convert.ToInt32(slSeries.GetKey(2));
												nExpiryDatefq = Convert.ToInt32(((object[])slSeries[nGenerationNofq])[0].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}
							}
							#endregion

							int nProductIdfq = Convert.ToInt32(splitKey[6]);
							byte[] arrSymbolfq = System.Text.Encoding.ASCII.GetBytes(splitKey[4]);

							// Both the generation number and the expiry date may come from the
							// lookup. Contract ID, symbol and product ID come from the key.
							if (-1 == TickerPlant_MCX_SE.CMCXSEFAOTouchlineDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nContractIDfq, nExpiryDatefq, arrSymbolfq,
								nGenerationNofq, nProductIdfq,
								ref f_strKey))
							{
								f_strKey = "";
							}
						}
						#endregion

						break;
					// SGX repeats the COMEX pattern: only the FAO touchline message is handled,
					// and only the contract ID and symbol reach CreateKey.
					case (int)eMarket.SGX:

						#region eMarket.SGX
						if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FAO_TOUCHLINE)
						{
							int nContractIDSGXfq = Convert.ToInt32(splitKey[2]);
							int nExpiryDateSGXfq = 0;
							// Field 3 holds the symbol bytes; the lookup may later replace them.
							byte[] szSymbolSGXfq = System.Text.Encoding.ASCII.GetBytes(splitKey[3]);

							#region if(m_nContractType>0)
							if (f_nContractType > 0)
							{
								string strSymbolTemp = CCommonFunctions.RemoveTrailingNullChar(szSymbolSGXfq);
								SortedList slSeries = new SortedList();
								// The lookup is keyed by trimmed symbol text and contract ID. Keys
								// are read as expiry dates, and element 0 of each value as a
								// symbol.
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, strSymbolTemp, nContractIDSGXfq, ref slSeries);
								// FAR maps to position 0, NEAR to 1 and NEXT to 2 of the ascending
								// keys.
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nExpiryDateSGXfq = Convert.ToInt32(slSeries.GetKey(0));
										// Retrieval by the boxed int key throws into the catch if
										// the stored keys differ in type.
										szSymbolSGXfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDateSGXfq])[0].ToString());
									}
									else
									{
										// An empty series clears the key and returns 0.
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nExpiryDateSGXfq = Convert.ToInt32(slSeries.GetKey(1));
											szSymbolSGXfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDateSGXfq])[0].ToString());
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nExpiryDateSGXfq = Convert.ToInt32(slSeries.GetKey(2));
												szSymbolSGXfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDateSGXfq])[0].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}
							}
							#endregion

							// The key is rebuilt from the original contract ID and the selected
							// symbol.
							if (-1 == TickerPlant_SGX.CSGXFAOTouchlineDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nContractIDSGXfq,
								szSymbolSGXfq, ref f_strKey))
							{
								f_strKey = "";
							}
						}
						#endregion

						break;
					// NMCE reads ten fields, 0 to 9, for the FAO touchline message. A shorter key
					// throws and ends in the catch.
					case (int)eMarket.NMCE:
						#region eMarket.NMCE
						if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FAO_TOUCHLINE)
						{
							int nContractIDfq = Convert.ToInt32(splitKey[2]);
							int nExpiryDateNMCEfq = 0;
							// Fields are 3 asset, 4 generation number, 5 series, 6 expiry date, 7
							// product ID, 8 symbol and 9 a one-character contract type.
							int ntAssetNMCEfq = Convert.ToInt32(splitKey[3]);
							int nGenerationNumberNMCEfq = Convert.ToInt32(splitKey[4]);
							byte[] strSeriesNMCEfq = System.Text.Encoding.ASCII.GetBytes(splitKey[5]);
							int nProductIdNMCEfq = Convert.ToInt32(splitKey[7]);
							byte[] szSymbolNMCEfq = System.Text.Encoding.ASCII.GetBytes(splitKey[8]);
							// Convert.ToChar throws unless field 9 is exactly one character.
							// Convert.ToByte then throws an OverflowException for a character
							// above code 255.
							byte nNMCEContractTypeFQ = Convert.ToByte(Convert.ToChar(splitKey[9]));
							// The expiry is set from field 6 after the other fields, so its
							// initial 0 never reaches CreateKey.
							nExpiryDateNMCEfq = Convert.ToInt32(splitKey[6]);

							#region if(m_nContractType>0)
							if (f_nContractType > 0)
							{
								// The lookup uses the series field, not the symbol, as its text
								// key, together with the contract ID.
								string strSymbolTemp = CCommonFunctions.RemoveTrailingNullChar(strSeriesNMCEfq);
								SortedList slSeries = new SortedList();
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, strSymbolTemp, nContractIDfq, ref slSeries);
								// FAR takes the first sorted expiry, NEAR the second and NEXT the
								// third. With expiries 10, 20 and 30, NEAR selects 20 and the
								// asset and generation stored with it.
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nExpiryDateNMCEfq = Convert.ToInt32(slSeries.GetKey(0));
										// Each value array carries two elements here: element 0
										// becomes the asset and element 1 the generation number,
										// while the key becomes the expiry date. An array with one
										// element throws into the catch.
										ntAssetNMCEfq = Convert.ToInt32(((object[])slSeries[nExpiryDateNMCEfq])[0].ToString());
										nGenerationNumberNMCEfq = Convert.ToInt32(((object[])slSeries[nExpiryDateNMCEfq])[1].ToString());
									}
									else
									{
										// Without any entries FAR has nothing to select, so the
										// key is emptied.
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nExpiryDateNMCEfq = Convert.ToInt32(slSeries.GetKey(1));
											ntAssetNMCEfq = Convert.ToInt32(((object[])slSeries[nExpiryDateNMCEfq])[0].ToString());
											nGenerationNumberNMCEfq = Convert.ToInt32(((object[])slSeries[nExpiryDateNMCEfq])[1].ToString());
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nExpiryDateNMCEfq = Convert.ToInt32(slSeries.GetKey(2));
												ntAssetNMCEfq = Convert.ToInt32(((object[])slSeries[nExpiryDateNMCEfq])[0].ToString());
												nGenerationNumberNMCEfq = Convert.ToInt32(((object[])slSeries[nExpiryDateNMCEfq])[1].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}
							}
							#endregion

							// Contract ID, series, product ID, symbol and the contract-type byte
							// come from the key. Expiry, asset and generation may come from the
							// lookup.
							if (-1 == TickerPlant_NMCE.CNMCEFAOTouchlineDetail.CreateKey(
								 nMarketIdfq, nMessageIdfq, nContractIDfq, ntAssetNMCEfq, nGenerationNumberNMCEfq,
								 strSeriesNMCEfq, nExpiryDateNMCEfq, nProductIdNMCEfq, szSymbolNMCEfq, nNMCEContractTypeFQ,
								 ref f_strKey))
							{
								f_strKey = "";
							}
						}
						#endregion
						break;
					// CBOT has two branches, FAO touchline and FAO spread. They parse and look up
					// identically and differ only in which CreateKey builds the key.
					case (int)eMarket.CBOT:

						#region eMarket.CBOT
						if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FAO_TOUCHLINE)
						{
							int nContractIDfq = Convert.ToInt32(splitKey[2]);
							int nExpiryDatefq = 0;
							byte[] szSymbolfq = System.Text.Encoding.ASCII.GetBytes(splitKey[3]);

							#region if(m_nContractType > 0)
							if (f_nContractType > 0)
							{
								string strSymbolTemp = CCommonFunctions.RemoveTrailingNullChar(szSymbolfq);
								SortedList slSeries = new SortedList();
								// The lookup is keyed by trimmed symbol and contract ID. Keys are
								// read as expiry dates and element 0 of each value as the symbol.
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, strSymbolTemp, nContractIDfq, ref slSeries);
								// FAR takes the first sorted entry, NEAR the second and NEXT the
								// third.
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(0));
										// Fetching by the int expiry key throws into the catch
										// when that key type does not match.
										szSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
									}
									else
									{
										// An empty series leaves FAR unresolved; the key is
										// cleared.
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(1));
											szSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(2));
												szSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}
							}
							#endregion

							// Touchline keys are built through the FX index touchline class from
							// the contract ID and the possibly replaced symbol.
							if (-1 == TickerPlant_CBOT.CCBOTFXIDXTouchlineDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nContractIDfq, szSymbolfq,
								ref f_strKey))
							{
								f_strKey = "";
							}
						}
						else if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FAO_SPREAD)
						{
							// The spread branch reads the same two fields, contract ID and symbol,
							// as the touchline branch above.
							int nContractIDfq = Convert.ToInt32(splitKey[2]);
							int nExpiryDatefq = 0;
							byte[] szSymbolfq = System.Text.Encoding.ASCII.GetBytes(splitKey[3]);

							#region if(m_nContractType > 0)
							if (f_nContractType > 0)
							{
								string strSymbolTemp = CCommonFunctions.RemoveTrailingNullChar(szSymbolfq);
								SortedList slSeries = new SortedList();
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, strSymbolTemp, nContractIDfq, ref slSeries);
								// Position order is the same as the touchline branch: FAR 0, NEAR
								// 1, NEXT 2.
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(0));
										szSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
									}
									else
									{
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(1));
											szSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(2));
												szSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}
							}
							#endregion

							// A spread key is built through the commodity touchline class rather
							// than the FX index class used above.
							if (-1 == TickerPlant_CBOT.CCBOTCommodityTouchlineDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nContractIDfq, szSymbolfq,
								ref f_strKey))
							{
								f_strKey = "";
							}
						}
						#endregion

						break;
					// CME mirrors CBOT: its touchline and spread branches share field parsing and
					// lookup and differ only in their CreateKey class.
					case (int)eMarket.CME:

						#region eMarketIdfqCME
						if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FAO_TOUCHLINE)
						{
							int nContractIDfq = Convert.ToInt32(splitKey[2]);
							int nExpiryDatefq = 0;
							byte[] szSymbolfq = System.Text.Encoding.ASCII.GetBytes(splitKey[3]);

							#region if(m_nContractType > 0)
							if (f_nContractType > 0)
							{
								string strSymbolTemp = CCommonFunctions.RemoveTrailingNullChar(szSymbolfq);
								SortedList slSeries = new SortedList();
								// The lookup is keyed by trimmed symbol and contract ID, with
								// expiry dates as sorted keys and symbols at element 0 of each
								// value.
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, strSymbolTemp, nContractIDfq, ref slSeries);
								// FAR is position 0, NEAR 1 and NEXT 2. With keys 5, 6 and 8, FAR
								// selects 5.
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(0));
										// A key type other than int throws on this lookup and ends
										// in the catch.
										szSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
									}
									else
									{
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(1));
											szSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(2));
												szSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}
							}
							#endregion

							// Touchline keys go through the currency FAO touchline class.
							if (-1 == TickerPlant_CME.CCMECURFAOTouchlineDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nContractIDfq, szSymbolfq,
								ref f_strKey))
							{
								f_strKey = "";
							}
						}
						else if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FAO_SPREAD)
						{
							// The spread branch parses contract ID and symbol from fields 2 and 3
							// like the touchline branch.
							int nContractIDfq = Convert.ToInt32(splitKey[2]);
							int nExpiryDatefq = 0;
							byte[] szSymbolfq = System.Text.Encoding.ASCII.GetBytes(splitKey[3]);

							#region if(m_nContractType > 0)
							if (f_nContractType > 0)
							{
								string strSymbolTemp = CCommonFunctions.RemoveTrailingNullChar(szSymbolfq);
								SortedList slSeries = new SortedList();
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, strSymbolTemp, nContractIDfq, ref slSeries);
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(0));
										szSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
									}
									else
									{
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(1));
											szSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(2));
												szSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}
							}
							#endregion

							// Spread keys go through the IRD touchline class with the same four
							// arguments.
							if (-1 == TickerPlant_CME.CCMECURIRDTouchlineDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nContractIDfq, szSymbolfq,
								ref f_strKey))
							{
								f_strKey = "";
							}
						}
						#endregion

						break;
					// Four message IDs are handled here: FAO touchline and spread, plus FIM FAO
					// touchline and spread. Each reads contract ID and symbol from fields 2 and 3
					// and differs only in its CreateKey class.
					case (int)eMarket.BURSAMALAYSIA:

						#region eMarket.BURSAMALAYSIA
						if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FAO_TOUCHLINE)
						{
							int nContractIDfq = Convert.ToInt32(splitKey[2]);
							int nExpiryDatefq = 0;
							byte[] szSymbolfq = System.Text.Encoding.ASCII.GetBytes(splitKey[3]);

							#region if(m_nContractType > 0)
							if (f_nContractType > 0)
							{
								string strSymbolTemp = CCommonFunctions.RemoveTrailingNullChar(szSymbolfq);
								SortedList slSeries = new SortedList();
								// The lookup is keyed by trimmed symbol and contract ID. Sorted
								// keys are expiry dates, and element 0 of each value a symbol.
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, strSymbolTemp, nContractIDfq, ref slSeries);
								// FAR takes position 0, NEAR 1 and NEXT 2. A series of one entry
								// resolves only FAR.
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(0));
										// The symbol is fetched by the int expiry key, so a
										// mismatched key type throws into the catch.
										szSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
									}
									else
									{
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(1));
											szSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(2));
												szSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}
							}
							#endregion

							// The commodity FAO touchline class builds the key from the contract
							// ID and the selected symbol.
							if (-1 == TickerPlant_BURSAMALAYSIA.CBURSAMALAYSIACOMMODITYFAOTouchlineDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nContractIDfq, szSymbolfq,
								ref f_strKey))
							{
								f_strKey = "";
							}
						}
						else if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FAO_SPREAD)
						{
							// The spread branch uses the same parsing and lookup as the touchline
							// branch.
							int nContractIDfq = Convert.ToInt32(splitKey[2]);
							int nExpiryDatefq = 0;
							byte[] szSymbolfq = System.Text.Encoding.ASCII.GetBytes(splitKey[3]);

							#region if(m_nContractType > 0)
							if (f_nContractType > 0)
							{
								string strSymbolTemp = CCommonFunctions.RemoveTrailingNullChar(szSymbolfq);
								SortedList slSeries = new SortedList();
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, strSymbolTemp, nContractIDfq, ref slSeries);
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(0));
										szSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
									}
									else
									{
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(1));
											szSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(2));
												szSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}
							}
							#endregion

							// The commodity spread class builds the key here.
							if (-1 == TickerPlant_BURSAMALAYSIA.CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nContractIDfq, szSymbolfq,
								ref f_strKey))
							{
								f_strKey = "";
							}
						}
						else if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FIM_FAO_TOUCHLINE)
						{
							// The FIM FAO touchline branch again reads only the contract ID and
							// symbol.
							int nContractIDfq = Convert.ToInt32(splitKey[2]);
							int nExpiryDatefq = 0;
							byte[] szSymbolfq = System.Text.Encoding.ASCII.GetBytes(splitKey[3]);

							#region if(m_nContractType > 0)
							if (f_nContractType > 0)
							{
								string strSymbolTemp = CCommonFunctions.RemoveTrailingNullChar(szSymbolfq);
								SortedList slSeries = new SortedList();
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, strSymbolTemp, nContractIDfq, ref slSeries);
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(0));
										szSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
									}
									else
									{
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(1));
											szSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(2));
												szSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}
							}
							#endregion

							// Financial FAO touchline keys use their own CreateKey class.
							if (-1 == TickerPlant_BURSAMALAYSIA.CBURSAMALYSIAFINANCIALFAOTouchlineDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nContractIDfq, szSymbolfq,
								ref f_strKey))
							{
								f_strKey = "";
							}
						}
						else if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FIM_FAO_SPREAD)
						{
							// The FIM FAO spread branch follows the same parse and lookup.
							int nContractIDfq = Convert.ToInt32(splitKey[2]);
							int nExpiryDatefq = 0;
							byte[] szSymbolfq = System.Text.Encoding.ASCII.GetBytes(splitKey[3]);

							#region if(m_nContractType > 0)
							if (f_nContractType > 0)
							{
								string strSymbolTemp = CCommonFunctions.RemoveTrailingNullChar(szSymbolfq);
								SortedList slSeries = new SortedList();
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, strSymbolTemp, nContractIDfq, ref slSeries);
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(0));
										szSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
									}
									else
									{
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(1));
											szSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(2));
												szSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}
							}
							#endregion

							// Financial spread keys are built by the matching spread class.
							if (-1 == TickerPlant_BURSAMALAYSIA.CBURSAMALYSIAFINANCIALSPREADTouchlineDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nContractIDfq, szSymbolfq,
								ref f_strKey))
							{
								f_strKey = "";
							}
						}
						#endregion

						break;
					// ICE handles the same four message IDs as BURSAMALAYSIA and calls field 2 the
					// security ID. Each branch reads only that ID and the symbol.
					case (int)eMarket.ICE:
						#region ICE

						if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FAO_TOUCHLINE)
						{
							int nSecurityIdfq = 0;
							int nExpiryDatefq = 0;
							nSecurityIdfq = Convert.ToInt32(splitKey[2]);
							byte[] pSymbolfq = System.Text.Encoding.ASCII.GetBytes(splitKey[3]);

							#region if(m_nContractType>0)
							if (f_nContractType > 0)
							{
								string strSymbolTemp = CCommonFunctions.RemoveTrailingNullChar(pSymbolfq);

								SortedList slSeries = new SortedList();

								// The lookup is keyed by trimmed symbol and security ID. Keys are
								// read as expiry dates and element 0 of each value as a symbol.
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, strSymbolTemp, nSecurityIdfq, ref slSeries);

								// FAR takes the first ascending key, NEAR the second and NEXT the
								// third.
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(0));
										// The symbol is fetched by the boxed int expiry. A key of
										// another type throws and the method returns -1.
										pSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
									}
									else
									{
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(1));
											pSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(2));
												pSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}

							}
							#endregion

							// The FAO touchline class rebuilds the key from security ID and
							// symbol.
							if (-1 == TickerPlant_ICE.CICEFAOTouchlineDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nSecurityIdfq, pSymbolfq,
								ref f_strKey))
							{
								f_strKey = "";
							}
						}
						else if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FAO_SPREAD)
						{
							// The spread branch reads security ID and symbol exactly like the
							// touchline branch.
							int nSecurityIdfq = 0;
							int nExpiryDatefq = 0;
							nSecurityIdfq = Convert.ToInt32(splitKey[2]);
							byte[] pSymbolfq = System.Text.Encoding.ASCII.GetBytes(splitKey[3]);

							#region if(m_nContractType>0)
							if (f_nContractType > 0)
							{
								string strSymbolTemp = CCommonFunctions.RemoveTrailingNullChar(pSymbolfq);

								SortedList slSeries = new SortedList();

								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, strSymbolTemp, nSecurityIdfq, ref slSeries);

								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(0));
										pSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
									}
									else
									{
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(1));
											pSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(2));
												pSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}

							}
							#endregion

							// Spread keys go through the commodity touchline class.
							if (-1 == TickerPlant_ICE.CICECommodityTouchlineDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nSecurityIdfq, pSymbolfq,
								ref f_strKey))
							{
								f_strKey = "";
							}
						}
						else if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FIM_FAO_TOUCHLINE)
						{
							// The FIM FAO touchline branch uses the same parsing and lookup as the
							// branches above.
							int nSecurityIdfq = 0;
							int nExpiryDatefq = 0;
							nSecurityIdfq = Convert.ToInt32(splitKey[2]);
							byte[] pSymbolfq = System.Text.Encoding.ASCII.GetBytes(splitKey[3]);

							#region if(m_nContractType>0)
							if (f_nContractType > 0)
							{
								string strSymbolTemp = CCommonFunctions.RemoveTrailingNullChar(pSymbolfq);

								SortedList slSeries = new SortedList();

								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, strSymbolTemp, nSecurityIdfq, ref slSeries);

								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(0));
										pSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
									}
									else
									{
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(1));
											pSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(2));
												pSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}

							}
							#endregion

							// FIM touchline keys are built by the Europe FAO touchline class.
							if (-1 == TickerPlant_ICE.CICEEUROPEFAOTouchlineDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nSecurityIdfq, pSymbolfq,
								ref f_strKey))
							{
								f_strKey = "";
							}
						}
						else if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FIM_FAO_SPREAD)
						{
							// The FIM FAO spread branch follows the same pattern.
							int nSecurityIdfq = 0;
							int nExpiryDatefq = 0;
							nSecurityIdfq = Convert.ToInt32(splitKey[2]);
							byte[] pSymbolfq = System.Text.Encoding.ASCII.GetBytes(splitKey[3]);

							#region if(m_nContractType>0)
							if (f_nContractType > 0)
							{
								string strSymbolTemp = CCommonFunctions.RemoveTrailingNullChar(pSymbolfq);

								SortedList slSeries = new SortedList();

								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, strSymbolTemp, nSecurityIdfq, ref slSeries);

								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(0));
										pSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
									}
									else
									{
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(1));
											pSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(2));
												pSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}

							}
							#endregion

							// FIM spread keys are built by the Europe commodity touchline class.
							if (-1 == TickerPlant_ICE.CICEEUROPECommodityTouchlineDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nSecurityIdfq, pSymbolfq,
								ref f_strKey))
							{
								f_strKey = "";
							}
						}

						#endregion

						break;
					// SMX's FAO touchline reads fields 2 to 6: contract ID, expiry date, asset,
					// product ID and symbol.
					case (int)eMarket.SMX:
						#region eMarket.SMX
						if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FAO_TOUCHLINE)
						{
							int nContractIDfq = Convert.ToInt32(splitKey[2]);
							int nExpiryDatefq = Convert.ToInt32(splitKey[3]);
							int nAssetfq = Convert.ToInt32(splitKey[4]);
							int nProductIdfq = Convert.ToInt32(splitKey[5]);
							byte[] arrSymbolfq = System.Text.Encoding.ASCII.GetBytes(splitKey[6]);

							#region if(m_nContractType > 0)
							if (f_nContractType > 0)
							{
								SortedList slSeries = new SortedList();
								// The lookup key is the expiry date text. Sorted keys are taken as
								// assets and element 0 of each value as that asset's expiry date.
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, nExpiryDatefq.ToString(), ref slSeries);
								// FAR first, NEAR second, NEXT third: with asset keys 3, 8 and 12,
								// NEXT selects 12 and its stored expiry.
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nAssetfq = Convert.ToInt32(slSeries.GetKey(0));
										// Fetching by the int asset key throws into the catch if
										// the key is missing or of another type.
										nExpiryDatefq = Convert.ToInt32(((object[])slSeries[nAssetfq])[0].ToString());
									}
									else
									{
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nAssetfq = Convert.ToInt32(slSeries.GetKey(1));
											nExpiryDatefq = Convert.ToInt32(((object[])slSeries[nAssetfq])[0].ToString());
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nAssetfq = Convert.ToInt32(slSeries.GetKey(2));
												nExpiryDatefq = Convert.ToInt32(((object[])slSeries[nAssetfq])[0].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}
							}
							#endregion

							// Asset and expiry may come from the lookup; contract ID, product ID
							// and symbol come from the key.
							if (-1 == TickerPlant_SMX.CSMXFAOTouchlineDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nContractIDfq, nExpiryDatefq,
								nAssetfq, nProductIdfq, arrSymbolfq,
								ref f_strKey))
							{
								f_strKey = "";
							}
						}
						#endregion
						break;
					// DGCX, GBOT and BFX each read the same layout: fields 2 to 6 are contract ID,
					// instrument type, expiry date, product ID and symbol.
					case (int)eMarket.DGCX:
						#region eMarket.DGCX
						if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FAO_TOUCHLINE)
						{
							int nContractIDfq = Convert.ToInt32(splitKey[2]);
							int nInstrumentTypefq = Convert.ToInt32(splitKey[3]);
							int nExpiryDatefq = Convert.ToInt32(splitKey[4]);
							int nProductIdfq = Convert.ToInt32(splitKey[5]);
							byte[] arrSymbolfq = System.Text.Encoding.ASCII.GetBytes(splitKey[6]);

							#region if(m_nContractType > 0)
							if (f_nContractType > 0)
							{
								SortedList slSeries = new SortedList();
								// The lookup key is the instrument type text. Sorted keys are
								// expiry dates, and element 0 of each value becomes the instrument
								// type.
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, nInstrumentTypefq.ToString(), ref slSeries);
								// FAR is position 0, NEAR 1, NEXT 2. With expiry keys 1, 2 and 3,
								// NEAR takes 2.
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(0));
										// The value is fetched by the boxed int expiry key; a
										// mismatch throws into the catch.
										nInstrumentTypefq = Convert.ToInt32(((object[])slSeries[nExpiryDatefq])[0].ToString());
									}
									else
									{
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(1));
											nInstrumentTypefq = Convert.ToInt32(((object[])slSeries[nExpiryDatefq])[0].ToString());
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(2));
												nInstrumentTypefq = Convert.ToInt32(((object[])slSeries[nExpiryDatefq])[0].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}
							}
							#endregion

							// Instrument type and expiry may reflect the selected contract;
							// contract ID, product ID and symbol are as parsed.
							if (-1 == TickerPlant_DGCX.CDGCXFAOTouchlineDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nContractIDfq, nInstrumentTypefq, nExpiryDatefq,
								nProductIdfq, arrSymbolfq,
								ref f_strKey))
							{
								f_strKey = "";
							}
						}
						#endregion
						break;
					// LIFFE handles only the FAO touchline message and reads contract ID and
					// symbol from fields 2 and 3.
					case (int)eMarket.LIFFE:
						#region eMarket.LIFFE
						if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FAO_TOUCHLINE)
						{
							int nContractIDfq = Convert.ToInt32(splitKey[2]);
							int nExpiryDatefq = 0;
							byte[] arrSymbolfq = System.Text.Encoding.ASCII.GetBytes(splitKey[3]);

							#region if(m_nContractType > 0)
							if (f_nContractType > 0)
							{
								string strSymbolTemp = CCommonFunctions.RemoveTrailingNullChar(arrSymbolfq);
								SortedList slSeries = new SortedList();
								// The lookup is keyed by trimmed symbol and contract ID, with
								// expiry dates as keys and symbols at element 0 of each value.
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, strSymbolTemp, nContractIDfq, ref slSeries);
								// FAR takes the first entry, NEAR the second and NEXT the third.
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(0));
										// The int expiry key fetches its value back; other key
										// types throw into the catch.
										arrSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
									}
									else
									{
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(1));
											arrSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(2));
												arrSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}
							}
							#endregion

							// Only the contract ID and the selected symbol reach CreateKey.
							if (-1 == TickerPlant_LIFFE.CLIFFEFAOTouchlineDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nContractIDfq,
								arrSymbolfq,
								ref f_strKey))
							{
								f_strKey = "";
							}
						}
						#endregion
						break;
					// GBOT uses the DGCX field layout and lookup.
					case (int)eMarket.GBOT:
						#region eMarket.GBOT
						if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FAO_TOUCHLINE)
						{
							int nContractIDfq = Convert.ToInt32(splitKey[2]);
							int nInstrumentTypefq = Convert.ToInt32(splitKey[3]);
							int nExpiryDatefq = Convert.ToInt32(splitKey[4]);
							int nProductIdfq = Convert.ToInt32(splitKey[5]);
							byte[] arrSymbolfq = System.Text.Encoding.ASCII.GetBytes(splitKey[6]);

							#region if(m_nContractType > 0)
							if (f_nContractType > 0)
							{
								SortedList slSeries = new SortedList();
								// Instrument type text is the lookup key; expiry dates are the
								// keys and instrument types the values at element 0.
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, nInstrumentTypefq.ToString(), ref slSeries);
								// FAR at 0, NEAR at 1, NEXT at 2. Too few entries empties the key.
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(0));
										// A missing or differently typed key throws on this fetch,
										// giving -1.
										nInstrumentTypefq = Convert.ToInt32(((object[])slSeries[nExpiryDatefq])[0].ToString());
									}
									else
									{
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(1));
											nInstrumentTypefq = Convert.ToInt32(((object[])slSeries[nExpiryDatefq])[0].ToString());
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(2));
												nInstrumentTypefq = Convert.ToInt32(((object[])slSeries[nExpiryDatefq])[0].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}
							}
							#endregion

							// Contract ID, product ID and symbol pass through; instrument type and
							// expiry may be replaced.
							if (-1 == TickerPlant_GBOT.CGBOTFAOTouchlineDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nContractIDfq,
								nInstrumentTypefq, nExpiryDatefq, nProductIdfq, arrSymbolfq,
								ref f_strKey))
							{
								f_strKey = "";
							}
						}
						#endregion
						break;
					// BFX uses the DGCX field layout and lookup as well.
					case (int)eMarket.BFX:
						#region eMarket.BFX
						if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FAO_TOUCHLINE)
						{
							int nContractIDfq = Convert.ToInt32(splitKey[2]);
							int nInstrumentTypefq = Convert.ToInt32(splitKey[3]);
							int nExpiryDatefq = Convert.ToInt32(splitKey[4]);
							int nProductIdfq = Convert.ToInt32(splitKey[5]);
							byte[] arrSymbolfq = System.Text.Encoding.ASCII.GetBytes(splitKey[6]);

							#region if(m_nContractType > 0)

							if (f_nContractType > 0)
							{
								SortedList slSeries = new SortedList();
								// The lookup is keyed by instrument type text and yields expiry
								// keys with instrument types at element 0.
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, nInstrumentTypefq.ToString(), ref slSeries);
								// FAR takes position 0, NEAR 1 and NEXT 2.
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(0));
										// The fetch by int expiry key throws into the catch on a
										// key mismatch.
										nInstrumentTypefq = Convert.ToInt32(((object[])slSeries[nExpiryDatefq])[0].ToString());
									}
									else
									{
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(1));
											nInstrumentTypefq = Convert.ToInt32(((object[])slSeries[nExpiryDatefq])[0].ToString());
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(2));
												nInstrumentTypefq = Convert.ToInt32(((object[])slSeries[nExpiryDatefq])[0].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}
							}
							#endregion

							// CreateKey receives the possibly replaced instrument type and expiry
							// alongside the parsed fields.
							if (-1 == TickerPlant_BFX.CBFXFAOTouchlineDetail.CreateKey(
							nMarketIdfq, nMessageIdfq, nContractIDfq,
							nInstrumentTypefq, nExpiryDatefq, nProductIdfq, arrSymbolfq,
							ref f_strKey))
							{
								f_strKey = "";
							}
						}
						#endregion
						break;
					// USE has no message ID test, so every USE key takes this path and must carry
					// at least nine fields.
					case (int)eMarket.USE:
						#region eMarket.USE
						{
							int nContractIDfq = Convert.ToInt32(splitKey[2]);
							// Fields 2 and 3 are both contract IDs and are passed separately to
							// CreateKey.
							int nContractIDUSEfq = Convert.ToInt32(splitKey[3]);
							// Field 6 is the expiry date, the only value the lookup can replace.
							int nExpiryDatefq = Convert.ToInt32(splitKey[6]);

							#region if(m_nContractType > 0)
							if (f_nContractType > 0)
							{
								SortedList slSeries = new SortedList();
								// The lookup key is field 5, passed as raw text without
								// trailing-null stripping. Only the sorted keys are read, as
								// expiry dates.
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, splitKey[5], ref slSeries);
								// FAR takes the first key, NEAR the second and NEXT the third.
								// With keys 7, 8 and 9, NEXT sets the expiry to 9.
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(0));
									}
									else
									{
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(1));
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(2));
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}
							}
							#endregion

							// Fields 4, 5, 7 and 8 are read after the lookup and are never changed
							// by it.
							int nUnderlyingSymIdfq = Convert.ToInt32(splitKey[7]);
							byte[] arrDateUSEfq = System.Text.Encoding.ASCII.GetBytes(splitKey[8]);
							byte[] arrSeriesIdUSEfq = System.Text.Encoding.ASCII.GetBytes(splitKey[4]);
							byte[] arrProductTypefq = System.Text.Encoding.ASCII.GetBytes(splitKey[5]);

							// The key is built through a market-picture detail class rather than a
							// touchline one.
							if (-1 == TickerPlant_USE.CBCXFAOMarketPictureDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nContractIDfq,
								nContractIDUSEfq, arrDateUSEfq, arrSeriesIdUSEfq, arrProductTypefq,
								nExpiryDatefq, nUnderlyingSymIdfq,
								ref f_strKey))
							{
								f_strKey = "";
							}
						}
						#endregion
						break;
					// DCE handles only the FAO touchline message, with contract ID and symbol from
					// fields 2 and 3.
					case (int)eMarket.DCE:
						#region eMarket.DCE
						if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FAO_TOUCHLINE)
						{
							int nContractIDfq = Convert.ToInt32(splitKey[2]);
							int nExpiryDatefq = 0;
							byte[] arrSymbolfq = System.Text.Encoding.ASCII.GetBytes(splitKey[3]);

							#region if(m_nContractType > 0)
							if (f_nContractType > 0)
							{
								string strSymbolTemp = CCommonFunctions.RemoveTrailingNullChar(arrSymbolfq);
								SortedList slSeries = new SortedList();
								// The lookup uses trimmed symbol and contract ID. Keys are expiry
								// dates, and element 0 of each value a symbol.
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, strSymbolTemp, nContractIDfq, ref slSeries);
								// FAR is the first sorted entry, NEAR the second and NEXT the
								// third.
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(0));
										// A differently typed key makes this fetch throw, and the
										// catch returns -1.
										arrSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
									}
									else
									{
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(1));
											arrSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(2));
												arrSymbolfq = System.Text.Encoding.ASCII.GetBytes(((object[])slSeries[nExpiryDatefq])[0].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}
							}
							#endregion

							// The rebuilt key carries the original contract ID and the selected
							// symbol.
							if (-1 == TickerPlant_DCE.CDCEFAOTouchlineDetail.CreateKey(
								nMarketIdfq, nMessageIdfq, nContractIDfq,
								arrSymbolfq,
								ref f_strKey))
							{
								f_strKey = "";
							}
						}
						#endregion
						break;
					// ACE's FAO touchline reads contract ID, symbol and product type from fields 2
					// to 4.
					case (int)eMarket.ACE:
						#region eMarket.ACE

						if (nMessageIdfq == (int)TickerPlant_Common.CCommonConstants.eMessageId.MID_EXCHANGE_FAO_TOUCHLINE)
						{
							int nContractIDfq = Convert.ToInt32(splitKey[2]);
							string strSymbol = splitKey[3];
							string productType = splitKey[4];
							int nExpiryDatefq = 0;

							byte[] arrSymbolfq = System.Text.Encoding.ASCII.GetBytes(strSymbol);
							// The product-type bytes are taken once and never change. The symbol
							// bytes are taken again after the lookup.
							byte[] arrProductType = System.Text.Encoding.ASCII.GetBytes(productType);


							#region if(m_nContractType > 0)
							if (f_nContractType > 0)
							{
								SortedList slSeries = new SortedList();
								// The lookup key is the product type text, passed without
								// trailing-null stripping. Sorted keys are expiry dates, and
								// element 0 of each value is the symbol.
								m_objfrmPortfolio_m_eventGetExpiry(nMarketIdfq, nMessageIdfq, productType, ref slSeries);
								// FAR takes position 0, NEAR 1 and NEXT 2.
								if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.FAR))
								{
									if (slSeries.Count > 0)
									{
										nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(0));
										// The symbol is kept as text here and encoded to bytes
										// only once, after the lookup.
										strSymbol = Convert.ToString(((object[])slSeries[nExpiryDatefq])[0].ToString());
									}
									else
									{
										f_strKey = "";
										return 0;
									}
								}
								else
								{
									if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEAR))
									{
										if (slSeries.Count > 1)
										{
											nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(1));
											strSymbol = Convert.ToString(((object[])slSeries[nExpiryDatefq])[0].ToString());
										}
										else
										{
											f_strKey = "";
											return 0;
										}
									}
									else
									{
										if (f_nContractType == Convert.ToInt32(TickerPlant_Common.CCommonConstants.ContractType.NEXT))
										{
											if (slSeries.Count > 2)
											{
												nExpiryDatefq = Convert.ToInt32(slSeries.GetKey(2));
												strSymbol = Convert.ToString(((object[])slSeries[nExpiryDatefq])[0].ToString());
											}
											else
											{
												f_strKey = "";
												return 0;
											}
										}
									}
								}
							}
							#endregion

							// Re-encoding is needed because the lookup changes strSymbol, not
							// arrSymbolfq. When no lookup runs, this encodes field 3 again.
							arrSymbolfq = System.Text.Encoding.ASCII.GetBytes(strSymbol);

							// The key is built from contract ID, the possibly replaced symbol and
							// the original product type.
							if (-1 == TickerPlant_ACE.CACEFAOTouchlineDetail.CreateKey(
								  nMarketIdfq, nMessageIdfq, nContractIDfq, arrSymbolfq,
								  arrProductType,
								  ref f_strKey))
							{
								f_strKey = "";
							}
						}
						#endregion
						break;
				}
			}
			catch (Exception exception)
			{
				// Only the exception message is logged, under this method's name. f_strKey is not
				// reset, so after a failure it holds whatever value it had when the exception was
				// thrown.
				CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "ProcessContractTypeAndGenerateKeForUniqueSymbology()", exception.Message, CErrorLog.LOG_MESSAGE_TYPE.ERROR_FLAG);
				return -1;
			}
			// Reached after every switch case, including unmatched markets and message IDs and
			// CreateKey results that emptied the key.
			return 0;
		}
	}

}
