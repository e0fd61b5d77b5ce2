/*
 * Refills the quick-watch strike-price combo box whenever the expiry-date selection changes. The
 * handler reads the exchange, instrument, instrument-type, symbol, option-type and session combos,
 * turns the expiry text into a count of seconds since a fixed base date, and asks that exchange's
 * data-info object for the strikes of the chosen contract. Each exchange block clears
 * m_ComboBoxStrikePrice, loads the returned strikes, sorts them in most blocks, keeps a Hashtable
 * in the combo's Tag where the call returns one, and selects the first strike. Choosing the first
 * expiry entry, or none, empties the strike list instead.
 */
namespace BriroDor
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
	using System.Net.Sockets;
	using System.Text;

	using Microsoft.Win32;

	using TickerPlant_Common;

	using TickerPlant_NSE;
	using TickerPlant_CCIL;
	using TickerPlant_NCX;
	using TickerPlant_UI;
	using TickerPlant_Global;
	using TickerPlant_ICEX;
	using TickerPlant_MCX;
	using TickerPlant_NCDEX;
	using TickerPlant_BSE;
	using TickerPlant_COMEX;
	using TickerPlant_NYMEX;
	using TickerPlant_BSEINX;
	using TickerPlant_NSECOM;
	using TickerPlant_BSECOM;
	using TickerPlant_PRECIOUSMETAL;
	using TickerPlant_INTL_FOREX;
	using TickerPlant_LME;
	using TickerPlant_TPContributors;
	using TickerPlant_MCX_SE;
	using TickerPlant_DowJonesNews;
	using TickerPlant_NorviNor;
	using TickerPlant_TPContentsNews;
	using TickerPlant_MoneyMarket;
	using TickerPlant_MutualFund;
	using TickerPlant_AgriWatch;
	using TickerPlant_Tullett;
	using TickerPlant_FIMMDA;
	using TickerPlant_FBIL;
	using TickerPlant_GlobalIndices;
	using TickerPlant_Insurance;
	using TickerPlant_SGX;
	using TickerPlant_DGCX;
	using TickerPlant_GeneralFeed;

	using TickerPlant_NMCE;
	using TickerPlant_CMOTSNews;
	using TickerPlant_CBOT;
	using TickerPlant_CME;
	using TickerPlant_BURSAMALAYSIA;
	using TickerPlant_LIFFE;
	using TickerPlant_SMX;
	using TickerPlant_GBOT;
	using TickerPlant_BFX;
	using TickerPlant_USE;

	using TickerPlant_ECOIND;

	using TickerPlant_DCE;
	using Tickerplant_SpreadSymbol;
	using TickerPlant_CSE;
	using TickerPlant_ACE;

	using TickerPlant_NSEL;
	using TorveZo;
	using TordaVia;
	using VelviNor;
	using NorviNor;
	using SelveLor;
	using DalvaRix;

	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs on every change of the expiry combo. The exchange text picks the block: NSE through
		/// LME form one if/else chain, and the COMEX to BSE-INX blocks after it are separate ifs
		/// that each test the exchange again, so at most one of them matches a given exchange
		/// string. Only the NSE and MCX blocks catch exceptions; elsewhere a bad expiry text or a
		/// short result list throws out of the handler.
		/// </summary>
		private void m_ComboBoxExpiryDate_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 and -1 (no selection) both fall to the else branch at the end, which empties
			// the strike list; only later entries are looked up as an expiry.
			if (m_ComboBoxExpiryDate.SelectedIndex > 0)
			{
				// Matching is on the exact combo text, so any difference in case or spacing
				// selects no block and leaves the strike list as it was.
				if (m_ComboBoxExchange.Text == "NSE")
				{
					// Any exception here, including a failed expiry parse or an empty result, is
					// written to the quick-watch error log, and the strike list is cleared.
					try
					{
						// Only these two instruments get a lookup; for any other NSE instrument
						// the try block does nothing and the old strikes stay listed.
						if (m_ComboBoxInstrument.Text == "OPTIDX" || m_ComboBoxInstrument.Text == "OPTSTK")
						{
							ArrayList NSEStrikePrice = new ArrayList();
							int tm = 0;
							// The base date parses to 1 January whatever day/month order the
							// current culture uses, since day and month are both 01.
							DateTime startTime = DateTime.Parse("01/01/1980");
							// DateTime.Parse follows the current culture, so the expiry text must
							// be in a format that culture accepts; an unparseable text throws
							// FormatException, which the catch below logs.
							TimeSpan span = DateTime.Parse(m_ComboBoxExpiryDate.Text).Subtract(startTime);
							// Worked example: an expiry of 2 January 1980 gives a one-day span, so
							// tm is 86400. Convert.ToInt32 rounds the double and throws
							// OverflowException once the span passes int.MaxValue seconds, about
							// 68 years after the base date.
							tm = Convert.ToInt32(span.TotalSeconds);
							// The call fills NSEStrikePrice through the ref argument; the code
							// below reads index 0 as the strike ArrayList and index 1 as a
							// Hashtable, so fewer than two entries or other types throw and reach
							// the catch.
							m_objNSEDataInfo.GetNSEFAOStrikePrice(m_ComboBoxSymbol.Text, m_ComboBoxInstrument.Text, m_ComboBoxOptionType.Text, tm, ref NSEStrikePrice);
							ArrayList objMyStikePriceList = new ArrayList();
							Hashtable m_hashStrikeData = new Hashtable();
							objMyStikePriceList = (ArrayList)NSEStrikePrice[0];
							m_hashStrikeData = (Hashtable)NSEStrikePrice[1];
							// ArrayList.Sort with no comparer orders by the elements' own
							// IComparable, so the order depends on the element type the data-info
							// call returns; elements that cannot be compared with each other make
							// Sort throw InvalidOperationException.
							objMyStikePriceList.Sort();
							// Clearing first keeps strikes of the previous expiry from mixing with
							// the new ones.
							this.m_ComboBoxStrikePrice.Items.Clear();
							m_ComboBoxStrikePrice.Items.AddRange(objMyStikePriceList.ToArray());
							// The Hashtable returned with the strikes goes into Tag and replaces
							// any table from an earlier lookup; blocks that get no table (ICE,
							// CME, CBOT, SMX, LME and others) leave Tag as it was.
							m_ComboBoxStrikePrice.Tag = m_hashStrikeData;
							// Items.Clear leaves the index at -1, so setting 0 changes it and the
							// strike combo raises its own SelectedIndexChanged; with an empty
							// result nothing is selected.
							if (m_ComboBoxStrikePrice.Items.Count > 0)
								m_ComboBoxStrikePrice.SelectedIndex = 0;
						}
					}
					catch (Exception ex)
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExpiryDate_SelectedIndexChanged()", ex.Message, 1);
						// Clearing both the items and the text on failure leaves no strike from a
						// previous expiry on show; only the exception message is logged.
						m_ComboBoxStrikePrice.Items.Clear();
						m_ComboBoxStrikePrice.Text = "";
					}
				}
				else
					if (m_ComboBoxExchange.Text == "MCX")
					{
						// Unlike NSE, this catch only logs: a failure after Items.Clear leaves an
						// empty list, but one before it leaves the previous expiry's strikes
						// listed.
						try
						{
							#region "MCX Future Strike Price"
							// MCX looks up strikes for two option instruments, OPTFUT and OPTCOM;
							// any other instrument skips the lookup.
							if (m_ComboBoxInstrument.Text == "OPTFUT" ||
								m_ComboBoxInstrument.Text == "OPTCOM")
							{
								ArrayList MCXStrikePrice = new ArrayList();
								int tm = 0;
								// MCX and MCX-SX count seconds from 1 January 1970 rather than
								// 1980, so 2 January 1970 gives 86400 here. The two bases differ
								// by 3652 days, or 315532800 seconds, and with this base the int
								// range ends in January 2038.
								DateTime startTime = DateTime.Parse("01/01/1970");
								TimeSpan span = DateTime.Parse(m_ComboBoxExpiryDate.Text).Subtract(startTime);
								tm = Convert.ToInt32(span.TotalSeconds);
								// Same result layout as NSE: index 0 holds the strikes and index 1
								// a Hashtable.
								m_objMCXDataInfo.GetMCXFAOStrikePrice(m_ComboBoxSymbol.Text, m_ComboBoxInstrument.Text, m_ComboBoxOptionType.Text, tm, ref MCXStrikePrice);
								ArrayList objMyStikePriceList = new ArrayList();
								Hashtable m_hashStrikeData = new Hashtable();
								objMyStikePriceList = (ArrayList)MCXStrikePrice[0];
								m_hashStrikeData = (Hashtable)MCXStrikePrice[1];
								objMyStikePriceList.Sort();
								m_ComboBoxStrikePrice.Items.Clear();
								m_ComboBoxStrikePrice.Items.AddRange(objMyStikePriceList.ToArray());
								m_ComboBoxStrikePrice.Tag = m_hashStrikeData;
								if (m_ComboBoxStrikePrice.Items.Count > 0)
									m_ComboBoxStrikePrice.SelectedIndex = 0;
							}
							#endregion
						}
						catch (Exception ex)
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "m_ComboBoxExpiryDate_SelectedIndexChanged()", ex.Message, 1);
						}
					}
					else if (m_ComboBoxExchange.Text == "NCDEX")
					{
						#region "NCDEX Future Strike Price"
						// No try block here: a parse failure, a result with fewer than two entries
						// or a failed sort throws before Items.Clear, so the previous strikes stay
						// listed.
						if (m_ComboBoxInstrument.Text == "OPTFUT")
						{
							ArrayList NCDEXStrikePrice = new ArrayList();
							int tm = 0;
							DateTime startTime = DateTime.Parse("01/01/1980");
							TimeSpan span = DateTime.Parse(m_ComboBoxExpiryDate.Text).Subtract(startTime);
							tm = Convert.ToInt32(span.TotalSeconds);
							m_objNCDEXDataInfo.GetNCDEXFAOStrikePrice(m_ComboBoxSymbol.Text, m_ComboBoxInstrument.Text, m_ComboBoxOptionType.Text, tm, ref NCDEXStrikePrice);
							ArrayList objMyStikePriceList = new ArrayList();
							Hashtable m_hashStrikeData = new Hashtable();
							objMyStikePriceList = (ArrayList)NCDEXStrikePrice[0];
							m_hashStrikeData = (Hashtable)NCDEXStrikePrice[1];
							objMyStikePriceList.Sort();
							m_ComboBoxStrikePrice.Items.Clear();
							m_ComboBoxStrikePrice.Items.AddRange(objMyStikePriceList.ToArray());
							m_ComboBoxStrikePrice.Tag = m_hashStrikeData;
							if (m_ComboBoxStrikePrice.Items.Count > 0)
								m_ComboBoxStrikePrice.SelectedIndex = 0;
						}
						#endregion
					}
					else if (m_ComboBoxExchange.Text == "MCX-SX")
					{
						#region "MCX SX Currency Strike Price"
						// MCX-SX runs both regions below in turn, but their instrument tests do
						// not overlap, so at most one lookup runs. OPTCUR goes to the FAO call
						// with a leading argument of 1.
						if (m_ComboBoxInstrument.Text == "OPTCUR")
						{
							ArrayList MCXSEStrikePrice = new ArrayList();
							int tm = 0;
							DateTime startTime = DateTime.Parse("01/01/1970");
							TimeSpan span = DateTime.Parse(m_ComboBoxExpiryDate.Text).Subtract(startTime);
							tm = Convert.ToInt32(span.TotalSeconds);
							// Uses the 1970 base set just above; the result is the strikes plus
							// Hashtable pair.
							m_objMCXSEDataInfo.GetMCXSEFAOStrikePrice(1, m_ComboBoxSymbol.Text, m_ComboBoxInstrument.Text, m_ComboBoxOptionType.Text, tm, ref MCXSEStrikePrice);
							ArrayList objMyStikePriceList = new ArrayList();
							Hashtable m_hashStrikeData = new Hashtable();
							objMyStikePriceList = (ArrayList)MCXSEStrikePrice[0];
							m_hashStrikeData = (Hashtable)MCXSEStrikePrice[1];
							objMyStikePriceList.Sort();
							m_ComboBoxStrikePrice.Items.Clear();
							m_ComboBoxStrikePrice.Items.AddRange(objMyStikePriceList.ToArray());
							m_ComboBoxStrikePrice.Tag = m_hashStrikeData;
							if (m_ComboBoxStrikePrice.Items.Count > 0)
								m_ComboBoxStrikePrice.SelectedIndex = 0;
						}

						#endregion

						#region "MCX SX Equity Strike Price"
						// Equity options OPTIDX and OPTSTK use a different call,
						// GetMCXSEDERStrikePrice, with a leading argument of 4 and the same 1970
						// base.
						if (m_ComboBoxInstrument.Text == "OPTIDX" || m_ComboBoxInstrument.Text == "OPTSTK")
						{
							ArrayList MCXSEStrikePrice = new ArrayList();
							int tm = 0;
							DateTime startTime = DateTime.Parse("01/01/1970");
							TimeSpan span = DateTime.Parse(m_ComboBoxExpiryDate.Text).Subtract(startTime);
							tm = Convert.ToInt32(span.TotalSeconds);
							m_objMCXSEDataInfo.GetMCXSEDERStrikePrice(4, m_ComboBoxSymbol.Text, m_ComboBoxInstrument.Text, m_ComboBoxOptionType.Text, tm, ref MCXSEStrikePrice);
							ArrayList objMyStikePriceList = new ArrayList();
							Hashtable m_hashStrikeData = new Hashtable();
							objMyStikePriceList = (ArrayList)MCXSEStrikePrice[0];
							m_hashStrikeData = (Hashtable)MCXSEStrikePrice[1];
							objMyStikePriceList.Sort();
							m_ComboBoxStrikePrice.Items.Clear();
							m_ComboBoxStrikePrice.Items.AddRange(objMyStikePriceList.ToArray());
							m_ComboBoxStrikePrice.Tag = m_hashStrikeData;
							if (m_ComboBoxStrikePrice.Items.Count > 0)
								m_ComboBoxStrikePrice.SelectedIndex = 0;
						}

						#endregion
					}
					else if (m_ComboBoxExchange.Text == "NSE-CUR")
					{
						#region "NSE Currency Strike Price"
						// NSE-CUR takes its data from m_objNCXDataInfo through a quick-watch call
						// and counts from the 1980 base.
						if (m_ComboBoxInstrument.Text == "OPTCUR")
						{
							ArrayList NCXStrikePrice = new ArrayList();
							int tm = 0;
							DateTime startTime = DateTime.Parse("01/01/1980");
							TimeSpan span = DateTime.Parse(m_ComboBoxExpiryDate.Text).Subtract(startTime);
							tm = Convert.ToInt32(span.TotalSeconds);
							// Returns the strikes plus Hashtable pair, read at indexes 0 and 1
							// below; no catch guards this block.
							m_objNCXDataInfo.GetNCXFAOStrikePriceForQuickWatch(m_ComboBoxSymbol.Text, m_ComboBoxInstrument.Text, m_ComboBoxOptionType.Text, tm, ref NCXStrikePrice);
							ArrayList objMyStikePriceList = new ArrayList();
							Hashtable m_hashStrikeData = new Hashtable();
							objMyStikePriceList = (ArrayList)NCXStrikePrice[0];
							m_hashStrikeData = (Hashtable)NCXStrikePrice[1];
							objMyStikePriceList.Sort();
							this.m_ComboBoxStrikePrice.Items.Clear();
							m_ComboBoxStrikePrice.Items.AddRange(objMyStikePriceList.ToArray());
							m_ComboBoxStrikePrice.Tag = m_hashStrikeData;
							if (m_ComboBoxStrikePrice.Items.Count > 0)
								m_ComboBoxStrikePrice.SelectedIndex = 0;
						}
						#endregion
					}
					else if (m_ComboBoxExchange.Text == "LME")
					{
						#region "LME Metals Contract"
						// LME builds a CTickerPlantPortFolioInfo request from the combo texts
						// instead of passing the strings to the lookup one by one.
						string strOptionType = m_ComboBoxOptionType.Text;
						string m_strSessionIndicator = m_ComboBoxSessionIndicator.Text;
						string m_strSymbol = m_ComboBoxSymbol.Text;
						string m_strExpiryDate = m_ComboBoxExpiryDate.Text;
						string m_strStrikePrice = m_TextBoxStrikePrice.Text;
						string m_strInstrument = m_ComboBoxInstrument.Text;

						ArrayList LMEStrikePrice = new ArrayList();
						int nSessionIndicator = 0;
						int nInstrumentType = 0;

						string m_strInstrumentType = m_ComboBoxInstrumentType.Text;
						// The instrument-type text maps METAL to 1, PLASTIC to 2 and STEEL to 3;
						// any other text leaves 0 in the request header.
						switch (m_strInstrumentType)
						{
							case "METAL":
								nInstrumentType = 1;
								break;

							case "PLASTIC":
								nInstrumentType = 2;
								break;

							case "STEEL":
								nInstrumentType = 3;
								break;

						}

						// An empty session text returns from the whole handler before anything
						// changes, so the strikes of the previous expiry stay listed and the later
						// blocks are skipped; none of those later blocks match LME.
						if (m_strSessionIndicator == "")
							return;

						// Session texts map to codes: RING KERB 1, SELECT 2, INTER OFFICE 3,
						// REPORT 4, ADMINISTRATION 5, RING 6, KERB 7; an unlisted text sends 0.
						switch (m_strSessionIndicator)
						{
							case "SELECT":
								nSessionIndicator = 2;
								break;

							case "RING":
								nSessionIndicator = 6;
								break;

							case "REPORT":
								nSessionIndicator = 4;
								break;

							case "INTER OFFICE":
								nSessionIndicator = 3;
								break;

							case "ADMINISTRATION":
								nSessionIndicator = 5;
								break;

							case "RING KERB":
								nSessionIndicator = 1;
								break;

							case "KERB":
								nSessionIndicator = 7;
								break;

						}

						DateTime startTime = DateTime.Parse("01/01/1980");
						// Like the other 1980-based blocks, 2 January 1980 gives ExpiryTm 86400;
						// there is no catch, so a bad expiry text throws out of the handler.
						TimeSpan span = DateTime.Parse(m_ComboBoxExpiryDate.Text).Subtract(startTime);
						int ExpiryTm = 0;
						ExpiryTm = Convert.ToInt32(span.TotalSeconds);
						CTickerPlantPortFolioInfo objLme = new CTickerPlantPortFolioInfo();
						// The header segment id is fixed at 7 and FTCode at 0; the other fields
						// carry the values read from the combos above.
						objLme.m_objTickerPlantMsgHeader.m_nSegmentId = 7;
						objLme.m_objTickerPlantMsgHeader.m_nInstrumentType = nInstrumentType;
						// Encoding.ASCII turns each character outside ASCII into '?', so such text
						// reaches the lookup altered; an empty combo gives an empty byte array.
						objLme.m_btCodeSymbol = Encoding.ASCII.GetBytes(m_strSymbol);
						objLme.m_btCurrencyName = Encoding.ASCII.GetBytes(m_ComboBoxCurrencyName.Text);
						objLme.m_btInstrument = Encoding.ASCII.GetBytes(m_strInstrument);
						objLme.m_btOptionType = Encoding.ASCII.GetBytes(strOptionType);
						objLme.m_nFTCode = 0;
						objLme.m_nSessionIndicator = nSessionIndicator;
						objLme.m_nExpiryDate = ExpiryTm;
						// A return of -1 exits without clearing and leaves the previous strikes
						// listed. Any other value is taken as success, and LMEStrikePrice then
						// holds the strikes themselves rather than a strikes plus Hashtable pair.
						if (-1 == m_objLMEDataInfo.GetLMEStrikePriceFromExpiry(objLme, ref LMEStrikePrice))
							return;

						// LME, COMEX, NYMEX and DCE sort with CompareDoubleValueClass rather than
						// with the elements' default ordering.
						LMEStrikePrice.Sort(new CompareDoubleValueClass());

						this.m_ComboBoxStrikePrice.Items.Clear();
						m_ComboBoxStrikePrice.Items.AddRange(LMEStrikePrice.ToArray());
						if (m_ComboBoxStrikePrice.Items.Count != 0)
							m_ComboBoxStrikePrice.SelectedIndex = 0;
						#endregion
					}
				#region "COMEX Options Strike Price"
				// From here on, each block is a separate if on the exchange text and runs after
				// the chain above unless the LME block returned.
				if (m_ComboBoxExchange.Text == "COMEX" &&
					m_ComboBoxInstrument.Text == "OPTION")
				{
					ArrayList COMEXStrikePrice = new ArrayList();
					int tm = 0;
					DateTime startTime = DateTime.Parse("01/01/1980");
					TimeSpan span = DateTime.Parse(m_ComboBoxExpiryDate.Text).Subtract(startTime);
					tm = Convert.ToInt32(span.TotalSeconds);
					// COMEX maps RTH to 1 and ETH to 2. Unlike ICE, CME and CBOT it does not skip
					// an empty session text, which is sent as 0 like any other unmatched value.
					string m_strSessionIndicator = m_ComboBoxSessionIndicator.Text;
					int m_nSessionIndicator = 0;
					if (m_strSessionIndicator == "RTH")
					{
						m_nSessionIndicator = 1;
					}
					else if (m_strSessionIndicator == "ETH")
					{
						m_nSessionIndicator = 2;
					}



					// Returns the strikes plus Hashtable pair, read at indexes 0 and 1 below; no
					// catch guards this block.
					m_objCOMEXDataInfo.GetCOMEXFAOStrikePrice(
						m_ComboBoxSymbol.Text, m_ComboBoxInstrument.Text,
						m_ComboBoxOptionType.Text, m_nSessionIndicator,
						tm, ref COMEXStrikePrice);
					ArrayList objMyStikePriceList = new ArrayList();
					Hashtable m_hashStrikeData = new Hashtable();
					objMyStikePriceList = (ArrayList)COMEXStrikePrice[0];
					m_hashStrikeData = (Hashtable)COMEXStrikePrice[1];
					// The strikes are sorted with CompareDoubleValueClass before they are loaded,
					// and the Hashtable goes into Tag.
					objMyStikePriceList.Sort(new CompareDoubleValueClass());

					this.m_ComboBoxStrikePrice.Items.Clear();
					m_ComboBoxStrikePrice.Items.AddRange(objMyStikePriceList.ToArray());
					m_ComboBoxStrikePrice.Tag = m_hashStrikeData;
					if (m_ComboBoxStrikePrice.Items.Count != 0)
						m_ComboBoxStrikePrice.SelectedIndex = 0;
				}
				#endregion

				#region "NYMEX Options Strike Price"
				// NYMEX repeats the COMEX steps with its own data-info object: 1980 base, RTH 1,
				// ETH 2, otherwise 0, and no check for an empty session.
				if (m_ComboBoxExchange.Text == "NYMEX" &&
					m_ComboBoxInstrument.Text == "OPTION")
				{
					ArrayList NYMEXStrikePrice = new ArrayList();
					int tm = 0;
					DateTime startTime = DateTime.Parse("01/01/1980");
					TimeSpan span = DateTime.Parse(m_ComboBoxExpiryDate.Text).Subtract(startTime);

					tm = Convert.ToInt32(span.TotalSeconds);

					string m_strSessionIndicator = m_ComboBoxSessionIndicator.Text;
					int m_nSessionIndicator = 0;
					if (m_strSessionIndicator == "RTH")
					{
						m_nSessionIndicator = 1;
					}
					else if (m_strSessionIndicator == "ETH")
					{
						m_nSessionIndicator = 2;
					}

					m_objNYMEXDataInfo.GetNYMEXFAOStrikePrice(
						m_ComboBoxSymbol.Text, m_ComboBoxInstrument.Text,
						m_ComboBoxOptionType.Text, m_nSessionIndicator,
						tm, ref NYMEXStrikePrice);
					ArrayList objMyStikePriceList = new ArrayList();
					Hashtable m_hashStrikeData = new Hashtable();
					objMyStikePriceList = (ArrayList)NYMEXStrikePrice[0];
					m_hashStrikeData = (Hashtable)NYMEXStrikePrice[1];
					objMyStikePriceList.Sort(new CompareDoubleValueClass());

					this.m_ComboBoxStrikePrice.Items.Clear();
					m_ComboBoxStrikePrice.Items.AddRange(objMyStikePriceList.ToArray());
					m_ComboBoxStrikePrice.Tag = m_hashStrikeData;
					if (m_ComboBoxStrikePrice.Items.Count != 0)
						m_ComboBoxStrikePrice.SelectedIndex = 0;
				}
				#endregion

				#region "ICE Contract"
				// ICE is skipped entirely while the session text is empty, which leaves the old
				// strikes listed; the instrument type then picks one of four calls, and each runs
				// only for the OPTION instrument.
				if (m_ComboBoxExchange.Text == "ICE")
				{
					if (m_ComboBoxSessionIndicator.Text != "")
					{
						string m_strSessionIndicator = m_ComboBoxSessionIndicator.Text;
						int m_nSessionIndicator = 0;
						// ICE alone maps COMP to 3; CME and CBOT send 0 for COMP, the same value
						// as an unrecognised session.
						if (m_strSessionIndicator == "RTH")
						{
							m_nSessionIndicator = 1;
						}
						else if (m_strSessionIndicator == "ETH")
						{
							m_nSessionIndicator = 2;
						}
						else if (m_strSessionIndicator == "COMP")
						{
							m_nSessionIndicator = 3;
						}

						if (m_ComboBoxInstrumentType.Text == "FXIDX-US")
						{
							if (m_ComboBoxInstrument.Text == "OPTION")
							{
								ArrayList ICEStrikePrice = new ArrayList();
								int tm = 0;
								DateTime startTime = DateTime.Parse("01/01/1980");
								TimeSpan span = DateTime.Parse(m_ComboBoxExpiryDate.Text).Subtract(startTime);

								tm = Convert.ToInt32(span.TotalSeconds);
								// Each ICE call fills ICEStrikePrice with the strikes directly, so
								// the list itself is sorted with the default ordering and Tag is
								// not set.
								m_objICEDataInfo.GetICEFAOStrikePrice(
									m_ComboBoxSymbol.Text, m_ComboBoxInstrument.Text,
									m_ComboBoxOptionType.Text, m_nSessionIndicator,
									tm, ref ICEStrikePrice);
								ICEStrikePrice.Sort();

								this.m_ComboBoxStrikePrice.Items.Clear();
								m_ComboBoxStrikePrice.Items.AddRange(ICEStrikePrice.ToArray());
								if (m_ComboBoxStrikePrice.Items.Count != 0)
									m_ComboBoxStrikePrice.SelectedIndex = 0;
							}
						}
						else if (m_ComboBoxInstrumentType.Text == "COMDTY-US")
						{
							if (m_ComboBoxInstrument.Text == "OPTION")
							{
								ArrayList ICEStrikePrice = new ArrayList();
								int tm = 0;
								DateTime startTime = DateTime.Parse("01/01/1980");
								TimeSpan span = DateTime.Parse(m_ComboBoxExpiryDate.Text).Subtract(startTime);

								tm = Convert.ToInt32(span.TotalSeconds);
								m_objICEDataInfo.GetICECommodityStrikePrice(
									m_ComboBoxSymbol.Text, m_ComboBoxInstrument.Text,
									m_ComboBoxOptionType.Text, m_nSessionIndicator,
									tm, ref ICEStrikePrice);
								ICEStrikePrice.Sort();

								this.m_ComboBoxStrikePrice.Items.Clear();
								m_ComboBoxStrikePrice.Items.AddRange(ICEStrikePrice.ToArray());
								if (m_ComboBoxStrikePrice.Items.Count != 0)
									m_ComboBoxStrikePrice.SelectedIndex = 0;
							}
						}

						else if (m_ComboBoxInstrumentType.Text == "FXIDX-EUR")
						{
							if (m_ComboBoxInstrument.Text == "OPTION")
							{
								ArrayList ICEStrikePrice = new ArrayList();
								int tm = 0;
								DateTime startTime = DateTime.Parse("01/01/1980");
								TimeSpan span = DateTime.Parse(m_ComboBoxExpiryDate.Text).Subtract(startTime);

								tm = Convert.ToInt32(span.TotalSeconds);
								// The EUR instrument types use the ICE Europe calls; the US and
								// EUR blocks differ only in the method they call.
								m_objICEDataInfo.GetICEEUROPEFAOStrikePrice(
									m_ComboBoxSymbol.Text, m_ComboBoxInstrument.Text,
									m_ComboBoxOptionType.Text, m_nSessionIndicator,
									tm, ref ICEStrikePrice);
								ICEStrikePrice.Sort();

								this.m_ComboBoxStrikePrice.Items.Clear();
								m_ComboBoxStrikePrice.Items.AddRange(ICEStrikePrice.ToArray());
								if (m_ComboBoxStrikePrice.Items.Count != 0)
									m_ComboBoxStrikePrice.SelectedIndex = 0;
							}
						}

						else if (m_ComboBoxInstrumentType.Text == "COMDTY-EUR")
						{
							if (m_ComboBoxInstrument.Text == "OPTION")
							{
								ArrayList ICEStrikePrice = new ArrayList();
								int tm = 0;
								DateTime startTime = DateTime.Parse("01/01/1980");
								TimeSpan span = DateTime.Parse(m_ComboBoxExpiryDate.Text).Subtract(startTime);

								tm = Convert.ToInt32(span.TotalSeconds);
								m_objICEDataInfo.GetICEEUROPECommodityStrikePrice(
									m_ComboBoxSymbol.Text, m_ComboBoxInstrument.Text,
									m_ComboBoxOptionType.Text, m_nSessionIndicator,
									tm, ref ICEStrikePrice);
								ICEStrikePrice.Sort();

								this.m_ComboBoxStrikePrice.Items.Clear();
								m_ComboBoxStrikePrice.Items.AddRange(ICEStrikePrice.ToArray());
								if (m_ComboBoxStrikePrice.Items.Count > 0)
									m_ComboBoxStrikePrice.SelectedIndex = 0;
							}
						}


					}


				}
				#endregion

				#region "CME Contract"
				// CME follows the ICE pattern with two instrument types, CUR-FAO and CUR-IRD, and
				// likewise skips an empty session text.
				if (m_ComboBoxExchange.Text == "CME")
				{
					if (m_ComboBoxSessionIndicator.Text != "")
					{
						string m_strSessionIndicator = m_ComboBoxSessionIndicator.Text;
						int m_nSessionIndicator = 0;
						if (m_strSessionIndicator == "RTH")
						{
							m_nSessionIndicator = 1;
						}
						else if (m_strSessionIndicator == "ETH")
						{
							m_nSessionIndicator = 2;
						}
						else if (m_strSessionIndicator == "COMP")
						{
							// COMP maps to 0, the value an unmatched session text already has.
							m_nSessionIndicator = 0;
						}

						if (m_ComboBoxInstrumentType.Text == "CUR-FAO")
						{
							if (m_ComboBoxInstrument.Text == "OPTION")
							{
								ArrayList CMEStrikePrice = new ArrayList();
								int tm = 0;
								DateTime startTime = DateTime.Parse("01/01/1980");
								TimeSpan span = DateTime.Parse(m_ComboBoxExpiryDate.Text).Subtract(startTime);

								tm = Convert.ToInt32(span.TotalSeconds);
								// CME strikes are not sorted, so they are listed in the order the
								// data-info call returns them.
								m_objCMEDataInfo.GetCMECURFAOStrikePrice(
									m_ComboBoxSymbol.Text, m_ComboBoxInstrument.Text,
									m_ComboBoxOptionType.Text, m_nSessionIndicator,
									tm, ref CMEStrikePrice);

								this.m_ComboBoxStrikePrice.Items.Clear();
								m_ComboBoxStrikePrice.Items.AddRange(CMEStrikePrice.ToArray());
								if (m_ComboBoxStrikePrice.Items.Count > 0)
									m_ComboBoxStrikePrice.SelectedIndex = 0;
							}
						}
						else if (m_ComboBoxInstrumentType.Text == "CUR-IRD")
						{
							if (m_ComboBoxInstrument.Text == "OPTION")
							{
								ArrayList CMEStrikePrice = new ArrayList();
								int tm = 0;
								DateTime startTime = DateTime.Parse("01/01/1980");
								TimeSpan span = DateTime.Parse(m_ComboBoxExpiryDate.Text).Subtract(startTime);

								tm = Convert.ToInt32(span.TotalSeconds);
								m_objCMEDataInfo.GetCMECURIRDStrikePrice(
									m_ComboBoxSymbol.Text, m_ComboBoxInstrument.Text,
									m_ComboBoxOptionType.Text, m_nSessionIndicator,
									tm, ref CMEStrikePrice);

								this.m_ComboBoxStrikePrice.Items.Clear();
								m_ComboBoxStrikePrice.Items.AddRange(CMEStrikePrice.ToArray());
								if (m_ComboBoxStrikePrice.Items.Count > 0)
									m_ComboBoxStrikePrice.SelectedIndex = 0;
							}
						}
					}
				}
				#endregion

				#region "CBOT Contract"
				// CBOT follows the CME pattern with the FX IDX and COMMODITY instrument types, but
				// it sorts the strikes with the default ordering.
				if (m_ComboBoxExchange.Text == "CBOT")
				{
					if (m_ComboBoxSessionIndicator.Text != "")
					{
						string m_strSessionIndicator = m_ComboBoxSessionIndicator.Text;
						int m_nSessionIndicator = 0;
						if (m_strSessionIndicator == "RTH")
						{
							m_nSessionIndicator = 1;
						}
						else if (m_strSessionIndicator == "ETH")
						{
							m_nSessionIndicator = 2;
						}
						else if (m_strSessionIndicator == "COMP")
						{
							m_nSessionIndicator = 0;
						}

						if (m_ComboBoxInstrumentType.Text == "FX IDX")
						{
							if (m_ComboBoxInstrument.Text == "OPTION")
							{
								ArrayList CBOTStrikePrice = new ArrayList();
								int tm = 0;
								DateTime startTime = DateTime.Parse("01/01/1980");
								TimeSpan span = DateTime.Parse(m_ComboBoxExpiryDate.Text).Subtract(startTime);

								tm = Convert.ToInt32(span.TotalSeconds);
								m_objCBOTDataInfo.GetCBOTFXIDXStrikePrice(
									m_ComboBoxSymbol.Text, m_ComboBoxInstrument.Text,
									m_ComboBoxOptionType.Text, m_nSessionIndicator,
									tm, ref CBOTStrikePrice);
								CBOTStrikePrice.Sort();

								this.m_ComboBoxStrikePrice.Items.Clear();
								m_ComboBoxStrikePrice.Items.AddRange(CBOTStrikePrice.ToArray());
								if (m_ComboBoxStrikePrice.Items.Count != 0)
									m_ComboBoxStrikePrice.SelectedIndex = 0;
							}
						}
						else if (m_ComboBoxInstrumentType.Text == "COMMODITY")
						{
							if (m_ComboBoxInstrument.Text == "OPTION")
							{
								ArrayList CBOTStrikePrice = new ArrayList();
								int tm = 0;
								DateTime startTime = DateTime.Parse("01/01/1980");
								TimeSpan span = DateTime.Parse(m_ComboBoxExpiryDate.Text).Subtract(startTime);

								tm = Convert.ToInt32(span.TotalSeconds);
								m_objCBOTDataInfo.GetCBOTCommodityStrikePrice(
									m_ComboBoxSymbol.Text, m_ComboBoxInstrument.Text,
									m_ComboBoxOptionType.Text, m_nSessionIndicator,
									tm, ref CBOTStrikePrice);
								CBOTStrikePrice.Sort();

								this.m_ComboBoxStrikePrice.Items.Clear();
								m_ComboBoxStrikePrice.Items.AddRange(CBOTStrikePrice.ToArray());
								if (m_ComboBoxStrikePrice.Items.Count != 0)
									m_ComboBoxStrikePrice.SelectedIndex = 0;
							}
						}


					}
				}
				#endregion

				#region "SMX Contract"
				// SMX tests the instrument-type combo, not the instrument combo, for OPTION, and
				// passes that instrument-type text to GetStrikePrice.
				if (m_ComboBoxExchange.Text == "SMX" &&
					m_ComboBoxInstrumentType.Text == "OPTION")
				{
					ArrayList strMyStrikePrice = new ArrayList();
					int tm = 0;
					DateTime startTime = DateTime.Parse("01/01/1980");
					TimeSpan span = DateTime.Parse(m_ComboBoxExpiryDate.Text).Subtract(startTime);
					tm = Convert.ToInt32(span.TotalSeconds);

					// The strikes load unsorted, in the order the call returns them, and Tag is
					// not set.
					m_objSMXDataInfo.GetStrikePrice(
						m_ComboBoxSymbol.Text, m_ComboBoxInstrumentType.Text,
						m_ComboBoxOptionType.Text, tm, ref strMyStrikePrice);
					this.m_ComboBoxStrikePrice.Items.Clear();
					m_ComboBoxStrikePrice.Items.AddRange(strMyStrikePrice.ToArray());
					if (m_ComboBoxStrikePrice.Items.Count > 0)
						m_ComboBoxStrikePrice.SelectedIndex = 0;

				}
				#endregion

				#region "DGCX Strike Price"
				// DGCX tells two option forms apart by the instrument-type text: OPTION. with a
				// trailing dot uses the FAO call and a flat strike list, while plain OPTION uses
				// the FNO call and the strikes plus Hashtable pair.
				if (m_ComboBoxExchange.Text == "DGCX")
				{
					ArrayList strMyStrikePrice = new ArrayList();
					if (m_ComboBoxInstrumentType.Text == "OPTION.")
					{
						string strExpiry = m_ComboBoxExpiryDate.Text;
						int tm = 0;
						// The relative expiries NEAR, NEXT and FAR skip the lookup and leave the
						// strike list untouched.
						if (strExpiry != "NEAR" && strExpiry != "NEXT"
							&& strExpiry != "FAR")
						{
							// An empty expiry text still reaches the lookup, with tm left at 0.
							if (strExpiry != null && strExpiry != "")
							{
								DateTime startTime = DateTime.Parse("01/01/1980");

								DateTime dtExp = Convert.ToDateTime(strExpiry);
								TimeSpan span = dtExp.Subtract(startTime);
								// The cast truncates fractional seconds, where Convert.ToInt32 in
								// the other blocks rounds them; whole-second dates give the same
								// value either way, e.g. 86400 for 2 January 1980.
								tm = (int)span.TotalSeconds;
							}
							m_objDGCXDataInfo.GetDGCXFAOStrikePrice(
								m_ComboBoxSymbol.Text, m_ComboBoxInstrumentType.Text,
								m_ComboBoxOptionType.Text, tm, ref strMyStrikePrice);
							strMyStrikePrice.Sort();

							this.m_ComboBoxStrikePrice.Items.Clear();
							m_ComboBoxStrikePrice.Items.AddRange(strMyStrikePrice.ToArray());
							if (m_ComboBoxStrikePrice.Items.Count != 0)
								m_ComboBoxStrikePrice.SelectedIndex = 0;
						}
					}
					else if (m_ComboBoxInstrumentType.Text == "OPTION")
					{
						string strExpiry = m_ComboBoxExpiryDate.Text;
						int tm = 0;
						if (strExpiry != "NEAR" && strExpiry != "NEXT"
							&& strExpiry != "FAR")
						{
							if (strExpiry != null && strExpiry != "")
							{
								DateTime startTime = DateTime.Parse("01/01/1980");
								DateTime dtExp = Convert.ToDateTime(strExpiry);
								TimeSpan span = dtExp.Subtract(startTime);
								tm = (int)span.TotalSeconds;
							}
							// Only this DGCX call returns the strikes plus Hashtable pair; the FAO
							// call above fills the list with the strikes alone.
							m_objDGCXDataInfo.GetDGCXFNOStrikePrice(
								m_ComboBoxSymbol.Text, m_ComboBoxInstrumentType.Text,
								m_ComboBoxOptionType.Text, tm, ref strMyStrikePrice);
							ArrayList objMyStikePriceList = new ArrayList();
							Hashtable m_hashStrikeData = new Hashtable();
							// FNO strikes are not sorted, and both index 0 and index 1 must exist
							// or the handler throws before the list is cleared.
							objMyStikePriceList = (ArrayList)strMyStrikePrice[0];
							m_hashStrikeData = (Hashtable)strMyStrikePrice[1];

							this.m_ComboBoxStrikePrice.Items.Clear();
							m_ComboBoxStrikePrice.Items.AddRange(objMyStikePriceList.ToArray());
							m_ComboBoxStrikePrice.Tag = m_hashStrikeData;
							if (m_ComboBoxStrikePrice.Items.Count != 0)
								m_ComboBoxStrikePrice.SelectedIndex = 0;
						}
					}
				}
				#endregion

				#region "LIFFE Options Strike Price"
				// LIFFE needs all three: exchange LIFFE, instrument type F&O and instrument
				// OPTION. The session text goes to the lookup as a string, without mapping it to a
				// number.
				if (m_ComboBoxExchange.Text == "LIFFE" &&
					m_ComboBoxInstrumentType.Text == "F&O" &&
					m_ComboBoxInstrument.Text == "OPTION")
				{
					ArrayList LIFFEStrikePrice = new ArrayList();
					int tm = 0;
					DateTime startTime = DateTime.Parse("01/01/1980");
					TimeSpan span = DateTime.Parse(m_ComboBoxExpiryDate.Text).Subtract(startTime);
					tm = Convert.ToInt32(span.TotalSeconds);
					m_objLIFFEDataInfo.GetLIFFEFAOStrikePrice(
						m_ComboBoxSymbol.Text, m_ComboBoxInstrument.Text,
						m_ComboBoxOptionType.Text,
						m_ComboBoxSessionIndicator.Text,
						tm, ref LIFFEStrikePrice);
					ArrayList objMyStikePriceList = new ArrayList();
					Hashtable m_hashStrikeData = new Hashtable();
					objMyStikePriceList = (ArrayList)LIFFEStrikePrice[0];
					m_hashStrikeData = (Hashtable)LIFFEStrikePrice[1];
					objMyStikePriceList.Sort();

					this.m_ComboBoxStrikePrice.Items.Clear();
					m_ComboBoxStrikePrice.Items.AddRange(objMyStikePriceList.ToArray());
					m_ComboBoxStrikePrice.Tag = m_hashStrikeData;
					if (m_ComboBoxStrikePrice.Items.Count > 0)
						m_ComboBoxStrikePrice.SelectedIndex = 0;
				}
				#endregion

				#region "GBOT && BFX Option Strike Price"
				// GBOT and BFX share every step except the data-info object they query; the
				// results load unsorted and Tag is not set.
				if (m_ComboBoxExchange.Text == "GBOT" || m_ComboBoxExchange.Text == "BFX")
				{
					if (m_ComboBoxInstrumentType.Text == "OPTION")
					{
						ArrayList strMyStrikePrice = new ArrayList();
						int tm = 0;
						DateTime startTime = DateTime.Parse("01/01/1980");
						TimeSpan span = DateTime.Parse(m_ComboBoxExpiryDate.Text).Subtract(startTime);
						tm = Convert.ToInt32(span.TotalSeconds);
						if (m_ComboBoxExchange.Text == "GBOT")
							m_objGBOTDataInfo.GetStrikePrice(
								m_ComboBoxSymbol.Text, m_ComboBoxInstrumentType.Text,
								m_ComboBoxOptionType.Text, tm, ref strMyStrikePrice);
						else if (m_ComboBoxExchange.Text == "BFX")
							m_objBFXDataInfo.GetStrikePrice(
								m_ComboBoxSymbol.Text, m_ComboBoxInstrumentType.Text,
								m_ComboBoxOptionType.Text, tm, ref strMyStrikePrice);
						this.m_ComboBoxStrikePrice.Items.Clear();
						m_ComboBoxStrikePrice.Items.AddRange(strMyStrikePrice.ToArray());
						if (m_ComboBoxStrikePrice.Items.Count > 0)
							m_ComboBoxStrikePrice.SelectedIndex = 0;
					}
				}
				#endregion

				#region "BSE-CUR Options Strike Price"
				// BSE-CUR options need the instrument OPTCUR and use m_objBCXFAODataInfo with the
				// 1980 base.
				if (m_ComboBoxExchange.Text == "BSE-CUR" &&
					m_ComboBoxInstrument.Text == "OPTCUR")
				{
					ArrayList strMyStrikePrice = new ArrayList();
					int tm = 0;
					DateTime startTime = DateTime.Parse("01/01/1980");
					TimeSpan span = DateTime.Parse(m_ComboBoxExpiryDate.Text).Subtract(startTime);
					tm = Convert.ToInt32(span.TotalSeconds);
					if (m_ComboBoxExchange.Text == "BSE-CUR")
						m_objBCXFAODataInfo.GetStrikePrice(
							m_ComboBoxSymbol.Text, m_ComboBoxInstrument.Text,
							m_ComboBoxOptionType.Text, tm, ref strMyStrikePrice);
					// Here the combo is cleared before the sort, the reverse of the other blocks;
					// the result is the same because the sort works on the separate
					// strMyStrikePrice list.
					this.m_ComboBoxStrikePrice.Items.Clear();
					strMyStrikePrice.Sort();
					m_ComboBoxStrikePrice.Items.AddRange(strMyStrikePrice.ToArray());
					if (m_ComboBoxStrikePrice.Items.Count > 0)
						m_ComboBoxStrikePrice.SelectedIndex = 0;
				}
				#endregion

				#region "DCE Options Strike Price"
				// DCE maps RTH to 1 and ETH to 2, otherwise 0, and gets a flat strike list that it
				// sorts with CompareDoubleValueClass.
				if (m_ComboBoxExchange.Text == "DCE" &&
					m_ComboBoxInstrument.Text == "OPTION")
				{
					ArrayList DCEStrikePrice = new ArrayList();
					int tm = 0;
					DateTime startTime = DateTime.Parse("01/01/1980");
					TimeSpan span = DateTime.Parse(m_ComboBoxExpiryDate.Text).Subtract(startTime);
					tm = Convert.ToInt32(span.TotalSeconds);

					string m_strSessionIndicator = m_ComboBoxSessionIndicator.Text;
					int m_nSessionIndicator = 0;
					if (m_strSessionIndicator == "RTH")
					{
						m_nSessionIndicator = 1;
					}
					else if (m_strSessionIndicator == "ETH")
					{
						m_nSessionIndicator = 2;
					}


					m_objDCEDataInfo.GetDCEFAOStrikePrice(
						m_ComboBoxSymbol.Text, m_ComboBoxInstrument.Text,
						m_ComboBoxOptionType.Text, m_nSessionIndicator,
						tm, ref DCEStrikePrice);
					DCEStrikePrice.Sort(new CompareDoubleValueClass());
					this.m_ComboBoxStrikePrice.Items.Clear();
					m_ComboBoxStrikePrice.Items.AddRange(DCEStrikePrice.ToArray());
					if (m_ComboBoxStrikePrice.Items.Count != 0)
						m_ComboBoxStrikePrice.SelectedIndex = 0;
				}
				#endregion

				#region "BSE-INX Strike Price"
				// BSE-INX, like SMX, tests and passes the instrument-type text, then sorts the
				// flat result with the default ordering.
				if (m_ComboBoxExchange.Text == "BSE-INX" &&
					m_ComboBoxInstrumentType.Text == "OPTION")
				{
					ArrayList strMyStrikePrice = new ArrayList();
					int tm = 0;
					DateTime startTime = DateTime.Parse("01/01/1980");
					TimeSpan span = DateTime.Parse(m_ComboBoxExpiryDate.Text).Subtract(startTime);
					tm = Convert.ToInt32(span.TotalSeconds);
					if (m_ComboBoxExchange.Text == "BSE-INX")
						m_objBSEINXDataInfo.GetStrikePrice(
							m_ComboBoxSymbol.Text, m_ComboBoxInstrumentType.Text,
							m_ComboBoxOptionType.Text, tm, ref strMyStrikePrice);
					strMyStrikePrice.Sort();
					this.m_ComboBoxStrikePrice.Items.Clear();
					m_ComboBoxStrikePrice.Items.AddRange(strMyStrikePrice.ToArray());
					if (m_ComboBoxStrikePrice.Items.Count > 0)
						m_ComboBoxStrikePrice.SelectedIndex = 0;
				}
				#endregion


			}
			else
			{
				// The NSE branch clears the list and resets the text itself. The general clear
				// below also resets the text, so a typed or leftover strike does not remain after
				// the list empties.
				if (m_ComboBoxExchange.Text == "NSE")
				{
					if (m_ComboBoxInstrument.Text == "OPTIDX" || m_ComboBoxInstrument.Text == "OPTSTK")
					{
						m_ComboBoxStrikePrice.Items.Clear();
						m_ComboBoxStrikePrice.Text = "";
					}
				}
				// Only a non-empty list is cleared and its text reset; when the list is already
				// empty, any text typed into the strike combo stays.
				if (m_ComboBoxStrikePrice.Items.Count > 0)
				{
					m_ComboBoxStrikePrice.Items.Clear();
					m_ComboBoxStrikePrice.Text = "";
				}
			}
		}
	}
}
