/*
 * Turns linked lists of Bursa Malaysia and ICE scrip records into rows of the form's
 * intraday-history grid, keeping only contracts that have not yet expired. Every method walks its
 * list node by node, builds a display name, an expiry date, a scaled strike and an option type,
 * and appends a seven-value row to m_objDataTable. Each added row also appends the caller's key to
 * m_objArrayGridViewDataList, so both collections grow together. The current date comes from the
 * m_eventGetTimeStamp handler as seconds after 1 Jan 1980, and each expiry is compared against it.
 * The four Bursa methods differ only in their segment label, while the ICE methods also differ in
 * how they build the name.
 */
using System;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_Common;
using TickerPlant_ICE;

namespace TickerPlant_UI
{
	public partial class CFrmIntradayHistory : frmUIBase
	{
		/// <summary>
		/// Lists unexpired Bursa Malaysia records under the segment label COMMODITYFAO, tagging
		/// every row it adds with f_strKey, and always returns 0. An empty list adds nothing;
		/// records whose m_nFTCode is 0 or whose expiry date is before the current date are
		/// skipped.
		/// </summary>
		private short DisplayBURSAMALAYSIACOMMODITYFAOScripInfo(CLINKLIST f_objLinkListBURSAMALAYSIACOMMODITYFAOScripInfo, string f_strKey)
		{
			string data = "";
			string scripname = "";
			string data2 = "";
			string strExpiry = "";
			string data3 = "";
			string data4 = "";
			string data5 = "";
			// Each node must be a CLorvaDexBURSAMALAYSIAScripInfo, because the cast below throws on
			// any other type.
			for (int i = 0; i < f_objLinkListBURSAMALAYSIACOMMODITYFAOScripInfo.GetNoOfNodes(); i++)
			{
				// Nodes are read by index, and the node count is fetched again on each pass of the
				// loop.
				object node = f_objLinkListBURSAMALAYSIACOMMODITYFAOScripInfo.GetNode(i);
				// Option type and strike are cleared for each node so that a blank field never
				// shows the previous record's value.
				data4 = "";
				data5 = "";
				CTickerPlantBURSAMALAYSIAScripInfo scripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
				DateTime dateTime = new DateTime(1980, 1, 1);
				DateTime dateTime2 = new DateTime(1980, 1, 1);
				strExpiry = "";
				int num = 0;
				// With no handler attached, num stays 0, so the current date is taken as 1 Jan
				// 1980 and nearly every expiry passes the filter below.
				if (this.m_eventGetTimeStamp != null)
				{
					this.m_eventGetTimeStamp(ref num);
				}
				scripInfo = (CTickerPlantBURSAMALAYSIAScripInfo)node;
				// The option type "XX" is shown as an empty column; any other value is shown with
				// its trailing null characters removed.
				if (CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType) != "XX")
				{
					data4 = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
				}
				// A strike of 0 leaves the strike column blank.
				if (scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
				{
					// Rounding to four places is applied before any scaling, so with a multiplier
					// of 0 the raw strike is shown as it is, e.g. 250 becomes "250.0000".
					double num2 = Math.Round((double)scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 1.0, 4);
					if (scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier != 0)
					{
						// The multiplier is a power-of-ten exponent that scales the strike down: a
						// strike of 12345 with multiplier 2 gives 12345 * 0.01 = 123.45, shown as
						// "123.4500".
						num2 = Math.Round((double)scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 1.0, 4) * (1.0 / Math.Pow(10.0, (double)scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier));
					}
					data5 = num2.ToString("0.0000");
				}
				string text = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
				scripname = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription);
				// Only records with a nonzero m_nFTCode reach the expiry check and the grid.
				if (scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode != 0)
				{
					// m_nExpiryDate is counted in seconds from midnight on 1 Jan 1980; for
					// example, 86400 gives 2 Jan 1980.
					DateTime dateTime3 = dateTime.AddSeconds((double)scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate);
					strExpiry = dateTime3.ToString("ddMMMyyyy").ToUpper();
					// The expiry is turned into text and parsed back, so the comparison uses only
					// the calendar date and the time of day plays no part.
					DateTime d = Convert.ToDateTime(strExpiry);
					// The timestamp from the handler uses the same 1980 base, so both dates share
					// one scale.
					dateTime2 = dateTime2.AddSeconds((double)num);
					int num5 = dateTime2.Date.CompareTo(d.Date);
					// A contract stays listed through its expiry day itself; it is dropped only
					// when the current date is after the expiry date.
					if (num5 < 0 || num5 == 0)
					{
						data = "BURSAMALAYSIA".ToString();
						scripname = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription);
						data3 = "COMMODITYFAO".ToString();
						data2 = "";
						if (CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType) != "XX")
						{
							data4 = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
						}
						// Column order is exchange, name, segment, an always-empty column, expiry,
						// strike, option type; DataRowCollection.Add throws if the table has fewer
						// than seven columns.
						this.m_objDataTable.Rows.Add(new object[]
						{
							data,
							scripname,
							data3,
							data2,
							strExpiry,
							data5,
							data4
						});
						// One key is added for each row, so every row from this call maps to the
						// same f_strKey at the matching position.
						this.m_objArrayGridViewDataList.Add(f_strKey);
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Works exactly like the COMMODITYFAO method, but labels its rows COMMODITYSPREAD; the
		/// same expiry filter, strike scaling and key handling apply.
		/// </summary>
		private short DisplayBURSAMALAYSIACOMMODITYSPREADScripInfo(CLINKLIST f_objLinkListBURSAMALAYSIACOMMODITYSPREADScripInfo, string f_strKey)
		{
			string data = "";
			string scripname = "";
			string data2 = "";
			string strExpiry = "";
			string data3 = "";
			string data4 = "";
			string data5 = "";
			for (int i = 0; i < f_objLinkListBURSAMALAYSIACOMMODITYSPREADScripInfo.GetNoOfNodes(); i++)
			{
				object node = f_objLinkListBURSAMALAYSIACOMMODITYSPREADScripInfo.GetNode(i);
				data4 = "";
				data5 = "";
				CTickerPlantBURSAMALAYSIAScripInfo scripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
				DateTime dateTime = new DateTime(1980, 1, 1);
				DateTime dateTime2 = new DateTime(1980, 1, 1);
				strExpiry = "";
				int num = 0;
				// If the handler is missing, the current date falls back to 1 Jan 1980.
				if (this.m_eventGetTimeStamp != null)
				{
					this.m_eventGetTimeStamp(ref num);
				}
				scripInfo = (CTickerPlantBURSAMALAYSIAScripInfo)node;
				if (CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType) != "XX")
				{
					data4 = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
				}
				if (scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
				{
					double num2 = Math.Round((double)scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 1.0, 4);
					if (scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier != 0)
					{
						// Example: strike 500 with multiplier 1 is scaled to 50, shown as
						// "50.0000".
						num2 = Math.Round((double)scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 1.0, 4) * (1.0 / Math.Pow(10.0, (double)scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier));
					}
					data5 = num2.ToString("0.0000");
				}
				string text = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
				scripname = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription);
				// A record with m_nFTCode of 0 is passed over, even though its strike and option
				// type have already been read.
				if (scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode != 0)
				{
					DateTime dateTime3 = dateTime.AddSeconds((double)scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate);
					strExpiry = dateTime3.ToString("ddMMMyyyy").ToUpper();
					DateTime d = Convert.ToDateTime(strExpiry);
					dateTime2 = dateTime2.AddSeconds((double)num);
					int num5 = dateTime2.Date.CompareTo(d.Date);
					// A negative or zero comparison result means the current date is on or before
					// the expiry date.
					if (num5 < 0 || num5 == 0)
					{
						data = "BURSAMALAYSIA".ToString();
						scripname = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription);
						// The segment label is the only value that differs from the other Bursa
						// methods.
						data3 = "COMMODITYSPREAD".ToString();
						data2 = "";
						if (CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType) != "XX")
						{
							data4 = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
						}
						// The row keeps the same seven-column order the other methods use.
						this.m_objDataTable.Rows.Add(new object[]
						{
							data,
							scripname,
							data3,
							data2,
							strExpiry,
							data5,
							data4
						});
						this.m_objArrayGridViewDataList.Add(f_strKey);
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Works like the other Bursa methods, listing unexpired records under the segment label
		/// FINANCIALFAO.
		/// </summary>
		private short DisplayBURSAMALAYSIAFINANCIALFAOScripInfo(CLINKLIST f_objLinkListBURSAMALAYSIAFINANCIALFAOScripInfo, string f_strKey)
		{
			string data = "";
			string scripname = "";
			string data2 = "";
			string strExpiry = "";
			string data3 = "";
			string data4 = "";
			string data5 = "";
			for (int i = 0; i < f_objLinkListBURSAMALAYSIAFINANCIALFAOScripInfo.GetNoOfNodes(); i++)
			{
				object node = f_objLinkListBURSAMALAYSIAFINANCIALFAOScripInfo.GetNode(i);
				data4 = "";
				data5 = "";
				CTickerPlantBURSAMALAYSIAScripInfo scripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
				DateTime dateTime = new DateTime(1980, 1, 1);
				DateTime dateTime2 = new DateTime(1980, 1, 1);
				strExpiry = "";
				int num = 0;
				if (this.m_eventGetTimeStamp != null)
				{
					this.m_eventGetTimeStamp(ref num);
				}
				scripInfo = (CTickerPlantBURSAMALAYSIAScripInfo)node;
				if (CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType) != "XX")
				{
					data4 = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
				}
				if (scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
				{
					// Strikes are formatted with exactly four decimals, whether or not a
					// multiplier is applied.
					double num2 = Math.Round((double)scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 1.0, 4);
					if (scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier != 0)
					{
						num2 = Math.Round((double)scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 1.0, 4) * (1.0 / Math.Pow(10.0, (double)scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier));
					}
					data5 = num2.ToString("0.0000");
					
				}

				string text = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
				scripname = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription);
				if (scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode != 0)
				{
					// Expiry is seconds after 1 Jan 1980, turned into a date and then into
					// uppercase day, month-abbreviation and year text for display.
					DateTime dateTime3 = dateTime.AddSeconds((double)scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate);
					strExpiry = dateTime3.ToString("ddMMMyyyy").ToUpper();
					DateTime d = Convert.ToDateTime(strExpiry);
					dateTime2 = dateTime2.AddSeconds((double)num);
					int num5 = dateTime2.Date.CompareTo(d.Date);
					if (num5 < 0 || num5 == 0)
					{
						data = "BURSAMALAYSIA".ToString();
						scripname = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription);
						// This label sets the segment column for every row added by this method.
						data3 = "FINANCIALFAO".ToString();
						data2 = "";
						if (CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType) != "XX")
						{
							data4 = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
						}
						this.m_objDataTable.Rows.Add(new object[]
						{
							data,
							scripname,
							data3,
							data2,
							strExpiry,
							data5,
							data4
						});
						// The key list and the row table must stay in step, because the position
						// of each key matches the row added just before it.
						this.m_objArrayGridViewDataList.Add(f_strKey);
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Works like the other Bursa methods, listing unexpired records under the segment label
		/// FINANCIALSPREAD.
		/// </summary>
		private short DisplayBURSAMALAYSIAFINANCIALSPREADScripInfo(CLINKLIST f_objLinkListBURSAMALAYSIAFINANCIALSPREADScripInfo, string f_strKey)
		{
			string data = "";
			string scripname = "";
			string data2 = "";
			string strExpiry = "";
			string data3 = "";
			string data4 = "";
			string data5 = "";
			for (int i = 0; i < f_objLinkListBURSAMALAYSIAFINANCIALSPREADScripInfo.GetNoOfNodes(); i++)
			{
				object node = f_objLinkListBURSAMALAYSIAFINANCIALSPREADScripInfo.GetNode(i);
				data4 = "";
				data5 = "";
				CTickerPlantBURSAMALAYSIAScripInfo scripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();
				DateTime dateTime = new DateTime(1980, 1, 1);
				DateTime dateTime2 = new DateTime(1980, 1, 1);
				strExpiry = "";
				int num = 0;
				if (this.m_eventGetTimeStamp != null)
				{
					this.m_eventGetTimeStamp(ref num);
				}
				scripInfo = (CTickerPlantBURSAMALAYSIAScripInfo)node;
				if (CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType) != "XX")
				{
					data4 = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
				}
				if (scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice != 0)
				{
					double num2 = Math.Round((double)scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 1.0, 4);
					if (scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier != 0)
					{
						// Example: strike 7500 with multiplier 3 gives 7500 * 0.001 = 7.5, shown
						// as "7.5000".
						num2 = Math.Round((double)scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePrice / 1.0, 4) * (1.0 / Math.Pow(10.0, (double)scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nStrikePriceMultiplier));
					}
					data5 = num2.ToString("0.0000");
				}
				string text = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btExchangeSymbol);
				scripname = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription);
				if (scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nFTCode != 0)
				{
					DateTime dateTime3 = dateTime.AddSeconds((double)scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate);
					strExpiry = dateTime3.ToString("ddMMMyyyy").ToUpper();
					DateTime d = Convert.ToDateTime(strExpiry);
					dateTime2 = dateTime2.AddSeconds((double)num);
					int num5 = dateTime2.Date.CompareTo(d.Date);
					// Contracts whose expiry date is before the current date are left out.
					if (num5 < 0 || num5 == 0)
					{
						data = "BURSAMALAYSIA".ToString();
						scripname = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btDescription);
						// Only the segment label sets these rows apart from those of the other
						// Bursa methods.
						data3 = "FINANCIALSPREAD".ToString();
						data2 = "";
						if (CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType) != "XX")
						{
							data4 = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_btOptionType);
						}
						this.m_objDataTable.Rows.Add(new object[]
						{
							data,
							scripname,
							data3,
							data2,
							strExpiry,
							data5,
							data4
						});
						this.m_objArrayGridViewDataList.Add(f_strKey);
					}
				}
			}
			return 0;
		}
	
		/// <summary>
		/// Lists unexpired ICE future records under the segment FXIDX-US; the name combines symbol,
		/// part of the exchange symbol and a session tag, and the method always returns 0.
		/// </summary>
		private short DisplayICEFAOScripInfo(CLINKLIST f_objLinkListICEFAOScripInfo, string f_strKey)
		{
			string data = "";
			string scripname = "";
			string data2 = "";
			string strExpiry = "";
			string data3 = "";
			string data4 = "";
			string data5 = "";
			for (int i = 0; i < f_objLinkListICEFAOScripInfo.GetNoOfNodes(); i++)
			{
				object node = f_objLinkListICEFAOScripInfo.GetNode(i);
				data4 = "";
				data5 = "";
				CTickerPlantICEFutureScripInfo scripInfo = new CTickerPlantICEFutureScripInfo();
				// Day and month are both 1, so parsing gives 1 Jan 1980 whether the culture reads
				// the day or the month first; this is the base for expiry and timestamp.
				DateTime d = Convert.ToDateTime("01/01/1980");
				DateTime dateTime = Convert.ToDateTime("01/01/1980");
				string text = "";
				strExpiry = "";
				double num2 = 0.0;
				int num3 = 0;
				string text2 = "";
				if (this.m_eventGetTimeStamp != null)
				{
					this.m_eventGetTimeStamp(ref num3);
				}
				// Each node must be a CLorvaDexICEFutureScripInfo, because the cast throws on any
				// other type.
				scripInfo = (CTickerPlantICEFutureScripInfo)node;
				if (CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType) != "XX")
				{
					data4 = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
				}
				if (scripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice != 0)
				{
					// The ICE multiplier is compared as a floating value and divided out: strike
					// 98765 with multiplier 2 gives 98765 / 100 = 987.65, shown as "987.6500".
					num2 = Math.Round((double)scripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / 1.0, 4);
					if (scripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier != 0.0)
					{
						num2 = Math.Round((double)scripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / 1.0, 4) / Math.Pow(10.0, scripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier);
					}
					data5 = num2.ToString("0.0000");
				}
				// Session codes map 1 to RTH, 2 to ETH and 3 to COMP; any other code leaves the
				// tag empty, so the name ends in a trailing space.
				int sessionIndicator = (int)scripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;
				switch (sessionIndicator)
				{
					case 2:
						text = "ETH";
						break;
					case 1:
						text = "RTH";
						break;
					case 3:
						text = "COMP";
						break;
				}
				string s_strFeedStatus = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
				// Keeps the text after the last colon; with no colon, LastIndexOf returns -1 and
				// the whole string is kept.
				s_strFeedStatus = s_strFeedStatus.Substring(s_strFeedStatus.LastIndexOf(':')+1);
				// Backslashes become spaces, so an exchange symbol "X:A\B" yields "A B".
				s_strFeedStatus = s_strFeedStatus.Replace("\\", " ");
				scripname = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
				// Example: symbol "ABC", trimmed exchange symbol "A B" and session 1 give "ABC A B
				// RTH".
				scripname = scripname + " " + s_strFeedStatus + " " + text;
				if (scripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode != 0)
				{
					DateTime dateTime2 = d.AddSeconds(scripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate);
					// The ICE expiry text uses spaces between day, month and year, unlike the
					// Bursa format.
					strExpiry = dateTime2.ToString("dd MMM yyyy").ToUpper();
					DateTime d2 = Convert.ToDateTime(strExpiry);
					dateTime = dateTime.AddSeconds((double)num3);
					DateTime date = dateTime.Date;
					text2 = date.ToString();
					Convert.ToDateTime(text2);
					int num5 = dateTime.Date.CompareTo(d2.Date);
					// Rows are added only when the current date is on or before the expiry date.
					if (num5 < 0 || num5 == 0)
					{
						data = "ICE".ToString();
						// The segment column for these rows is always FXIDX-US.
						data3 = "FXIDX-US";
						data2 = "";
						if (CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType) != "XX")
						{
							data4 = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
						}
					this.m_objDataTable.Rows.Add(new object[]
						{
                            data,
                            scripname,
                            data3,
                            data2,
							strExpiry,
							data5,
							data4
						});
						// Every row appended here carries the same f_strKey.
						this.m_objArrayGridViewDataList.Add(f_strKey);
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Works exactly like the FXIDX-US method, with the same name building and session tag, but
		/// labels its rows COMDTY-US.
		/// </summary>
		private short DisplayICECommodityScripInfo(CLINKLIST f_objLinkListICECommodityScripInfo, string f_strKey)
		{
			string data = "";
			string scripname = "";
			string data2 = "";
			string strExpiry = "";
			string data3 = "";
			string data4 = "";
			string data5 = "";
			for (int i = 0; i < f_objLinkListICECommodityScripInfo.GetNoOfNodes(); i++)
			{
				object node = f_objLinkListICECommodityScripInfo.GetNode(i);
				data4 = "";
				data5 = "";
				CTickerPlantICEFutureScripInfo scripInfo = new CTickerPlantICEFutureScripInfo();
				DateTime d = Convert.ToDateTime("01/01/1980");
				DateTime dateTime = Convert.ToDateTime("01/01/1980");
				string text = "";
				strExpiry = "";
				double num2 = 0.0;
				int num3 = 0;
				string text2 = "";
				if (this.m_eventGetTimeStamp != null)
				{
					this.m_eventGetTimeStamp(ref num3);
				}
				scripInfo = (CTickerPlantICEFutureScripInfo)node;
				if (CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType) != "XX")
				{
					data4 = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
				}
				if (scripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice != 0)
				{
					num2 = Math.Round((double)scripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / 1.0, 4);
					if (scripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier != 0.0)
					{
						num2 = Math.Round((double)scripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / 1.0, 4) / Math.Pow(10.0, scripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier);
					}
					data5 = num2.ToString("0.0000");
				}
				int sessionIndicator;
				// The session tag is chosen the same way as in the FXIDX-US method; any unmapped
				// code leaves it empty.
				sessionIndicator = (int)scripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;
				switch (sessionIndicator)
				{
					case 2:
						text = "ETH";
						break;
					case 1:
						text = "RTH";
						break;
					case 3:
						text = "COMP";
						break;
				}
				// The colon and backslash trimming matches the FXIDX-US method, so both ICE lists
				// build their names the same way.
				string s_strFeedStatus = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
					s_strFeedStatus = s_strFeedStatus.Substring(s_strFeedStatus.LastIndexOf(':')+1);
					s_strFeedStatus = s_strFeedStatus.Replace("\\", " ");
					scripname = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol);
					scripname = scripname + " " + s_strFeedStatus + " " + text;
					// A record with m_nFTCode of 0 gets its name built but is never added to the
					// grid.
					if (scripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode != 0)
				{
					DateTime dateTime2 = d.AddSeconds(scripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate);
					strExpiry = dateTime2.ToString("dd MMM yyyy").ToUpper();
					DateTime d2 = Convert.ToDateTime(strExpiry);
					dateTime = dateTime.AddSeconds((double)num3);
					DateTime date = dateTime.Date;
					text2 = date.ToString();
					Convert.ToDateTime(text2);
					int num5 = dateTime.Date.CompareTo(d2.Date);
					// The check includes the expiry day itself.
					if (num5 < 0 || num5 == 0)
					{
						data = "ICE".ToString();
						// The segment column for these rows is always COMDTY-US.
						data3 = "COMDTY-US";
						data2 = "";
						if (CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType) != "XX")
						{
							data4 = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
						}
						this.m_objDataTable.Rows.Add(new object[]
						{
							data,
							scripname,
							data3,
							data2,
							strExpiry,
							data5,
							data4
						});
						this.m_objArrayGridViewDataList.Add(f_strKey);
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Lists unexpired ICE future records under the segment FXIDX-EUR; unlike the other ICE
		/// methods, it uses the record's description as the name and adds no session tag.
		/// </summary>
		private short DisplayICEEUROPEFAOScripInfo(CLINKLIST f_objLinkListICEEUROPEFAOScripInfo, string f_strKey)
		{
			string data = "";
			string scripname = "";
			string data2 = "";
			string strExpiry = "";
			string data3 = "";
			string data4 = "";
			string data5 = "";
			for (int i = 0; i < f_objLinkListICEEUROPEFAOScripInfo.GetNoOfNodes(); i++)
			{
				object node = f_objLinkListICEEUROPEFAOScripInfo.GetNode(i);
				data4 = "";
				data5 = "";
				CTickerPlantICEFutureScripInfo scripInfo = new CTickerPlantICEFutureScripInfo();
				DateTime d = Convert.ToDateTime("01/01/1980");
				DateTime dateTime = Convert.ToDateTime("01/01/1980");
				strExpiry = "";
				double num2 = 0.0;
				int num3 = 0;
				if (this.m_eventGetTimeStamp != null)
				{
					this.m_eventGetTimeStamp(ref num3);
				}
				scripInfo = (CTickerPlantICEFutureScripInfo)node;
				if (CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType) != "XX")
				{
					data4 = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
				}
				if (scripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice != 0)
				{
					num2 = Math.Round((double)scripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / 1.0, 4);
					if (scripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier != 0.0)
					{
						// The strike is scaled the same way as in the other ICE methods: divided
						// by ten to the power of the multiplier.
						num2 = Math.Round((double)scripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice / 1.0, 4) / Math.Pow(10.0, scripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier);
					}
					data5 = num2.ToString("0.0000");
				}
				string s_strFeedStatus = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol);
				// The name is the description alone, with trailing null characters removed.
				scripname = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantICEFutureScripDetail.m_btDescription);
				if (scripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode != 0)
				{
					// Expiry is again seconds from 1 Jan 1980, built from the culture-parsed base
					// date.
					DateTime dateTime2 = d.AddSeconds(scripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate);
					strExpiry = dateTime2.ToString("dd MMM yyyy").ToUpper();
					DateTime d2 = Convert.ToDateTime(strExpiry);
					dateTime = dateTime.AddSeconds((double)num3);
					DateTime date = dateTime.Date;
					string text2 = date.ToString();
					Convert.ToDateTime(text2);
					int num5 = dateTime.Date.CompareTo(d2.Date);
					// Contracts whose expiry date is before the current date are skipped.
					if (num5 < 0 || num5 == 0)
					{
						data = "ICE".ToString();
						// The segment column for these rows is always FXIDX-EUR.
						data3 = "FXIDX-EUR";
						data2 = "";
						if (CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType) != "XX")
						{
							data4 = CCommonFunctions.RemoveTrailingNullChar(scripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType);
						}
						this.m_objDataTable.Rows.Add(new object[]
						{
							data,
							scripname,
							data3,
							data2,
							strExpiry,
							data5,
							data4
						});
						this.m_objArrayGridViewDataList.Add(f_strKey);
					}
				}
			}
			// The return value is 0 whether or not any rows were added.
			return 0;
		}
	}
}
