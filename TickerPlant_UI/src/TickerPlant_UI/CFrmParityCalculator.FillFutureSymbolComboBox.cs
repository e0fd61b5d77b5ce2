/*
 * Fills the parity calculator's future-symbol combo box from the exchange picked in the future
 * combo and the commodity picked in the symbol combo. For exchange-traded contracts it raises that
 * exchange's event to load expiries into a sorted list. It then walks the list in key order and
 * builds a broadcast key for each expiry with that exchange's touchline CreateKey helper. Each key
 * goes into the exchange's hashtable twice: under NEAR, NEXT or FAR for the first three expiries,
 * and under the future text plus the expiry date. The combo shows the relative labels followed by
 * the bare dates. Spot and LME choices add fixed entries instead, and the method ends by selecting
 * the first item.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_COMEX;
using TickerPlant_MCX;
using TickerPlant_NYMEX;
using TickerPlant_SMX;
using FennoRel;

namespace TickerPlant_UI
{
	public partial class CFrmParityCalculator : frmUIBase, IGeneralUIWindow
	{
		/// <summary>
		/// Reads the current text of m_TPComboBoxFuture and m_TPComboBoxSymbol, so both must be set
		/// before the call. Its results are the combo items and the per-exchange SortedList and
		/// Hashtable fields, which the branches below replace or add to. Exceptions are logged, not
		/// thrown.
		/// </summary>
		private void FillFutureSymbolComboBox()
		{
			try
			{
				// Counts the expiries seen so far and picks which of NEAR, NEXT and FAR the
				// current one gets. After the third expiry it reaches 3 and stays there, because
				// the switch has no case for it.
				int num = 0;
				// Underlying identifier passed to the MCX and SMX expiry events and key builders.
				// It stays 0 when no inner branch matches.
				int value = 0;
				// Spot or future code that goes into every CreateKey call.
				int num2 = 0;
				// Never changed, so every CreateKey that takes it receives 0.
				int num3 = 0;
				// NCDEX contract name, sent both to the expiry event and into the key.
				string text = "";
				DateTime dateTime = default(DateTime);
				DateTime dateTime2 = default(DateTime);
				// Expiry key from the sorted list, read as a count of seconds after a base date.
				int num4 = 0;
				// Reused: in the NYMEX paths it first holds the symbol for the event call, then
				// the hashtable label for each expiry.
				string text2 = "";
				// Clearing first makes a repeat call, after either combo changes, replace the list
				// instead of appending to it.
				m_TPComboBoxFutureSymbol.Items.Clear();
				// The outer test ignores case and only looks for the prefix, while the inner tests
				// compare exact text. If no inner test matches, value and num2 stay 0 and are
				// still passed on.
				if (m_TPComboBoxFuture.Text.ToUpper().Contains("MCX"))
				{
					// New containers on each call, so expiries and keys of a previously chosen
					// metal are not carried into this one.
					m_objMCXFAOExpiryDatesSortedList = new SortedList();
					m_objMCXBCastKeyHashTable = new Hashtable();
					// Symbol and future text together choose the underlying and the spot code. MCX
					// GOLD and MCX GOLDM share the gold spot code but have different underlyings.
					if (m_TPComboBoxSymbol.Text == "GOLD")
					{
						if (m_TPComboBoxFuture.Text == "MCX GOLD")
						{
							value = MCX_GOLD_IDENTIFIEROFUNDERLYING;
							num2 = BASE_GOLD_SPOT_FTCODE;
						}
						else if (m_TPComboBoxFuture.Text == "MCX GOLDM")
						{
							value = MCX_GOLDM_IDENTIFIEROFUNDERLYING;
							num2 = BASE_GOLD_SPOT_FTCODE;
						}
					}
					else if (m_TPComboBoxSymbol.Text == "SILVER")
					{
						if (m_TPComboBoxFuture.Text == "MCX SILVER")
						{
							value = MCX_SILVER_IDENTIFIEROFUNDERLYING;
							num2 = BASE_SILVER_SPOT_FTCODE;
						}
					}
					else if (m_TPComboBoxSymbol.Text == "COPPER")
					{
						if (m_TPComboBoxFuture.Text == "MCX COPPER")
						{
							value = MCX_COPPER_IDENTIFIEROFUNDERLYING;
							num2 = BASE_COPPER_SPOT_FTCODE;
						}
					}
					else if (m_TPComboBoxSymbol.Text == "PLATINUM")
					{
						if (m_TPComboBoxFuture.Text == "MCX")
						{
							value = MCX_PLATINUM_IDENTIFIEROFUNDERLYING;
							num2 = BASE_PLATINUM_SPOT_FTCODE;
						}
					}
					else if (m_TPComboBoxSymbol.Text == "CRUDEOIL")
					{
						if (m_TPComboBoxFuture.Text == "MCX")
						{
							value = MCX_CRUDEOIL_IDENTIFIEROFUNDERLYING;
							num2 = CRUDEOIL_FTCODE;
						}
					}
					else if (m_TPComboBoxSymbol.Text == "NATURALGAS")
					{
						if (m_TPComboBoxFuture.Text == "MCX")
						{
							value = MCX_NATURALGAS_IDENTIFIEROFUNDERLYING;
							num2 = NATURALGAS_FTCODE;
						}
					}
					else if (m_TPComboBoxSymbol.Text == "GASOLINE")
					{
						if (m_TPComboBoxFuture.Text == "MCX")
						{
							value = MCX_GASOLINE_IDENTIFIEROFUNDERLYING;
							num2 = GASOLINE_FTCODE;
						}
					}
					else if (m_TPComboBoxSymbol.Text == "HEATINGOIL")
					{
						if (m_TPComboBoxFuture.Text == "MCX")
						{
							value = MCX_HEATINGOIL_IDENTIFIEROFUNDERLYING;
							num2 = HEATINGOIL_FTCODE;
						}
					}
					else if (m_TPComboBoxSymbol.Text == "ALUMINIUM")
					{
						if (m_TPComboBoxFuture.Text == "MCX")
						{
							value = MCX_ALUMINIUM_IDENTIFIEROFUNDERLYING;
							num2 = ALUMINIUM_FTCODE;
						}
					}
					else if (m_TPComboBoxSymbol.Text == "ZINC")
					{
						if (m_TPComboBoxFuture.Text == "MCX")
						{
							value = MCX_ZINC_IDENTIFIEROFUNDERLYING;
							num2 = ZINC_FTCODE;
						}
					}
					else if (m_TPComboBoxSymbol.Text == "LEAD")
					{
						if (m_TPComboBoxFuture.Text == "MCX")
						{
							value = MCX_LEAD_IDENTIFIEROFUNDERLYING;
							num2 = LEAD_FTCODE;
						}
					}
					else if (m_TPComboBoxSymbol.Text == "NICKEL")
					{
						if (m_TPComboBoxFuture.Text == "MCX")
						{
							value = MCX_NICKEL_IDENTIFIEROFUNDERLYING;
							num2 = NICKEL_FTCODE;
						}
					}
					else if (m_TPComboBoxSymbol.Text == "TIN" && m_TPComboBoxFuture.Text == "MCX")
					{
						value = MCX_TIN_IDENTIFIEROFUNDERLYING;
						num2 = TIN_FTCODE;
					}
					// The handler fills the list by ref. With no subscriber the list stays empty
					// and the next test returns.
					if (m_objEventGetMCXFAOExpiryDates != null)
					{
						m_objEventGetMCXFAOExpiryDates(value, ref m_objMCXFAOExpiryDatesSortedList);
					}
					// Returning here leaves the combo empty and also skips the SelectedIndex
					// assignment at the end.
					if (m_objMCXFAOExpiryDatesSortedList.Count <= 0)
					{
						return;
					}
					// One relative label per expiry, up to three. Five expiries give NEAR, NEXT,
					// FAR; two give NEAR, NEXT. These labels sit in the combo ahead of the dated
					// entries.
					if (m_objMCXFAOExpiryDatesSortedList.Count >= 3)
					{
						m_TPComboBoxFutureSymbol.Items.Add("NEAR");
						m_TPComboBoxFutureSymbol.Items.Add("NEXT");
						m_TPComboBoxFutureSymbol.Items.Add("FAR");
					}
					else if (m_objMCXFAOExpiryDatesSortedList.Count == 2)
					{
						m_TPComboBoxFutureSymbol.Items.Add("NEAR");
						m_TPComboBoxFutureSymbol.Items.Add("NEXT");
					}
					else if (m_objMCXFAOExpiryDatesSortedList.Count == 1)
					{
						m_TPComboBoxFutureSymbol.Items.Add("NEAR");
					}
					// MCX expiries count seconds from this base, while every other exchange path
					// below uses a base ten years later. Day and month are both 01, so the parse
					// gives the same date whether the culture reads the day or the month first.
					dateTime = DateTime.Parse("01/01/1970");
					IDictionaryEnumerator enumerator = m_objMCXFAOExpiryDatesSortedList.GetEnumerator();
					// SortedList enumerates keys in ascending order. The earliest expiry therefore
					// comes first and is tied to NEAR, the second to NEXT and the third to FAR.
					while (enumerator.MoveNext())
					{
						num4 = (int)enumerator.Key;
						// Example: a key of 86400 is one day after the base. Its label is that day
						// formatted ddMMMyyyy and upper-cased: a two-digit day, a three-letter
						// month and a four-digit year run together.
						dateTime2 = dateTime.AddSeconds(num4);
						string strKey = "";
						// The MCX key combines the underlying, the spot code and the expiry
						// seconds with fixed arguments that are passed through unchanged.
						TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(2, 1, num2, value, num4, num3, Encoding.ASCII.GetBytes("XX"), ref strKey);
						// The hashtable key puts the future text in front of the date, while the
						// item added to the combo below is the bare date.
						text2 = m_TPComboBoxFuture.Text + " " + dateTime2.ToString("ddMMMyyyy").ToUpper();
						switch (num)
						{
						case 0:
							// Hashtable.Add throws on a duplicate key, so every Add in these loops
							// is guarded by ContainsKey.
							if (!m_objMCXBCastKeyHashTable.ContainsKey("NEAR"))
							{
								m_objMCXBCastKeyHashTable.Add("NEAR", strKey);
							}
							// num moves on whether or not the key was added, so each of the first
							// three expiries gets exactly one relative label.
							num++;
							break;
						case 1:
							if (!m_objMCXBCastKeyHashTable.ContainsKey("NEXT"))
							{
								m_objMCXBCastKeyHashTable.Add("NEXT", strKey);
							}
							num++;
							break;
						case 2:
							if (!m_objMCXBCastKeyHashTable.ContainsKey("FAR"))
							{
								m_objMCXBCastKeyHashTable.Add("FAR", strKey);
							}
							num++;
							break;
						}
						// An expiry whose label already exists is neither stored again nor shown
						// twice. With distinct second keys, this happens when two keys fall on the
						// same calendar day.
						if (!m_objMCXBCastKeyHashTable.ContainsKey(text2))
						{
							m_objMCXBCastKeyHashTable.Add(text2, strKey);
							m_TPComboBoxFutureSymbol.Items.Add(dateTime2.ToString("ddMMMyyyy").ToUpper());
						}
					}
				}
				else if (m_TPComboBoxFuture.Text.ToUpper().Contains("NCDEX"))
				{
					// New NCDEX containers, for the same reason as the MCX ones.
					m_objNCDEXFAOExpiryDatesSortedList = new SortedList();
					m_objNCDEXBCastKeyHashTable = new Hashtable();
					// Only these three exact future texts set a contract name. Any other NCDEX
					// text sends an empty name and a zero code.
					if (m_TPComboBoxFuture.Text == "NCDEX GOLD100AHM")
					{
						text = "GOLD100AHM";
						num2 = BASE_GOLD_SPOT_FTCODE;
					}
					else if (m_TPComboBoxFuture.Text == "NCDEX SILVER5DEL")
					{
						text = "SILVER5DEL";
						num2 = BASE_SILVER_SPOT_FTCODE;
					}
					else if (m_TPComboBoxFuture.Text == "NCDEX")
					{
						text = "PLATINUM";
						num2 = BASE_PLATINUM_SPOT_FTCODE;
					}
					// Same by-ref fill as MCX. An empty list causes the early return below.
					if (m_objEventGetNCDEXFAOExpiryDates != null)
					{
						m_objEventGetNCDEXFAOExpiryDates(text, ref m_objNCDEXFAOExpiryDatesSortedList);
					}
					if (m_objNCDEXFAOExpiryDatesSortedList.Count <= 0)
					{
						return;
					}
					// The three-or-more test and the two test are separate ifs rather than
					// else-if. Their ranges do not overlap, so at most one set of labels is added.
					if (m_objNCDEXFAOExpiryDatesSortedList.Count >= 3)
					{
						m_TPComboBoxFutureSymbol.Items.Add("NEAR");
						m_TPComboBoxFutureSymbol.Items.Add("NEXT");
						m_TPComboBoxFutureSymbol.Items.Add("FAR");
					}
					if (m_objNCDEXFAOExpiryDatesSortedList.Count == 2)
					{
						m_TPComboBoxFutureSymbol.Items.Add("NEAR");
						m_TPComboBoxFutureSymbol.Items.Add("NEXT");
					}
					else if (m_objNCDEXFAOExpiryDatesSortedList.Count == 1)
					{
						m_TPComboBoxFutureSymbol.Items.Add("NEAR");
					}
					// NCDEX expiries count seconds from this later base, so the same key gives a
					// date ten years after the MCX reading.
					dateTime = DateTime.Parse("01/01/1980");
					IDictionaryEnumerator enumerator = m_objNCDEXFAOExpiryDatesSortedList.GetEnumerator();
					while (enumerator.MoveNext())
					{
						num4 = (int)enumerator.Key;
						dateTime2 = dateTime.AddSeconds(num4);
						string strKey2 = "";
						// The NCDEX key combines the spot code, the expiry seconds and the
						// contract name bytes with fixed arguments.
						TickerPlant_NCDEX.CNCDEXFAOTouchlineDetail.CreateKey(9, 1, num2, Encoding.ASCII.GetBytes("FUTCOM"), num4, num3, Encoding.ASCII.GetBytes("XX"), Convert.ToByte('N'), Encoding.ASCII.GetBytes(text), ref strKey2);
						text2 = m_TPComboBoxFuture.Text + " " + dateTime2.ToString("ddMMMyyyy").ToUpper();
						switch (num)
						{
						case 0:
							if (!m_objNCDEXBCastKeyHashTable.ContainsKey("NEAR"))
							{
								m_objNCDEXBCastKeyHashTable.Add("NEAR", strKey2);
							}
							num++;
							break;
						case 1:
							if (!m_objNCDEXBCastKeyHashTable.ContainsKey("NEXT"))
							{
								m_objNCDEXBCastKeyHashTable.Add("NEXT", strKey2);
							}
							num++;
							break;
						case 2:
							if (!m_objNCDEXBCastKeyHashTable.ContainsKey("FAR"))
							{
								m_objNCDEXBCastKeyHashTable.Add("FAR", strKey2);
							}
							num++;
							break;
						}
						if (!m_objNCDEXBCastKeyHashTable.ContainsKey(text2))
						{
							m_objNCDEXBCastKeyHashTable.Add(text2, strKey2);
							m_TPComboBoxFutureSymbol.Items.Add(dateTime2.ToString("ddMMMyyyy").ToUpper());
						}
					}
				}
				// This second chain also runs after the MCX or NCDEX block. It only acts on the
				// future texts INTL.SPOT, COMEX, SMX, LME and NYMEX, which none of that block's
				// texts equal.
				if (m_TPComboBoxSymbol.Text == "GOLD")
				{
					if (m_TPComboBoxFuture.Text == "INTL.SPOT")
					{
						// Spot needs no expiry lookup; the single item is the metal name.
						m_TPComboBoxFutureSymbol.Items.Add("GOLD");
					}
					else if (m_TPComboBoxFuture.Text == "COMEX")
					{
						// COMEX gold gets new containers and asks the COMEX event for the GOLD
						// expiries.
						num2 = BASE_GOLD_SPOT_FTCODE;
						m_objCOMEXFAOExpiryDatesSortedList = new SortedList();
						m_objCOMEXBCastKeyHashTable = new Hashtable();
						if (m_objEventGetCOMEXFAOExpiryDates != null)
						{
							m_objEventGetCOMEXFAOExpiryDates("GOLD", ref m_objCOMEXFAOExpiryDatesSortedList);
						}
						if (m_objCOMEXFAOExpiryDatesSortedList.Count <= 0)
						{
							return;
						}
						if (m_objCOMEXFAOExpiryDatesSortedList.Count >= 3)
						{
							m_TPComboBoxFutureSymbol.Items.Add("NEAR");
							m_TPComboBoxFutureSymbol.Items.Add("NEXT");
							m_TPComboBoxFutureSymbol.Items.Add("FAR");
						}
						if (m_objCOMEXFAOExpiryDatesSortedList.Count == 2)
						{
							m_TPComboBoxFutureSymbol.Items.Add("NEAR");
							m_TPComboBoxFutureSymbol.Items.Add("NEXT");
						}
						else if (m_objCOMEXFAOExpiryDatesSortedList.Count == 1)
						{
							m_TPComboBoxFutureSymbol.Items.Add("NEAR");
						}
						dateTime = DateTime.Parse("01/01/1980");
						IDictionaryEnumerator enumerator = m_objCOMEXFAOExpiryDatesSortedList.GetEnumerator();
						// Restarting the counter makes the first COMEX entry take NEAR.
						num = 0;
						while (enumerator.MoveNext())
						{
							// COMEX values are object arrays, and element 0 as a string is the
							// contract code used for the key. The expiry seconds only feed the
							// date label.
							string text3 = Convert.ToString(((object[])enumerator.Value)[0]);
							num4 = (int)enumerator.Key;
							string chkey = "";
							// Unlike MCX, the COMEX key is built from the spot code and the
							// contract code, without the expiry seconds.
							TickerPlant_COMEX.CCOMEXFAOTouchlineDetail.CreateKey(5, 1, num2, Encoding.ASCII.GetBytes(text3), ref chkey);
							dateTime2 = dateTime.AddSeconds(num4);
							switch (num)
							{
							case 0:
								if (!m_objCOMEXBCastKeyHashTable.ContainsKey("NEAR"))
								{
									m_objCOMEXBCastKeyHashTable.Add("NEAR", chkey);
								}
								num++;
								break;
							case 1:
								if (!m_objCOMEXBCastKeyHashTable.ContainsKey("NEXT"))
								{
									m_objCOMEXBCastKeyHashTable.Add("NEXT", chkey);
								}
								num++;
								break;
							case 2:
								if (!m_objCOMEXBCastKeyHashTable.ContainsKey("FAR"))
								{
									m_objCOMEXBCastKeyHashTable.Add("FAR", chkey);
								}
								num++;
								break;
							}
							text2 = m_TPComboBoxFuture.Text + " " + dateTime2.ToString("ddMMMyyyy").ToUpper();
							if (!m_objCOMEXBCastKeyHashTable.ContainsKey(text2))
							{
								m_objCOMEXBCastKeyHashTable.Add(text2, chkey);
								m_TPComboBoxFutureSymbol.Items.Add(dateTime2.ToString("ddMMMyyyy").ToUpper());
							}
						}
					}
					else if (m_TPComboBoxFuture.Text == "SMX")
					{
						// SMX gold gets new containers and passes the gold underlying constant to
						// its expiry event.
						m_objSMXFAOExpiryDatesSortedList = new SortedList();
						m_objSMXBCastKeyHashTable = new Hashtable();
						if (m_objEventGetSMXFAOExpiryDates != null)
						{
							m_objEventGetSMXFAOExpiryDates(SMX_GOLD_IDENTIFIEROFUNDERLYING, ref m_objSMXFAOExpiryDatesSortedList);
						}
						if (m_objSMXFAOExpiryDatesSortedList.Count <= 0)
						{
							return;
						}
						if (m_objSMXFAOExpiryDatesSortedList.Count >= 3)
						{
							m_TPComboBoxFutureSymbol.Items.Add("NEAR");
							m_TPComboBoxFutureSymbol.Items.Add("NEXT");
							m_TPComboBoxFutureSymbol.Items.Add("FAR");
						}
						if (m_objSMXFAOExpiryDatesSortedList.Count == 2)
						{
							m_TPComboBoxFutureSymbol.Items.Add("NEAR");
							m_TPComboBoxFutureSymbol.Items.Add("NEXT");
						}
						else if (m_objSMXFAOExpiryDatesSortedList.Count == 1)
						{
							m_TPComboBoxFutureSymbol.Items.Add("NEAR");
						}
						// value and num2 are set only here, after the labels. They feed the SMX
						// CreateKey, not the event call above.
						num2 = BASE_GOLD_SPOT_FTCODE;
						value = SMX_GOLD_IDENTIFIEROFUNDERLYING;
						dateTime = DateTime.Parse("01/01/1980");
						IDictionaryEnumerator enumerator = m_objSMXFAOExpiryDatesSortedList.GetEnumerator();
						num = 0;
						while (enumerator.MoveNext())
						{
							num4 = (int)enumerator.Key;
							string strKey3 = "";
							// The SMX key has the same shape as the MCX one: underlying, code and
							// expiry seconds plus fixed arguments.
							TickerPlant_SMX.CSMXFAOTouchlineDetail.CreateKey(52, 1, num2, value, num4, num3, Encoding.ASCII.GetBytes("XX"), ref strKey3);
							dateTime2 = dateTime.AddSeconds(num4);
							switch (num)
							{
							case 0:
								if (!m_objSMXBCastKeyHashTable.ContainsKey("NEAR"))
								{
									m_objSMXBCastKeyHashTable.Add("NEAR", strKey3);
								}
								num++;
								break;
							case 1:
								if (!m_objSMXBCastKeyHashTable.ContainsKey("NEXT"))
								{
									m_objSMXBCastKeyHashTable.Add("NEXT", strKey3);
								}
								num++;
								break;
							case 2:
								if (!m_objSMXBCastKeyHashTable.ContainsKey("FAR"))
								{
									m_objSMXBCastKeyHashTable.Add("FAR", strKey3);
								}
								num++;
								break;
							}
							text2 = m_TPComboBoxFuture.Text + " " + dateTime2.ToString("ddMMMyyyy").ToUpper();
							if (!m_objSMXBCastKeyHashTable.ContainsKey(text2))
							{
								m_objSMXBCastKeyHashTable.Add(text2, strKey3);
								m_TPComboBoxFutureSymbol.Items.Add(dateTime2.ToString("ddMMMyyyy").ToUpper());
							}
						}
					}
				}
				else if (m_TPComboBoxSymbol.Text == "SILVER")
				{
					if (m_TPComboBoxFuture.Text == "INTL.SPOT")
					{
						m_TPComboBoxFutureSymbol.Items.Add("SILVER");
					}
					else if (m_TPComboBoxFuture.Text == "COMEX")
					{
						// This path does not create a new list or hashtable; it keeps the
						// instances the fields already hold. The ContainsKey guards then skip any
						// label or date key already in the table.
						num2 = BASE_SILVER_SPOT_FTCODE;
						if (m_objEventGetCOMEXFAOExpiryDates != null)
						{
							m_objEventGetCOMEXFAOExpiryDates("SILVER", ref m_objCOMEXFAOExpiryDatesSortedList);
						}
						if (m_objCOMEXFAOExpiryDatesSortedList.Count <= 0)
						{
							return;
						}
						// Same later base as the other non-MCX paths.
						dateTime = DateTime.Parse("01/01/1980");
						num = 0;
						if (m_objCOMEXFAOExpiryDatesSortedList.Count >= 3)
						{
							m_TPComboBoxFutureSymbol.Items.Add("NEAR");
							m_TPComboBoxFutureSymbol.Items.Add("NEXT");
							m_TPComboBoxFutureSymbol.Items.Add("FAR");
						}
						else if (m_objCOMEXFAOExpiryDatesSortedList.Count == 2)
						{
							m_TPComboBoxFutureSymbol.Items.Add("NEAR");
							m_TPComboBoxFutureSymbol.Items.Add("NEXT");
						}
						else if (m_objCOMEXFAOExpiryDatesSortedList.Count == 1)
						{
							m_TPComboBoxFutureSymbol.Items.Add("NEAR");
						}
						IDictionaryEnumerator enumerator = m_objCOMEXFAOExpiryDatesSortedList.GetEnumerator();
						while (enumerator.MoveNext())
						{
							string text4 = Convert.ToString(((object[])enumerator.Value)[0]);
							num4 = (int)enumerator.Key;
							string chkey2 = "";
							TickerPlant_COMEX.CCOMEXFAOTouchlineDetail.CreateKey(5, 1, num2, Encoding.ASCII.GetBytes(text4), ref chkey2);
							dateTime2 = dateTime.AddSeconds(num4);
							switch (num)
							{
							case 0:
								if (!m_objCOMEXBCastKeyHashTable.ContainsKey("NEAR"))
								{
									m_objCOMEXBCastKeyHashTable.Add("NEAR", chkey2);
								}
								num++;
								break;
							case 1:
								if (!m_objCOMEXBCastKeyHashTable.ContainsKey("NEXT"))
								{
									m_objCOMEXBCastKeyHashTable.Add("NEXT", chkey2);
								}
								num++;
								break;
							case 2:
								if (!m_objCOMEXBCastKeyHashTable.ContainsKey("FAR"))
								{
									m_objCOMEXBCastKeyHashTable.Add("FAR", chkey2);
								}
								num++;
								break;
							}
							text2 = m_TPComboBoxFuture.Text + " " + dateTime2.ToString("ddMMMyyyy").ToUpper();
							if (!m_objCOMEXBCastKeyHashTable.ContainsKey(text2))
							{
								m_objCOMEXBCastKeyHashTable.Add(text2, chkey2);
								m_TPComboBoxFutureSymbol.Items.Add(dateTime2.ToString("ddMMMyyyy").ToUpper());
							}
						}
					}
				}
				else if (m_TPComboBoxSymbol.Text == "COPPER")
				{
					// Copper on COMEX follows the silver path, keeping the existing field
					// instances.
					if (m_TPComboBoxFuture.Text == "COMEX")
					{
						num2 = BASE_COPPER_SPOT_FTCODE;
						if (m_objEventGetCOMEXFAOExpiryDates != null)
						{
							m_objEventGetCOMEXFAOExpiryDates("COPPER", ref m_objCOMEXFAOExpiryDatesSortedList);
						}
						if (m_objCOMEXFAOExpiryDatesSortedList.Count <= 0)
						{
							return;
						}
						dateTime = DateTime.Parse("01/01/1980");
						num = 0;
						if (m_objCOMEXFAOExpiryDatesSortedList.Count >= 3)
						{
							m_TPComboBoxFutureSymbol.Items.Add("NEAR");
							m_TPComboBoxFutureSymbol.Items.Add("NEXT");
							m_TPComboBoxFutureSymbol.Items.Add("FAR");
						}
						else if (m_objCOMEXFAOExpiryDatesSortedList.Count == 2)
						{
							m_TPComboBoxFutureSymbol.Items.Add("NEAR");
							m_TPComboBoxFutureSymbol.Items.Add("NEXT");
						}
						else if (m_objCOMEXFAOExpiryDatesSortedList.Count == 1)
						{
							m_TPComboBoxFutureSymbol.Items.Add("NEAR");
						}
						IDictionaryEnumerator enumerator = m_objCOMEXFAOExpiryDatesSortedList.GetEnumerator();
						while (enumerator.MoveNext())
						{
							string text5 = Convert.ToString(((object[])enumerator.Value)[0]);
							num4 = (int)enumerator.Key;
							string chkey3 = "";
							TickerPlant_COMEX.CCOMEXFAOTouchlineDetail.CreateKey(5, 1, num2, Encoding.ASCII.GetBytes(text5), ref chkey3);
							dateTime2 = dateTime.AddSeconds(num4);
							switch (num)
							{
							case 0:
								if (!m_objCOMEXBCastKeyHashTable.ContainsKey("NEAR"))
								{
									m_objCOMEXBCastKeyHashTable.Add("NEAR", chkey3);
								}
								num++;
								break;
							case 1:
								if (!m_objCOMEXBCastKeyHashTable.ContainsKey("NEXT"))
								{
									m_objCOMEXBCastKeyHashTable.Add("NEXT", chkey3);
								}
								num++;
								break;
							case 2:
								if (!m_objCOMEXBCastKeyHashTable.ContainsKey("FAR"))
								{
									m_objCOMEXBCastKeyHashTable.Add("FAR", chkey3);
								}
								num++;
								break;
							}
							text2 = m_TPComboBoxFuture.Text + " " + dateTime2.ToString("ddMMMyyyy").ToUpper();
							if (!m_objCOMEXBCastKeyHashTable.ContainsKey(text2))
							{
								m_objCOMEXBCastKeyHashTable.Add(text2, chkey3);
								m_TPComboBoxFutureSymbol.Items.Add(dateTime2.ToString("ddMMMyyyy").ToUpper());
							}
						}
					}
					else if (m_TPComboBoxFuture.Text == "LME")
					{
						// LME adds three fixed rows, two from constants and one literal, with no
						// expiry lookup and no broadcast key.
						m_TPComboBoxFutureSymbol.Items.Add(TERMINAL_COLUMN_LME_SUMMARY1_BID_ASK);
						m_TPComboBoxFutureSymbol.Items.Add(TERMINAL_COLUMN_LME_SUMMARY2_BID_ASK);
						m_TPComboBoxFutureSymbol.Items.Add("USD FWD OUTRIGHT INTER OFFICE 3M");
					}
				}
				else if (m_TPComboBoxSymbol.Text == "PLATINUM")
				{
					if (m_TPComboBoxFuture.Text == "INTL.SPOT")
					{
						// Like the other spot choices, this shows the metal name only.
						m_TPComboBoxFutureSymbol.Items.Add("PLATINUM");
					}
				}
				else if (m_TPComboBoxSymbol.Text == "CRUDEOIL")
				{
					if (m_TPComboBoxFuture.Text == "NYMEX")
					{
						// The NYMEX symbol constant and code for crude oil are passed straight to
						// the event.
						text2 = NYMEX_CRUDEOIL_SYMBOL;
						num2 = CRUDEOIL_FTCODE;
						// New NYMEX containers for this lookup.
						m_objNYMEXFAOExpiryDatesSortedList = new SortedList();
						m_objNYMEXFAOBCastKeyHashTable = new Hashtable();
						if (m_objEventGetNYMEXFAOExpiryDates != null)
						{
							// Unlike the other events, the NYMEX one also takes the fixed leading
							// arguments and the product code. text2 holds the symbol only for this
							// call and is overwritten with labels in the loop.
							m_objEventGetNYMEXFAOExpiryDates.Invoke(8, 1, text2, num2, ref m_objNYMEXFAOExpiryDatesSortedList);
						}
						if (m_objNYMEXFAOExpiryDatesSortedList.Count <= 0)
						{
							return;
						}
						dateTime = DateTime.Parse("01/01/1980");
						num = 0;
						if (m_objNYMEXFAOExpiryDatesSortedList.Count >= 3)
						{
							m_TPComboBoxFutureSymbol.Items.Add("NEAR");
							m_TPComboBoxFutureSymbol.Items.Add("NEXT");
							m_TPComboBoxFutureSymbol.Items.Add("FAR");
						}
						else if (m_objNYMEXFAOExpiryDatesSortedList.Count == 2)
						{
							m_TPComboBoxFutureSymbol.Items.Add("NEAR");
							m_TPComboBoxFutureSymbol.Items.Add("NEXT");
						}
						else if (m_objNYMEXFAOExpiryDatesSortedList.Count == 1)
						{
							m_TPComboBoxFutureSymbol.Items.Add("NEAR");
						}
						IDictionaryEnumerator enumerator = m_objNYMEXFAOExpiryDatesSortedList.GetEnumerator();
						while (enumerator.MoveNext())
						{
							num4 = (int)enumerator.Key;
							// As with COMEX, element 0 of the stored array is the contract code
							// that goes into the key.
							string text6 = Convert.ToString(((object[])enumerator.Value)[0]);
							string chkey4 = "";
							TickerPlant_NYMEX.CNYMEXFAOTouchlineDetail.CreateKey(8, 1, num2, Encoding.ASCII.GetBytes(text6), ref chkey4);
							dateTime2 = dateTime.AddSeconds(num4);
							switch (num)
							{
							case 0:
								if (!m_objNYMEXFAOBCastKeyHashTable.ContainsKey("NEAR"))
								{
									m_objNYMEXFAOBCastKeyHashTable.Add("NEAR", chkey4);
								}
								num++;
								break;
							case 1:
								if (!m_objNYMEXFAOBCastKeyHashTable.ContainsKey("NEXT"))
								{
									m_objNYMEXFAOBCastKeyHashTable.Add("NEXT", chkey4);
								}
								num++;
								break;
							case 2:
								if (!m_objNYMEXFAOBCastKeyHashTable.ContainsKey("FAR"))
								{
									m_objNYMEXFAOBCastKeyHashTable.Add("FAR", chkey4);
								}
								num++;
								break;
							}
							text2 = m_TPComboBoxFuture.Text + " " + dateTime2.ToString("ddMMMyyyy").ToUpper();
							if (!m_objNYMEXFAOBCastKeyHashTable.ContainsKey(text2))
							{
								m_objNYMEXFAOBCastKeyHashTable.Add(text2, chkey4);
								m_TPComboBoxFutureSymbol.Items.Add(dateTime2.ToString("ddMMMyyyy").ToUpper());
							}
						}
					}
					else if (m_TPComboBoxFuture.Text == "SMX")
					{
						m_objSMXFAOExpiryDatesSortedList = new SortedList();
						m_objSMXBCastKeyHashTable = new Hashtable();
						if (m_objEventGetSMXFAOExpiryDates != null)
						{
							// SMX crude oil passes the literal underlying 200 to the event. The
							// same number is passed on through value to CreateKey below.
							m_objEventGetSMXFAOExpiryDates(200, ref m_objSMXFAOExpiryDatesSortedList);
						}
						if (m_objSMXFAOExpiryDatesSortedList.Count <= 0)
						{
							return;
						}
						if (m_objSMXFAOExpiryDatesSortedList.Count >= 3)
						{
							m_TPComboBoxFutureSymbol.Items.Add("NEAR");
							m_TPComboBoxFutureSymbol.Items.Add("NEXT");
							m_TPComboBoxFutureSymbol.Items.Add("FAR");
						}
						if (m_objSMXFAOExpiryDatesSortedList.Count == 2)
						{
							m_TPComboBoxFutureSymbol.Items.Add("NEAR");
							m_TPComboBoxFutureSymbol.Items.Add("NEXT");
						}
						else if (m_objSMXFAOExpiryDatesSortedList.Count == 1)
						{
							m_TPComboBoxFutureSymbol.Items.Add("NEAR");
						}
						// These are set after the labels, as in the SMX gold path, for the key
						// builder only.
						num2 = CRUDEOIL_FTCODE;
						value = 200;
						dateTime = DateTime.Parse("01/01/1980");
						IDictionaryEnumerator enumerator = m_objSMXFAOExpiryDatesSortedList.GetEnumerator();
						num = 0;
						while (enumerator.MoveNext())
						{
							num4 = (int)enumerator.Key;
							string strKey4 = "";
							TickerPlant_SMX.CSMXFAOTouchlineDetail.CreateKey(52, 1, num2, value, num4, num3, Encoding.ASCII.GetBytes("XX"), ref strKey4);
							dateTime2 = dateTime.AddSeconds(num4);
							switch (num)
							{
							case 0:
								if (!m_objSMXBCastKeyHashTable.ContainsKey("NEAR"))
								{
									m_objSMXBCastKeyHashTable.Add("NEAR", strKey4);
								}
								num++;
								break;
							case 1:
								if (!m_objSMXBCastKeyHashTable.ContainsKey("NEXT"))
								{
									m_objSMXBCastKeyHashTable.Add("NEXT", strKey4);
								}
								num++;
								break;
							case 2:
								if (!m_objSMXBCastKeyHashTable.ContainsKey("FAR"))
								{
									m_objSMXBCastKeyHashTable.Add("FAR", strKey4);
								}
								num++;
								break;
							}
							text2 = m_TPComboBoxFuture.Text + " " + dateTime2.ToString("ddMMMyyyy").ToUpper();
							if (!m_objSMXBCastKeyHashTable.ContainsKey(text2))
							{
								m_objSMXBCastKeyHashTable.Add(text2, strKey4);
								m_TPComboBoxFutureSymbol.Items.Add(dateTime2.ToString("ddMMMyyyy").ToUpper());
							}
						}
					}
				}
				else if (m_TPComboBoxSymbol.Text == "NATURALGAS" || m_TPComboBoxSymbol.Text == "GASOLINE" || m_TPComboBoxSymbol.Text == "HEATINGOIL")
				{
					if (m_TPComboBoxFuture.Text == "NYMEX")
					{
						text2 = "";
						int num5 = 0;
						// num5 holds the chosen product's code, so one lookup loop serves natural
						// gas, gasoline and heating oil.
						if (m_TPComboBoxSymbol.Text == "NATURALGAS")
						{
							text2 = NYMEX_NATURALGAS_SYMBOL;
							num5 = NATURALGAS_FTCODE;
						}
						else if (m_TPComboBoxSymbol.Text == "GASOLINE")
						{
							text2 = NYMEX_GASOLINE_SYMBOL;
							num5 = GASOLINE_FTCODE;
						}
						else if (m_TPComboBoxSymbol.Text == "HEATINGOIL")
						{
							text2 = NYMEX_HEATINGOIL_SYMBOL;
							num5 = HEATINGOIL_FTCODE;
						}
						m_objNYMEXFAOExpiryDatesSortedList = new SortedList();
						m_objNYMEXFAOBCastKeyHashTable = new Hashtable();
						if (m_objEventGetNYMEXFAOExpiryDates != null)
						{
							// Each product brings its own symbol and code into the same event.
							m_objEventGetNYMEXFAOExpiryDates.Invoke(8, 1, text2, num5, ref m_objNYMEXFAOExpiryDatesSortedList);
						}
						if (m_objNYMEXFAOExpiryDatesSortedList.Count <= 0)
						{
							return;
						}
						dateTime = DateTime.Parse("01/01/1980");
						num = 0;
						if (m_objNYMEXFAOExpiryDatesSortedList.Count >= 3)
						{
							m_TPComboBoxFutureSymbol.Items.Add("NEAR");
							m_TPComboBoxFutureSymbol.Items.Add("NEXT");
							m_TPComboBoxFutureSymbol.Items.Add("FAR");
						}
						else if (m_objNYMEXFAOExpiryDatesSortedList.Count == 2)
						{
							m_TPComboBoxFutureSymbol.Items.Add("NEAR");
							m_TPComboBoxFutureSymbol.Items.Add("NEXT");
						}
						else if (m_objNYMEXFAOExpiryDatesSortedList.Count == 1)
						{
							m_TPComboBoxFutureSymbol.Items.Add("NEAR");
						}
						IDictionaryEnumerator enumerator = m_objNYMEXFAOExpiryDatesSortedList.GetEnumerator();
						while (enumerator.MoveNext())
						{
							num4 = (int)enumerator.Key;
							string text7 = Convert.ToString(((object[])enumerator.Value)[0]);
							string chkey5 = "";
							// The key uses num5, not num2, which this path leaves untouched.
							TickerPlant_NYMEX.CNYMEXFAOTouchlineDetail.CreateKey(8, 1, num5, Encoding.ASCII.GetBytes(text7), ref chkey5);
							dateTime2 = dateTime.AddSeconds(num4);
							switch (num)
							{
							case 0:
								if (!m_objNYMEXFAOBCastKeyHashTable.ContainsKey("NEAR"))
								{
									m_objNYMEXFAOBCastKeyHashTable.Add("NEAR", chkey5);
								}
								num++;
								break;
							case 1:
								if (!m_objNYMEXFAOBCastKeyHashTable.ContainsKey("NEXT"))
								{
									m_objNYMEXFAOBCastKeyHashTable.Add("NEXT", chkey5);
								}
								num++;
								break;
							case 2:
								if (!m_objNYMEXFAOBCastKeyHashTable.ContainsKey("FAR"))
								{
									m_objNYMEXFAOBCastKeyHashTable.Add("FAR", chkey5);
								}
								num++;
								break;
							}
							text2 = m_TPComboBoxFuture.Text + " " + dateTime2.ToString("ddMMMyyyy").ToUpper();
							if (!m_objNYMEXFAOBCastKeyHashTable.ContainsKey(text2))
							{
								m_objNYMEXFAOBCastKeyHashTable.Add(text2, chkey5);
								m_TPComboBoxFutureSymbol.Items.Add(dateTime2.ToString("ddMMMyyyy").ToUpper());
							}
						}
					}
				}
				else if (m_TPComboBoxSymbol.Text == "ALUMINIUM" || m_TPComboBoxSymbol.Text == "ZINC" || m_TPComboBoxSymbol.Text == "NICKEL" || m_TPComboBoxSymbol.Text == "LEAD" || m_TPComboBoxSymbol.Text == "TIN")
				{
					// Base metals on LME get the same three fixed rows as copper on LME.
					if (m_TPComboBoxFuture.Text == "LME")
					{
						m_TPComboBoxFutureSymbol.Items.Add(TERMINAL_COLUMN_LME_SUMMARY1_BID_ASK);
						m_TPComboBoxFutureSymbol.Items.Add(TERMINAL_COLUMN_LME_SUMMARY2_BID_ASK);
						m_TPComboBoxFutureSymbol.Items.Add("USD FWD OUTRIGHT INTER OFFICE 3M");
					}
				}
				// Reached only when no branch returned early. If nothing was added, for example
				// for a symbol and future pair with no case here, index 0 is out of range and
				// WinForms throws ArgumentOutOfRangeException, which the catch logs.
				m_TPComboBoxFutureSymbol.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				// Logs the message under the form name and method name at level 3, then swallows
				// the exception. The combo keeps whatever items were added before the failure.
				CErrorLog.WriteLog(m_strFormName, "FillFutureSymbolComboBox()", ex.Message, 3);
			}
		}
	}
}
