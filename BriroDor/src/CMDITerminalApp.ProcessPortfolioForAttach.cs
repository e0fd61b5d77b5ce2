/*
 * Rebuilds a market-watch window from a saved list of row keys. Each key is parsed into a
 * contributor, a table type and a data type, checked against the user's privileges where a branch
 * asks for it, and passed to the matching Process...TouchlineScrip or Process...IndexRecord method
 * of this partial class, together with the window and the remaining key fields. Keys that begin
 * with "Blank" insert an empty row at a computed index instead of being parsed. Handlers are
 * called strictly in collection order, one key at a time. The only instance state read here is
 * m_objUserPrivilegesInfo, and the method itself keeps two running counters across keys.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Security.Principal;
using Microsoft.Win32;
using TickerPlant_Common;
using TickerPlant_UI;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
	//--------------------------------------------------------------
		public short ProcessPortfolioForAttach(CfrmMarketWatch f_objMarketWatch,  ArrayList f_objKeyCollection)
		{
				// These working values are declared once for the whole loop and reassigned per
				// key. No try/catch surrounds the loop, so a parse failure on any key ends the
				// method with that exception. Keys after the failing one are then not processed,
				// while rows already added for earlier keys stay in the window.
				int lintContributor;
				int lintTableType;
				int lintBuffSize;
				// Part of the index where blank rows are inserted. It only grows in the
				// VALBERA_TP_CONTRIBUTOR_INTERBANK_FOREX_MIOIS branch, when that handler returns
				// something other than -1; the handlers for every other key type leave it
				// untouched.
				int lbsmTotalCnt=0;
				// Counts the blank rows inserted so far. Each blank row therefore lands one
				// position after the previous blank.
				int lintBlankRowsCnt=0;
                byte lbytLegIndex;
                byte bytValue;
				// Passed by reference to the CCIL handlers, which may write to it. It is declared
				// outside the loop and never reset, so a value written for one key is still
				// present when the next CCIL key is handled.
				short lsrtRetVal=0;

			// Count is re-read on every pass. An empty collection skips the loop entirely and the
			// method returns 0 without touching the window.
			for(int lintKeyIndex=0;lintKeyIndex<f_objKeyCollection.Count;lintKeyIndex++)
			{
				// Reset to 0 for every key, so a key without an "@@" prefix always passes 0 as its
				// arrow flag and never inherits the previous key's value.
				int lintPriceArrowFlag=0;
				string key_cancel_order = "";
				// Each element is turned into text with ToString(). A null element throws
				// NullReferenceException here and aborts the whole attach.
				key_cancel_order = f_objKeyCollection[lintKeyIndex].ToString();
				// The blank test runs before the "@@" split, so any key starting with "Blank" is
				// treated as blank even if it carries a prefix. StartsWith here is case-sensitive,
				// so "blank" in lower case falls through to numeric parsing and fails there.
				if(key_cancel_order.StartsWith("Blank"))
				{
					// Worked example: for the keys [Blank, Blank] the rows go in at 0+0 and then
					// 0+1. For [a MIOIS key whose handler returns 5, Blank] the blank goes in at
					// 1+0. For [any other scrip key, Blank] it goes in at 0+0, because only the
					// MIOIS branch moves lbsmTotalCnt.
					f_objMarketWatch.InsertBlankRowInMktWatch(lbsmTotalCnt+lintBlankRowsCnt);
					lintBlankRowsCnt++;
					// Blank keys skip all field parsing, so they need no '|' fields at all.
					continue;
				}
				// An optional prefix of the form "<integer>@@" carries the price-arrow flag that
				// many handlers receive as their last argument.
				if(key_cancel_order.Contains("@@"))
				{
					// For example, "3@@A|B|C" gives a flag of 3. A prefix that is not an integer,
					// such as "x@@A|B|C", throws FormatException here.
					lintPriceArrowFlag = System.Convert.ToInt32(key_cancel_order.Split(new string[]{"@@"},StringSplitOptions.None)[0]);
					// Only the text between the first and the second "@@" is kept. "3@@A|B@@C"
					// becomes the key "A|B", and anything after the second separator is dropped.
					key_cancel_order = key_cancel_order.Split(new string[]{"@@"},StringSplitOptions.None)[1];
				}
				// Field layout: [0] contributor, [1] table type or segment, [2] data type. Fields
				// from [3] onward differ per branch, and each branch reads them by fixed position,
				// so the saved key must keep exactly the order the branch expects.
				string[] strKeyArray = key_cancel_order.Split('|');
				 // Fields 0 to 2 are parsed for every non-blank key. A key with fewer than three
				 // fields throws IndexOutOfRangeException before any switch, and a non-numeric
				 // value throws FormatException.
				 lintContributor=System.Convert.ToInt32(strKeyArray[0]);
				 lintTableType=System.Convert.ToInt32(strKeyArray[1]);
				int lintDataType=System.Convert.ToInt32(strKeyArray[2]);
				// The case labels come from many different enum types, each cast to int. C# still
				// requires every label in one switch to have a distinct value, so adding a
				// contributor whose value collides with an existing label will not compile. A
				// contributor that matches no label falls out of the switch: the key is silently
				// ignored and no row is added.
				switch(lintContributor)
				{
					// Within the CONTRIBUTOR_NSEEQ contributor, the table type picks a segment.
					// Each segment has its own privilege test and field layout.
					case ((int)ENUM_TP_CONTRIBUTORS.CONTRIBUTOR_NSEEQ):
						switch(lintTableType)
						{
							case ((int)eNODifferentSegment.PRIMARY_MARKET):
								if(lintDataType == (int)eTableType.MARKET_PICTURE)
								{
									// A result of 0 from IsUserPrivilegesAllowed means the key is
									// skipped. A continue written inside a switch moves on to the
									// next iteration of the enclosing for loop, so the key
									// produces no row and does not count toward either counter.
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.CONTRIBUTOR_NSEEQ,(Int32)eDataType.Touchline)==0)
										continue;

									// Field 3 is parsed as an int and passed on as the buffer-size
									// argument. Field 4 is the symbol text.
									lintBuffSize = System.Convert.ToInt32(strKeyArray[3]);
									// Encoding.ASCII replaces each character outside the ASCII
									// range with '?', so the symbol bytes the handler receives may
									// differ from the saved text for such characters.
									byte[] lbySymbol = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
									// The last argument is the byte code of the character 'N',
									// produced by Convert.ToByte(char).
									ProcessNSEEQTouchlineScrip(f_objMarketWatch, lintBuffSize, lbySymbol, System.Convert.ToByte('N'));
								}
								else if(lintDataType==(int)eIndexType.INDEX)
								{
									// The index key is skipped only when both the Touchline and
									// the Indices privileges return 0; a non-zero result for
									// either one lets it through.
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.CONTRIBUTOR_NSEEQ,(Int32)eDataType.Touchline)==0
									&& m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.CONTRIBUTOR_NSEEQ,(Int32)eDataType.Indices)==0)
										continue;

									// Index keys carry only one extra field: field 3, passed to
									// ProcessNSEEQIndexRecord.
									lintBuffSize = System.Convert.ToInt32(strKeyArray[3]);
									ProcessNSEEQIndexRecord(f_objMarketWatch, lintBuffSize);
								}
								break;

							case ((int)eNODifferentSegment.DERIVATIVES_MARKET):
							
									// This check runs before the data-type switch, so a denial
									// skips both market-picture and index keys of this segment.
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.CONTRIBUTOR_NSEEQ,(Int32)eDataType.tagVALBERA_FAO_SCRIP_INFODerivatives)==0)
										continue;

									switch(lintDataType)
									{
										case(int)eTableType.MARKET_PICTURE:
										{
										// Derivatives market-picture layout: [3] scrip code, [4]
										// symbol, [5] expiry date, [6] instrument, [7] strike
										// price kept as ASCII text rather than a number.
										int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
										byte[] lbySymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
										int lintExpDate = System.Convert.ToInt32(strKeyArray[5]);
										int  lintInstName  = System.Convert.ToInt32(strKeyArray[6]);
										byte[] lbyStrikePrice  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[7]);
										ProcessNSEFAOTouchlineScrip(f_objMarketWatch, lintScripCode, lbySymbol, lintExpDate, lintInstName, lbyStrikePrice,lintPriceArrowFlag);
										break;
										}
										case(int)eIndexType.INDEX:
										{
											int lintIndicesType= System.Convert.ToInt32(strKeyArray[3]);
											// An index key in this segment goes to the same
											// ProcessNSEEQIndexRecord used by the primary market,
											// with field 3 as its argument.
											ProcessNSEEQIndexRecord(f_objMarketWatch, lintIndicesType);
											break;
										}
									}
								break;

								case ((int)eNODifferentSegment.WHOLESALE_MARKET):

									// The wholesale segment accepts only market-picture keys. Any
									// other data type passes the privilege check and then adds
									// nothing.
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.CONTRIBUTOR_NSEEQ,(Int32)eDataType.tagVALBERA_WDM_SCRIP_INFOWholesale)==0)
										continue;

									if(lintDataType == (int)eTableType.MARKET_PICTURE)
									{
											int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
											byte[] lbySymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
										ProcessNSEWDMTouchlineScrip(f_objMarketWatch, lintScripCode, lbySymbol);
									}
									break;
							case ((int)eNODifferentSegment.NEGOTIATION_DEBT_MARKET):
										// Debt keys are gated by their own privilege, separate
										// from Touchline.
										if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.CONTRIBUTOR_NSEEQ,(Int32)eDataType.tagVALBERA_DEBT_SCRIP_INFO)==0)
											continue;

										if(lintDataType == (int)eTableType.MARKET_PICTURE)
										{
											// Debt layout: [3] scrip code, [4] bond type text, [5]
											// symbol, [6] yield value parsed as an int.
											int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
											byte[] lbyBondType  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
											byte[] lbySymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[5]);
											int lintYTM = System.Convert.ToInt32(strKeyArray[6]);
										ProcessNSEDEBTTouchlineScrip(f_objMarketWatch, lintScripCode, lbyBondType, lbySymbol,lintYTM);
									}
									break;
						}
						break;

						case ((int)enmExchange.CONTRIBUTOR_MCXFO):

							switch(lintTableType)
						{
							case ((int)eCommodityDifferentSegment.DERIVATIVES_MARKET):
								// In this branch the segment constant itself is passed as the
								// second privilege argument. Derivatives and spot keys are
								// therefore gated separately.
								if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.CONTRIBUTOR_MCXFO,(Int32)eCommodityDifferentSegment.DERIVATIVES_MARKET)==0)
									continue;

								switch(lintDataType)
								{
									case(int)eTableType.MARKET_PICTURE:
									{
										// Layout: [3] scrip code, [4] expiry date, [5] instrument,
										// [6] strike price parsed as an int, [7] asset name.
										int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
										int lintExpDate= System.Convert.ToInt32(strKeyArray[4]);
										int lintInstname= System.Convert.ToInt32(strKeyArray[5]);
										int  lintStrikePrice= System.Convert.ToInt32(strKeyArray[6]);
										byte[] lbyAssetName  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[7]);
									// Besides the arrow flag, the handler receives an empty string
									// as its final argument.
									ProcessMCXFAOTouchlineScrip(f_objMarketWatch, lintScripCode, lintExpDate, lintInstname, lintStrikePrice, lbyAssetName, lintPriceArrowFlag,"");
										break;
									}
									case(int)eIndexType.INDEX:
									{
										int lintIndicesType= System.Convert.ToInt32(strKeyArray[3]);
										ProcessMCXFAOIndexRecord(f_objMarketWatch, lintIndicesType);
										break;
									}
								}
								

								break;
							case ((int)eCommodityDifferentSegment.SPOT_MARKET):

								// The spot segment checks its own privilege, then dispatches
								// market-picture keys with fields 3 and 4 as ints and index keys
								// with field 3.
								if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.CONTRIBUTOR_MCXFO,(Int32)eDataType.tagVALBERA_SPOT_SCRIP_INFOSpot)==0)
									continue;

								switch(lintDataType)
								{
									case(int)eTableType.MARKET_PICTURE:
									{
									int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
									int lintCommodityName  = System.Convert.ToInt32(strKeyArray[4]);
									ProcessMCXSpotTouchlineScrip(f_objMarketWatch, lintScripCode, lintCommodityName);
										break;
									}
									case(int)eIndexType.INDEX:
									{
										int lintIndicesType= System.Convert.ToInt32(strKeyArray[3]);
										ProcessMCXSpotIndexRecord(f_objMarketWatch, lintIndicesType);
										break;
									}
								}
								break;
						}
							break;
						case ((int)enmExchange.CONTRIBUTOR_ICEX):
							switch(lintTableType)
							{
								case ((int)eCommodityDifferentSegment.DERIVATIVES_MARKET):
									// Here too the segment constant is passed as the privilege
									// argument, so this gate and the SPOT_MARKET gate below are
									// independent.
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.CONTRIBUTOR_ICEX,(Int32)eCommodityDifferentSegment.DERIVATIVES_MARKET)==0)
										continue;

									if(lintDataType == (int)eTableType.MARKET_PICTURE)
									{
										// CONTRIBUTOR_ICEX keys are read out of positional order:
										// [3] scrip code, [4] symbol, [5] asset name, [6] expiry
										// date, [7] instrument, [8] strike text. A saved key
										// therefore needs at least nine fields.
										int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
										int lintExpDate= System.Convert.ToInt32(strKeyArray[6]);
										byte[] lbyAssetName  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[5]);
										byte[] lbyStrikePrice  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[8]);
										int lintInstName= System.Convert.ToInt32(strKeyArray[7]);
										byte[] lbySymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
										ProcessICEXFAOTouchlineScrip(f_objMarketWatch, lintScripCode, lbySymbol, lintExpDate, lintInstName, lbyStrikePrice, lbyAssetName, lintPriceArrowFlag);
									}
									break;
								case ((int)eCommodityDifferentSegment.SPOT_MARKET):
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.CONTRIBUTOR_ICEX,(Int32)eCommodityDifferentSegment.SPOT_MARKET)==0)
										continue;

									if(lintDataType == (int)eTableType.MARKET_PICTURE)
									{
										// The spot layout is identical to the derivatives layout
										// above; only the handler differs.
										int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
										int lintExpDate= System.Convert.ToInt32(strKeyArray[6]);
										byte[] lbyAssetName  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[5]);
										byte[] lbyStrikePrice  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[8]);
										int lintInstName= System.Convert.ToInt32(strKeyArray[7]);
										byte[] lbySymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
										ProcessICEXSpotTouchlineScrip(f_objMarketWatch, lintScripCode, lbySymbol, lintExpDate, lintInstName, lbyStrikePrice, lbyAssetName, lintPriceArrowFlag);
									}
									break;
							}
							break;
						case ((int)enmExchange.CONTRIBUTOR_NCDEX):
							// No privilege lookup gates CONTRIBUTOR_NCDEX keys. A key is handled
							// whenever its table type and data type match.
							switch(lintTableType)
							{
								case ((int)eCommodityDifferentSegment.DERIVATIVES_MARKET):
									switch(lintDataType)
									{
										case(int)eTableType.MARKET_PICTURE:
										{
											// Layout: [3] scrip code, [4] symbol, [5] expiry date,
											// [6] instrument, [7] strike text, [9] asset name.
											// Field 8 is not read, but it must still be present so
											// that index 9 exists.
											int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
											byte[] lbySymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
											int lintExpDate= System.Convert.ToInt32(strKeyArray[5]);
											int lintInstName= System.Convert.ToInt32(strKeyArray[6]);
											byte[] lbyStrikePrice  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[7]);
											// The byte code of 'N' is stored in the shared
											// bytValue and passed as its own argument, ahead of
											// the asset name.
											bytValue = System.Convert.ToByte('N');
											byte[] lbyAssetName  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[9]);
											ProcessNCDEXFAOTouchlineScrip(f_objMarketWatch, lintScripCode, lbySymbol, lintExpDate, lintInstName, lbyStrikePrice, bytValue, lbyAssetName, lintPriceArrowFlag);
											break;
										}
										case(int)eIndexType.INDEX:
										{
											int lintIndicesType= System.Convert.ToInt32(strKeyArray[3]);
											// Index keys in this segment use field 3 as the index
											// type.
											ProcessNCDEXFAOIndexRecord(f_objMarketWatch, lintIndicesType);
											break;
										}
									}
									break;
								case ((int)eCommodityDifferentSegment.SPOT_MARKET):
									switch(lintDataType)
									{
										case(int)eTableType.MARKET_PICTURE:
										{
											int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
											byte[] lbySymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
											ProcessNCDEXSpotTouchlineScrip(f_objMarketWatch, lintScripCode, lbySymbol);
											break;
										}
										case(int)eIndexType.INDEX:
										{
											int lintIndicesType= System.Convert.ToInt32(strKeyArray[3]);
											// Spot keys follow the same pattern: field 3 as the
											// scrip code plus field 4 as the symbol for a market
											// picture, or field 3 alone for an index.
											ProcessNCDEXSpotIndexRecord(f_objMarketWatch, lintIndicesType);
											break;
										}
									}
									break;
							}
							break;
						case((int)enmExchange.CONTRIBUTOR_BSEEQ):

							// Only one table type is accepted for CONTRIBUTOR_BSEEQ. Any other
							// value skips the key before the data type is looked at.
							if(lintTableType != (int)eEQDifferentSegment.BSEEQ_MARKET)
								continue;

							if(lintDataType == (int)eEQDataType.BSEEQ_PICTURE_MARKET)
							{
								// The market-picture branch needs only the scrip code in field 3;
								// the handler receives no symbol text.
								if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.CONTRIBUTOR_BSEEQ,(Int32)eDataType.Touchline)==0)
									continue;

										int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
									ProcessBSEEQMarketPictureScrip(f_objMarketWatch, lintScripCode);
							}
							else if(lintDataType==(int)eIndexType.EXCHANGE_INDEX)
							{
								// As in the CONTRIBUTOR_NSEEQ index branch, the key is skipped
								// only when both the Touchline and the BSE_Indices privileges
								// return 0.
								if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.CONTRIBUTOR_BSEEQ,(Int32)eDataType.Touchline)==0
									&& m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.CONTRIBUTOR_BSEEQ,(Int32)eDataType.BSE_Indices)==0)
									continue;
 
									int lintIndices= System.Convert.ToInt32(strKeyArray[3]);
									ProcessBSEEQIndexRecord(f_objMarketWatch, lintIndices);
							}
							break;

						case ((int)enmExchange.CONTRIBUTOR_COMEX):
							// Both conditions must hold. Any other combination for this
							// contributor adds nothing, and no privilege lookup is made.
							if(lintTableType == (int)eNODifferentSegment.PRIMARY_MARKET && lintDataType == (int)eTableType.MARKET_PICTURE)
							{
								int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
								string  lstrSecuirtyDesc  = strKeyArray[4].ToString();
								// strKeyArray[4] is already a string, so ToString() returns the
								// same text before it is ASCII-encoded.
								ProcessCOMEXFAOTouchlineScrip(f_objMarketWatch, lintScripCode, System.Text.Encoding.ASCII.GetBytes(lstrSecuirtyDesc), lintPriceArrowFlag);
							}
							break;
						case ((int)enmExchange.CONTRIBUTOR_NYMEX):
							if(lintTableType == (int)eNODifferentSegment.PRIMARY_MARKET && lintDataType == (int)eTableType.MARKET_PICTURE)
							{
								int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
								string  lstrSecuirtyDesc  = strKeyArray[4].ToString();
								ProcessNYMEXFAOTouchlineScrip(f_objMarketWatch, lintScripCode, System.Text.Encoding.ASCII.GetBytes(lstrSecuirtyDesc), lintPriceArrowFlag);
							}
							break;
						case ((int)enmExchange.CONTRIBUTOR_LME):
							// Each of the three segments accepts only market-picture keys and
							// sends fields 3 and 4 to its own handler. A table type outside the
							// three adds nothing.
							switch(lintTableType)
							{
								case ((int)eLMEDifferentSegment.LME_METAL):
								{
									// This continue moves on to the next key, the same outcome as
									// breaking out of the switch.
									if(lintDataType != (int)eTableType.MARKET_PICTURE)
										continue;
									int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
									string  lstrSecuirtyDesc  = strKeyArray[4].ToString();
									ProcessLMEMetalTouchlineScrip(f_objMarketWatch, lintScripCode, System.Text.Encoding.ASCII.GetBytes(lstrSecuirtyDesc));
									break;
								}
								case ((int)eLMEDifferentSegment.LME_PLASTIC):
								{
									if(lintDataType != (int)eTableType.MARKET_PICTURE)
										continue;
									int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
									string  lstrSecuirtyDesc  = strKeyArray[4].ToString();
									ProcessLMEPlasticTouchlineScrip(f_objMarketWatch, lintScripCode, System.Text.Encoding.ASCII.GetBytes(lstrSecuirtyDesc));
									break;
								}
								case ((int)eLMEDifferentSegment.LME_STEEL):
								{
									if(lintDataType != (int)eTableType.MARKET_PICTURE)
										continue;
									int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
									string  lstrSecuirtyDesc  = strKeyArray[4].ToString();
									ProcessLMESteelTouchlineScrip(f_objMarketWatch, lintScripCode, System.Text.Encoding.ASCII.GetBytes(lstrSecuirtyDesc));
									break;
								}
							}
							break;

						// The case label comes from eIntelFxDifferentSegment, yet it is matched
						// against the contributor field. Inside, the table-type labels come from
						// eIntelFxDataType.
						case(int)eIntelFxDifferentSegment.VALBERA_INTL_FOREX:
							switch(lintTableType)
							{
								case(int)eIntelFxDataType.VALBERA_INTL_FOREXFWD:
								{
									if(lintDataType != (int)eTableType.MARKET_PICTURE)
										continue;
									int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
									byte[] lbyInstrSymbol  = new byte[21];
									lbyInstrSymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
									// Forward and spot keys share the layout [3] scrip code and
									// [4] instrument symbol, and differ only in their handler.
									ProcessIntlFOREXFwdTouchlineScrip(f_objMarketWatch, lintScripCode, lbyInstrSymbol);
									break;
								}
								case(int)eIntelFxDataType.VALBERA_INTL_FOREXSPOT:
								{
									if(lintDataType != (int)eTableType.MARKET_PICTURE)
										continue;
									 int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
									byte[] lbyInstrSymbol  = new byte[21];
									lbyInstrSymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
									ProcessIntlFOREXSpotTouchlineScrip(f_objMarketWatch, lintScripCode, lbyInstrSymbol);
									break;
								}
							}
							break;
						case(int)eFxDifferentSegment.VALBERA_TP_CONTRIBUTOR_OTC_FXIDX:
							// Every table type here requires a market-picture data type and reads
							// [3] scrip code and [4] instrument symbol. Only the MIOIS type also
							// checks a privilege.
							switch(lintTableType)
							{
								case(int)eFxDataType.VALBERA_TP_CONTRIBUTOR_INTERBANK_FWD_OUTRIGHT:
								{
									if(lintDataType != (int)eTableType.MARKET_PICTURE)
										continue;

									int lintScripCode = System.Convert.ToInt32(strKeyArray[3]);
									byte[] lbyInstrSymbol  = new byte[41];
									lbyInstrSymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
									ProcessTPContributorFwdTouchlineScrip(f_objMarketWatch, lintScripCode, lbyInstrSymbol);
									break;
								}
								case(int)eFxDataType.VALBERA_TP_CONTRIBUTOR_INTERBANK_FOREX:
								{
									if(lintDataType != (int)eTableType.MARKET_PICTURE)
										continue;

									 int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
									byte[] lbyInstrSymbol  = new byte[41];
									lbyInstrSymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
									ProcessTPContributorFOREXSpotTouchlineScrip(f_objMarketWatch, lintScripCode, lbyInstrSymbol);
									break;
								}
								case(int)eFxDataType.VALBERA_TP_CONTRIBUTOR_INTERBANK_FOREX_CROSS:
								{
									if(lintDataType != (int)eTableType.MARKET_PICTURE)
										continue;

									 int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
									byte[] lbyInstrSymbol  = new byte[41];
									lbyInstrSymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
									ProcessTPContributorFOREXCrossCurrencyTouchlineScrip(f_objMarketWatch, lintScripCode, lbyInstrSymbol);
									break;
								}
								case(int)eFxDataType.VALBERA_TP_CONTRIBUTOR_INTERBANK_FOREX_MIOIS:
								{
									// The privilege is checked before the data type, so a denied
									// user skips the key whatever its data type is.
									if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.VALBERA_TP_CONTRIBUTOR_OTC,(Int32)eDataType.VALBERA_TP_CONTRIBUTOR_INTERBANK_FOREX_MIOIS)==0)
										continue;
									if(lintDataType != (int)eTableType.MARKET_PICTURE)
										continue;

									 int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
									byte[] lbyInstrSymbol  = new byte[41];
									lbyInstrSymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
									// This is the only handler whose return value is used. Any
									// result other than -1 counts as one added row and shifts
									// every later blank row down by one; a result of -1 leaves the
									// blank index unchanged.
									if(-1 != ProcessTPContributorFOREXMIOISTouchlineScrip(f_objMarketWatch, lintScripCode, lbyInstrSymbol))
										lbsmTotalCnt++;
									break;
								}
								case(int)eFxDataType.VALBERA_TP_CONTRIBUTOR_INTERBANK_FOREX_MIFOR:
								{
									if(lintDataType != (int)eTableType.MARKET_PICTURE)
										continue;

									 int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
									byte[] lbyInstrSymbol  = new byte[41];
									lbyInstrSymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
									ProcessTPContributorFOREXMIFORTouchlineScrip(f_objMarketWatch, lintScripCode, lbyInstrSymbol);
									break;
								}
								case(int)eFxDataType.VALBERA_TP_CONTRIBUTOR_INTERBANK_FOREX_TDR:
								{
									if(lintDataType != (int)eTableType.MARKET_PICTURE)
										continue;

									 int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
									byte[] lbyInstrSymbol  = new byte[41];
									lbyInstrSymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
									ProcessTPContributorFOREXTDRTouchlineScrip(f_objMarketWatch, lintScripCode, lbyInstrSymbol);
									break;
								}
							}
							break;
						case((int)enmExchange.CONTRIBUTOR_CCIL):
							// CCIL keys are matched on table types and data types taken from
							// enmExchange. In every segment the data type can be either
							// CCIL_CONTRIBUTOR_RBI_REFRATE or the segment's own constant, and both
							// go to the same handler. No privilege lookup is made.
							switch(lintTableType)
						{
							case((int)enmExchange.eCCIL_RBI_NDS_OM):
								switch(lintDataType)
								{
									case((int)enmExchange.CCIL_CONTRIBUTOR_RBI_REFRATE):
									case((int)enmExchange.CCIL_CONTRIBUTOR_WBC_NDS_OM):
									{
										// Layout: [3] scrip code, [4] file name, [5] currency id,
										// [6] index id, [7] symbol, [8] value date, [9] maturity
										// date, [10] a single instrument-type character. The
										// handler takes these in a different order from how they
										// are read.
										int lintScripCode = System.Convert.ToInt32(strKeyArray[3]);
										byte[] lbyFileName = new byte[101];
										lbyFileName = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
										byte[] lbyCurrencyID = new byte[5];
										lbyCurrencyID = System.Text.Encoding.ASCII.GetBytes(strKeyArray[5]);
										byte[] lbyIndexID = new byte[5];
										lbyIndexID = System.Text.Encoding.ASCII.GetBytes(strKeyArray[6]);
										byte[] lbySymbol = new byte[21];
										lbySymbol = System.Text.Encoding.ASCII.GetBytes(strKeyArray[7]);
										byte[] lbyValueDate = new byte[5];
										lbyValueDate = System.Text.Encoding.ASCII.GetBytes(strKeyArray[8]);
										byte[] lbyMaturityDate = new byte[5];
										lbyMaturityDate = System.Text.Encoding.ASCII.GetBytes(strKeyArray[9]);
										// Convert.ToChar(string) throws FormatException unless
										// field 10 is exactly one character long, and
										// Convert.ToByte throws OverflowException for a character
										// above 255.
										byte lbyInstType = System.Convert.ToByte(System.Convert.ToChar(strKeyArray[10]));
										ProcessCCILRBINDSOMTouchlineScrip(f_objMarketWatch, lintScripCode, lbyCurrencyID, lbySymbol, lbyIndexID, lbyFileName, lbyValueDate, lbyMaturityDate, lbyInstType, ref lsrtRetVal);
										break;
									}
								}
								break;
							case((int)enmExchange.eCCIL_RBI_NDS_CALL):
								switch(lintDataType)
								{
									case((int)enmExchange.CCIL_CONTRIBUTOR_RBI_REFRATE):
									case((int)enmExchange.CCIL_CONTRIBUTOR_RBI_NDS_CALL):
									{
										// Call-money layout: [3] scrip code, [4] symbol, [5]
										// maturity date, [6] file name.
										int lintScripCode=System.Convert.ToInt32(strKeyArray[3]);
										byte[] lbySymbol = new byte[21];
										lbySymbol = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
										byte[] lbyMaturityDate = new byte[5];
										lbyMaturityDate = System.Text.Encoding.ASCII.GetBytes(strKeyArray[5]);
										byte[] lbyFileName = new byte[5];
										lbyFileName = System.Text.Encoding.ASCII.GetBytes(strKeyArray[6]);
										ProcessCCILRBINDSCALLMONEYTouchlineScrip(f_objMarketWatch, lintScripCode, lbySymbol, lbyMaturityDate, lbyFileName, ref lsrtRetVal);
										break;
									}
								}
								break;
							case((int)enmExchange.eCCIL_CBLO):
								switch(lintDataType)
								{
									case((int)enmExchange.CCIL_CONTRIBUTOR_RBI_REFRATE):
									case((int)enmExchange.CCIL_CONTRIBUTOR_CBLO_MIBOR):
									{
										// Layout: [3] scrip code, [4] expiry date text, [5]
										// maturity date text.
										int lintScripCode = System.Convert.ToInt32(strKeyArray[3]);
										byte[] lbyExpiryDate = new byte[12];
										lbyExpiryDate = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
										byte[] lbyMaturityDate = new byte[5];
										lbyMaturityDate = System.Text.Encoding.ASCII.GetBytes(strKeyArray[5]);
										ProcessCCILCBLOTouchlineScrip(f_objMarketWatch, lintScripCode, lbyExpiryDate, lbyMaturityDate, ref lsrtRetVal );
										break;
									}
								}
								break;
							case((int)enmExchange.eCCIL_REPO):
								switch(lintDataType)
								{
									case((int)enmExchange.CCIL_CONTRIBUTOR_RBI_REFRATE):
									case((int)enmExchange.CCIL_CONTRIBUTOR_REPO_TERM_MIBOR):
									{
										// Repo keys carry only [3] scrip code and [4] maturity
										// date text.
										int lintScripCode=System.Convert.ToInt32(strKeyArray[3]);
										byte[] lbyMaturityDate = new byte[5];
										lbyMaturityDate = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);

										ProcessCCILREPOTouchlineScrip(f_objMarketWatch, lintScripCode, lbyMaturityDate, ref lsrtRetVal);
										break;
									}
								}
								break;
							case((int)enmExchange.eCCIL_FOREX_SPOT):
								switch(lintDataType)
								{
									case((int)enmExchange.CCIL_CONTRIBUTOR_RBI_REFRATE):
									case((int)enmExchange.CCIL_CONTRIBUTOR_FOREX_SPOT):
									{
										// Forex spot keys carry [3] scrip code and [4] expiry date
										// text.
										int lintScripCode = System.Convert.ToInt32(strKeyArray[3]);
										byte[] lbyExpiryDate = new byte[11];
										lbyExpiryDate =System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
										ProcessCCILFOREXSpotTouchlineScrip(f_objMarketWatch, lintScripCode, lbyExpiryDate, ref lsrtRetVal);
										break;
									}
								}
								break;
							case((int)enmExchange.eCCIL_CALL):
								switch(lintDataType)
								{
									case((int)enmExchange.CCIL_CONTRIBUTOR_RBI_REFRATE):
									case((int)enmExchange.CCIL_CONTRIBUTOR_CALL_MIBOR):
									{
										int lintScripCode=System.Convert.ToInt32(strKeyArray[3]);
										byte[] lbyMaturityDate = new byte[5];
										lbyMaturityDate = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
										ProcessCCILCALLTouchlineScrip(f_objMarketWatch, lintScripCode, lbyMaturityDate, ref lsrtRetVal);
										break;
									}
								}
								break;
							case((int)enmExchange.eCCIL_COMDOLR):
								switch(lintDataType)
								{
									case((int)enmExchange.CCIL_CONTRIBUTOR_RBI_REFRATE):
									case((int)enmExchange.CCIL_CONTRIBUTOR_COMDOLR_MIBOR):
									{
										// Layout: [3] scrip code, [4] symbol, [5] file name, [6]
										// maturity date, [7] value date. These are passed to
										// ProcessCCILCROMSTouchlineScrip together with the shared
										// lsrtRetVal.
										int lintScripCode=System.Convert.ToInt32(strKeyArray[3]);
										byte[] lbySymbol = new byte[21];
										lbySymbol = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
										byte[] lbyFileName = new byte[5];
										lbyFileName = System.Text.Encoding.ASCII.GetBytes(strKeyArray[5]);
										byte[] lbyMaturityDate = new byte[5];
										lbyMaturityDate = System.Text.Encoding.ASCII.GetBytes(strKeyArray[6]);
										byte[] lbyValueDate = new byte[5];
										lbyValueDate = System.Text.Encoding.ASCII.GetBytes(strKeyArray[7]);
										ProcessCCILCROMSTouchlineScrip(f_objMarketWatch, lintScripCode, lbySymbol, lbyFileName, lbyMaturityDate, lbyValueDate, ref lsrtRetVal);
										break;
									}
								}
								break;
						}
						break;
						

						case((int)enmExchange.IDC_PRECIOUS_METAL):
										// Only the primary-market table type with a market-picture
										// data type is handled. Fields 3 and 4 become the scrip
										// code and the display instrument.
										switch(lintTableType)
										{
											case((int)eNODifferentSegment.PRIMARY_MARKET):
												switch(lintDataType)
												{
													case((int)eTableType.MARKET_PICTURE):
													{
													 	int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
														byte[] lbyDisplayInstr  = new byte[21];
														lbyDisplayInstr  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
														ProcessPRECIOUSMETALTouchlineScrip(f_objMarketWatch, lintScripCode, lbyDisplayInstr);
													break;
													}
												}
											break;
										}
									break;

					case(int)enmExchange.GLOBAL_INDICES:
							// The table type is not switched on here. It is passed straight to the
							// handler, so every table type with a market-picture data type is
							// accepted.
							switch(lintDataType)
							{
							case((int)eTableType.MARKET_PICTURE):
							{
											int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
											// Field 4 is parsed as a 16-bit value, so anything
											// outside -32768 to 32767 throws OverflowException.
											short lsrtScripMarketID=System.Convert.ToInt16(strKeyArray[4]);
											ProcessGlobalIndicesTouchLineScrip(f_objMarketWatch, lintScripCode, lintTableType,lsrtScripMarketID);
										break;
							}
							}
											break;
											case((int)enmExchange.eFIMMDA_BENCHMARK):
										 			// The data type must be eFIS_AAA or eFIS_SOVG, both
										 			// taken from enmExchange. The two go to the same
										 			// handler with [3] scrip code and [4] security
										 			// description.
										 			switch(lintTableType)
													{
														case((int)eFIMMDADataType.CONTRIBUTOR_BENCHMARKIDX):
																switch(lintDataType)
																{
																	case((int)enmExchange.eFIS_AAA):
																	case((int)enmExchange.eFIS_SOVG):
																	{
																		int lintScripCode=System.Convert.ToInt32(strKeyArray[3]);
																		byte[] lbySecurityDesc =  System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
																ProcessFIMMDABenchmarkIndexTouchLineScrip(f_objMarketWatch, lintScripCode, lbySecurityDesc);
																break;
																	}
														}
														break;
													}
													break;
						
						case((int)ENM_TP_SEGMENT_ID.VALBERA_TULLET_MARKET):
							// Tullet keys read [3] scrip code and [4] instrument symbol in every
							// segment. Each segment accepts its own set of data-type labels.
							switch(lintTableType)
							{
								case((int)eTulletDataType.VALBERA_TULLET_CONTRIBUTOR_OTC_BOND):
									switch(lintDataType)
									{
										case(int)eTableType.MARKET_PICTURE:
										// Both the market-picture and the indicative data type
										// reach the same bond handler.
										case(int)eTulletDataType.VALBERA_TULLET_INDICATIVE_CONTRIBUTOR_OTC_BOND:
										{
										int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
										byte[] lbyInstrSymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
						    ProcessTullettBondTouchLineScrip(f_objMarketWatch, lintScripCode, lbyInstrSymbol);
									break;
										}
							}
								break;
								case((int)eTulletDataType.VALBERA_TULLET_CONTRIBUTOR_OTC_FORWARD):
									switch(lintDataType)
									{
										// In the forward segment the data type must equal the
										// forward segment constant itself; a market-picture data
										// type adds nothing here.
										case(int)eTulletDataType.VALBERA_TULLET_CONTRIBUTOR_OTC_FORWARD:
										{
										int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
										byte[] lbyInstrSymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
									ProcessTullettFOREXFwdTouchLineScrip(f_objMarketWatch, lintScripCode, lbyInstrSymbol);
											break;
										}
									}
								break;
								case((int)eTulletDataType.VALBERA_TULLET_CONTRIBUTOR_OTC_SPOT):
									switch(lintDataType)
									{
										case(int)eTableType.MARKET_PICTURE:
										{
										int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
										byte[] lbyInstrSymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
								ProcessTullettForexSpotTouchLineScrip(f_objMarketWatch, lintScripCode, lbyInstrSymbol);
											break;
										}
									}
							break;
								case((int)eTulletDataType.VALBERA_TULLET_CONTRIBUTOR_OTC_MM):
								switch(lintDataType)
								{
									// The money-market segment accepts the CALL and ON data types
									// and sends both to one handler.
									case(int)eTulletDataType.VALBERA_TULLET_CONTRIBUTOR_OTC_CALL:
									case(int)eTulletDataType.VALBERA_TULLET_CONTRIBUTOR_OTC_ON:
									{
										int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
										byte[] lbyInstrSymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
										ProcessTullettMMTouchLineScrip(f_objMarketWatch, lintScripCode, lbyInstrSymbol);
									break;
									}
								}
							break;
							case((int)eTulletDataType.VALBERA_TULLET_CONTRIBUTOR_OTC_FOREX_OPTION):
									switch(lintDataType)
									{
										case(int)eTableType.MARKET_PICTURE:
										// The forex-option segment accepts either a market-picture
										// or the indicative option data type.
										case(int)eTulletDataType.VALBERA_TULLET_INDICATIVE_CONTRIBUTOR_OTC_FOREX_OPTION:
										{
										int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
										byte[] lbyInstrSymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
										ProcessTullettFXOptionTouchLineScrip(f_objMarketWatch, lintScripCode, lbyInstrSymbol);
									break;
										}
									}
							break;
						}
							break;
						case((int)ENM_TP_SEGMENT_ID.VALBERA_MMI_MARKET):
							 switch(lintTableType)
							{
								// In this segment the table type and the data type must both equal
								// VALBERA_MMI_CONTRIBUTOR_MONEY_MARKET.
								case((int)eMMIDataType.VALBERA_MMI_CONTRIBUTOR_MONEY_MARKET):
								switch(lintDataType)
								{
									case((int)eMMIDataType.VALBERA_MMI_CONTRIBUTOR_MONEY_MARKET):
									{
										int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
										byte[] lbyInstrSymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);

											ProcessMoneyMarketTouchLineScrip(f_objMarketWatch, lintScripCode, lbyInstrSymbol);
									break;
									}
								}
							break;
							}
							break;
						case (int)enmExchange.CONTRIBUTOR_SGX:
							switch(lintTableType)
							{
								case ((int)eSgxDataType.VALBERA_TP_CONTRIBUTOR_SGXFAO):
							// The privilege argument is the same constant used as the table type
							// and the data-type label. The check runs only after the table type
							// has matched.
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.CONTRIBUTOR_SGX,(Int32)eSgxDataType.VALBERA_TP_CONTRIBUTOR_SGXFAO)==0)
								continue;

            					switch (lintDataType)
								{
									case(int)eSgxDataType.VALBERA_TP_CONTRIBUTOR_SGXFAO:
									{
									int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
									string strSecuirtyDesc  = strKeyArray[4].ToString();
									ProcessSGXFAOTouchlineScrip(f_objMarketWatch, lintScripCode, System.Text.Encoding.ASCII.GetBytes(strSecuirtyDesc), lintPriceArrowFlag);
									break;
									}
								}
							break;
							}
							break;
						case((int)eGenericFeedDifferentSegment.GENERIC_FEED_SEGMENT):
							// Each generic-feed table type accepts only market-picture keys and
							// passes [3] scrip code and [4] symbol to its own handler. No
							// privilege lookup is made.
							switch(lintTableType)
							{
								case((int)eGenericFeedDataType.GENERIC_FEED_RBI_REF_RATE):
								switch(lintDataType)
								{
									case((int)eTableType.MARKET_PICTURE):
									{
										int lintScripCode = System.Convert.ToInt32(strKeyArray[3]);
										byte[] lbySymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);

										ProcessGeneralFeedRBIRefRateTouchlineScrip(f_objMarketWatch, lintScripCode, lbySymbol);
									break;
									}
								}
							break;
							case((int)eGenericFeedDataType.GENERIC_FEED_MONEY_MARKETS):
								switch(lintDataType)
								{
									case((int)eTableType.MARKET_PICTURE):
									{
										int lintScripCode = System.Convert.ToInt32(strKeyArray[3]);
										byte[] lbySymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);

										ProcessGeneralFeedMoneyMarketsTouchlineScrip(f_objMarketWatch, lintScripCode, lbySymbol);
									break;
									}
								}
							break;
							case((int)eGenericFeedDataType.GENERIC_FEED_CMDTY):
								switch(lintDataType)
								{
									case((int)eTableType.MARKET_PICTURE):
									{
										int lintScripCode = System.Convert.ToInt32(strKeyArray[3]);
										byte[] lbySymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);

										ProcessGeneralFeedCmdtyTouchhlineScrip(f_objMarketWatch, lintScripCode, lbySymbol);
									break;
									}
								}
							break;
						}
							break;
						case((int)ENM_TP_SEGMENT_ID.VALBERA_ICE_MARKET):
							switch(lintTableType)
							{
								// The futures and commodity table types expect their data-type
								// field to hold the matching eDataType constant, not the
								// market-picture value.
								case ((int)enmExchange.eICE_FUTURES):
											switch (lintDataType)
											{
												case(int)eDataType.VALBERA_TP_CONTRIBUTOR_ICEFUTURES:
												{
											int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
											string  lstrSecuirtyDesc  = strKeyArray[4].ToString();
											 ProcessICEFAOTouchlineScrip(f_objMarketWatch, lintScripCode, System.Text.Encoding.ASCII.GetBytes(lstrSecuirtyDesc), lintPriceArrowFlag);
											break;
												}
									}
									break;
									case ((int)enmExchange.eICE_COMMODITY):
												switch (lintDataType)
												{
													case(int)eDataType.VALBERA_TP_CONTRIBUTOR_ICECOMMODITIES:
													{
													 	int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
														string  lstrSecuirtyDesc  = strKeyArray[4].ToString();
														ProcessICECommodityTouchlineScrip(f_objMarketWatch, lintScripCode, System.Text.Encoding.ASCII.GetBytes(lstrSecuirtyDesc), lintPriceArrowFlag);
													break;
													}
												}
								break;
                            case ((int)enmExchange.eICE_ICUS_FUTURES):
                                // ICUS futures is the only ICE table type checked against a
                                // privilege, and it expects a market-picture data type.
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)ENM_TP_SEGMENT_ID.VALBERA_ICE_MARKET, (Int32)eDataType.VALBERA_TP_CONTRIBUTOR_ICEEUROPEFUTURES) == 0)
                                    continue;

                                switch (lintDataType)
                                {
                                    case (int)eTableType.MARKET_PICTURE:
                                    {
                                        int lintScripCode = System.Convert.ToInt32(strKeyArray[3]);
                                        string lstrSecuirtyDesc = strKeyArray[4].ToString();
                                        ProcessICEEUROPEFAOTouchlineScrip(f_objMarketWatch, lintScripCode, System.Text.Encoding.ASCII.GetBytes(lstrSecuirtyDesc), lintPriceArrowFlag);
                                        break;
                                    }
                                }
                                break;
                            case ((int)enmExchange.eICE_ICUS_COMMODITY):
                                switch (lintDataType)
                                {
                                    case (int)eDataType.VALBERA_TP_CONTRIBUTOR_ICEEUROPECOMMODITIES:
                                    {
                                        int lintScripCode = System.Convert.ToInt32(strKeyArray[3]);
                                        string lstrSecuirtyDesc = strKeyArray[4].ToString();
                                        ProcessICEEUROPECommodityTouchlineScrip(f_objMarketWatch, lintScripCode, System.Text.Encoding.ASCII.GetBytes(lstrSecuirtyDesc), lintPriceArrowFlag);
                                        break;
                                    }
                                }
								break;
							}
							break;
						case((int)enmExchange.CONTRIBUTOR_NMCE):
							switch(lintTableType)
							{
								case((int)eNODifferentSegment.PRIMARY_MARKET):
								// The Touchline privilege is checked as soon as the table type
								// matches, before the data type is looked at.
								if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.CONTRIBUTOR_NMCE,(Int32)eDataType.Touchline)==0)
									continue;

								switch(lintDataType)
								{
									case((int)eTableType.MARKET_PICTURE):
									{
										// Layout: [3] scrip code, [4] expiry date, [5] strike, [6]
										// asset name, [7] instrument, [8] option type, [9] symbol,
										// [10] a single leg-index character. The same
										// single-character and overflow rules apply as for CCIL
										// field 10.
										int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
										int lintExpDate=System.Convert.ToInt32(strKeyArray[4]);
										int lintStrikePrice=System.Convert.ToInt32(strKeyArray[5]);
										byte[] lbyAssetName=System.Text.Encoding.ASCII.GetBytes(strKeyArray[6]);
										int lintInstName=System.Convert.ToInt32(strKeyArray[7]);
										int lintOptionType=System.Convert.ToInt32(strKeyArray[8]);
										byte[] lbySymbol=System.Text.Encoding.ASCII.GetBytes(strKeyArray[9]);
										lbytLegIndex = System.Convert.ToByte(System.Convert.ToChar(strKeyArray[10]));
										// Trailing null characters are stripped from the asset
										// name bytes before the handler receives them.
										TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lbyAssetName);
										ProcessNMCEFAOTouchlineScrip(f_objMarketWatch, lintScripCode, lintExpDate, lintStrikePrice, lbyAssetName, lintInstName, lintOptionType, lbySymbol, lbytLegIndex, lintPriceArrowFlag);
									break;
									}
								}
							break;
							}
							break;
						case (int)ENM_TP_SEGMENT_ID.VALBERA_UIINSURANCE_MARKET:
							switch(lintTableType)
							{
								case ((int)eInsuranceDifferentSegment.VALBERA_TP_CONTRIBUTOR_INSURANCE):
						// The insurance table type, data type and privilege argument are all the
						// same constant.
						if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)ENM_TP_SEGMENT_ID.VALBERA_UIINSURANCE_MARKET,(Int32)eInsuranceDifferentSegment.VALBERA_TP_CONTRIBUTOR_INSURANCE)==0)
							continue;

									switch(lintDataType)
									{
										case ((int)eInsuranceDifferentSegment.VALBERA_TP_CONTRIBUTOR_INSURANCE):
										{
											int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
											byte[] lbyDisplayInstr=new byte[25];
											// The handler receives the ASCII bytes of field 4.
											lbyDisplayInstr=System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
							ProcessInsuranceTouchlineScrip(f_objMarketWatch, lintScripCode, lbyDisplayInstr);
									break;
										}
								}
							break;
							}
							break;
						case((int)eLiffeDifferentSegment.VALBERA_LIFFE_MARKET):
							
							switch(lintTableType)
							{
								case((int)eLiffeDataType.Liffe_FAO):
								// The privilege check runs before the data type is looked at. The
								// data type must then equal Liffe_FAO as well.
								if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)ENM_TP_SEGMENT_ID.VALBERA_LIFFE_MARKET,(Int32)eDataType.Liffe_FAO)==0)
									continue;

								switch(lintDataType)
								{
									case((int)eLiffeDataType.Liffe_FAO):
									{
										int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
										string strSecuirtyDesc  = strKeyArray[4].ToString();
										ProcessLIFFEFAOTouchlineScrip(f_objMarketWatch, lintScripCode, System.Text.Encoding.ASCII.GetBytes(strSecuirtyDesc), lintPriceArrowFlag);
										break;
									}
								}
							break;
							}
							break;
						case (int)ENM_TP_SEGMENT_ID.VALBERA_MF_MARKET:
							switch(lintTableType)
							{
								case ((int)eNODifferentSegment.PRIMARY_MARKET):
						// The case label is VALBERA_MF_MARKET, but the privilege is checked
						// against CONTRIBUTOR_MF with the Touchline data type.
						if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.CONTRIBUTOR_MF,(Int32)eDataType.Touchline)==0)
							continue;

									switch(lintDataType)
									{
										case ((int)eTableType.MARKET_PICTURE):
										{
											int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
											byte[] lbyDisplayInstr=new byte[8];
											// The handler receives the ASCII bytes of field 4 as
											// the display instrument.
											lbyDisplayInstr=System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
											ProcessMFTouchlineScrip(f_objMarketWatch, lintScripCode, lbyDisplayInstr);
										break;
										}
									}
									break;
							}
					break;
						case ((int)enmExchange.CONTRIBUTOR_GBOT):
							// Only the primary-market table type is accepted, and no privilege
							// lookup is made for CONTRIBUTOR_GBOT.
							if(lintTableType != (int)eNODifferentSegment.PRIMARY_MARKET)
								continue;

							switch(lintDataType)
							{
								case ((int)eTableType.MARKET_PICTURE):
								{
									// Layout: [3] scrip code, [4] expiry date, [5] strike, [6]
									// instrument type, [7] asset name. An EXCHANGE_INDEX key uses
									// field 3 alone.
									int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
									int lintExpDate= System.Convert.ToInt32(strKeyArray[4]);
									int lintStrikePrice= System.Convert.ToInt32(strKeyArray[5]);
									int lintInstType= System.Convert.ToInt32(strKeyArray[6]);
									byte[] lbyAssetName  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[7]);
									ProcessGBOTFAOTouchlineScrip(f_objMarketWatch, lintScripCode, lintExpDate, lintStrikePrice, lintInstType, lbyAssetName, lintPriceArrowFlag);
									break;
								}
								case ((int)eIndexType.EXCHANGE_INDEX):
								{
									int lintIndicesType= System.Convert.ToInt32(strKeyArray[3]);
									ProcessGBOTFAOIndexRecord(f_objMarketWatch, lintIndicesType);
									break;
								}
							}
							break;
						case ((int)enmExchange.CONTRIBUTOR_BFX):
							if(lintTableType != (int)eNODifferentSegment.PRIMARY_MARKET)
								continue;
							// CONTRIBUTOR_BFX reads the same layout as CONTRIBUTOR_GBOT but is
							// also gated on the Touchline privilege.
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.CONTRIBUTOR_BFX,(Int32)eDataType.Touchline)==0)
								continue;

							switch(lintDataType)
							{
								case ((int)eTableType.MARKET_PICTURE):
								{
									int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
									int lintExpDate= System.Convert.ToInt32(strKeyArray[4]);
									int lintStrikePrice= System.Convert.ToInt32(strKeyArray[5]);
									int lintInstType= System.Convert.ToInt32(strKeyArray[6]);
									byte[] lbyAssetName  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[7]);
									ProcessBFXFAOTouchlineScrip(f_objMarketWatch, lintScripCode, lintExpDate, lintStrikePrice, lintInstType, lbyAssetName, lintPriceArrowFlag);
									break;
								}
								case ((int)eIndexType.EXCHANGE_INDEX):
								{
									int lintIndicesType= System.Convert.ToInt32(strKeyArray[3]);
									ProcessBFXFAOIndexRecord(f_objMarketWatch, lintIndicesType);
									break;
								}
							}
							break;
						case ((int)enmExchange.CONTRIBUTOR_BCX):
							// CONTRIBUTOR_BCX keys need the primary-market table type and the
							// BCX_FAO data type; no privilege lookup is made.
							if(lintTableType == (int)eNODifferentSegment.PRIMARY_MARKET && lintDataType == (int)eBCXDataType.BCX_FAO)
							{
								// Layout: [3] scrip code, [4] expiry date, [5] asset name, [6]
								// series, [7] strike, [8] instrument, [9] symbol. The table type
								// is passed on as the last argument.
								int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
								int lintExpDate= System.Convert.ToInt32(strKeyArray[4]);
								byte[] lbySymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[9]);
								int lintStrikePrice= System.Convert.ToInt32(strKeyArray[7]);
								int lintInstName= System.Convert.ToInt32(strKeyArray[8]);
								byte[] lbyAssetName  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[5]);
								byte[] lbySeries  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[6]);
								ProcessBCXFAOTouchlineScrip(f_objMarketWatch, lintScripCode, lintExpDate, lbySymbol, lbyAssetName, lbySeries, lintStrikePrice, lintInstName, lintPriceArrowFlag, lintTableType);
							}
							break;
					
						case(int)enmExchange.MCX_SX:
							switch(lintTableType)
							{
								// The FO and currency table types share one body. The table type
								// is passed to the handler, so it can tell the two apart.
								case((int)eMCXSXDifferentSegment.MCX_SX_FO):
								case((int)eMCXSXDifferentSegment.MCX_SX_CURRENCY):
								{
									if(lintDataType != (int)eTableType.MARKET_PICTURE)
										continue;

										int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
										int lintExpDate=System.Convert.ToInt32(strKeyArray[4]);
										byte[] lbyAssetName  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[5]);
										int lintStrikePrice=System.Convert.ToInt32(strKeyArray[6]);
										int lintInstName=System.Convert.ToInt32(strKeyArray[7]);

										ProcessMCXSEFAOTouchlineScrip(f_objMarketWatch, lintScripCode, lintExpDate, lintStrikePrice, lintInstName, lbyAssetName, lintPriceArrowFlag,lintTableType);
									break;
								}
								case((int)eMCXSXDifferentSegment.MCX_SX_EQ):
								// The equity table type is the only MCX_SX type gated by a
								// privilege, and that check comes before the data-type test.
								if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.MCX_SX,(Int32)eMCXSXDifferentSegment.MCX_SX_EQ)==0)
									continue;

								switch(lintDataType)
								{
									case((int)eMCXSXEQDifferentSegment.MCX_SXEQ_MARKET):
									{
										int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
										// Equity market keys read the display instrument from
										// field 5; field 4 is skipped but must be present.
										byte[] lbyDisplayInstr=System.Text.Encoding.ASCII.GetBytes(strKeyArray[5]);

										ProcessMCXSEEQTouchlineScrip(f_objMarketWatch, lintScripCode, lbyDisplayInstr, 2);
									break;
									}
									case((int)eMCXSXEQDifferentSegment.MCX_SXEQ_INDICES):
									{
										int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);

										ProcessMCXSEEQIndexRecord(f_objMarketWatch, lintScripCode);
									break;
									}
								}
							break;
								case((int)eMCXSXDifferentSegment.MCX_SX_DER):
								{
									// Derivative keys need the MCX_SXDER_MARKET data type instead
									// of the market-picture value. Otherwise they use the same
									// field layout as the FO branch.
									if(lintDataType != (int)eMCXSXDERDifferentSegment.MCX_SXDER_MARKET)
										continue;

												int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
												int lintExpDate=System.Convert.ToInt32(strKeyArray[4]);
												byte[] lbyAssetName  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[5]);
												int lintStrikePrice=System.Convert.ToInt32(strKeyArray[6]);
												int lintInstName=System.Convert.ToInt32(strKeyArray[7]);
												ProcessMCXSEDERTouchlineScrip(f_objMarketWatch, lintScripCode, lintExpDate, lintStrikePrice, lintInstName, lbyAssetName, lintPriceArrowFlag, lintTableType);
											break;
								}
						}
						break;

						case((int)enmExchange.NCX_FO):
							switch(lintTableType)
							{
								case((int)eNCXDifferentSegment.NCX_FO_MARKET):
								{
								// Only the NCX_FO_MARKET table type is gated by a privilege; the
								// commodity table type below reads the same layout without one.
								if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.NCX_FO,(Int32)eNCXDifferentSegment.NCX_FO_MARKET)==0)
									continue;
								if(lintDataType != (int)eTableType.MARKET_PICTURE)
									continue;

										// Layout: [3] scrip code, [4] asset name, [5] expiry date,
										// [6] parsed into lintIndust, [7] strike text. The table
										// type is passed on so the shared handler can tell the two
										// segments apart.
										int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
										byte[] lbyAssetName  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
										int lintExpDate=System.Convert.ToInt32(strKeyArray[5]);
										int lintIndust=System.Convert.ToInt32(strKeyArray[6]);
										byte[] lbyStrikePrice  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[7]);
										ProcessNCXFAOTouchlineScrip(f_objMarketWatch, lintScripCode, lbyAssetName, lintExpDate, lintIndust, lbyStrikePrice, lintPriceArrowFlag, lintTableType);
									break;
								}
								case((int)eNCXDifferentSegment.NCX_COMM_FO_MARKET):
								{
								if(lintDataType != (int)eTableType.MARKET_PICTURE)
									continue;

										int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
										byte[] lbyAssetName  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
										int lintExpDate=System.Convert.ToInt32(strKeyArray[5]);
										int lintIndust=System.Convert.ToInt32(strKeyArray[6]);
										byte[] lbyStrikePrice  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[7]);
										ProcessNCXFAOTouchlineScrip(f_objMarketWatch, lintScripCode, lbyAssetName, lintExpDate, lintIndust, lbyStrikePrice, lintPriceArrowFlag, lintTableType);
									break;
								}
						}
							break;

						case((int)enmExchange.CONTRIBUTOR_CBOT):
							switch(lintTableType)
							{
								// Both CBOT table types need a market-picture data type and read
								// [3] scrip code and [4] security description.
								case((int)eCBOTDataType.VALBERA_TP_CONTRIBUTOR_CBOTFXIDX):
								{
									if(lintDataType != (int)eTableType.MARKET_PICTURE)
										continue;
									int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
									string  lstrSecuirtyDesc  = strKeyArray[4].ToString();
									ProcessCBOTFXIDXTouchlineScrip(f_objMarketWatch, lintScripCode, System.Text.Encoding.ASCII.GetBytes(lstrSecuirtyDesc),lintPriceArrowFlag);
									break;
								}
								case((int)eCBOTDataType.VALBERA_TP_CONTRIBUTOR_CBOTCOMMODITY):
								{
									if(lintDataType != (int)eTableType.MARKET_PICTURE)
										continue;
									int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
									string  lstrSecuirtyDesc  = strKeyArray[4].ToString();
									ProcessCBOTCommodityTouchlineScrip(f_objMarketWatch, lintScripCode, System.Text.Encoding.ASCII.GetBytes(lstrSecuirtyDesc),lintPriceArrowFlag);
									break;
								}
							}
							break;

						case((int)eCMEDifferentSegment.VALBERA_CME_MARKET):
							switch(lintTableType)
							{
								// Both CME table types read the same two fields but are sent to
								// different handlers. Any other data type adds nothing.
								case((int)eCMEDataType.VALBERA_TP_CONTRIBUTOR_CMEFUTURE):
								switch(lintDataType)
								{
									case((int)eTableType.MARKET_PICTURE):
									{
													int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
													string  lstrSecuirtyDesc  = strKeyArray[4].ToString();
													ProcessCMECURFAOTouchlineScrip(f_objMarketWatch, lintScripCode, System.Text.Encoding.ASCII.GetBytes(lstrSecuirtyDesc),lintPriceArrowFlag);
											break;
									}
									}
						break;
							case((int)eCMEDataType.VALBERA_TP_CONTRIBUTOR_IRDFUTURE):
								switch(lintDataType)
								{
											case((int)eTableType.MARKET_PICTURE):
											{
												int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
													string  lstrSecuirtyDesc  = strKeyArray[4].ToString();
													ProcessCMECURIRDTouchlineScrip(f_objMarketWatch, lintScripCode, System.Text.Encoding.ASCII.GetBytes(lstrSecuirtyDesc),lintPriceArrowFlag);
											break;
											}
									}
							break;
						}
							break;

						case((int)eBURSAMALAYSIA_DifferentSegment.VALBERA_BURSAMALAYSIA_MARKET):
							switch(lintTableType)
							{
								case((int)eBURSAMALAYSIA_DataType.VALBERA_TP_CONTRIBUTOR_BURSAMALAYSIACommodityFUTURE):
								// Each of the four BURSAMALAYSIA table types has its own privilege
								// check, named by the same constant as the table type, before its
								// data type is tested.
								if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.CONTRIBUTOR_BURSAMALAYSIA,(Int32)eBURSAMALAYSIA_DataType.VALBERA_TP_CONTRIBUTOR_BURSAMALAYSIACommodityFUTURE)==0)
									continue;
								switch(lintDataType)
								{
									case((int)eTableType.MARKET_PICTURE):
									{
														int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
														string  lstrSecuirtyDesc  = strKeyArray[4].ToString();
														ProcessBURSAMALAYSIACOMMODITYFAOTouchlineScrip(f_objMarketWatch, lintScripCode, System.Text.Encoding.ASCII.GetBytes(lstrSecuirtyDesc),lintPriceArrowFlag);
											break;
									}
								}
							break;
							case((int)eBURSAMALAYSIA_DataType.VALBERA_TP_CONTRIBUTOR_BURSAMALAYSIACommoditySPREAD):
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.CONTRIBUTOR_BURSAMALAYSIA,(Int32)eBURSAMALAYSIA_DataType.VALBERA_TP_CONTRIBUTOR_BURSAMALAYSIACommoditySPREAD)==0)
								continue;

								switch(lintDataType)
								{
											case((int)eTableType.MARKET_PICTURE):
											{
												int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
												string  lstrSecuirtyDesc  = strKeyArray[4].ToString();
												ProcessBURSAMALAYSIACOMMODITYSPREADTouchlineScrip(f_objMarketWatch, lintScripCode, System.Text.Encoding.ASCII.GetBytes(lstrSecuirtyDesc),lintPriceArrowFlag);
											break;
											}
									}
							break;
							case((int)eBURSAMALAYSIA_DataType.VALBERA_TP_CONTRIBUTOR_BURSAMALAYSIAFinInstrFUTURE):
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.CONTRIBUTOR_BURSAMALAYSIA,(Int32)eBURSAMALAYSIA_DataType.VALBERA_TP_CONTRIBUTOR_BURSAMALAYSIAFinInstrFUTURE)==0)
								continue;

							switch(lintDataType)
							{
											case((int)eTableType.MARKET_PICTURE):
											{
												int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
												string  lstrSecuirtyDesc  = strKeyArray[4].ToString();
												ProcessBURSAMALAYSIAFINANCIALFAOTouchlineScrip(f_objMarketWatch, lintScripCode, System.Text.Encoding.ASCII.GetBytes(lstrSecuirtyDesc),lintPriceArrowFlag);
											break;
											}
									}
							break;
							case((int)eBURSAMALAYSIA_DataType.VALBERA_TP_CONTRIBUTOR_BURSAMALAYSIAFinInstrSPREAD):
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.CONTRIBUTOR_BURSAMALAYSIA,(Int32)eBURSAMALAYSIA_DataType.VALBERA_TP_CONTRIBUTOR_BURSAMALAYSIAFinInstrSPREAD)==0)
								continue;
							switch(lintDataType)
							{
											case((int)eTableType.MARKET_PICTURE):
											{
												int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
												string  lstrSecuirtyDesc  = strKeyArray[4].ToString();
												ProcessBURSAMALAYSIAFINANCIALSPREADTouchlineScrip(f_objMarketWatch, lintScripCode, System.Text.Encoding.ASCII.GetBytes(lstrSecuirtyDesc),lintPriceArrowFlag);
											break;
											}
									}
							break;
						}
						break;
						case((int)enmExchange.CONTRIBUTOR_SMX):
							// The privilege check runs before the table-type switch, so a denied
							// user skips every CONTRIBUTOR_SMX key.
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.CONTRIBUTOR_SMX,(Int32)eSMXDataType.VALBERA_SMX_CONTRIBUTOR_FAO)==0)
								continue;

							switch(lintTableType)
							{
								case((int)eSMXDataType.VALBERA_SMX_CONTRIBUTOR_FAO):
								{
									if(lintDataType != (int)eTableType.MARKET_PICTURE)
										continue;
									// Layout: [3] scrip code, [4] parsed into lintSModifier, [5]
									// parsed into lintSEA_ID, [6] expiry time, [7] symbol.
									int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
									int lintSModifier= System.Convert.ToInt32(strKeyArray[4]);
									int lintSEA_ID= System.Convert.ToInt32(strKeyArray[5]);
									int  lintExpiryTime= System.Convert.ToInt32(strKeyArray[6]);
									byte[] lbySymbol  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[7]);
									ProcessSMXFAOTouchlineScrip(f_objMarketWatch, lintScripCode, lintSModifier, lintSEA_ID, lintExpiryTime, lbySymbol,lintPriceArrowFlag);
							break;
								}
							}
						break;
						case((int)enmExchange.CONTRIBUTOR_DGCXFO):
							// As with CONTRIBUTOR_SMX, the privilege gate comes before the table
							// type is examined.
							if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.CONTRIBUTOR_DGCXFO,(Int32)eDGCXDataType.VALBERA_DGCX_CONTRIBUTOR_FAO)==0)
								continue;

							switch(lintTableType)
							{
								case((int)eDGCXDataType.VALBERA_DGCX_CONTRIBUTOR_FAO):
								{
									if(lintDataType != (int)eTableType.MARKET_PICTURE)
										continue;
									// Layout: [3] scrip code, [4] expiry date, [5] strike, [6]
									// instrument type, [7] asset name.
									int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
									int lintExpDate= System.Convert.ToInt32(strKeyArray[4]);
									int lintStrikePrice= System.Convert.ToInt32(strKeyArray[5]);
									int  lintInstType= System.Convert.ToInt32(strKeyArray[6]);
									byte[] lbyAssetName  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[7]);
									ProcessDGCXFAOTouchlineScrip(f_objMarketWatch, lintScripCode, lintExpDate, lintStrikePrice, lintInstType, lbyAssetName,lintPriceArrowFlag);
							break;
								}
							}
						break;
					
						case((int)ENM_TP_SEGMENT_ID.VALBERA_ECO_INDICATOR_SEGMENT):			
							switch(lintTableType)
							{
								// Economic-indicator keys are not gated by any privilege. World
								// keys read [3] scrip code, [4] indicator time, [5] description
								// and [6] previous value.
								case((int)eECOIndSegmentWise.VALBERA_TP_CONTRIBUTOR_ECO_WORLD):
									switch(lintDataType)
									{
										case((int)eTableType.MARKET_PICTURE):
										{
											int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
											int lintIndicatorTime=System.Convert.ToInt32(strKeyArray[4]);
											byte[] lbyDescription  = new byte[51];
											lbyDescription  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[5]);
											byte[] lbyPrevValue  = new byte[51];
											lbyPrevValue  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[6]);
											ProcessECOINDWorldTouchlineScrip(f_objMarketWatch, lintScripCode, lintIndicatorTime, lbyDescription, lbyPrevValue);
									break;
										}
								}
							break;
								case((int)eECOIndSegmentWise.VALBERA_TP_CONTRIBUTOR_ECO_INDIA):
									switch(lintDataType)
									{
										case((int)eTableType.MARKET_PICTURE):
										{
											// India keys read only [3] scrip code and [4]
											// description.
											int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
											byte[] lbyDescription  = new byte[33];
											lbyDescription  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
											ProcessECOINDIndiaTouchlineScrip(f_objMarketWatch, lintScripCode, lbyDescription);
									break;
										}
								}
							break;
							}
							break;
						case((int)enmExchange.DALIAN_DCE):
								// The privilege is checked before the table type, and the table
								// type must then equal DALIAN_DCE_FAO.
								if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.DALIAN_DCE,(Int32)eDCEDataType.DALIAN_DCE_FAO)==0)
									continue;

							switch(lintTableType)
							{
								case((int)eDCEDataType.DALIAN_DCE_FAO):
								{
									if(lintDataType != (int)eTableType.MARKET_PICTURE)
										continue;
									int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
									string  lstrSecuirtyDesc  = strKeyArray[4].ToString();
									ProcessDCEFAOTouchlineScrip(f_objMarketWatch, lintScripCode, System.Text.Encoding.ASCII.GetBytes(lstrSecuirtyDesc), lintPriceArrowFlag);
							break;
								}
							}
						break;
					case(int)ENM_TP_SEGMENT_ID.VALBERA_TICKERSPREAD_SEGMENT:
						// Only field 4 is read here. The ASCII bytes of that whole field go to the
						// handler, and field 3 is ignored even though it must be present for index
						// 4 to exist.
						if(lintTableType == (int)eNODifferentSegment.PRIMARY_MARKET)
						{
							switch(lintDataType)
							{
								case((int)eTableType.MARKET_PICTURE):
								{
                                string lstrTickerSpreadScripsStr = strKeyArray[4];
                                    byte[] lbyScripStr = System.Text.Encoding.ASCII.GetBytes(lstrTickerSpreadScripsStr);
                                		ProcessTickerSpreadTouchlineScrip(f_objMarketWatch, lbyScripStr);
									break;
								}
							}
						}
                        break;
					case(int)ENM_TP_SEGMENT_ID.VALBERA_CUSTOMINDEX_SEGMENT:
                    	// Custom-index keys follow the same pattern as ticker-spread keys: field 4
                    	// alone, passed to the handler as ASCII bytes.
                    	if (lintTableType == (int)eNODifferentSegment.PRIMARY_MARKET)
						{
							switch(lintDataType)
							{
								case((int)eTableType.MARKET_PICTURE):
								{
								string lstrCustomIndicesStr = strKeyArray[4];
								byte[] lbyScripStr = System.Text.Encoding.ASCII.GetBytes(lstrCustomIndicesStr);
								ProcessCustomIndexTouchlineScrip(f_objMarketWatch, lbyScripStr);
								break;
								}
							}
						}
                        break;
					case (int)enmExchange.CONTRIBUTOR_CSEEQ:
                        // One Touchline check gates both index and market-picture keys for
                        // CONTRIBUTOR_CSEEQ.
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((Int32)enmExchange.CONTRIBUTOR_CSEEQ, (Int32)eDataType.Touchline) == 0)
							continue;
						

						switch(lintTableType)
						{
								case((int)eNODifferentSegment.PRIMARY_MARKET):
								// An index key uses field 3 alone. A market-picture key also
								// passes field 4 as the symbol.
								if(lintDataType==(int)eIndexType.INDEX)
								{
									int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
									ProcessCSEEQIndexRecord(f_objMarketWatch, lintScripCode);
								}
								else if(lintDataType==(int)eTableType.MARKET_PICTURE)
								{
								int lintScripCode = System.Convert.ToInt32(strKeyArray[3]);
								byte[] lbySymbol = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
								ProcessCSEEQTouchlineScrip(f_objMarketWatch, lintScripCode, lbySymbol);
								}
								break;
						}
					break;
					case (int)ENM_TP_SEGMENT_ID.VALBERA_ACE_SEGMENT:
						switch(lintTableType)
						{
								case((int)eNODifferentSegment.PRIMARY_MARKET):
								{
								if(lintDataType != (int)eTableType.MARKET_PICTURE)
									continue;

								int lintScripCode= System.Convert.ToInt32(strKeyArray[3]);
								// The instrument type handed to the ACE handler is always 0, not
								// read from the key.
								int lintInstType=0;
								byte[] lbyDisplayInstr  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[4]);
								byte[] lbyAssetName  = System.Text.Encoding.ASCII.GetBytes(strKeyArray[5]);

								// Trailing null characters are stripped from the asset name before
								// the call. The display instrument in field 4 is passed without
								// that step.
								TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lbyAssetName);
								ProcessACEFAOTouchlineScrip(f_objMarketWatch, lintScripCode, lbyDisplayInstr, lbyAssetName, lintInstType,lintPriceArrowFlag,"");
								break;
								}

						}
					break;
					case (int)enmExchange.CONTRIBUTOR_NSEL:
						// Only NSEL_Spot keys under the spot table type are handled, with no
						// privilege lookup.
						if(lintTableType==(int)eNODifferentSegment.SPOT_MARKET)
						{
							if(lintDataType==(int)eNSEL_Spot.NSEL_Spot)
							{
								// Fields are read out of order: [3] scrip code, [5] display
								// instrument, [4] expiry date. Trailing null characters are
								// stripped from the display instrument before the call.
								int lintScripCode = Convert.ToInt32(strKeyArray[3]);
								byte[] lbyScripDisplayInstr = System.Text.Encoding.ASCII.GetBytes(strKeyArray[5]);
								int lintScripExpDate = Convert.ToInt32(strKeyArray[4]);

								TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(lbyScripDisplayInstr);

								ProcessNSELSPOTTouchlineScrip(f_objMarketWatch, lintScripCode, lintScripExpDate, lbyScripDisplayInstr);
								}
						}
					break;
				}
			}

			// The method returns 0 whenever the loop finishes. Parse errors surface as exceptions,
			// not through this return value.
			return 0;
		}
    }
}
