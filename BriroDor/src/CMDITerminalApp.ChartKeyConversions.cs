/*
 * Converts instrument keys between two pipe-separated forms: the key form, segment|instrument
 * type|fields, used for symbol lookups, and the chart key form, which adds a third message-type
 * field. Segments 34, 10, 52, 55 and 56 have their fields reordered, and segments 4, 35 and 68
 * gain or lose a trailing N field. ProcessChartKey builds the search keys a chart needs from a
 * key. GetKeyFromChartKey and GetChartKeyFromKey convert between the two forms, and
 * GetMsgTypeFromChartKey reads the third field. The two compare-key methods pass each
 * '#'-separated entry from chart key to key, through ProcessContractTypeAndGenerateKey and back,
 * and relabel it from GetSymbolInfoforChart; ReadChartDefaultSettingsFile loads a per-user XML
 * file into CUIFunctions.ChartDefaultSettings.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Configuration.Install;
using System.IO;
using System.Text;
using System.Security.Permissions;
using System.Xml;


using TickerPlant_Common;
using TickerPlant_AgriWatch;
using TickerPlant_BFX;
using TickerPlant_BSE;
using TickerPlant_BSECOM;
using TickerPlant_BSEINX;
using TickerPlant_CBOT;
using TickerPlant_CCIL;
using TickerPlant_CMOTSNews;
using TickerPlant_CME;
using TickerPlant_COMEX;
using TickerPlant_CSE;
using TickerPlant_DCE;
using TickerPlant_DGCX;
using TickerPlant_DowJonesNews;
using TickerPlant_ECOIND;
using TickerPlant_FBIL;
using TickerPlant_FIMMDA;
using TickerPlant_GBOT;
using TickerPlant_Global;
using TickerPlant_GlobalIndices;
using TickerPlant_ICE;
using TickerPlant_ICEX;
using TickerPlant_INTL_FOREX;
using TickerPlant_Insurance;
using TickerPlant_LIFFE;
using TickerPlant_LME;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NMCE;
using TickerPlant_NSE;
using TickerPlant_NSECOM;
using TickerPlant_NYMEX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_SGX;
using TickerPlant_SMX;
using TickerPlant_NorviNor;
using TickerPlant_Tullett;
using TickerPlant_TPContentsNews;
using Tickerplant_SpreadSymbol;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_TPContributors;
using TickerPlant_NSEL;
using TickerPlant_UI;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{

		/// <summary>
		/// ProcessChartKey reads this to choose the custom index chart branch and clears it at the
		/// end of every call, so a value set here affects only the next call.
		/// </summary>
		private string m_strChartType;
		/// <summary>
		/// Splits f_strChartKey on '|' (field 0 segment id, field 1 instrument type) and writes the
		/// parsed segment to f_nSegmentId. It sets f_strChartSearchKey to the key minus its first
		/// two fields, prefixed with segment|type|code, where the code depends on message type,
		/// segment and the contract flag. On entry f_strChartSearchKey may hold a one-character
		/// contract flag. It always returns 0; short or non-numeric keys throw from Convert or
		/// array indexing instead.
		/// </summary>
		public short ProcessChartKey(string f_strChartKey, int f_nMessageType, ref string f_strChartSearchKey, ref string f_strChartSearchKeyForContract, ref int f_nSegmentId)
		{
			int fl_nCheckForContract = 0;
			// A one-character search key is read as the contract flag, and a non-digit character
			// there throws FormatException. Longer values are ignored and later overwritten.
			if (f_strChartSearchKey != "" && f_strChartSearchKey.Length == 1)
			{
				fl_nCheckForContract = Convert.ToInt32(f_strChartSearchKey);
			}
			string fl_strChartKey = f_strChartKey;
			string[] fl_strarrKeyL1 = fl_strChartKey.Split('|');
			string fl_strSgmentId = fl_strarrKeyL1[0];
			f_nSegmentId = Convert.ToInt32(fl_strSgmentId);
			string fl_strType = fl_strarrKeyL1[1];
			int fl_nInstrumentTypeId = Convert.ToInt32(fl_strType);
			// Segment 34 keys need at least seven fields. Types 4 and 2 keep fields 2 to 6 in
			// order; other types move field 4 to the end, so 34|1|C|E|L|S|O becomes
			// 34|1|C|E|S|O|L. Fields past index 6 are dropped in both cases.
			if (f_nSegmentId == 34 && fl_nInstrumentTypeId != 3 && fl_nInstrumentTypeId != 5)
			{
				string fl_strCommodity = fl_strarrKeyL1[2];
				string fl_strExpiryDate = fl_strarrKeyL1[3];
				string fl_strStrikePrice = fl_strarrKeyL1[5];
				string fl_strOptionType = fl_strarrKeyL1[6];
				string fl_strLocation = fl_strarrKeyL1[4];
				if (fl_nInstrumentTypeId == 4 || fl_nInstrumentTypeId == 2)
					f_strChartKey = fl_strSgmentId + '|' + fl_strType + '|' + fl_strCommodity + '|' + fl_strExpiryDate + '|' + fl_strLocation + '|' + fl_strStrikePrice + '|' + fl_strOptionType;
				else
					f_strChartKey = fl_strSgmentId + '|' + fl_strType + '|' + fl_strCommodity + '|' + fl_strExpiryDate + '|' + fl_strStrikePrice + '|' + fl_strOptionType + '|' + fl_strLocation;
					
			}

			// Moves field 6 up to position 4, so 10|1|C|E|S|O|L becomes 10|1|C|E|L|S|O; fields
			// past index 6 are dropped and fewer than seven fields throw.
			if (f_nSegmentId == 10 && fl_nInstrumentTypeId == 1)
			{
				string fl_strCommodity = fl_strarrKeyL1[2];
				string fl_strExpiryDate = fl_strarrKeyL1[3];
				string fl_strStrikePrice = fl_strarrKeyL1[4];
				string fl_strOptionType = fl_strarrKeyL1[5];
				string fl_strLocation = fl_strarrKeyL1[6];
				f_strChartKey = fl_strSgmentId + '|' + fl_strType + '|' + fl_strCommodity + '|' + fl_strExpiryDate + '|' + fl_strLocation + '|' + fl_strStrikePrice + '|' + fl_strOptionType;
			}

			// Same reordering as segment 10, applied to every instrument type of segment 52.
			if (f_nSegmentId == 52)
			{
				string fl_strCommodity = fl_strarrKeyL1[2];
				string fl_strExpiryDate = fl_strarrKeyL1[3];
				string fl_strStrikePrice = fl_strarrKeyL1[4];
				string fl_strOptionType = fl_strarrKeyL1[5];
				string fl_strLocation = fl_strarrKeyL1[6];
				f_strChartKey = fl_strSgmentId + '|' + fl_strType + '|' + fl_strCommodity + '|' + fl_strExpiryDate + '|' + fl_strLocation + '|' + fl_strStrikePrice + '|' + fl_strOptionType;
			}

			// Applied only for message type 1, although GetKeyFromChartKey undoes the reordering
			// for segments 55 and 56 whatever the message type.
			if (f_nSegmentId == 55 && f_nMessageType == 1)
			{
				string fl_strCommodity = fl_strarrKeyL1[2];
				string fl_strExpiryDate = fl_strarrKeyL1[3];
				string fl_strStrikePrice = fl_strarrKeyL1[4];
				string fl_strOptionType = fl_strarrKeyL1[5];
				string fl_strLocation = fl_strarrKeyL1[6];
				f_strChartKey = fl_strSgmentId + '|' + fl_strType + '|' + fl_strCommodity + '|' + fl_strExpiryDate + '|' + fl_strLocation + '|' + fl_strStrikePrice + '|' + fl_strOptionType;
			}

			if (f_nSegmentId == 56 && f_nMessageType == 1)
			{
				string fl_strCommodity = fl_strarrKeyL1[2];
				string fl_strExpiryDate = fl_strarrKeyL1[3];
				string fl_strStrikePrice = fl_strarrKeyL1[4];
				string fl_strOptionType = fl_strarrKeyL1[5];
				string fl_strLocation = fl_strarrKeyL1[6];
				f_strChartKey = fl_strSgmentId + '|' + fl_strType + '|' + fl_strCommodity + '|' + fl_strExpiryDate + '|' + fl_strLocation + '|' + fl_strStrikePrice + '|' + fl_strOptionType;
			}

			// && binds tighter than ||, so the type check applies only to segment 4, while
			// segments 35 and 68 get the N field for every type. GetChartKeyFromKey appends it the
			// same way and GetKeyFromChartKey strips it.
			if (Convert.ToInt32(fl_strSgmentId) == 4 && Convert.ToInt32(fl_strType) == 2 ||
				(Convert.ToInt32(fl_strSgmentId) == 35) ||
				(Convert.ToInt32(fl_strSgmentId) == 68)
				)
			{
				f_strChartKey += "|N";
			}
			else if (Convert.ToInt32(fl_strSgmentId) == 4 && Convert.ToInt32(fl_strType) == 4)
			{
				f_strChartSearchKey = fl_strSgmentId + '|' + fl_strType + '|' + 0 + '|' + f_strChartSearchKey;
			}
			else if (Convert.ToInt32(fl_strSgmentId) == 4 && Convert.ToInt32(fl_strType) == 6)
			{
				f_strChartSearchKey = fl_strSgmentId + '|' + fl_strType + '|' + 0 + '|' + f_strChartSearchKey;
			}
			// Strips segment and type from the possibly rewritten key, so 24|1|X|Y gives X|Y; the
			// branches below prefix this remainder again with segment|type|code.
			f_strChartSearchKey = f_strChartKey.Remove(0, f_strChartKey.IndexOf('|') + 1);
			f_strChartSearchKey = f_strChartSearchKey.Remove(0, f_strChartSearchKey.IndexOf('|') + 1);
			// For message type 1 the third field is a per-segment code; other message types get 1,
			// except in the custom index chart case.
			if (f_nMessageType == 1)
			{
				if (Convert.ToInt32(fl_strSgmentId) == 24)
				{
					if (Convert.ToInt32(fl_strType) == 1)
					{
						// Reads field 9, so segment 24 type 1 keys need at least ten fields; "Y"
						// gives code 3, anything else gives 0.
						string strIsFiiOrDii = fl_strarrKeyL1[9];
						if (strIsFiiOrDii == "Y")
							f_strChartSearchKey = fl_strSgmentId + '|' + fl_strType + '|' + 3 + '|' + f_strChartSearchKey;
						else
							f_strChartSearchKey = fl_strSgmentId + '|' + fl_strType + '|' + 0 + '|' + f_strChartSearchKey;
					}
					else
					{
						f_strChartSearchKey = fl_strSgmentId + '|' + fl_strType + '|' + 0 + '|' + f_strChartSearchKey;
					}
				}
				else if (Convert.ToInt32(fl_strSgmentId) == 26)
				{
					int fl_nIndex = 0;
					string fl_strIndexIdentifier = "";
					string fl_strIndexName = "";
					// Looks up the benchmark index by type (field 2) and name (field 3) encoded as
					// ASCII, where non-ASCII characters become '?'. The name and identifier are
					// filled in only when m_nFTCode comes back nonzero, and otherwise both stay
					// empty.
					TickerPlant_FIMMDA.CTickerPlantFIMMDAScripInfo fl_objFIMMDAScripInfo = new TickerPlant_FIMMDA.CTickerPlantFIMMDAScripInfo();
					int fl_nIndexType = Convert.ToInt32(fl_strarrKeyL1[2]);
					string fl_strIndexName1 = fl_strarrKeyL1[3];
					m_objFIMMDADataInfo.GetFIMMDABenchmarkIndexScripInfo(fl_nIndexType, System.Text.Encoding.ASCII.GetBytes(fl_strIndexName1), ref fl_objFIMMDAScripInfo);
					if (fl_objFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nFTCode != 0)
					{
						fl_strIndexIdentifier = CCommonFunctions.RemoveTrailingNullChar(fl_objFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btIndexIdentifier);
						fl_strIndexName = CCommonFunctions.RemoveTrailingNullChar(fl_objFIMMDAScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btIndexName);
					}
					// Every outcome of these tests leaves fl_nIndex at 0, so for segment 26 the
					// key built below is segment|type|0|15|remainder.
					if ((fl_strIndexName == "GOI" && fl_strIndexIdentifier=="P") ||
						(fl_strIndexName == "GOI" && fl_strIndexIdentifier == "P_FRB") ||
						(fl_strIndexName == "MIBOR" && fl_strIndexIdentifier == "RT") ||
						(fl_strIndexName == "MIBID" && fl_strIndexIdentifier == "RT") ||
						(fl_strIndexName == "MITOR" && fl_strIndexIdentifier == "CT") ||
						(fl_strIndexName == "MITOR" && fl_strIndexIdentifier == "SWP") ||
						(fl_strIndexName == "MITOR" && fl_strIndexIdentifier == "INT") ||
						(fl_strIndexName == "MIFOR" && fl_strIndexIdentifier == "SD") ||
						(fl_strIndexName == "MIFOR" && fl_strIndexIdentifier == "SDP") ||
						(fl_strIndexName == "MIFOR" && fl_strIndexIdentifier == "INT") ||
						(fl_strIndexName == "MIOIS" || fl_strIndexName == "MIOCS"))
					{
						fl_nIndex = 0;
					}
					else if ((fl_strIndexName == "GOI" && fl_strIndexIdentifier == "Y") ||
						(fl_strIndexName == "GOI" && fl_strIndexIdentifier == "Y_FRB") ||
						(fl_strIndexName == "MIBOR" && fl_strIndexIdentifier == "SD") ||
						(fl_strIndexName == "MIBID" && fl_strIndexIdentifier == "SD") ||
						(fl_strIndexName == "TB" || fl_strIndexName == "CP" || (fl_strIndexName == "YC" && fl_strIndexIdentifier == "SAY")||(fl_strIndexName=="ZCYC" && fl_strIndexIdentifier=="ZC")))
					{
						fl_nIndex = 0;
					}
					f_strChartSearchKey = fl_strSgmentId + '|' + fl_strType + '|' + fl_nIndex + '|' + 15 + '|' + f_strChartSearchKey;
				}
				else if (Convert.ToInt32(fl_strSgmentId) == 42)
				{
					f_strChartSearchKey = fl_strSgmentId + '|' + fl_strType + '|' + 1 + '|' + f_strChartSearchKey;
				}
				else if (Convert.ToInt32(fl_strSgmentId) == 38)
				{
					// The marker is removed wherever it appears in the remainder and code 0 is
					// used; without it the code is 4.
					if (f_strChartSearchKey.Contains("@@@STATICCHART"))
					{
						f_strChartSearchKey = f_strChartSearchKey.Replace("@@@STATICCHART","");
						f_strChartSearchKey = fl_strSgmentId + '|' + fl_strType + '|' + 0 + '|' + f_strChartSearchKey;
					}
					else
					{
						f_strChartSearchKey = fl_strSgmentId + '|' + fl_strType + '|' + 4 + '|' + f_strChartSearchKey;
					}
				}
				else if (Convert.ToInt32(fl_strSgmentId) == 59)
				{
					f_strChartSearchKey = fl_strSgmentId + '|' + fl_strType + '|' + 0 + '|' + f_strChartSearchKey;
				}
				else if (fl_nCheckForContract == 1)
				{
					f_strChartSearchKeyForContract = fl_strSgmentId + '|' + fl_strType + '|' + 5 + '|' + f_strChartSearchKey;
					f_strChartSearchKey = fl_strSgmentId + '|' + fl_strType + '|' + 0 + '|' + f_strChartSearchKey;
				}
				else
				{
					f_strChartSearchKeyForContract = f_strChartSearchKey = fl_strSgmentId + '|' + fl_strType + '|' + 0 + '|' + f_strChartSearchKey;
				}

			}
			else if (m_strChartType == "CFrmCustomIndexChart")
			{
				if (f_nMessageType == 2)
				{
					if (fl_nCheckForContract == 1)
					{
						f_strChartSearchKeyForContract = fl_strSgmentId + '|' + fl_strType + '|' + 5 + '|' + f_strChartSearchKey;
						f_strChartSearchKey = fl_strSgmentId + '|' + fl_strType + '|' + 0 + '|' + f_strChartSearchKey;

					}
					else
					{
						f_strChartSearchKeyForContract = f_strChartSearchKey = fl_strSgmentId + '|' + fl_strType + '|' + 0 + '|' + f_strChartSearchKey;
					}
				}
			}
			else
			{
				// Example: key 4|2|X with message type 2 first becomes 4|2|X|N, then remainder
				// X|N, then 4|2|1|X|N.
				f_strChartSearchKey = fl_strSgmentId + '|' + fl_strType + '|' + 1 + '|' + f_strChartSearchKey;
			}
			// Cleared so that custom index chart mode lasts for this one call only.
			m_strChartType = "";
			return 0;
		}

		/// <summary>
		/// Turns a chart key, segment|type|msg|remainder, back into segment|type|remainder. It
		/// drops the message-type field and undoes the field reordering and the N field that
		/// GetChartKeyFromKey adds.
		/// </summary>
		private string GetKeyFromChartKey(string f_strChartKey)
		{
			string fl_strChartKey = f_strChartKey;
			string[] fl_strarrKeyL1 = fl_strChartKey.Split('|');
			string fl_strSgmentId = fl_strarrKeyL1[0];
			string fl_strType = fl_strarrKeyL1[1];
			int fl_nInstrumentTypeId = Convert.ToInt32(fl_strType);
			// Each Remove drops one leading field: segment, then type, then message type. If a
			// separator is missing, IndexOf gives -1 and Remove(0, 0) leaves the text unchanged.
			f_strChartKey = f_strChartKey.Remove(0, f_strChartKey.IndexOf('|') + 1);
			f_strChartKey = f_strChartKey.Remove(0, f_strChartKey.IndexOf('|') + 1);
			f_strChartKey = f_strChartKey.Remove(0, f_strChartKey.IndexOf('|') + 1);
			// Type 4 is kept as it is. Other types move the last field back after the second: for
			// C|E|S|O|L, strLocation is |L, removal gives C|E|S|O, and the insert at the second
			// '|' gives C|E|L|S|O. A remainder with fewer than four fields makes the insert
			// position -1 and throws.
			if (Convert.ToInt32(fl_strSgmentId) == 34 && fl_nInstrumentTypeId != 3 && fl_nInstrumentTypeId != 5 && fl_nInstrumentTypeId != 2)
			{
				if (Convert.ToInt32(fl_strType) == 4)
					f_strChartKey = f_strChartKey;
				else
				{
					string strLocation = f_strChartKey.Substring(f_strChartKey.LastIndexOf('|'));
					f_strChartKey = f_strChartKey.Remove(f_strChartKey.LastIndexOf('|'));
					f_strChartKey = f_strChartKey.Insert(f_strChartKey.IndexOf('|', f_strChartKey.IndexOf('|') + 1), strLocation);
				}

			}

			// Drops the last two characters, the |N that segment 4 type 2 chart keys end with.
			if (Convert.ToInt32(fl_strSgmentId) == 4 && Convert.ToInt32(fl_strType) == 2)
			{
				f_strChartKey = f_strChartKey.Substring(0, f_strChartKey.Length - 2);
			}
			// Drops one more leading field, such as the 15 that ProcessChartKey places after the
			// code for segment 26.
			if (Convert.ToInt32(fl_strSgmentId) == 26 && Convert.ToInt32(fl_strType) == 2)
			{
				f_strChartKey = f_strChartKey.Substring(f_strChartKey.IndexOf('|') + 1);
			}
			// Moves the third field to the end, so C|E|L|S|O becomes C|E|S|O|L. This needs at
			// least five fields and drops any beyond.
			if (Convert.ToInt32(fl_strSgmentId) == 10 && Convert.ToInt32(fl_strType) == 1)
			{
				string[] fl_strSymbolDate = f_strChartKey.Split('|');
				f_strChartKey = fl_strSymbolDate[0] + '|' + fl_strSymbolDate[1] + '|' + fl_strSymbolDate[3] + '|' + fl_strSymbolDate[4] + '|' + fl_strSymbolDate[2];

			}

			if (Convert.ToInt32(fl_strSgmentId) == 52)
			{
				string[] fl_strSymbolDate = f_strChartKey.Split('|');
				f_strChartKey = fl_strSymbolDate[0] + '|' + fl_strSymbolDate[1] + '|' + fl_strSymbolDate[3] + '|' + fl_strSymbolDate[4] + '|' + fl_strSymbolDate[2];
			}

			if (Convert.ToInt32(fl_strSgmentId) == 55)
			{
				string[] fl_strSymbolDate = f_strChartKey.Split('|');
				// The length guard leaves a one-field remainder alone; two to four fields still
				// throw on the indexing below.
				if (fl_strSymbolDate.Length > 1)
				{
					f_strChartKey = fl_strSymbolDate[0] + '|' + fl_strSymbolDate[1] + '|' + fl_strSymbolDate[3] + '|' + fl_strSymbolDate[4] + '|' + fl_strSymbolDate[2];
				}
			}

			if (Convert.ToInt32(fl_strSgmentId) == 56)
			{
				string[] fl_strSymbolDate = f_strChartKey.Split('|');
				if (fl_strSymbolDate.Length > 1)
				{
					f_strChartKey = fl_strSymbolDate[0] + '|' + fl_strSymbolDate[1] + '|' + fl_strSymbolDate[3] + '|' + fl_strSymbolDate[4] + '|' + fl_strSymbolDate[2];
				}
			}

			// Removes the last field, the N these segments carry; with no '|' left, LastIndexOf
			// returns -1 and Remove throws.
			if (Convert.ToInt32(fl_strSgmentId) == 35 || Convert.ToInt32(fl_strSgmentId) == 68)
			{
				f_strChartKey = f_strChartKey.Remove(f_strChartKey.LastIndexOf('|'));
			}


			// Puts segment and type back in front, giving the key form without a message type.
			f_strChartKey = fl_strSgmentId + '|' + fl_strType + '|' + f_strChartKey;


			return f_strChartKey;
		}

		/// <summary>
		/// Returns field 2 of a chart key, the message type as text; keys with fewer than three
		/// fields throw IndexOutOfRangeException.
		/// </summary>
		private string GetMsgTypeFromChartKey(string f_strChartKey)
		{
			string fl_strChartKey = f_strChartKey;
			string[] fl_strarrKeyL1 = fl_strChartKey.Split('|');
			return fl_strarrKeyL1[2].ToString();
		}

		/// <summary>
		/// Builds segment|type|msgType|remainder from a key, reordering fields and appending N much
		/// as ProcessChartKey does, but always with the given message type as the third field.
		/// </summary>
		public string GetChartKeyFromKey(string f_strKey, int f_nMessageType)
		{
			string fl_strKey = f_strKey;
			string[] fl_strarrKeyL1 = fl_strKey.Split('|');
			string fl_strSgmentId = fl_strarrKeyL1[0];
			int fl_nSegmentType = Convert.ToInt32(fl_strSgmentId);
			string fl_strType = fl_strarrKeyL1[1];
			string fl_strChartKey = f_strKey.Remove(0, f_strKey.IndexOf('|') + 1);
			fl_strChartKey = fl_strChartKey.Remove(0, fl_strChartKey.IndexOf('|') + 1);
			// Unlike ProcessChartKey, this reorders every type of segment 34, including 3 and 5.
			// Types 4 and 2 give C|E|L|S|O and the others C|E|S|O|L; fields past index 6 are
			// dropped, and fewer than seven fields throw.
			if (fl_nSegmentType == 34)
			{
				string fl_strCommodity = fl_strarrKeyL1[2];
				string fl_strExpiryDate = fl_strarrKeyL1[3];
				string fl_strStrikePrice = fl_strarrKeyL1[5];
				string fl_strOptionType = fl_strarrKeyL1[6];
				string fl_strLocation = fl_strarrKeyL1[4];
				fl_strChartKey = fl_strCommodity + '|' + fl_strExpiryDate + '|' + fl_strStrikePrice + '|' + fl_strOptionType + '|' + fl_strLocation;
				if (Convert.ToInt32(fl_strType) == 4 || Convert.ToInt32(fl_strType) == 2)
					fl_strChartKey = fl_strCommodity + '|' + fl_strExpiryDate + '|' + fl_strLocation  + '|' + fl_strStrikePrice + '|' + fl_strOptionType ;
			}
			// Field 6 moves to third place in the remainder. Here segments 55 and 56 are reordered
			// for any message type.
			if (fl_nSegmentType == 10 && Convert.ToInt32(fl_strType) == 1)
			{
				string fl_strCommodity = fl_strarrKeyL1[2];
				string fl_strExpiryDate = fl_strarrKeyL1[3];
				string fl_strStrikePrice = fl_strarrKeyL1[4];
				string fl_strOptionType = fl_strarrKeyL1[5];
				string fl_strLocation = fl_strarrKeyL1[6];
				fl_strChartKey = fl_strCommodity + '|' + fl_strExpiryDate + '|' + fl_strLocation + '|' + fl_strStrikePrice + '|' + fl_strOptionType;
			}

			if (fl_nSegmentType == 52)
			{
				string fl_strCommodity = fl_strarrKeyL1[2];
				string fl_strExpiryDate = fl_strarrKeyL1[3];
				string fl_strStrikePrice = fl_strarrKeyL1[4];
				string fl_strOptionType = fl_strarrKeyL1[5];
				string fl_strLocation = fl_strarrKeyL1[6];
				fl_strChartKey = fl_strCommodity + '|' + fl_strExpiryDate + '|' + fl_strLocation + '|' + fl_strStrikePrice + '|' + fl_strOptionType;
			}

			if (fl_nSegmentType == 55)
			{
				string fl_strCommodity = fl_strarrKeyL1[2];
				string fl_strExpiryDate = fl_strarrKeyL1[3];
				string fl_strStrikePrice = fl_strarrKeyL1[4];
				string fl_strOptionType = fl_strarrKeyL1[5];
				string fl_strLocation = fl_strarrKeyL1[6];
				fl_strChartKey = fl_strCommodity + '|' + fl_strExpiryDate + '|' + fl_strLocation + '|' + fl_strStrikePrice + '|' + fl_strOptionType;
			}

			if (fl_nSegmentType == 56)
			{
				string fl_strCommodity = fl_strarrKeyL1[2];
				string fl_strExpiryDate = fl_strarrKeyL1[3];
				string fl_strStrikePrice = fl_strarrKeyL1[4];
				string fl_strOptionType = fl_strarrKeyL1[5];
				string fl_strLocation = fl_strarrKeyL1[6];
				fl_strChartKey = fl_strCommodity + '|' + fl_strExpiryDate + '|' + fl_strLocation + '|' + fl_strStrikePrice + '|' + fl_strOptionType;
			}

			if ((Convert.ToInt32(fl_strSgmentId) == 4 && Convert.ToInt32(fl_strType) == 2) ||
				(Convert.ToInt32(fl_strSgmentId) == 35)||
				(Convert.ToInt32(fl_strSgmentId) == 68) 
				)
			{
				fl_strChartKey += "|N";
			}

			// Example: key 35|1|A with message type 2 gives 35|1|2|A|N.
			f_strKey = fl_strSgmentId + '|' + fl_strType + '|' + f_nMessageType.ToString() + '|' + fl_strChartKey;
			return f_strKey;
		}

		/// <summary>
		/// Rewrites a '#'-separated list of entries, each chartKey;label;contractType with an
		/// optional ;columnType. Entries with a positive contract type are rebuilt: chart key to
		/// key, then ProcessContractTypeAndGenerateKey, then back to a chart key with the original
		/// message type, plus a new label from GetSymbolInfoforChart. All other entries pass
		/// through unchanged.
		/// </summary>
		private void ProcessCompareKeysForContractType(ref string f_strCompareKeys)
		{
			string fl_strtCompareKey = f_strCompareKeys;
			string[] fl_strarrCompareKeys = fl_strtCompareKey.Split('#');
			string fl_strTempCompareKeys;
			string fl_strOutputCompareKeys = "";
			foreach (string fl_strTempCompareKey in fl_strarrCompareKeys)
			{
				fl_strTempCompareKeys = fl_strTempCompareKey;
				string[] fl_strarrCompareKeyAndExtraInfo = fl_strTempCompareKey.Split(';');
				// Entries with fewer than three parts, or a contract type of 0 or less, are copied
				// as they are. A non-numeric contract type throws, and nothing here catches it.
				if (fl_strarrCompareKeyAndExtraInfo.Length > 2)
				{
					int fl_nContractType = Convert.ToInt32(fl_strarrCompareKeyAndExtraInfo[2]);
					if (fl_nContractType > 0)
					{
						string fl_strChartKey = fl_strarrCompareKeyAndExtraInfo[0];
						string fl_strModifiedKey = GetKeyFromChartKey(fl_strChartKey);
						// Read from the original chart key before conversion, so the rebuilt key
						// keeps the same message type.
						int fl_nMsgType = Convert.ToInt32(GetMsgTypeFromChartKey(fl_strChartKey));
						ProcessContractTypeAndGenerateKey(fl_nContractType, ref fl_strModifiedKey);
						fl_strChartKey = GetChartKeyFromKey(fl_strModifiedKey, fl_nMsgType);

						int fl_nColumnType = 1;
						string fl_strColumnName = "";
						// The column type defaults to 1 (LTP) when there is no fourth part. A code
						// outside 1 to 7 leaves the column name empty, so the label ends in a
						// space.
						if (fl_strarrCompareKeyAndExtraInfo.Length > 3)
						{
							fl_nColumnType =  Convert.ToInt32(fl_strarrCompareKeyAndExtraInfo[3]);
						}
						switch (fl_nColumnType)
						{
							case 1:
								fl_strColumnName = "LTP";
								break;
							case 4:
								fl_strColumnName = "ASK";
								break;
							case 3:
								fl_strColumnName = "BID";
								break;
							case 2:
								fl_strColumnName = "LTY";
								break;
							case 5:
								fl_strColumnName = "BID YIELD";
								break;
							case 6:
								fl_strColumnName = "ASK YIELD";
								break;
							case 7:
								fl_strColumnName = "ATP";
								break;
						}
						string fl_strContractTxt = "";

						// The lookup string is the modified key, "@@" and the message type plus
						// one, for example 4|2|X@@3 for message type 2.
						GetSymbolInfoforChart(fl_strModifiedKey + "@@" + (fl_nMsgType+1), ref fl_strContractTxt);
 
          
						// Removes these symbols, shortens double spaces and uppercases. The
						// double-space Replace runs once, so three spaces in a row become two.
						fl_strContractTxt = fl_strContractTxt.Replace("-", "");
						fl_strContractTxt = fl_strContractTxt.Replace("+", "");
						fl_strContractTxt = fl_strContractTxt.Replace("*", "");
						fl_strContractTxt = fl_strContractTxt.Replace("/", "");
						fl_strContractTxt = fl_strContractTxt.Replace(".", "");
						fl_strContractTxt = fl_strContractTxt.Replace("%", "");
						fl_strContractTxt = fl_strContractTxt.Replace("^", "");
						fl_strContractTxt = fl_strContractTxt.Replace("&", "");
						fl_strContractTxt = fl_strContractTxt.Replace("|", "");
						fl_strContractTxt = fl_strContractTxt.Replace("~", "");
						fl_strContractTxt = fl_strContractTxt.Replace("(", "");
						fl_strContractTxt = fl_strContractTxt.Replace(")", "");
						fl_strContractTxt = fl_strContractTxt.Replace("  ", " ");
						fl_strContractTxt = fl_strContractTxt.ToUpper();
						// When the lookup yields no text, the old label is reused without a column
						// name; part 1 always exists because the entry has at least three parts.
						if (fl_strContractTxt == "")
						{
							if (fl_strarrCompareKeyAndExtraInfo.Length > 1)
							{
								fl_strContractTxt = fl_strarrCompareKeyAndExtraInfo[1];
							}
						}
						else
						{
							fl_strContractTxt = fl_strContractTxt + " " + fl_strColumnName;
						}
						// The rebuilt entry keeps only key, label and contract type, so a column
						// type part and any later parts are dropped.
						fl_strTempCompareKeys = fl_strChartKey + ";" + fl_strContractTxt + ";" + fl_strarrCompareKeyAndExtraInfo[2]; ;
					}
				}
				// The test is on the joined text, so empty entries at the start are dropped ("#A"
				// yields "A"). An empty entry after a non-empty one survives as a doubled '#', so
				// "A##B" stays "A##B".
				if (fl_strOutputCompareKeys == "")
				{
					fl_strOutputCompareKeys = fl_strTempCompareKeys;
				}
				else
				{
					fl_strOutputCompareKeys += '#' + fl_strTempCompareKeys;
				}
			}
			f_strCompareKeys = fl_strOutputCompareKeys;
		}

		/// <summary>
		/// Works like ProcessCompareKeysForContractType, with two differences: an empty key from
		/// ProcessContractTypeAndGenerateKey leaves the original chart key in place, and every
		/// rebuilt entry keeps its column type as a fourth part.
		/// </summary>
		private void ProcessCompareKeysForContractTypeInCustom(ref string f_strCompareKeys)
		{
			string fl_strtCompareKey = f_strCompareKeys;
			string[] fl_strarrCompareKeys = fl_strtCompareKey.Split('#');
			string fl_strTempCompareKeys;
			string fl_strOutputCompareKeys = "";
			foreach (string fl_strTempCompareKey in fl_strarrCompareKeys)
			{
				fl_strTempCompareKeys = fl_strTempCompareKey;
				string[] fl_strarrCompareKeyAndExtraInfo = fl_strTempCompareKey.Split(';');
				if (fl_strarrCompareKeyAndExtraInfo.Length > 2)
				{
					int fl_nContractType = Convert.ToInt32(fl_strarrCompareKeyAndExtraInfo[2]);
					if (fl_nContractType > 0)
					{
						string fl_strChartKey = fl_strarrCompareKeyAndExtraInfo[0];
						string fl_strModifiedKey = GetKeyFromChartKey(fl_strChartKey);
						int fl_nMsgType = Convert.ToInt32(GetMsgTypeFromChartKey(fl_strChartKey));
						ProcessContractTypeAndGenerateKey(fl_nContractType, ref fl_strModifiedKey);
						// With an empty modified key the chart key stays the original, but the
						// symbol lookup below still runs with nothing before "@@".
						if (fl_strModifiedKey != "")
						{
							fl_strChartKey = GetChartKeyFromKey(fl_strModifiedKey, fl_nMsgType);

						}

						int fl_nColumnType = 1;
						string fl_strColumnName = "";
						if (fl_strarrCompareKeyAndExtraInfo.Length > 3)
						{
							fl_nColumnType = Convert.ToInt32(fl_strarrCompareKeyAndExtraInfo[3]);
						}
						switch (fl_nColumnType)
						{
							case 1:
								fl_strColumnName = "LTP";
								break;
							case 4:
								fl_strColumnName = "ASK";
								break;
							case 3:
								fl_strColumnName = "BID";
								break;
							case 2:
								fl_strColumnName = "LTY";
								break;
							case 5:
								fl_strColumnName = "BID YIELD";
								break;
							case 6:
								fl_strColumnName = "ASK YIELD";
								break;
							case 7:
								fl_strColumnName = "ATP";
								break;
						}
						string fl_strContractTxt = "";

						GetSymbolInfoforChart(fl_strModifiedKey + "@@" + (fl_nMsgType+1), ref fl_strContractTxt);


						fl_strContractTxt = fl_strContractTxt.Replace("-", "");
						fl_strContractTxt = fl_strContractTxt.Replace("+", "");
						fl_strContractTxt = fl_strContractTxt.Replace("*", "");
						fl_strContractTxt = fl_strContractTxt.Replace("/", "");
						fl_strContractTxt = fl_strContractTxt.Replace(".", "");
						fl_strContractTxt = fl_strContractTxt.Replace("%", "");
						fl_strContractTxt = fl_strContractTxt.Replace("^", "");
						fl_strContractTxt = fl_strContractTxt.Replace("&", "");
						fl_strContractTxt = fl_strContractTxt.Replace("|", "");
						fl_strContractTxt = fl_strContractTxt.Replace("~", "");
						fl_strContractTxt = fl_strContractTxt.Replace("(", "");
						fl_strContractTxt = fl_strContractTxt.Replace(")", "");
						fl_strContractTxt = fl_strContractTxt.Replace("  ", " ");
						fl_strContractTxt = fl_strContractTxt.ToUpper();
						if (fl_strContractTxt == "")
						{
							if (fl_strarrCompareKeyAndExtraInfo.Length > 1)
							{
								fl_strContractTxt = fl_strarrCompareKeyAndExtraInfo[1];
							}
						}
						else
						{
							fl_strContractTxt = fl_strContractTxt + " " + fl_strColumnName;
						}
						// The column type written is the resolved value, so an entry that had no
						// fourth part gains ;1.
						fl_strTempCompareKeys = fl_strChartKey + ";" + fl_strContractTxt + ";" + fl_strarrCompareKeyAndExtraInfo[2] + ";" + fl_nColumnType; ;
					}
				}
				if (fl_strOutputCompareKeys == "")
				{
					fl_strOutputCompareKeys = fl_strTempCompareKeys;
				}
				else
				{
					fl_strOutputCompareKeys += '#' + fl_strTempCompareKeys;
				}
			}
			f_strCompareKeys = fl_strOutputCompareKeys;
		}

		/// <summary>
		/// Loads the DEFAULTSETTINGS element of the user's ChartDefaultSettings.dat XML file into
		/// CUIFunctions.ChartDefaultSettings and always returns 0.
		/// </summary>
		private short ReadChartDefaultSettingsFile()
		{
			try
			{
				// The file sits in a folder named after m_strUserId under the terminal's startup
				// path.
				string fl_strFileName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + "\\" + "ChartDefaultSettings.dat";
				// Cleared first, so a missing file, a missing or empty element, or any exception
				// leaves the setting empty.
				CUIFunctions.ChartDefaultSettings = "";
				XmlDocument fl_objXmlDocument = new XmlDocument();
				// With no resolver the parser does not fetch external DTDs or entities that the
				// file refers to.
				fl_objXmlDocument.XmlResolver = null;
				if (System.IO.File.Exists(fl_strFileName))
				{
					fl_objXmlDocument.LoadXml(File.ReadAllText(fl_strFileName));
					XmlElement fl_objXMLElement = (XmlElement)fl_objXmlDocument.DocumentElement;
					string fl_strXPathExpression = "DEFAULTSETTINGS";
					XmlNode fl_objXMLNode;
					// The XPath is relative to the root, so only a DEFAULTSETTINGS child of the
					// root element matches, not the root itself or a deeper element.
					fl_objXMLNode = fl_objXMLElement.SelectSingleNode(fl_strXPathExpression);
					// The test is on inner XML but the text content is stored, so any markup
					// inside the element is flattened to its text.
					if (fl_objXMLNode != null && fl_objXMLNode.InnerXml != "")
					{
						CUIFunctions.ChartDefaultSettings = fl_objXMLNode.InnerText;
					}
				}
			}
			catch (Exception)
			{
			}
			return 0;
		}
	}
}
