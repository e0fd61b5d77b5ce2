/*
 * Turns a segment name and an instrument type from the quick-watch form into a lookup key and
 * passes it to SearchKey. Each key is the decimal character code of a TPSegments value, then '|',
 * then the integer value of a SERIES member. The Tullett branches add a third '|'-separated field.
 * After a successful lookup, many branches select the first entry of m_ComboBoxSymbol; the others
 * leave the selection as it is. A failed lookup, or a segment and type pair that builds no key, is
 * written to the quick-watch error log and returned to the caller as -1, while success returns 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_BSE;

namespace BriroDor
{
	public partial class CMDITerminalApp:Form
	{
		/// <summary>
		/// Returns 0 when a key was built and SearchKey did not return -1, and -1 otherwise. Both
		/// arguments are matched case-sensitively with exact string equality, so "f&amp;o" or
		/// "F&amp;O " builds no key and falls through to the empty-key check. A null segment id
		/// matches no case label and goes to the default branch instead of throwing. The
		/// BURSAMALAYSIA branch also reads m_ComboBoxInstrument.Text, so that combo must already
		/// show the instrument name before this is called.
		/// </summary>
		public short SymbolSearch(string f_strSegmentId, string f_strInstrumentType)
		{
			// Stays empty unless a branch builds a key. The check after the switch relies on this
			// to catch unhandled segment and type pairs, so any new branch must assign strKey
			// before it searches.
			string strKey = "";

			// The outer switch picks the segment, and in most cases an inner switch on the
			// instrument type picks the SERIES member. An unmatched inner case just breaks, which
			// leaves strKey empty and leads to the -1 path at the end.
			switch(f_strSegmentId)
			{
				// BSECOM handles only F&O. Any other type builds no key.
				case "BSECOM":
					switch(f_strInstrumentType)
					{
						case "F&O":
							// Key shape: the TPSegments value is converted to a char, cast to int
							// and written in decimal, then '|' and the SERIES member's integer are
							// appended. For example, a segment char of 'A' (code 65) with a series
							// value of 7 would give "65|7". The '|' char is appended as text
							// because the left operand is already a string.
							strKey = ((int)(Convert.ToChar(TPSegments.BSECOM))).ToString() + '|' + ((int)SERIES.EOP).ToString();
							// SearchKey signals failure only with -1; any other return value
							// counts as success here. BSECOM F&O then leaves the symbol selection
							// as SearchKey left it.
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for BSECOMFAO Failed",(short)(Error.ERROR));/* is Error And Exit*/
								// Returning at once skips both the empty-key check and the final
								// return of 0. The caller therefore sees the same -1 for a failed
								// lookup and for a missing key.
								return -1;
							}
							break;
					}
					break;
				// NSECOM offers F&O on the EOP series and SPOT on the SPOT series. Neither branch
				// changes the symbol selection.
				case "NSECOM":
					switch(f_strInstrumentType)
					{
						case "F&O":
							// Same key shape as the BSECOM branch, differing only in the segment
							// code.
							strKey = ((int)(Convert.ToChar(TPSegments.NSECOM))).ToString() + '|' + ((int)SERIES.EOP).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for NSECOMFAO Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							break;
						case "SPOT":
							strKey = ((int)(Convert.ToChar(TPSegments.NSECOM))).ToString() + '|' + ((int)SERIES.SPOT).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for NSECOMFAO Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							break;
					}
					break;
				// Both ICEX branches select the first symbol after a successful search.
				case "ICEX":
					switch(f_strInstrumentType)
					{
						case "F&O":
							strKey = ((int)(Convert.ToChar(TPSegments.ICEX))).ToString() + '|' + ((int)SERIES.EOP).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for ICEX FAO Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							// Setting SelectedIndex to 0 assumes the symbol combo holds at least
							// one item at this point; WinForms throws ArgumentOutOfRangeException
							// for index 0 on an empty list. When the index actually changes, the
							// combo raises SelectedIndexChanged, so any handlers run before this
							// method returns.
							m_ComboBoxSymbol.SelectedIndex = 0;
							break;

						case "SPOT":
							strKey = ((int)(Convert.ToChar(TPSegments.ICEX))).ToString() + '|' + ((int)SERIES.SPOT).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for MCX SPOT Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
					}
					break;
				// Only EQUITY is handled for BSE. Any other type leaves strKey empty and ends in
				// the -1 path.
				case "BSE":
					switch(f_strInstrumentType)
					{
						case "EQUITY":
							strKey = ((int)(Convert.ToChar(TPSegments.BSE))).ToString() + '|' + ((int)SERIES.EQ).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for BSE Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							break;
					}
					break;
				// MCX F&O keeps the existing symbol selection, while MCX SPOT selects the first
				// symbol.
				case "MCX":
					switch(f_strInstrumentType)
					{
						case "F&O":
							strKey = ((int)(Convert.ToChar(TPSegments.MCX))).ToString() + '|' + ((int)SERIES.EOP).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for MCX FAO Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							break;
						case "SPOT":
							strKey = ((int)(Convert.ToChar(TPSegments.MCX))).ToString() + '|' + ((int)SERIES.SPOT).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for MCX SPOT Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
					}
					break;
				// NCDEX follows the MCX pattern: F&O keeps the selection and SPOT resets it to the
				// first item.
				case "NCDEX":
					switch(f_strInstrumentType)
					{
						case "F&O":
							strKey = ((int)(Convert.ToChar(TPSegments.NCDEX))).ToString() + '|' + ((int)SERIES.EOP).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for NCDEX FAO Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							break;

						case "SPOT":
							strKey = ((int)(Convert.ToChar(TPSegments.NCDEX))).ToString() + '|' + ((int)SERIES.SPOT).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for NCDEX SPOT Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
					}
					break;
				// NYMEX and COMEX accept only F&O, and both select the first symbol after the
				// search.
				case "NYMEX":
					switch(f_strInstrumentType)
					{
						case "F&O":
							strKey = ((int)(Convert.ToChar(TPSegments.NYMEX))).ToString() + '|' + ((int)SERIES.EOP).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for NYMEX FAO Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
					}
					break;
				case "COMEX":
					switch(f_strInstrumentType)
					{
						case "F&O":
							strKey = ((int)(Convert.ToChar(TPSegments.COMEX))).ToString() + '|' + ((int)SERIES.EOP).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for COMEX FAO Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
					}
					break;
				// NSE has the widest set of instrument types. Several of them share a key and
				// differ only in how they touch the symbol combo.
				case "NSE":
					switch(f_strInstrumentType)
					{
						// EQUITY keeps the current symbol selection, unlike the three types below
						// that build the same key.
						case "EQUITY":
							strKey = ((int)(Convert.ToChar(TPSegments.NSE))).ToString() + '|' + ((int)SERIES.EQ).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for NSE EQ Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							break;
						case "DEBENTURES":
							// DEBENTURES, WARRANTS and PREFERENCE all build the same NSE|EQ key as
							// EQUITY, so SearchKey receives identical input for these four types.
							strKey = ((int)(Convert.ToChar(TPSegments.NSE))).ToString() + '|' + ((int)SERIES.EQ).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for NSE EQ Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							// Only the DEBENTURES path resizes the symbol combo, to 270 by 15
							// pixels. Nothing in this method restores the size, so it stays that
							// way when a later call takes another branch.
							m_ComboBoxSymbol.Size = new System.Drawing.Size(270, 15);
							break;
						case "WARRANTS":
							strKey = ((int)(Convert.ToChar(TPSegments.NSE))).ToString() + '|' + ((int)SERIES.EQ).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for NSE EQ Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						case "PREFERENCE":
							strKey = ((int)(Convert.ToChar(TPSegments.NSE))).ToString() + '|' + ((int)SERIES.EQ).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for NSE EQ Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						case "F&O":
							// NSE F&O uses the EOP series, like the commodity segments. Its
							// different parenthesising from the earlier branches does not change
							// the key.
							strKey = ((int)Convert.ToChar(TPSegments.NSE)).ToString() + '|' + ((int)SERIES.EOP).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for NSE FAO Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0;
							break;

						// SPREAD maps to the SPEQ series, the same series that DGCX uses below for
						// its type names without a trailing period.
						case "SPREAD":
							strKey = ((int)Convert.ToChar(TPSegments.NSE)).ToString() + '|' + ((int)SERIES.SPEQ).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for NSE FAO Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						// WDM keeps the current symbol selection after the search.
						case "WDM":
							strKey = ((int)Convert.ToChar(TPSegments.NSE)).ToString() + '|' + ((int)SERIES.WDM).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for NSE WDM Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							break;
						case "DEBT":
							// DEBT and CORP BOND use different series, DEBT and CBLO, and both
							// reset the selection to the first symbol.
							strKey = ((int)Convert.ToChar(TPSegments.NSE)).ToString() + '|' + ((int)SERIES.DEBT).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for NSE DEBT Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						case "CORP BOND":
							strKey = ((int)Convert.ToChar(TPSegments.NSE)).ToString() + '|' + ((int)SERIES.CBLO).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for NSE DEBT Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0;
							break;
					}
					break;
				// Unlike the other branches, a failure here is logged at Error.LOG level instead
				// of Error.ERROR, though the method still returns -1.
				case "INTL.SPOT":
					switch(f_strInstrumentType)
					{
						case "SPOT":
							strKey = ((int)Convert.ToChar(TPSegments.INTL_Spot)).ToString() + '|' + ((int)SERIES.SPOT).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() Failed.",(short)(Error.LOG));
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
					}
					break;
				// FOREX has a default branch, so any instrument type, null included, builds a key.
				// This segment therefore never reaches the empty-key check.
				case "FOREX":
					switch(f_strInstrumentType)
					{
						case "FWD":
							strKey = ((int)Convert.ToChar(TPSegments.FOREX)).ToString() + '|' + ((int)SERIES.FORWARD).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for INTL FOREX FWD Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						case "SPOT":
							strKey = ((int)Convert.ToChar(TPSegments.FOREX)).ToString() + '|' + ((int)SERIES.SPOT).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for INTL FOREX Spot Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						// CROSSCURRENCY maps to the CROSSCUR series. Every FOREX branch selects
						// the first symbol on success.
						case "CROSSCURRENCY":
							strKey = ((int)Convert.ToChar(TPSegments.FOREX)).ToString() + '|' + ((int)SERIES.CROSSCUR).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for INTL FOREX Spot Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						case "MIFOR":
							strKey = ((int)Convert.ToChar(TPSegments.FOREX)).ToString() + '|' + ((int)SERIES.MIFOR).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for FOREX MIFOR Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						case "TDR":
							strKey = ((int)Convert.ToChar(TPSegments.FOREX)).ToString() + '|' + ((int)SERIES.TDR).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for FOREX TDR Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						// Unrecognised FOREX types fall back to the same MIFOR key as the explicit
						// MIFOR case, so a mistyped type still searches MIFOR instead of failing.
						default:
							strKey = ((int)Convert.ToChar(TPSegments.FOREX)).ToString() + '|' + ((int)SERIES.MIFOR).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for FOREX MIFOR Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
					}
					break;
				// METAL, PLASTIC and STEEL keep the current selection. METALINDEX, which uses the
				// INDEX series, selects the first symbol.
				case "LME":
					switch(f_strInstrumentType)
					{
						case "METAL":
							strKey = ((int)Convert.ToChar(TPSegments.LME)).ToString() + '|' + ((int)SERIES.METAL).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for LME Metal Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							break;
						case "PLASTIC":
							strKey = ((int)Convert.ToChar(TPSegments.LME)).ToString() + '|' + ((int)SERIES.PLASTIC).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for LME Plastic Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							break;
						case "STEEL":
							strKey = ((int)Convert.ToChar(TPSegments.LME)).ToString() + '|' + ((int)SERIES.STEEL).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for LME Steel Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							break;

						case "METALINDEX":
							strKey = ((int)Convert.ToChar(TPSegments.LME)).ToString() + '|' + ((int)SERIES.INDEX).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for LME Steel Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;

					}
					break;
				// All five MCX-SX types build their keys from TPSegments.MCXSE_R, each with its
				// own series. Only EQUITY leaves the symbol selection untouched.
				case "MCX-SX":
					switch(f_strInstrumentType)
					{
						case "CDS":
							strKey = ((int)Convert.ToChar(TPSegments.MCXSE_R)).ToString() + '|' + ((int)SERIES.CURR).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for MCXSE Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						case "IRD":
							strKey = ((int)Convert.ToChar(TPSegments.MCXSE_R)).ToString() + '|' + ((int)SERIES.INT).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for MCXSE Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						case "EQUITY":
							strKey = ((int)Convert.ToChar(TPSegments.MCXSE_R)).ToString() + '|' + ((int)SERIES.EQT).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for MCXSE EQ Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							break;
						case "F&O":
							strKey = ((int)Convert.ToChar(TPSegments.MCXSE_R)).ToString() + '|' + ((int)SERIES.DER).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for MCXSE DER Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						case "DEBT":
							strKey = ((int)Convert.ToChar(TPSegments.MCXSE_R)).ToString() + '|' + ((int)SERIES.DEBTY).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for MCXSE DEBTY Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						
					}
					break;
				// NSE-CUR maps F&O to the FUTIDX series and IRD to the FUTIRT series. Neither
				// branch changes the symbol selection.
				case "NSE-CUR":
					switch(f_strInstrumentType)
					{
						case "F&O":
							strKey = ((int)Convert.ToChar(TPSegments.NSECUR)).ToString() + '|' + ((int)SERIES.FUTIDX).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for NCXFAO Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							break;
						case "IRD":
							strKey = ((int)Convert.ToChar(TPSegments.NSECUR)).ToString() + '|' + ((int)SERIES.FUTIRT).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for NCXFAO Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							break;
					}
					break;
				// Every CCIL type uses TPSegments.TP_CCIL with its own series and selects the
				// first symbol after a successful search.
				case "CCIL":
					switch(f_strInstrumentType)
					{
						case "NDSOM":
							strKey = ((int)Convert.ToChar(TPSegments.TP_CCIL)).ToString() + '|' + ((int)SERIES.CCIL_HFT_NDS_OM).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for CCIL NDSOM Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						case "NDS CALL MONEY":
							strKey = ((int)Convert.ToChar(TPSegments.TP_CCIL)).ToString() + '|' + ((int)SERIES.CCIL_NDS_CALL_MONEY).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for CCIL NDS Call Money Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						case "TREPS":
							strKey = ((int)Convert.ToChar(TPSegments.TP_CCIL)).ToString() + '|' + ((int)SERIES.CCIL_TREPS).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for CCIL CBLO Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						case "REPO":
							strKey = ((int)Convert.ToChar(TPSegments.TP_CCIL)).ToString() + '|' + ((int)SERIES.CCIL_REPO).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for CCIL REPO Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0;	
							break;
						case "CALL":
							strKey = ((int)Convert.ToChar(TPSegments.TP_CCIL)).ToString() + '|' + ((int)SERIES.CCIL_CALL).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for CCIL CALL Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						case "FOREX":
							strKey = ((int)Convert.ToChar(TPSegments.TP_CCIL)).ToString() + '|' + ((int)SERIES.CCIL_FOREX).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for CCIL FOREX Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						// CROMS maps to the CCIL_TREPS_INT series, so TREPS and CROMS send
						// SearchKey different keys.
						case "CROMS":
							strKey = ((int)Convert.ToChar(TPSegments.TP_CCIL)).ToString() + '|' + ((int)SERIES.CCIL_TREPS_INT).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for CCIL NDSOM Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
					}
					break;
				// MONEY uses the CD series. OIS, and every other type through default, use the OIS
				// series, so this segment always builds a key. No MoneyMkt branch changes the
				// symbol selection.
				case "MoneyMkt":
					switch(f_strInstrumentType)
					{
						case "MONEY":
							strKey = ((int)Convert.ToChar(TPSegments.MONEYMARKET)).ToString() + '|' + ((int)SERIES.CD).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for Money Market Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							break;
						case "OIS":
							strKey = ((int)Convert.ToChar(TPSegments.MONEYMARKET)).ToString() + '|' + ((int)SERIES.OIS).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for Money Market Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							break;
						default:
							strKey = ((int)Convert.ToChar(TPSegments.MONEYMARKET)).ToString() + '|' + ((int)SERIES.OIS).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for Money Market Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							break;
					}
					break;
				// All five Tullett types share the TULLETT_FOREX_FWD series and are told apart by
				// a third key field, from '1' to '5'.
				case "TULLETT":
					switch(f_strInstrumentType)
					{
						case "FWD":
							// The series integer is concatenated without ToString, yet still
							// becomes decimal text because the expression is already a string at
							// that point. The trailing '|' and digit are chars appended as text,
							// not added as numbers. A segment code of 84 and a series value of 20,
							// for example, would give "84|20|1".
							strKey = ((int)Convert.ToChar(TPSegments.Tullett)).ToString() + '|' + ((int)SERIES.TULLETT_FOREX_FWD) + '|' + '1';
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for Tullett ForexFWD Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						case "SPOT":
							strKey = ((int)Convert.ToChar(TPSegments.Tullett)).ToString() + '|' + ((int)SERIES.TULLETT_FOREX_FWD) + '|' + '2';
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for Tullett ForexSpot Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							// The this. qualifier names the same m_ComboBoxSymbol field that the
							// other branches use.
							this.m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						case "MM":
							strKey = ((int)Convert.ToChar(TPSegments.Tullett)).ToString() + '|' + ((int)SERIES.TULLETT_FOREX_FWD) + '|' + '3';
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for Tullett MM Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						case "BOND":
							strKey = ((int)Convert.ToChar(TPSegments.Tullett)).ToString() + '|' + ((int)SERIES.TULLETT_FOREX_FWD) + '|' + '4';
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for Tullett Bond Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						case "FX OPTION":
							strKey = ((int)Convert.ToChar(TPSegments.Tullett)).ToString() + '|' + ((int)SERIES.TULLETT_FOREX_FWD) + '|' + '5';
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for Tullett FX Option Failed",(short)(Error.ERROR));/* is Error And Exit*/
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
					}
					break;
				// FIMMDA and FBIL accept only the exact type "Benchmark Index" and test it with an
				// if instead of a switch. String == compares contents in C#, so any other text
				// leaves strKey empty.
				case "FIMMDA":
					if("Benchmark Index" == f_strInstrumentType)
					{
						strKey = ((int)Convert.ToChar(TPSegments.FIMMDA)).ToString() + '|' + ((int)SERIES.BENCHINDX_FIMMDA).ToString();
						if(-1 == SearchKey(strKey))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for FIMMDA Benchmark Index Failed",(short)(Error.ERROR));/* is Error And Exit*/
							return -1;
						}
						m_ComboBoxSymbol.SelectedIndex = 0; 
					}
					break;
				case "FBIL":
					if("Benchmark Index" == f_strInstrumentType)
					{
						strKey = ((int)Convert.ToChar(TPSegments.FBIL)).ToString() + '|' + ((int)SERIES.BENCHINDX_FBIL).ToString();
						if(-1 == SearchKey(strKey))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for FBIL Benchmark Index Failed",(short)(Error.ERROR));/* is Error And Exit*/
							return -1;
						}
						m_ComboBoxSymbol.SelectedIndex = 0; 
					}
					break;
				// Global IDX ignores the instrument type entirely, so it builds the same key for
				// any value, null included.
				case "Global IDX":
					strKey = ((int)Convert.ToChar(TPSegments.GLOBALINDICES)).ToString() + '|' + ((int)SERIES.GLOBALINDICES).ToString();
					if(-1 == SearchKey(strKey))
					{

						CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for FIMMDA Benchmark Index Failed",(short)(Error.ERROR));/* is Error And Exit*/
						return -1;
					}
					m_ComboBoxSymbol.SelectedIndex = 0; 
					break;
				// SGX handles only F&O, on the EOP series.
				case "SGX":
					switch(f_strInstrumentType)
					{
						case "F&O":
							strKey = ((int)Convert.ToChar(TPSegments.SGX)).ToString() + '|' + ((int)SERIES.EOP).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for SGX FAO Failed",(short)(Error.ERROR));
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
					}
					break;
				// All four ICE types use the ICE segment, each with its own series, and all select
				// the first symbol.
				case "ICE":
					switch(f_strInstrumentType)
					{
						case "FXIDX-US":
							strKey = ((int)Convert.ToChar(TPSegments.ICE)).ToString() + '|' + ((int)SERIES.ICE_FXIDX_US).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for ICE FAO Failed",(short)(Error.ERROR));
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						case "COMDTY-US":
							strKey = ((int)Convert.ToChar(TPSegments.ICE)).ToString() + '|' + ((int)SERIES.ICE_COMDTY_US).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for ICE FAO Failed",(short)(Error.ERROR));
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						case "FXIDX-EUR":
							strKey = ((int)Convert.ToChar(TPSegments.ICE)).ToString() + '|' + ((int)SERIES.ICE_FXIDX_EUR).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for ICE FAO Failed",(short)(Error.ERROR));
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						case "COMDTY-EUR":
							strKey = ((int)Convert.ToChar(TPSegments.ICE)).ToString() + '|' + ((int)SERIES.ICE_COMDTY_EUR).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for ICE FAO Failed",(short)(Error.ERROR));
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
					}
					break;
				// NMCE builds its key from TPSegments.FUTCOM_SEGMENT, not from a member named
				// after the segment, and accepts only F&O.
				case "NMCE":
					if("F&O" == f_strInstrumentType)
					{
						strKey = ((int)Convert.ToChar(TPSegments.FUTCOM_SEGMENT)).ToString() + '|' + ((int)SERIES.EOP).ToString();
						if(-1 == SearchKey(strKey))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for MCX FAO Failed",(short)(Error.ERROR));
							return -1;
						}
						m_ComboBoxSymbol.SelectedIndex = 0; 
					}
					break;
				// CBOT maps FX IDX to CURRENCY_INDEX and COMMODITY to COMMODITY. Both select the
				// first symbol.
				case "CBOT":
					switch(f_strInstrumentType)
					{
						case "FX IDX":
							strKey = ((int)Convert.ToChar(TPSegments.CBOT_SEGMENT)).ToString() + '|' + ((int)SERIES.CURRENCY_INDEX).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for CBOT FXIDX Failed",(short)(Error.ERROR));
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0;
							break;
						case "COMMODITY":
							strKey = ((int)Convert.ToChar(TPSegments.CBOT_SEGMENT)).ToString() + '|' + ((int)SERIES.COMMODITY).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for CBOT Commodity Failed",(short)(Error.ERROR));
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0;
							break;
					}
					break;
				// CME maps CUR-FAO and CUR-IRD to their matching series and selects the first
				// symbol.
				case "CME":
					switch(f_strInstrumentType)
					{
						case "CUR-FAO":
							strKey = ((int)Convert.ToChar(TPSegments.CME_SEGMENT)).ToString() + '|' + ((int)SERIES.CUR_FAO).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for CME CURFAO Failed",(short)(Error.ERROR));
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						case "CUR-IRD":
							strKey = ((int)Convert.ToChar(TPSegments.CME_SEGMENT)).ToString() + '|' + ((int)SERIES.CUR_IRD).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for CME CURFAO Failed",(short)(Error.ERROR));
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
					}
					break;
				// This is the only branch that reads UI state. The instrument type chooses
				// COMMODITY or FINANCIAL, and the text of m_ComboBoxInstrument chooses FUTURE or
				// SPREAD, which together give four series.
				case "BURSAMALAYSIA":
					string strInstrument;
					// Read once so that both inner switches compare against the same value. If the
					// combo shows anything other than FUTURE or SPREAD, no key is built and the
					// method returns -1 after the switch.
					strInstrument = this.m_ComboBoxInstrument.Text;
					switch(f_strInstrumentType)
					{
						case "COMMODITY":
							switch(strInstrument)
							{
								case "FUTURE":
									strKey = ((int)Convert.ToChar(TPSegments.BMX_SEGMENT)).ToString() + '|' + ((int)SERIES.COMMODITY_FUTURE).ToString();
									if(-1 == SearchKey(strKey))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for BURSAMALAYSIA COMMODITY FAO Failed",(short)(Error.ERROR));
										return -1;
									}
									m_ComboBoxSymbol.SelectedIndex = 0; 
									break;
								case "SPREAD":
									strKey = ((int)Convert.ToChar(TPSegments.BMX_SEGMENT)).ToString() + '|' + ((int)SERIES.COMMODITY_SPREAD).ToString();
									if(-1 == SearchKey(strKey))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for BURSAMALAYSIA COMMODITY FAO Failed",(short)(Error.ERROR));
										return -1;
									}
									m_ComboBoxSymbol.SelectedIndex = 0; 
									break;
							}
							break;
						case "FINANCIAL":
							switch(strInstrument)
							{
								case "FUTURE":
									strKey = ((int)Convert.ToChar(TPSegments.BMX_SEGMENT)).ToString() + '|' + ((int)SERIES.FINANCIAL_FUTURE).ToString();
									if(-1 == SearchKey(strKey))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for BURSAMALAYSIA COMMODITY SPREAD Failed",(short)(Error.ERROR));
										return -1;
									}
									m_ComboBoxSymbol.SelectedIndex = 0; 
									break;
								case "SPREAD":
									strKey = ((int)Convert.ToChar(TPSegments.BMX_SEGMENT)).ToString() + '|' + ((int)SERIES.FINANCIAL_SPREAD).ToString();
									if(-1 == SearchKey(strKey))
									{
										CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for BURSAMALAYSIA COMMODITY FAO Failed",(short)(Error.ERROR));
										return -1;
									}
									m_ComboBoxSymbol.SelectedIndex = 0; 
									break;
							}
							break;
					}
					break;
				// FUTURE, OPTION, SPREAD and SPOT all map to the single LIFFE_FO series, so the
				// type only decides whether a search happens.
				case "LIFFE":
					if(f_strInstrumentType == "FUTURE" || f_strInstrumentType == "OPTION" || f_strInstrumentType == "SPREAD" || f_strInstrumentType == "SPOT")
					{
						strKey = ((int)Convert.ToChar(TPSegments.LIFFE_SEGMENT)).ToString() + '|' + ((int)SERIES.LIFFE_FO).ToString();
						if(-1 == SearchKey(strKey))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for MCX FAO Failed",(short)(Error.ERROR));/* is Error And Exit*/
							return -1;
						}
						m_ComboBoxSymbol.SelectedIndex = 0; 
					}
					break;
				case "SMX":
					switch(f_strInstrumentType)
					{
						case "F&O":
							strKey = ((int)Convert.ToChar(TPSegments.SMX_SEGMENT)).ToString() + '|' + ((int)SERIES.FAO).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for CME CURFAO Failed",(short)(Error.ERROR));
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
					}
					break;
				// DGCX tells types apart by an exact trailing period: "FUTURE.", "OPTION.",
				// "SPREAD." and "SPOT." use EOP, while "FUTURES", "OPTION", "SPREAD" and "SPOT"
				// use SPEQ. Plain "FUTURE" matches neither group.
				case "DGCX":
					switch(f_strInstrumentType)
					{
						case "FUTURE.":
						case "OPTION.":
						case "SPREAD.":
						case "SPOT.":
							strKey = ((int)Convert.ToChar(TPSegments.DGCX_SEGMENT)).ToString() + '|' + ((int)SERIES.EOP).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for DGCX Failed",(short)(Error.ERROR));
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
						case "FUTURES":
						case "OPTION":
						case "SPREAD":
						case "SPOT":
							strKey = ((int)Convert.ToChar(TPSegments.DGCX_SEGMENT)).ToString() + '|' + ((int)SERIES.SPEQ).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for DGCX Failed",(short)(Error.ERROR));
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0;
							break;
					}
					break;
				// BSEINX maps FUTURE, EQUITY and SPOT all to the INST_INDEX series.
				case "BSEINX":
					if(f_strInstrumentType == "FUTURE" || f_strInstrumentType == "EQUITY" || f_strInstrumentType == "SPOT")
					{
						strKey = ((int)Convert.ToChar(TPSegments.BSEINX)).ToString() + '|' + ((int)SERIES.INST_INDEX).ToString();
						if(-1 == SearchKey(strKey))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for BSEINX Failed",(short)(Error.ERROR));
							return -1;
						}
						m_ComboBoxSymbol.SelectedIndex = 0; 
					}
					break;
				// GBOT and BFX share one case body and one series, INTEREST_RATE. Only these two
				// ids reach this code, so one of the two inner assignments always runs once the
				// type test passes.
				case "GBOT":
				case "BFX":
					if(f_strInstrumentType == "FUTURE" || f_strInstrumentType == "OPTION" || f_strInstrumentType == "SPREAD" || f_strInstrumentType == "SPOT")
					{
						if(f_strSegmentId == "GBOT")
							strKey = ((int)Convert.ToChar(TPSegments.GBOT_SEGMENT)).ToString() + '|' + ((int)SERIES.INTEREST_RATE).ToString();
						else if(f_strSegmentId == "BFX" )
							strKey = ((int)Convert.ToChar(TPSegments.BFX)).ToString() + '|' + ((int)SERIES.INTEREST_RATE).ToString();

						// Both segments report a failure under the same GBOT log text.
						if(-1 == SearchKey(strKey))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for GBOT Failed",(short)(Error.ERROR));
							return -1;
						}
						m_ComboBoxSymbol.SelectedIndex = 0; 
					}
					break;
				// USE handles only F&O and keeps the current symbol selection.
				case "USE":
					switch(f_strInstrumentType)
					{
						case "F&O":
							strKey = ((int)Convert.ToChar(TPSegments.USE_SEGMENT)).ToString() + '|' + ((int)SERIES.EOP).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for USE Failed",(short)(Error.ERROR));
								return -1;
							}
							break;
					}
					break;
				// ECOIND maps WORLD and INDIA to their own series and selects the first symbol.
				case "ECOIND":
					switch(f_strInstrumentType)
					{
						case "WORLD":
							strKey = ((int)Convert.ToChar(TPSegments.ECOIND_SEGMENT)).ToString() + '|' + ((int)SERIES.WORLD).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for ECOIND WORLD Failed",(short)(Error.ERROR));
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0;
							break;
						case "INDIA":
							strKey = ((int)Convert.ToChar(TPSegments.ECOIND_SEGMENT)).ToString() + '|' + ((int)SERIES.INDIA).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for ECOIND INDIA Failed",(short)(Error.ERROR));
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
					}
					break;
				// DCE handles only F&O, on the EOP series.
				case "DCE":
					switch(f_strInstrumentType)
					{
						case "F&O":
							strKey = ((int)Convert.ToChar(TPSegments.DCE_SEGMENT)).ToString() + '|' + ((int)SERIES.EOP).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for DCE FAO Failed",(short)(Error.ERROR));
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
					}
					break;
				// CSE expects the short type "EQ", not "EQUITY" as the BSE and NSE branches do.
				case "CSE":
					switch(f_strInstrumentType)
					{
						case "EQ":
							strKey = ((int)Convert.ToChar(TPSegments.CSE)).ToString() + '|' + ((int)SERIES.EQ).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for CSE EQ Failed",(short)(Error.ERROR));
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
					}
					break;
				// CMDTY builds its key from TPSegments.SGX with the INDEX series. It shares the
				// SGX segment code but not the EOP series of the SGX branch, so the two keys
				// differ.
				case "CMDTY":
					switch(f_strInstrumentType)
					{
						case "SPOT":
							strKey = ((int)Convert.ToChar(TPSegments.SGX)).ToString() + '|' + ((int)SERIES.INDEX).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for CSE EQ Failed",(short)(Error.ERROR));
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
					}
					break;
				// F&O, Spot and Spread, written in this mixed case, all share the EOP series.
				case "ACE":
					switch(f_strInstrumentType)
					{
						case "F&O":
						case "Spot":
						case "Spread":
							strKey = ((int)Convert.ToChar(TPSegments.ACE_SEGMENT)).ToString() + '|' + ((int)SERIES.EOP).ToString();
							if(-1 == SearchKey(strKey))
							{
								CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for ACE FAO Failed",(short)(Error.ERROR));
								return -1;
							}
							m_ComboBoxSymbol.SelectedIndex = 0; 
							break;
					}
					break;
				// NSEL reuses the NSE segment code with the SPOT series. The four accepted type
				// strings are compared exactly as written.
				case "NSEL":
					if(f_strInstrumentType == "DDM" || f_strInstrumentType == "GOLD" || f_strInstrumentType == "SILLVER" || f_strInstrumentType == "KAPAS")
					{
						strKey = ((int)Convert.ToChar(TPSegments.NSE)).ToString() + '|' + ((int)SERIES.SPOT).ToString();
						if(-1 == SearchKey(strKey))
						{
							CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey() for ACE FAO Failed",(short)(Error.ERROR));
							return -1;
						}
						m_ComboBoxSymbol.SelectedIndex = 0; 
					}
					break;
				// Unknown segments, and a null segment id, end here with strKey still empty.
				default:
					break;
			}
			// Reached only when no branch returned early, so a non-empty key here means SearchKey
			// succeeded. An empty key means the segment or type matched no branch and no search
			// ran.
			if(strKey == "")
			{
				CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH,"SymbolSearch()","SearchKey is Null", (short)(Error.ERROR));
				return -1;
			}
			// 0 tells the caller that a search ran and SearchKey did not report -1.
			return 0;
		}
	}


}
