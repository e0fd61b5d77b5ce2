/*
 * Turns a pipe-delimited chart key into the search key that a chart request uses. ProcessChartKey
 * splits the key and takes its first two tokens as the segment and sub-segment ids. It returns the
 * segment through f_nSegmentId and, for several segments, reorders or truncates the remaining
 * tokens. It then drops those two leading tokens to get the search key body and prefixes the body
 * with segment, sub-segment and a mode digit. The mode digit is chosen by message type, by segment
 * and by the form field m_strChartType, which is cleared before returning so that a chart type set
 * by the caller affects one call only.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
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
using TickerPlant_ICE;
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

using Microsoft.Win32;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Both ref arguments are outputs: f_nSegmentId always receives token 0, and
        /// f_strChartSearchKey is overwritten with the built search key, so its incoming value
        /// survives only as the one-character menu setting. f_strChartKey is not ref, so assigning
        /// to it changes only the local value used to derive the search key. Returns 0 on every
        /// path that completes; non-numeric tokens or too few tokens throw from Convert.ToInt32 or
        /// from the array indexer.
        /// </summary>
        public short ProcessChartKey(string f_strChartKey, int f_nMessageType, ref string f_strChartSearchKey, ref int f_nSegmentId)
        {
            //menu item select to load chart will set the search key as 1 for instruments with only chart as functionality
            //as other hope not required for chart key

            string l_strSegment

              , l_strFSegId;
            string[] l_CChartKeytokens = new string[50];
            int l_nFSegID;
            int l_nChartMenuSetting = 0;
            // A single-character search key is a menu setting digit; a value of 1 later adds an
            // extra mode-0 prefix in the non-custom default path. A non-digit character throws
            // FormatException here, and an empty or longer key leaves the setting at 0.
            if (f_strChartSearchKey != "" && f_strChartSearchKey.Length == 1)
            {
                l_nChartMenuSetting = Convert.ToInt32(f_strChartSearchKey);
            }

            string l_strChartKey = f_strChartKey;
            // Splits on '|' (char 124). Token 0 is the segment and token 1 the sub-segment; every
            // later index used below must exist for that segment, or indexing throws
            // IndexOutOfRangeException.
            l_CChartKeytokens = l_strChartKey.Split((char)124);
            l_strSegment = l_CChartKeytokens[0];
            // The segment id is written to the caller before any branching, so it is returned even
            // for segments with no special handling; a non-numeric token 0 throws FormatException
            // here.
            f_nSegmentId = Convert.ToInt32(l_strSegment);
            l_strFSegId = l_CChartKeytokens[1];
            l_nFSegID = Convert.ToInt32(l_strFSegId);
            // Segment 66 rebuilds the key from tokens 0 to 7 in their original order, so the only
            // change is that any tokens after index 7 are dropped; at least eight tokens are
            // required.
            if (f_nSegmentId == 66)
            {
                string l_strStrikePrice, l_strOptionType, l_strExpiryDate, l_strInstrumentType, l_strFeedId, l_strKeyField4;

                l_strStrikePrice = l_CChartKeytokens[2];
                l_strOptionType = l_CChartKeytokens[3];
                l_strExpiryDate = l_CChartKeytokens[5];
                l_strInstrumentType = l_CChartKeytokens[6];
                l_strFeedId = l_CChartKeytokens[7];
                l_strKeyField4 = l_CChartKeytokens[4];
                f_strChartKey = l_strSegment + '|' + l_strFSegId + '|' + l_strStrikePrice + '|' + l_strOptionType + '|' + l_strKeyField4 + '|' + l_strExpiryDate + '|' +
                                l_strInstrumentType + '|' + l_strFeedId;
            }
            // Segment 34, except sub-segments 3 and 5, keeps tokens 0 to 6. Sub-segments 4 and 2
            // keep the original order, while 1 and any other value move token 4 to the end, e.g.
            // 34|1|A|B|C|D|E becomes 34|1|A|B|D|E|C.
            if (f_nSegmentId == 34 && l_nFSegID != 3 && l_nFSegID != 5)
            {
                string l_strStrikePrice;
                string l_strOptionType;
                string l_strInstrumentType;
                string l_strExpiryDate;
                string l_strFeedId;

                l_strStrikePrice = l_CChartKeytokens[2];
                l_strOptionType = l_CChartKeytokens[3];
                l_strExpiryDate = l_CChartKeytokens[5];
                l_strInstrumentType = l_CChartKeytokens[6];
                l_strFeedId = l_CChartKeytokens[4];

                if (l_nFSegID == 4)
                {
                    f_strChartKey = l_strSegment + '|' + l_strFSegId + '|' + l_strStrikePrice + '|' + l_strOptionType + '|' + l_strFeedId + '|' + l_strExpiryDate + '|' + l_strInstrumentType;
                }
                else if (l_nFSegID == 1)
                {
                    f_strChartKey = l_strSegment + '|' + l_strFSegId + '|' + l_strStrikePrice + '|' + l_strOptionType + '|' + l_strExpiryDate + '|' + l_strInstrumentType + '|' + l_strFeedId;
                }
                else if (l_nFSegID == 2)
                {
                    f_strChartKey = l_strSegment + '|' + l_strFSegId + '|' + l_strStrikePrice + '|' + l_strOptionType + '|' + l_strFeedId + '|' + l_strExpiryDate + '|' + l_strInstrumentType;

                }
                else
                {
                    f_strChartKey = l_strSegment + '|' + l_strFSegId + '|' + l_strStrikePrice + '|' + l_strOptionType + '|' + l_strExpiryDate + '|' + l_strInstrumentType + '|' + l_strFeedId;
                }
            }
            // Segment 10 sub-segment 1, segment 52, and segments 55 and 56 for message type 1
            // share one reordering. Token 6 moves to position 4 and tokens 4 and 5 shift right,
            // e.g. 52|1|A|B|C|D|E becomes 52|1|A|B|E|C|D; seven tokens are required.
            if (f_nSegmentId == 10 && Convert.ToInt32(l_strFSegId) == 1)
            {
                string l_strStrikePrice;
                string l_strOptionType;
                string l_strInstrumentType;
                string l_strExpiryDate;
                string l_strFeedId;

                l_strStrikePrice = l_CChartKeytokens[2];
                l_strOptionType = l_CChartKeytokens[3];
                l_strExpiryDate = l_CChartKeytokens[4];
                l_strInstrumentType = l_CChartKeytokens[5];
                l_strFeedId = l_CChartKeytokens[6];

                f_strChartKey = l_strSegment + '|' + l_strFSegId + '|' + l_strStrikePrice + '|' + l_strOptionType + '|' + l_strFeedId + '|' + l_strExpiryDate + '|' + l_strInstrumentType;
            }
            if (f_nSegmentId == 52)
            {
                string l_strStrikePrice;
                string l_strOptionType;
                string l_strInstrumentType;
                string l_strExpiryDate;
                string l_strFeedId;

                l_strStrikePrice = l_CChartKeytokens[2];
                l_strOptionType = l_CChartKeytokens[3];
                l_strExpiryDate = l_CChartKeytokens[4];
                l_strInstrumentType = l_CChartKeytokens[5];
                l_strFeedId = l_CChartKeytokens[6];

                f_strChartKey = l_strSegment + '|' + l_strFSegId + '|' + l_strStrikePrice + '|' + l_strOptionType + '|' + l_strFeedId + '|' + l_strExpiryDate + '|' + l_strInstrumentType;
            }
            if (f_nSegmentId == 55 && f_nMessageType == 1)
            {
                string l_strStrikePrice;
                string l_strOptionType;
                string l_strInstrumentType;
                string l_strExpiryDate;
                string l_strFeedId;

                l_strStrikePrice = l_CChartKeytokens[2];
                l_strOptionType = l_CChartKeytokens[3];
                l_strExpiryDate = l_CChartKeytokens[4];
                l_strInstrumentType = l_CChartKeytokens[5];
                l_strFeedId = l_CChartKeytokens[6];

                f_strChartKey = l_strSegment + '|' + l_strFSegId + '|' + l_strStrikePrice + '|' + l_strOptionType + '|' + l_strFeedId + '|' + l_strExpiryDate + '|' + l_strInstrumentType;
            }
            if (f_nSegmentId == 56 && f_nMessageType == 1)
            {
                string l_strStrikePrice;
                string l_strOptionType;
                string l_strInstrumentType;
                string l_strExpiryDate;
                string l_strFeedId;

                l_strStrikePrice = l_CChartKeytokens[2];
                l_strOptionType = l_CChartKeytokens[3];
                l_strExpiryDate = l_CChartKeytokens[4];
                l_strInstrumentType = l_CChartKeytokens[5];
                l_strFeedId = l_CChartKeytokens[6];

                f_strChartKey = l_strSegment + '|' + l_strFSegId + '|' + l_strStrikePrice + '|' + l_strOptionType + '|' + l_strFeedId + '|' + l_strExpiryDate + '|' + l_strInstrumentType;
            }



            // Because && binds tighter than ||, this is true for segment 4 sub-segment 2, and for
            // segments 35 and 68 whatever the sub-segment. The N suffix becomes the last field of
            // the search key built below.
            if (Convert.ToInt32(l_strSegment) == 4 && Convert.ToInt32(l_strFSegId) == 2 || (Convert.ToInt32(l_strSegment) == 35 || Convert.ToInt32(l_strSegment) == 68))// CDS Replay : CURRENCY or MCXSX Replay : COMMODITY  - to give nearest expiry to filter feedid
            {
                f_strChartKey = f_strChartKey + "|N";
            }
            else if (Convert.ToInt32(l_strSegment) == 4 && Convert.ToInt32(l_strFSegId) == 4)
            {
                f_strChartSearchKey = l_strSegment + '|' + l_strFSegId + '|' + '0' + '|' + f_strChartSearchKey;
            }
            else if (Convert.ToInt32(l_strSegment) == 4 && Convert.ToInt32(l_strFSegId) == 5)
            {
                f_strChartSearchKey = l_strSegment + '|' + l_strFSegId + '|' + '0' + '|' + f_strChartSearchKey;
            }
            else if (Convert.ToInt32(l_strSegment) == 4 && Convert.ToInt32(l_strFSegId) == 6)
            {
                f_strChartSearchKey = l_strSegment + '|' + l_strFSegId + '|' + '0' + '|' + f_strChartSearchKey;
            }

            // Removes everything up to and including the first two pipes, leaving the body without
            // segment and sub-segment, e.g. 52|1|A|B|E|C|D gives A|B|E|C|D. Every branch below
            // re-adds them as a prefix with a mode digit in the third field.
            f_strChartSearchKey = f_strChartKey.Remove(0, f_strChartKey.IndexOf('|') + 1);
            f_strChartSearchKey = f_strChartSearchKey.Remove(0, f_strChartSearchKey.IndexOf('|') + 1);


            // Message type 1 picks the mode digit per segment; the remaining paths depend on
            // message type 7, on the custom index chart type, or fall back to the general case.
            if (f_nMessageType == 1)
            {
                if (Convert.ToInt32(l_strSegment) == 24)
                {
                    if (Convert.ToInt32(l_strFSegId) == 1)
                    {
                        // Segment 24 sub-segment 1 needs a tenth token; a Y there selects mode 3,
                        // and anything else selects mode 0.
                        string l_strAdaptabl = l_CChartKeytokens[9];
                        if (l_strAdaptabl == "Y")
                        {
                            //Setting 3 to showing that this is a request for adaptable scrip
                            f_strChartSearchKey = l_strSegment + '|' + l_strFSegId + '|' + '3' + '|' + f_strChartSearchKey;
                        }
                        else
                        {
                            //Setting 0 to showing that this is a request for Standerd scrip
                            f_strChartSearchKey = l_strSegment + '|' + l_strFSegId + '|' + '0' + '|' + f_strChartSearchKey;
                        }
                    }
                    else
                    {
                        //Setting 0 to showing that this is a request for Standerd scrip
                        f_strChartSearchKey = l_strSegment + '|' + l_strFSegId + '|' + '0' + '|' + f_strChartSearchKey;
                    }
                }
                else if (Convert.ToInt32(l_strSegment) == 26)
                {
                    int l_nType;
                    string l_strInd = "";
                    string l_strIdf = "";
                    // Segment 26 looks up FIMMDA scrip details by the numeric code in token 2 and
                    // the ASCII bytes of the name in token 3. A returned code of 0 means no match,
                    // which leaves both comparison strings empty.
                    CTickerPlantFIMMDAScripInfo l_objFimmdaScripInfo = new CTickerPlantFIMMDAScripInfo();
                    int l_nFtCode;
                    string l_strScripName;
                    l_nFtCode = Convert.ToInt32(l_CChartKeytokens[2]);
                    l_strScripName = l_CChartKeytokens[3];

                    m_objFIMMDADataInfo.GetFIMMDABenchmarkIndexScripInfo(l_nFtCode, Encoding.ASCII.GetBytes(l_strScripName), ref l_objFimmdaScripInfo);

                    if (l_objFimmdaScripInfo.m_objTickerPlantFIMMDAScripDetail.m_nFTCode != 0)
                    {
                        l_strInd = CCommonFunctions.RemoveTrailingNullChar(l_objFimmdaScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btIndexIdentifier);
                        l_strIdf = CCommonFunctions.RemoveTrailingNullChar(l_objFimmdaScripInfo.m_objTickerPlantFIMMDAScripDetail.m_btIndexName);
                    }
                    //DataIndexvalue
                    if (l_strIdf == "GOI" && (l_strInd == "P" || (l_strIdf == "GOI" && l_strInd == "P_FRB")
                        || (l_strIdf == "MIBOR" && l_strInd == "RT") || (l_strIdf == "MIBID" && l_strInd == "RT")
                        || (l_strIdf == "MITOR" && l_strInd == "CT") || (l_strIdf == "MITOR" && l_strInd == "SWP") || (l_strIdf == "MITOR" && l_strInd == "INT")
                        || (l_strIdf == "MIFOR" && l_strInd == "SD") || (l_strIdf == "MIFOR" && l_strInd == "SDP") || (l_strIdf == "MIFOR" && l_strInd == "INT") || (l_strIdf == "MIOIS"
                        || l_strIdf == "MIOCS")))
                    {
                        l_nType = 0;
                    }
                    //DataYieldValue
                    else if (l_strIdf == "GOI" && (l_strInd == "Y" || (l_strIdf == "GOI" && l_strInd == "Y_FRB") ||
                        (l_strIdf == "MIBOR" && l_strInd == "SD") || (l_strIdf == "MIBID" && l_strInd == "SD") || l_strIdf == "TB" || l_strIdf == "CP"
                        || (l_strIdf == "YC" && l_strInd == "SAY") || (l_strIdf == "ZCYC" && l_strInd == "ZC")))
                    {
                        l_nType = 0;
                    }
                    else
                    {
                        l_nType = 0;//LastTradedPrice
                    }
                    // The search key gets a fourth field fixed at 15 after the type. l_nType is 0
                    // in each branch above, so body A|B for sub-segment 1 gives 26|1|0|15|A|B.
                    f_strChartSearchKey = l_strSegment + '|' + l_strFSegId + '|' + l_nType + '|' + 15 + '|' + f_strChartSearchKey;
                }
                else if (Convert.ToInt32(l_strSegment) == 42)
                {
                    f_strChartSearchKey = l_strSegment + '|' + l_strFSegId + '|' + '1' + '|' + f_strChartSearchKey;
                }
                else if (Convert.ToInt32(l_strSegment) == 38)
                {
                    // A @@@STATICCHART marker anywhere in the body is stripped and selects mode 0;
                    // without it, segment 38 uses mode 4.
                    if (f_strChartSearchKey.Contains("@@@STATICCHART"))
                    {
                        f_strChartSearchKey = f_strChartSearchKey.Replace("@@@STATICCHART", "");
                        f_strChartSearchKey = l_strSegment + '|' + l_strFSegId + '|' + '0' + '|' + f_strChartSearchKey;
                    }
                    else
                    {
                        f_strChartSearchKey = l_strSegment + '|' + l_strFSegId + '|' + '4' + '|' + f_strChartSearchKey;
                    }
                }
                else if (Convert.ToInt32(l_strSegment) == 59)
                {
                    f_strChartSearchKey = l_strSegment + '|' + l_strFSegId + '|' + '0' + '|' + f_strChartSearchKey;
                }
                else if (Convert.ToInt32(l_strSegment) == 67)
                {
                    // Exactly two body fields means the chart key had four tokens. In that case
                    // token 2 must parse as an integer and the key becomes
                    // segment|sub-segment|0|token2|9|token3, e.g. 67|1|5|X gives 67|1|0|5|9|X.
                    if (f_strChartSearchKey.Split('|').Length == 2)
                    {
                        int l_nIndexSearchMode = Convert.ToInt32(l_CChartKeytokens[2]);
                        //Setting 0 to showing that this is a request for Standerd scrip
                        f_strChartSearchKey = l_strSegment + '|' + l_strFSegId + '|' + '0' + '|' + l_nIndexSearchMode + '|' + 9 + '|' + l_CChartKeytokens[3];
                    }
                    else
                    {
                        f_strChartSearchKey = l_strSegment + '|' + l_strFSegId + '|' + '0' + '|' + f_strChartSearchKey;
                    }
                }
                else
                {
                    //Setting 0 to showing that this is a request for Standerd scrip
                    f_strChartSearchKey = l_strSegment + '|' + l_strFSegId + '|' + '0' + '|' + f_strChartSearchKey;
                }
            }
            else if (f_nMessageType == 7)
            {
                //Setting 0 to showing that this is a request for Standerd scrip
                f_strChartSearchKey = l_strSegment + '|' + l_strFSegId + '|' + '0' + '|' + f_strChartSearchKey;
            }
            else if (m_strChartType == "CFrmCustomIndexChart")
            {
                f_strChartSearchKey = l_strSegment + '|' + l_strFSegId + '|' + '1' + '|' + f_strChartSearchKey;
                if (Convert.ToInt32(l_strSegment) == 24)
                {
                    f_strChartSearchKey = l_strSegment + '|' + l_strFSegId + '|' + '3' + '|' + f_strChartSearchKey;
                }
                else
                {
                    f_strChartSearchKey = l_strSegment + '|' + l_strFSegId + '|' + '1' + '|' + f_strChartSearchKey;
                    if (1 == l_nChartMenuSetting)
                    {
                        f_strChartSearchKey = l_strSegment + '|' + l_strFSegId + '|' + '0' + '|' + f_strChartSearchKey;
                    }
                }
                // Clearing the chart type here and again before returning keeps the custom index
                // path from applying to the next call unless the caller sets the field again.
                m_strChartType = "";
            }
            else
            {
                // Default path for other message types: segment 24 gets mode 3 and every other
                // segment gets mode 1.
                if (Convert.ToInt32(l_strSegment) == 24)
                {
                    f_strChartSearchKey = l_strSegment + '|' + l_strFSegId + '|' + '3' + '|' + f_strChartSearchKey;
                }
                else
                {
                    f_strChartSearchKey = l_strSegment + '|' + l_strFSegId + '|' + '1' + '|' + f_strChartSearchKey;
                    // With menu setting 1, the mode-1 key is wrapped in a second mode-0 prefix.
                    // For example, body A|B for segment 5 sub-segment 1 gives 5|1|1|A|B and then
                    // 5|1|0|5|1|1|A|B.
                    if (1 == l_nChartMenuSetting)
                    {
                        f_strChartSearchKey = l_strSegment + '|' + l_strFSegId + '|' + '0' + '|' + f_strChartSearchKey;
                    }
                }
            }

            m_strChartType = "";
            // The return value carries no status; the results travel back only through the ref
            // arguments.
            return 0;
        }
    }
}
