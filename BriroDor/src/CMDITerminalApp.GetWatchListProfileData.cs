/*
 * Turns one watch-list search key into the matching scrip record and hands it to the portfolio
 * form. GetProfileData splits the key into an optional contract-type prefix and pipe-separated
 * fields. It dispatches on segment id, instrument type and security id, tests the user's privilege
 * in most branches, and asks the matching per-feed data object (m_objBSEDataInfo,
 * m_objMCXDataInfo, m_objNSEDataInfo and the rest) to fill a scrip object. In many futures
 * branches a positive contract type first swaps the key's expiry for the first, second or third
 * entry of a list raised through m_objfrmPortfolio_m_eventGetExpiry, and CheckForExpiry then
 * decides whether the scrip is fetched. The record found goes into one CLINKLIST that
 * ProcessProfileSearchInfo receives; a failure returns -1 before that hand-off.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Collections;

using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;


using System.Drawing.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_CCIL;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_UI;
using System.Data.SqlClient;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_TPContributors;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_MCX_SE;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_PRECIOUSMETAL;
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
using TickerPlant_BSEINX;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using Tickerplant_CustomIndex;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using DalvaRix;
using VelviNor;
using NorviNor;
using SelveLor;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using ContractType = TickerPlant_Common.CCommonConstants.ContractType;


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {


        /// <summary>
        /// Returns 0 in three cases: the key is empty, the key marks a blank row, or the key was
        /// fully processed. The last case includes keys that leave the list empty because the
        /// segment is unknown, the privilege is missing or the expiry flag is not 1. Returns -1
        /// when a lookup, key build or expiry check reports failure. A malformed key is not caught:
        /// a missing field throws IndexOutOfRangeException and a non-numeric one throws
        /// FormatException from Convert, so the caller gets an exception instead of a return code.
        /// </summary>
        private short GetProfileData(string f_strSearhKey)
        {
            // A null key throws NullReferenceException here. Only the exact empty string returns
            // early. A key made of spaces goes on to the split and fails in Convert.ToInt32, which
            // rejects blank text with FormatException.
            if (f_strSearhKey.CompareTo("") == 0)
            {
                return 0;
            }

            // The Blank test runs before the @@ split, so only a key that begins with Blank and
            // has no contract prefix reaches DisplayBlankItem. For example Blank3 shows a blank
            // row and returns 0 without calling ProcessProfileSearchInfo. A key such as 1@@Blank
            // instead reaches Convert.ToInt32 with the text Blank and throws FormatException.
            if (f_strSearhKey.StartsWith("Blank"))
            {
                m_objfrmPortfolio.DisplayBlankItem();
                return 0;
            }

            // These four values steer all the dispatch below: segment from field 0, instrument
            // type from field 1, security id from field 2, and contract type from the optional
            // prefix. They are also what the ContractType property and ProcessProfileSearchInfo
            // receive at the end, and no branch reassigns them.
            int nSegmentId;
            int nSecurityId;
            int nInstrumentType;
            int nContractType;
            // A key of the form 2@@9|1|1|... carries a contract type before the @@, and the part
            // after it is the ordinary pipe key. Only the first two pieces of the @@ split are
            // used, so any text after a second @@ is dropped.
            if (f_strSearhKey.Contains("@@".ToString()))
            {
                string strExp = f_strSearhKey;
                // Worked example: 2@@9|1|1|x gives nContractType 2 and leaves 9|1|1|x as the key.
                // A non-numeric prefix throws FormatException. An empty prefix, as in @@9|1, also
                // throws, because Convert.ToInt32 rejects an empty string.
                nContractType = Convert.ToInt32(strExp.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                f_strSearhKey = strExp.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
            }
            else
            {
                // Zero means the key names a fixed contract. Every near-month block below is
                // guarded by nContractType > 0 and is skipped, so the expiry and codes written in
                // the key are used as they stand.
                nContractType = 0;
            }
            // Fields 0 to 2 are shared by all branches; from field 3 on, each branch reads its own
            // layout. For 4|1|3|26 this gives segment 4, instrument type 1 and security id 3, and
            // leaves 26 as the index id read by the index branch of segment 4.
            string[] strSearhKeys = f_strSearhKey.Split('|');
            nSegmentId = Convert.ToInt32(strSearhKeys[0]);
            nInstrumentType = Convert.ToInt32(strSearhKeys[1]);
            nSecurityId = Convert.ToInt32(strSearhKeys[2]);

            // One result list serves the whole call. Each branch adds at most one node, and adds
            // none on a denied privilege, an expiry flag other than 1, or a null record. The list
            // is passed to ProcessProfileSearchInfo even when it is empty.
            CLINKLIST pScripList = new CLINKLIST();
            // Shared by reference with the lookups that report a found flag: the BSE, CCIL and CSE
            // calls. The segment 3 equity path reads it after GetBSEEQScrip and again after the
            // breadth lookup, which overwrites it.
            short snFlag = 0;
            // Segment 3 dispatches on the security id (field 2) rather than the instrument type.
            // The instrument type is parsed but is not tested in this segment.
            if (nSegmentId == 3)
            {
                switch (nSecurityId)
                {
                    // Field 3 is the scrip code. GetBSEEQScrip sets snFlag to 1 when it finds an
                    // equity scrip. Any other flag value sends the same code to the market-breadth
                    // master, so one code can resolve to either record type.
                    case 1: //BSE
                        {
                            // Privilege pair (3, 1) gates equity rows. Without it the branch adds
                            // nothing, and the call still returns 0 with an empty list. No log
                            // entry is written in that case.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1) != 0)
                            {
                                CTickerPlantBSEEQScripInfo pCTickerPlantBSEEQScripInfo = new CTickerPlantBSEEQScripInfo();
                                // A negative return is treated as a hard failure. It is logged,
                                // and -1 ends the call before ProcessProfileSearchInfo, so the
                                // portfolio form is not updated at all for this key.
                                if (m_objBSEDataInfo.GetBSEEQScrip(Convert.ToInt32(strSearhKeys[3]), ref snFlag, ref pCTickerPlantBSEEQScripInfo) < 0)
                                {
                                    CErrorLog.WriteLog
                                        (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                        , "GetProfileData()"
                                        , "GetBSEEQScrip() Failed ."
                                        , 1
                                        );
                                    return -1;
                                }
                                // Only an exact flag of 1 counts as found. A zero or any other
                                // value from the equity lookup means the code is tried as a
                                // breadth indicator instead.
                                if (snFlag == 1)
                                {
                                    if (pCTickerPlantBSEEQScripInfo != null)
                                    {
                                        pScripList.AddNode((object)pCTickerPlantBSEEQScripInfo);
                                    }
                                }
                                else
                                {
                                    // Fallback object for codes that are not plain equity scrips.
                                    // It is added only when the breadth lookup sets snFlag to 1.
                                    CTickerPlantEquityMarketBreadthIndicatorInfo pCTickerPlantBSEEQMarketBreadthIndicatorInfo =
                                        new CTickerPlantEquityMarketBreadthIndicatorInfo();
                                    // The breadth lookup reuses snFlag, so the value left by
                                    // GetBSEEQScrip is overwritten. The test below sees only this
                                    // call's result. A negative return here is fatal to the whole
                                    // call, just as for the equity lookup.
                                    if (m_objBSEDataInfo.GetBSEEQMarketBreadthMasterRecord
                                        (Convert.ToInt32(strSearhKeys[3]), ref snFlag, ref pCTickerPlantBSEEQMarketBreadthIndicatorInfo) < 0)
                                    {
                                        CErrorLog.WriteLog
                                            (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                            , "GetProfileData()"
                                            , "GetBSEEQMarketBreadthMasterRecord() Failed ."
                                            , 1
                                            );
                                        return -1;
                                    }
                                    if (snFlag == 1 && pCTickerPlantBSEEQScripInfo != null)
                                    {
                                        pScripList.AddNode((object)pCTickerPlantBSEEQMarketBreadthIndicatorInfo);
                                    }
                                }
                                
                            }
                            break;
                        }
                    // Either privilege (3, 1) or (3, 5) admits the index branch. A user holding
                    // only the second pair can therefore add index rows but not equity rows from
                    // this segment.
                    case 3: //INDICES
                        {
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1) != 0 ||
                                m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 5) != 0)
                            {
                                CTerminalGarnoTecMasterInfo pCTerminalGarnoTecMasterInfo =
                                    new CTerminalGarnoTecMasterInfo();
                                // Field 3 is the index id. The record is added only when the
                                // lookup sets snFlag to 1 and leaves the object non-null; any
                                // other flag leaves the list empty with a 0 return.
                                if (m_objBSEDataInfo.GetBSEEQIndexMasterRecord
                                    (Convert.ToInt32(strSearhKeys[3]), ref snFlag, ref pCTerminalGarnoTecMasterInfo) < 0)
                                {
                                    CErrorLog.WriteLog
                                        (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                        , "GetProfileData()"
                                        , "GetBSEEQIndexMasterRecord() Failed ."
                                        , 1
                                        );
                                    return -1;
                                }
                                if (snFlag == 1 && pCTerminalGarnoTecMasterInfo != null)
                                {
                                    pScripList.AddNode((object)pCTerminalGarnoTecMasterInfo);
                                }
                            }
                            break;
                        }
                }
            }
            else if (nSegmentId == 2)
            {
                // Segment 2 dispatches first on instrument type (1 and 2, marked FUTURE and SPOT)
                // and then on the security id. Any other combination adds nothing and falls
                // through to the final hand-off with an empty list.
                switch (nInstrumentType)
                {
                    case 1: //FUTURE
                        {
                            switch (nSecurityId)
                            {
                                case 1: //FAO
                                    {
                                        // Pair (2, 1) gates both the futures scrip branch and the
                                        // futures index branch below.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 1) != 0)
                                        {
                                            #region "get mcx fao scrip"

                                            // Key layout here: field 3 code, field 4 instrument
                                            // type, field 5 expiry, field 6 strike, field 7 option
                                            // type text. The option type is turned into ASCII
                                            // bytes because the data object takes a byte array.
                                            int nCode = Convert.ToInt32(strSearhKeys[3]);
                                            int nInstType = Convert.ToInt32(strSearhKeys[4]);
                                            int nExpiryDate = Convert.ToInt32(strSearhKeys[5]);
                                            int nStrikePrice = Convert.ToInt32(strSearhKeys[6]);
                                            // Encoding.ASCII maps any non-ASCII character to a
                                            // question mark. The option type text must therefore
                                            // be plain ASCII to match a stored contract.
                                            byte[] btOptionType = Encoding.ASCII.GetBytes(strSearhKeys[7]);

                                            SortedList pCommodityExpirylist;
                                            // Near-month resolution: the event fills a SortedList
                                            // whose keys are expiries and whose values are object
                                            // arrays. Element 0 of the chosen value replaces
                                            // nInstType, so the contract looked up may be a
                                            // different instrument from the one named in the key.
                                            if (nContractType > 0)
                                            {
                                                // Created fresh for each call and filled by
                                                // reference through the event. Its contents are read
                                                // only inside this block.
                                                pCommodityExpirylist = new SortedList();
                                                m_objfrmPortfolio_m_eventGetExpiry
                                                    (nSegmentId, nInstrumentType, nInstType.ToString(), ref pCommodityExpirylist);
                                                // SortedList keeps its keys in ascending order, so
                                                // index 0 is the smallest expiry key. Example: keys
                                                // 300, 500 and 700 give 300 for FirstNearMonth, 500
                                                // for SecondNearMonth and 700 for ThirdNearMonth.
                                                if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                                {
                                                    // With an empty list, the key's own expiry and
                                                    // instrument type stay in force, and the check below
                                                    // uses the values parsed from fields 4 and 5.
                                                    if (pCommodityExpirylist.Count > 0)
                                                    {
                                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                                        // Indexing the list by the boxed nExpiryDate finds
                                                        // the entry only when the keys are stored as Int32.
                                                        // Element 0 is turned into text and back into an
                                                        // int, so a value that is not numeric text throws
                                                        // FormatException.
                                                        nInstType = Convert.ToInt32((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                                    }
                                                }
                                                else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                                {
                                                    // Fewer than two entries leaves the key's own expiry
                                                    // unchanged; the code does not fall back to the
                                                    // first entry.
                                                    if (pCommodityExpirylist.Count > 1)
                                                    {
                                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                                        nInstType = Convert.ToInt32((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                                    }
                                                }
                                                else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                                                {
                                                    // ThirdNearMonth needs at least three entries. Any
                                                    // other positive contract type matches none of the
                                                    // three tests and leaves the parsed expiry and
                                                    // instrument type as they are.
                                                    if (pCommodityExpirylist.Count > 2)
                                                    {
                                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(2));
                                                        nInstType = Convert.ToInt32((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                                    }
                                                }
                                            }

                                            // Only the value 1 after CheckForExpiry lets the scrip
                                            // through. Starting at 0 means nothing is added unless
                                            // the check sets the flag to 1.
                                            short snExpiryFlag = 0;
                                            // Compares the chosen expiry with m_nTimeStamp for
                                            // this segment. A -1 return aborts the whole call. Any
                                            // other return with a flag other than 1 just skips the
                                            // scrip and still returns 0 with an empty list.
                                            if (-1 == CCommonFunctions.CheckForExpiry(nSegmentId, (int)m_nTimeStamp, nExpiryDate, ref snExpiryFlag))
                                            {
                                                CErrorLog.WriteLog
                                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                    , "GetProfileData()"
                                                    , "CCommonFunctions.CheckForExpiry() Failed ."
                                                    , 1
                                                    );
                                                return -1;
                                            }

                                            if (snExpiryFlag == 1)
                                            {
                                                // The data object fills this object by reference and
                                                // may replace it. The null test that follows guards
                                                // AddNode against a replacement with null.
                                                CTickerPlantMCXScripInfo pCTickerPlantMCXScripInfo = new CTickerPlantMCXScripInfo();
                                                // Argument order is code, instrument type, option
                                                // type bytes, expiry, strike. This is not the key's
                                                // field order, so a change to either side must keep
                                                // the two in step.
                                                if (m_objMCXDataInfo.GetMCXFAOScripInfo
                                                    (nCode, nInstType, btOptionType, nExpiryDate, nStrikePrice, ref pCTickerPlantMCXScripInfo) < 0)
                                                {
                                                    CErrorLog.WriteLog
                                                        (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                        , "GetProfileData()"
                                                        , "GetMCXFAOScripInfo() Failed ."
                                                        , 1
                                                        );
                                                    return -1;
                                                }
                                                if (pCTickerPlantMCXScripInfo != null)
                                                {
                                                    pScripList.AddNode((object)pCTickerPlantMCXScripInfo);
                                                }
                                            }

                                            #endregion
                                        }
                                        break;
                                    }
                                // The index branch passes the segment and instrument type along
                                // with the index id from field 3. The same GetMCXIndexMasterRecord
                                // therefore serves both the futures and the spot index branches.
                                case 3: //INDICES
                                    {
                                        // Index rows here are gated by (2, 1), the same pair as
                                        // the futures scrip branch above.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 1) != 0)
                                        {
                                            CTerminalMCXIndexMasterInfo pCTerminalMCXIndexMasterInfo =
                                                new CTerminalMCXIndexMasterInfo();
                                            if (m_objMCXDataInfo.GetMCXIndexMasterRecord
                                                (nSegmentId, nInstrumentType, Convert.ToInt32(strSearhKeys[3]),
                                                        ref pCTerminalMCXIndexMasterInfo) < 0)
                                            {
                                                CErrorLog.WriteLog
                                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                    , "GetProfileData()"
                                                    , "GetMCXIndexMasterRecord() Failed ."
                                                    , 1
                                                    );
                                                return -1;
                                            }
                                            if (pCTerminalMCXIndexMasterInfo != null)
                                            {
                                                pScripList.AddNode((object)pCTerminalMCXIndexMasterInfo);
                                            }
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    case 2://SPOT
                        {
                            switch (nSecurityId)
                            {
                                // Spot layout: field 3 token, field 4 rate unit. No expiry check
                                // or near-month resolution applies, so nContractType has no effect
                                // here apart from being passed to the portfolio at the end.
                                case 1: //FAO
                                    {
                                        // Spot scrips need pair (2, 2), while the spot index
                                        // branch below tests (2, 1).
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 2) != 0)
                                        {
                                            #region "MCX SPOT SCRIP"

                                            int nToken = Convert.ToInt32(strSearhKeys[3]);
                                            int nRateUnit = Convert.ToInt32(strSearhKeys[4]);
                                            CTickerPlantMCXScripInfo pCTickerPlantMCXScripInfo = new CTickerPlantMCXScripInfo();
                                            // Token and rate unit are all this lookup takes. A
                                            // negative return is logged under GetMCXSpotScripInfo
                                            // and ends the call with -1.
                                            if (m_objMCXDataInfo.GetMCXSpotScripInfo(nToken, nRateUnit, ref pCTickerPlantMCXScripInfo) < 0)
                                            {
                                                CErrorLog.WriteLog
                                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                    , "GetProfileData()"
                                                    , "GetMCXSpotScripInfo() Failed ."
                                                    , 1
                                                    );
                                                return -1;
                                            }
                                            if (pCTickerPlantMCXScripInfo != null)
                                            {
                                                pScripList.AddNode((object)pCTickerPlantMCXScripInfo);
                                            }

                                            #endregion
                                        }
                                        break;
                                    }
                                // Same lookup as the futures index branch, but nInstrumentType is
                                // 2 here, so the index master is queried under the spot instrument
                                // type.
                                case 3: //INDICES
                                    {
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 1) != 0)
                                        {
                                            CTerminalMCXIndexMasterInfo pCTerminalMCXIndexMasterInfo =
                                                new CTerminalMCXIndexMasterInfo();
                                            if (m_objMCXDataInfo.GetMCXIndexMasterRecord
                                                (nSegmentId, nInstrumentType, Convert.ToInt32(strSearhKeys[3]),
                                                        ref pCTerminalMCXIndexMasterInfo) < 0)
                                            {
                                                CErrorLog.WriteLog
                                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                    , "GetProfileData()"
                                                    , "GetMCXIndexMasterRecord() Failed ."
                                                    , 1
                                                    );
                                                return -1;
                                            }
                                            if (pCTerminalMCXIndexMasterInfo != null)
                                            {
                                                pScripList.AddNode((object)pCTerminalMCXIndexMasterInfo);
                                            }
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                }
            }
            else if (66 == nSegmentId)
            {
                // Segment 66 logs a missing privilege instead of skipping silently. It still
                // breaks out of the section and returns 0 with an empty list.
                switch (nInstrumentType)
                {
                    case 1: //FUTURE
                        switch (nSecurityId)
                        {
                            // Key layout: field 3 code, 4 symbol, 5 instrument name, 6 expiry, 7
                            // strike, 8 option type. Unlike segment 2, the names come before the
                            // expiry.
                            case 1: //FAO
                                #region "get Icex fao scrip"

                                // A zero result means the pair (66, 1) is not granted. The log
                                // line is then the only effect.
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(66, 1) == 0)
                                {
                                    CErrorLog.WriteLog
                                      (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                      , "GetProfileData()"
                                      , "IsUserPrivilegesAllowed() Failed."
                                      , 1
                                      );
                                }
                                else
                                {
                                    int nCode = Convert.ToInt32(strSearhKeys[3]);
                                    int nExpiryDate = Convert.ToInt32(strSearhKeys[6]);
                                    int nStrikePrice = Convert.ToInt32(strSearhKeys[7]);
                                    byte[] btOptionType = Encoding.ASCII.GetBytes(strSearhKeys[8]);
                                    byte[] btInstname = Encoding.ASCII.GetBytes(strSearhKeys[5]);
                                    byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                                    // Trailing null characters are stripped so the symbol and
                                    // instrument name can be passed as plain strings to the expiry
                                    // event. The byte arrays later given to GetICEXFAOScripInfo
                                    // keep their original form.
                                    string strsymname = CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                    string strinstname = CCommonFunctions.RemoveTrailingNullChar(btInstname);
                                    string strtmpoptiontype = CCommonFunctions.RemoveTrailingNullChar(btOptionType);

                                    // Here the event returns a plain ArrayList of expiries for the
                                    // symbol and instrument name. The loop copies each one into a
                                    // SortedList, as both key and value, to sort them in ascending
                                    // order.
                                    if (nContractType > 0)
                                    {
                                        SortedList pCommodityExpirylist = new SortedList();
                                        ArrayList expiryarray = new ArrayList();
                                        // This overload of the event takes the symbol, the
                                        // instrument name and a true flag, and fills the ArrayList
                                        // by reference.
                                        m_objfrmPortfolio_m_eventGetExpiry
                                            (strsymname, strinstname, true, ref expiryarray);
                                        for (int mp = 0; mp < expiryarray.Count; mp++)
                                        {
                                            // SortedList.Add throws ArgumentException on a
                                            // duplicate key, so the event must not return the same
                                            // expiry twice. An element that cannot be compared
                                            // with the others also throws.
                                            pCommodityExpirylist.Add(expiryarray[mp], expiryarray[mp]);
                                        }

                                        // Only the expiry is replaced in this branch. Code, strike
                                        // and option type stay as written in the key.
                                        if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                        {
                                            if (pCommodityExpirylist.Count > 0)
                                            {
                                                nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                            }
                                        }
                                        else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                        {
                                            if (pCommodityExpirylist.Count > 1)
                                            {
                                                nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                            }
                                        }
                                        else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                                        {
                                            if (pCommodityExpirylist.Count > 2)
                                            {
                                                nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(2));
                                            }
                                        }

                                    }
                                    short snExpiryFlag = 0;
                                    // The expiry check runs on both paths, with or without a
                                    // contract type, so a fixed contract in the key is still
                                    // checked before it is fetched.
                                    if (-1 == CCommonFunctions.CheckForExpiry(nSegmentId, (int)m_nTimeStamp, nExpiryDate, ref snExpiryFlag))
                                    {
                                        CErrorLog.WriteLog
                                            (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                            , "GetProfileData()"
                                            , "CCommonFunctions.CheckForExpiry() Failed ."
                                            , 1
                                            );
                                        return -1;
                                    }

                                    // A flag of 1 leads to GetICEXFAOScripInfo with the possibly
                                    // replaced expiry. Any other flag adds nothing, and the call
                                    // returns 0.
                                    if (snExpiryFlag == 1)
                                    {
                                        CTickerPlantICEXScripInfo pCTickerPlantICEXScripInfo = new CTickerPlantICEXScripInfo();
                                        // Argument order is code, option type, instrument name,
                                        // expiry, strike, symbol, which differs from the key's
                                        // field order. A negative return is logged and ends the
                                        // call with -1.
                                        if (m_objICEXDataInfo.GetICEXFAOScripInfo
                                            (nCode, btOptionType, btInstname, nExpiryDate, nStrikePrice, btSymbol,
                                                    ref pCTickerPlantICEXScripInfo) < 0)
                                        {
                                            CErrorLog.WriteLog
                                                (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                , "GetProfileData()"
                                                , "GetMCXFAOScripInfo() Failed ."
                                                , 1
                                                );
                                            return -1;
                                        }
                                        if (pCTickerPlantICEXScripInfo != null)
                                        {
                                            pScripList.AddNode((object)pCTickerPlantICEXScripInfo);
                                        }

                                    }
                                }

                                #endregion
                                break;
                        }
                        break;
                    case 2://SPOT
                        switch (nSecurityId)
                        {
                            // Spot uses the same field positions as the futures branch, but field
                            // 3 is read as a token. There is no near-month resolution or expiry
                            // check, so the parsed expiry goes straight to GetICEXSpotScripInfo.
                            case 1: //FAO
                                #region "ICEX SPOT SCRIP"
                                // Pair (66, 2) gates spot rows. A denial is logged, and the
                                // section breaks with nothing added.
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(66, 2) == 0)
                                {
                                    CErrorLog.WriteLog
                                      (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                      , "GetProfileData()"
                                      , "IsUserPrivilegesAllowed() Failed."
                                      , 1
                                      );
                                }
                                else
                                {
                                    int nToken = Convert.ToInt32(strSearhKeys[3]);
                                    int nExpiryDate = Convert.ToInt32(strSearhKeys[6]);
                                    int nStrikePrice = Convert.ToInt32(strSearhKeys[7]);
                                    byte[] btOptionType = Encoding.ASCII.GetBytes(strSearhKeys[8]);
                                    byte[] btInstname = Encoding.ASCII.GetBytes(strSearhKeys[5]);
                                    byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                                    string strsymname = CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                    string strinstname = CCommonFunctions.RemoveTrailingNullChar(btInstname);
                                    string strtmpoptiontype = CCommonFunctions.RemoveTrailingNullChar(btOptionType);

                                    CTickerPlantICEXScripInfo pCTickerPlantICEXScripInfo = new CTickerPlantICEXScripInfo();
                                    // Argument order here is token, symbol, instrument name,
                                    // expiry, strike, option type, which differs from the futures
                                    // call above.
                                    if (m_objICEXDataInfo.GetICEXSpotScripInfo(nToken, btSymbol, btInstname, nExpiryDate, nStrikePrice, btOptionType, ref pCTickerPlantICEXScripInfo) < 0)
                                    {
                                        CErrorLog.WriteLog
                                            (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                            , "GetProfileData()"
                                            , "GetICEXSpotScripInfo() Failed ."
                                            , 1
                                            );
                                        return -1;
                                    }
                                    if (pCTickerPlantICEXScripInfo != null)
                                    {
                                        pScripList.AddNode((object)pCTickerPlantICEXScripInfo);
                                    }
                                }
                                #endregion
                                break;
                        }
                        break;
                }
            }
            else if (nSegmentId == 9)
            {
                // Segment 9 has futures (instrument type 1) and spot (instrument type 2) sections.
                // Each has a scrip branch under security id 1 and an index branch under security
                // id 3.
                switch (nInstrumentType)
                {
                    case 1: //FUTURE
                        {
                            switch (nSecurityId)
                            {
                                case 1:
                                    {
                                        #region "get ncdex fao scrip"

                                        // Pair (9, 1) gates futures scrips. Denial is silent: the
                                        // region is skipped and the list stays empty.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 1) != 0)
                                        {
                                            // Key layout: field 3 instrument type, 4 symbol, 5
                                            // expiry, 6 strike, 7 option type, 9 the uqc text.
                                            // Field 8 is not read by this branch, but the key must
                                            // still have at least ten fields.
                                            int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                                            int nExpiryDate = Convert.ToInt32(strSearhKeys[5]);
                                            int nStrikePrice = Convert.ToInt32(strSearhKeys[6]);
                                            byte[] btOptionType = Encoding.ASCII.GetBytes(strSearhKeys[7]);
                                            byte[] btuqc = Encoding.ASCII.GetBytes(strSearhKeys[9]);
                                            short snExpiryFlag = 0;

                                            // Set only when a contract type is given. It holds the
                                            // uqc text without trailing nulls and names the
                                            // contract for the expiry lookup.
                                            string str_scrp_ansi_name;

                                            int nSpace = strSearhKeys[9].Length;

                                            // Each list entry's element 0 replaces the uqc bytes.
                                            // A near-month request can therefore point the lookup
                                            // at a different underlying code as well as a
                                            // different expiry.
                                            if (nContractType > 0)
                                            {
                                                str_scrp_ansi_name = CCommonFunctions.RemoveTrailingNullChar(btuqc);

                                                SortedList pCommodityExpirylist = new SortedList();
                                                m_objfrmPortfolio_m_eventGetExpiry(nSegmentId, nInstrumentType, str_scrp_ansi_name, ref pCommodityExpirylist);

                                                if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                                {
                                                    if (pCommodityExpirylist.Count > 0)
                                                    {
                                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                                        // Example: with keys 400 and 600 and FirstNearMonth,
                                                        // nExpiryDate becomes 400 and btuqc becomes the
                                                        // ASCII bytes of element 0 stored under key 400.
                                                        btuqc = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                                    }
                                                }
                                                else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                                {
                                                    if (pCommodityExpirylist.Count > 1)
                                                    {
                                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                                        btuqc = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                                    }
                                                }
                                                else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                                                {
                                                    if (pCommodityExpirylist.Count > 2)
                                                    {
                                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(2));
                                                        btuqc = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                                    }
                                                }
                                            }
                                            // Runs on every path through this branch, with or
                                            // without near-month resolution. A key whose expiry
                                            // fails the check adds nothing.
                                            if (-1 == CCommonFunctions.CheckForExpiry(nSegmentId, (int)m_nTimeStamp, nExpiryDate, ref snExpiryFlag))
                                            {
                                                CErrorLog.WriteLog
                                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                    , "GetProfileData()"
                                                    , "CCommonFunctions.CheckForExpiry() Failed ."
                                                    , 1
                                                    );
                                                return -1;
                                            }

                                            if (snExpiryFlag == 1)
                                            {
                                                CTickerPlantNCDEXScripInfo pCTickerPlantNCDEXScripInfo = new CTickerPlantNCDEXScripInfo();
                                                // Field 3 is passed as the instrument type argument.
                                                // nInstrumentType from field 1 is used only for
                                                // dispatch and for the expiry event.
                                                if (m_objNCDEXDataInfo.GetNCDEXFAOScripInfo
                                                    (nInstrumentType1, btSymbol, nExpiryDate, nStrikePrice, btOptionType, btuqc,
                                                            ref pCTickerPlantNCDEXScripInfo) < 0)
                                                {
                                                    CErrorLog.WriteLog
                                                        (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                        , "GetProfileData()"
                                                        , "GetNCDEXFAOScripInfo() Failed ."
                                                        , 1
                                                        );
                                                    return -1;
                                                }
                                                if (pCTickerPlantNCDEXScripInfo != null)
                                                {
                                                    pScripList.AddNode((object)pCTickerPlantNCDEXScripInfo);
                                                }
                                            }

                                        }

                                        #endregion

                                        break;
                                    }
                                // Index branch: field 3 is the index id and the privilege pair is
                                // (9, 1). No expiry logic applies.
                                case 3: //INDICES
                                    {
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 1) != 0)
                                        {
                                            int nIndexId = Convert.ToInt32(strSearhKeys[3]);
                                            CTickerPlantNCDEXIndexMasterInfo pCTickerPlantNCDEXIndexMasterInfo = new CTickerPlantNCDEXIndexMasterInfo();
                                            // Segment and instrument type go with the index id, so
                                            // the same method serves this futures branch and the
                                            // spot index branch below.
                                            if (m_objNCDEXDataInfo.GetNCDEXIndexMasterRecord
                                                (nSegmentId, nInstrumentType, nIndexId,
                                                        ref pCTickerPlantNCDEXIndexMasterInfo) < 0)
                                            {
                                                CErrorLog.WriteLog
                                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                    , "GetProfileData()"
                                                    , "GetNCDEXIndexMasterRecord() Failed ."
                                                    , 1
                                                    );
                                                return -1;
                                            }
                                            if (pCTickerPlantNCDEXIndexMasterInfo != null)
                                            {
                                                pScripList.AddNode((object)pCTickerPlantNCDEXIndexMasterInfo);
                                            }
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    case 2://SPOT
                        {
                            switch (nSecurityId)
                            {
                                case 1:
                                    {
                                        // Spot scrip under pair (9, 2): field 3 instrument type,
                                        // field 4 uqc. There is no expiry or contract handling.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 2) != 0)
                                        {
                                            int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                                            byte[] btuqc = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                                            CTickerPlantNCDEXScripInfo pCTickerPlantNCDEXScripInfo = new CTickerPlantNCDEXScripInfo();

                                            // A failed spot lookup is logged and ends the call
                                            // with -1.
                                            if (m_objNCDEXDataInfo.GetNCDEXSpotScripInfo
                                                (nInstrumentType1, btuqc, ref pCTickerPlantNCDEXScripInfo) < 0)
                                            {

                                                CErrorLog.WriteLog
                                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                    , "GetProfileData()"
                                                    , "GetNCDEXSpotScripInfo() Failed . "
                                                    , 1
                                                    );
                                                return -1;
                                            }
                                            if (pCTickerPlantNCDEXScripInfo != null)
                                            {
                                                pScripList.AddNode((object)pCTickerPlantNCDEXScripInfo);
                                            }

                                        }
                                        break;
                                    }

                                // The spot index branch tests the futures pair (9, 1) and queries
                                // the index master with instrument type 2.
                                case 3: //INDICES
                                    {
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 1) != 0)
                                        {
                                            int nIndexId = Convert.ToInt32(strSearhKeys[3]);
                                            CTickerPlantNCDEXIndexMasterInfo pCTickerPlantNCDEXIndexMasterInfo = new CTickerPlantNCDEXIndexMasterInfo();
                                            if (m_objNCDEXDataInfo.GetNCDEXIndexMasterRecord
                                                (nSegmentId, nInstrumentType, nIndexId,
                                                        ref pCTickerPlantNCDEXIndexMasterInfo) < 0)
                                            {
                                                CErrorLog.WriteLog
                                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                    , "GetProfileData()"
                                                    , "GetNCDEXIndexMasterRecord() Failed ."
                                                    , 1
                                                    );
                                                return -1;
                                            }
                                            if (pCTickerPlantNCDEXIndexMasterInfo != null)
                                            {
                                                pScripList.AddNode((object)pCTickerPlantNCDEXIndexMasterInfo);
                                            }
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                }
            }
            else if (nSegmentId == 5)
            {
                // Segment 5 has no switch. Only instrument type 1 is handled, and the security id
                // is not tested.
                if (nInstrumentType == 1)
                {
                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(5, 1) != 0)
                    {
                        // Field 3 instrument type and field 4 uqc are all the COMEX lookup takes.
                        // nExpiryDate starts at 0 and serves only as the key that reads the
                        // replacement uqc.
                        int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                        byte[] btuqc = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                        int nExpiryDate = 0;
                        if (nContractType > 0)
                        {
                            System.String str_scrp_ansi_name = CCommonFunctions.RemoveTrailingNullChar(btuqc);
                            SortedList pCommodityExpirylist = new SortedList();
                            // This overload of the expiry event also takes the field 3 instrument
                            // type, so the list is scoped to that type as well as to the uqc name.
                            m_objfrmPortfolio_m_eventGetExpiry(nSegmentId, nInstrumentType, str_scrp_ansi_name, nInstrumentType1, ref pCommodityExpirylist);
                            if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                            {
                                if (pCommodityExpirylist.Count > 0)
                                {
                                    nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                    // Example: keys 21 and 22 with FirstNearMonth set nExpiryDate
                                    // to 21 and replace btuqc with the text of element 0 stored
                                    // under 21.
                                    btuqc = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                }
                            }
                            else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                            {
                                if (pCommodityExpirylist.Count > 1)
                                {
                                    nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                    btuqc = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                }
                            }
                            else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                            {
                                if (pCommodityExpirylist.Count > 2)
                                {
                                    nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(2));
                                    btuqc = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                }
                            }
                        }
                        // No expiry check is made in this segment. The record for the given or
                        // replaced uqc is fetched directly.
                        CTickerPlantCOMEXScripInfo pCTickerPlantCOMEXScripInfo = new CTickerPlantCOMEXScripInfo();
                        if (m_objCOMEXDataInfo.GetCOMEXFAOScripInfo
                            (nInstrumentType1, btuqc, ref pCTickerPlantCOMEXScripInfo) < 0)
                        {
                            CErrorLog.WriteLog
                                (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                , "GetProfileData()"
                                , "GetCOMEXFAOScripInfo() Failed ."
                                , 1
                                );
                            return -1;
                        }
                        if (pCTickerPlantCOMEXScripInfo != null)
                        {
                            pScripList.AddNode((object)pCTickerPlantCOMEXScripInfo);
                        }

                    }
                }
            }
            else if (nSegmentId == 8)
            {
                // Segment 8 mirrors segment 5 under pair (8, 1). The chosen list key is held in
                // nInstrumentId, and only the uqc taken from element 0 is passed on.
                if (nInstrumentType == 1)
                {
                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(8, 1) != 0)
                    {
                        int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                        int nInstrumentId = 0;
                        byte[] btuqc = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                        if (nContractType > 0)
                        {
                            System.String str_scrp_ansi_name = CCommonFunctions.RemoveTrailingNullChar(btuqc);
                            SortedList pCommodityExpirylist = new SortedList();
                            // Same overload as segment 5: segment, instrument type, stripped uqc
                            // name and field 3 instrument type.
                            m_objfrmPortfolio_m_eventGetExpiry(nSegmentId, nInstrumentType, str_scrp_ansi_name, nInstrumentType1, ref pCommodityExpirylist);
                            if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                            {
                                if (pCommodityExpirylist.Count > 0)
                                {
                                    // Example: keys 11 and 12 with SecondNearMonth would pick 12;
                                    // with FirstNearMonth, nInstrumentId becomes 11 and btuqc the
                                    // text of element 0 under 11.
                                    nInstrumentId = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                    btuqc = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nInstrumentId])[0]).ToString());
                                }
                            }
                            else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                            {
                                if (pCommodityExpirylist.Count > 1)
                                {
                                    nInstrumentId = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                    btuqc = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nInstrumentId])[0]).ToString());
                                }
                            }
                            else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                            {
                                if (pCommodityExpirylist.Count > 2)
                                {
                                    nInstrumentId = Convert.ToInt32(pCommodityExpirylist.GetKey(2));
                                    btuqc = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nInstrumentId])[0]).ToString());
                                }
                            }
                        }
                        // As in segment 5 there is no expiry check, so the NYMEX lookup runs for
                        // whichever uqc is current.
                        CTickerPlantNYMEXScripInfo pCTickerPlantNYMEXScripInfo = new CTickerPlantNYMEXScripInfo();
                        if (m_objNYMEXDataInfo.GetNYMEXFAOScripInfo
                            (nInstrumentType1, btuqc, ref pCTickerPlantNYMEXScripInfo) < 0)
                        {
                            CErrorLog.WriteLog
                                (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                , "GetProfileData()"
                                , "GetNYMEXFAOScripInfo() Failed ."
                                , 1
                                );
                            return -1;
                        }
                        if (pCTickerPlantNYMEXScripInfo != null)
                        {
                            pScripList.AddNode((object)pCTickerPlantNYMEXScripInfo);
                        }
                    }
                }
            }
            else if (nSegmentId == 4)
            {
                // Segment 4 splits on instrument type. Type 1 covers equity and indices by
                // security id, types 2 and 8 cover futures and spreads, and types 4, 5 and 6 each
                // have one scrip branch under security id 1.
                switch (nInstrumentType)
                {
                    case 1:
                        {
                            switch (nSecurityId)
                            {
                                case 1: //eq
                                    {
                                        // Pair (4, 1) gates equity rows. Field 3 is the code and
                                        // field 4 the symbol.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1) != 0)
                                        {
                                            int nCode = Convert.ToInt32(strSearhKeys[3]);
                                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                                            CTickerPlantNSEEQScripInfo pCTickerPlantNSEEQScripInfo =
                                                new CTickerPlantNSEEQScripInfo();
                                            // A failed equity lookup is not an error yet. The same
                                            // code and symbol are tried against the market-breadth
                                            // master, and only when that also fails does the call
                                            // log and return -1. The byte N passed as third
                                            // argument is fixed for this call.
                                            if (m_objNSEDataInfo.GetNSEEQScrip
                                                (nCode, btSymbol, (byte)('N'), ref pCTickerPlantNSEEQScripInfo) < 0)
                                            {
                                                CTickerPlantEquityMarketBreadthIndicatorInfo pCTickerPlantEquityMarketBreadthIndicatorInfo =
                                                    new CTickerPlantEquityMarketBreadthIndicatorInfo();
                                                if (m_objNSEDataInfo.GetNSEEQMarketBreadthMasterRecord
                                                    (Convert.ToInt32(strSearhKeys[3]), btSymbol,
                                                            ref pCTickerPlantEquityMarketBreadthIndicatorInfo) < 0)
                                                {
                                                    CErrorLog.WriteLog
                                                        (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                        , "GetProfileData()"
                                                        , "GetNSEEQScrip() Failed ."
                                                        , 1
                                                        );
                                                    return -1;
                                                }
                                                // The breadth record is added in place of the equity
                                                // scrip, so the portfolio may receive either type
                                                // for this segment and instrument type.
                                                if (pCTickerPlantEquityMarketBreadthIndicatorInfo != null)
                                                {
                                                    pScripList.AddNode((object)
                                                        (pCTickerPlantEquityMarketBreadthIndicatorInfo));
                                                }

                                            }
                                            else
                                            {
                                                if (pCTickerPlantNSEEQScripInfo != null)
                                                {
                                                    pScripList.AddNode((object)
                                                    (pCTickerPlantNSEEQScripInfo));
                                                }
                                            }

                                        }
                                        break;
                                    }
                                case 3: //INDICES
                                    {
                                        // Either (4, 1) or (4, 7) admits index rows, and field 3
                                        // is the index id.
                                        if ((m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1) != 0) ||
                                            (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 7) != 0))
                                        {
                                            int nIndexId = Convert.ToInt32(strSearhKeys[3]);
                                            CTickerPlantNSEEQIndexMasterInfo pCTickerPlantNSEEQIndexMasterInfo =
                                                new CTickerPlantNSEEQIndexMasterInfo();
                                            // Failure of the index lookup is logged under the
                                            // GetNSEEQScrip name, and the call ends with -1.
                                            if (m_objNSEDataInfo.GetNSEIndexMasterRecord
                                                (nSegmentId, nInstrumentType, nIndexId,
                                                        ref pCTickerPlantNSEEQIndexMasterInfo) < 0)
                                            {
                                                CErrorLog.WriteLog
                                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                    , "GetProfileData()"
                                                    , "GetNSEEQScrip() Failed ."
                                                    , 1
                                                    );
                                                return -1;
                                            }
                                            if (pCTickerPlantNSEEQIndexMasterInfo != null)
                                            {
                                                pScripList.AddNode((object)
                                                (pCTickerPlantNSEEQIndexMasterInfo));

                                            }
                                        }
                                        break;
                                    }

                            }
                            break;
                        }
                    case 2: //fao
                        {
                            // Layout: field 3 instrument type, 4 symbol, 5 expiry, 6 strike, 7
                            // option type. The symbol text itself, not stripped of nulls, names
                            // the contract for the expiry event.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 2) != 0)
                            {
                                int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                                byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                                int nExpiryDate = Convert.ToInt32(strSearhKeys[5]);
                                int nStrikePrice = Convert.ToInt32(strSearhKeys[6]);
                                byte[] btOptionType = Encoding.ASCII.GetBytes(strSearhKeys[7]);
                                string str_scrp_ansi_name;
                                str_scrp_ansi_name = strSearhKeys[4].ToString();
                                // This branch gets an ArrayList instead of a SortedList, so
                                // position 0, 1 or 2 is taken in the order the event returned it.
                                // Nothing is sorted here. Example: [900, 700] with FirstNearMonth
                                // picks 900.
                                if (nContractType > 0)
                                {
                                    ArrayList expiryArray = new ArrayList();

                                    m_objfrmPortfolio_m_eventGetExpiry
                                        (nSegmentId, nInstrumentType, str_scrp_ansi_name, nInstrumentType1, ref expiryArray);
                                    if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                    {
                                        if (expiryArray.Count > 0)
                                        {
                                            nExpiryDate = Convert.ToInt32(expiryArray[0]);
                                        }
                                    }
                                    else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                    {
                                        if (expiryArray.Count > 1)
                                        {
                                            nExpiryDate = Convert.ToInt32(expiryArray[1]);
                                        }
                                    }
                                    else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                                    {
                                        if (expiryArray.Count > 2)
                                        {
                                            nExpiryDate = Convert.ToInt32(expiryArray[2]);
                                        }
                                    }
                                }
                                // There is no CheckForExpiry in this branch. The possibly replaced
                                // expiry goes straight to GetNSEFAOScrip.
                                CTickerPlantNSEFAOScripInfo pCTickerPlantNSEFAOScripInfo = new CTickerPlantNSEFAOScripInfo();
                                if (m_objNSEDataInfo.GetNSEFAOScrip
                                    (nInstrumentType1, btSymbol, nExpiryDate, nStrikePrice, btOptionType,
                                            ref pCTickerPlantNSEFAOScripInfo) < 0)
                                {
                                    CErrorLog.WriteLog
                                        (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                        , "GetProfileData()"
                                        , "GetNSEFAOScrip() Failed ."
                                        , 1
                                        );
                                    return -1;
                                }
                                if (pCTickerPlantNSEFAOScripInfo != null)
                                {
                                    pScripList.AddNode((object)
                                    (pCTickerPlantNSEFAOScripInfo));

                                }
                            }
                            break;
                        }
                    case 8: //fao
                        {
                            // Spreads reuse the futures privilege pair (4, 2).
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 2) != 0)
                            {
                                // Spread key: fields 3 to 7 describe the first leg as in case 2,
                                // and fields 8 to 12 the second leg. A key with fewer than 13
                                // fields throws IndexOutOfRangeException.
                                int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                                byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                                int nExpiryDate = Convert.ToInt32(strSearhKeys[5]);
                                int nStrikePrice = Convert.ToInt32(strSearhKeys[6]);
                                byte[] btOptionType = Encoding.ASCII.GetBytes(strSearhKeys[7]);
                                string str_scrp_ansi_name;
                                str_scrp_ansi_name = strSearhKeys[4].ToString();
                                if (nContractType > 0)
                                {
                                    ArrayList expiryArray = new ArrayList();

                                    m_objfrmPortfolio_m_eventGetExpiry
                                        (nSegmentId, nInstrumentType, str_scrp_ansi_name, nInstrumentType1, ref expiryArray);
                                    if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                    {
                                        if (expiryArray.Count > 0)
                                        {
                                            nExpiryDate = Convert.ToInt32(expiryArray[0]);
                                        }
                                    }
                                    else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                    {
                                        if (expiryArray.Count > 1)
                                        {
                                            nExpiryDate = Convert.ToInt32(expiryArray[1]);
                                        }
                                    }
                                    else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                                    {
                                        if (expiryArray.Count > 2)
                                        {
                                            nExpiryDate = Convert.ToInt32(expiryArray[2]);
                                        }
                                    }
                                }

                                // Near-month resolution only touches the first leg's expiry. The
                                // second leg is read exactly as written in fields 8 to 12.
                                int nInstrumentType2 = Convert.ToInt32(strSearhKeys[8]);
                                byte[] btSymbol1 = Encoding.ASCII.GetBytes(strSearhKeys[9]);
                                int nExpiryDate1 = Convert.ToInt32(strSearhKeys[10]);
                                int nStrikePrice1 = Convert.ToInt32(strSearhKeys[11]);
                                byte[] btOptionType1 = Encoding.ASCII.GetBytes(strSearhKeys[12]);

                                CTickerPlantNSEFAOASpreadScripInfo pCTickerPlantNSEFAOASpreadScripInfo = new CTickerPlantNSEFAOASpreadScripInfo();
                                // Both legs go to one call, which fills a single spread object.
                                // That one node is what the portfolio receives.
                                if (m_objNSEDataInfo.GetNSEFAOSpreadScrip
                                    (nInstrumentType1, btSymbol, nExpiryDate, nStrikePrice, btOptionType, nInstrumentType2, btSymbol1,
                                    nExpiryDate1, nStrikePrice1, btOptionType1, ref pCTickerPlantNSEFAOASpreadScripInfo) < 0)
                                {
                                    CErrorLog.WriteLog
                                        (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                        , "GetProfileData()"
                                        , "GetNSEFAOScrip() Failed ."
                                        , 1
                                        );
                                    return -1;
                                }
                                if (pCTickerPlantNSEFAOASpreadScripInfo != null)
                                {
                                    pScripList.AddNode((object)
                                    (pCTickerPlantNSEFAOASpreadScripInfo));

                                }
                            }
                            break;
                        }
                    case 4:
                        {
                            // Pair (4, 4) is tested before the security id switch. Only security
                            // id 1 has a branch, which reads the code from field 3 and the symbol
                            // from field 4.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 4) != 0)
                            {
                                switch (nSecurityId)
                                {
                                    case 1: //WDM
                                        {
                                            int nCode = Convert.ToInt32(strSearhKeys[3]);
                                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                                            CTickerPlantNSEWDMScripInfo pCTickerPlantNSEWDMScripInfo = new CTickerPlantNSEWDMScripInfo();
                                            if (m_objNSEDataInfo.GetNSEWDMScrip(nCode, btSymbol, ref pCTickerPlantNSEWDMScripInfo) < 0)
                                            {
                                                CErrorLog.WriteLog
                                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                    , "GetProfileData()"
                                                    , "GetNSEWDMScrip() Failed ."
                                                    , 1
                                                    );
                                                return -1;
                                            }
                                            if (pCTickerPlantNSEWDMScripInfo != null)
                                            {
                                                pScripList.AddNode((object)(pCTickerPlantNSEWDMScripInfo));

                                            }

                                            break;
                                        }
                                }
                            }
                            break;
                        }
                    case 5:
                        {
                            // Same shape as case 4 but under pair (4, 5): code and symbol only,
                            // with GetNSECORPBONDScrip as the lookup.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 5) != 0)
                            {
                                switch (nSecurityId)
                                {
                                    case 1: //CORPBOND
                                        {
                                            int nCode = Convert.ToInt32(strSearhKeys[3]);
                                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                                            CTickerPlantNSECORPBONDScripInfo pCTickerPlantNSECORPBONDScripInfo = new CTickerPlantNSECORPBONDScripInfo();
                                            if (m_objNSEDataInfo.GetNSECORPBONDScrip(nCode, btSymbol, ref pCTickerPlantNSECORPBONDScripInfo) < 0)
                                            {
                                                CErrorLog.WriteLog
                                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                    , "GetProfileData()"
                                                    , "GetNSEWDMScrip() Failed ."
                                                    , 1
                                                    );
                                                return -1;
                                            }
                                            if (pCTickerPlantNSECORPBONDScripInfo != null)
                                            {
                                                pScripList.AddNode((object)(pCTickerPlantNSECORPBONDScripInfo));

                                            }
                                            break;
                                        }
                                }
                            }
                            break;
                        }
                    case 6: //debt
                        {
                            // Debt rows under pair (4, 6) read four fields: code, symbol, series
                            // and expiry (fields 3 to 6). The expiry is passed as given, with no
                            // check.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 6) != 0)
                            {
                                switch (nSecurityId)
                                {
                                    case 1: //DEBT
                                        {
                                            int nCode = Convert.ToInt32(strSearhKeys[3]);
                                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                                            byte[] btSeries = Encoding.ASCII.GetBytes(strSearhKeys[5]);
                                            int nExpiryDate = Convert.ToInt32(strSearhKeys[6]);
                                            CTickerPlantNSEDEBTScripInfo pCTickerPlantNSEDEBTScripInfo = new CTickerPlantNSEDEBTScripInfo();
                                            if (m_objNSEDataInfo.GetNSEDEBTScrip(nCode, btSymbol, btSeries, nExpiryDate,
                                                    ref pCTickerPlantNSEDEBTScripInfo) < 0)
                                            {
                                                CErrorLog.WriteLog
                                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                    , "GetProfileData()"
                                                    , "GetNSEDEBTScrip() Failed ."
                                                    , 1
                                                    );
                                                return -1;
                                            }
                                            if (pCTickerPlantNSEDEBTScripInfo != null)
                                            {
                                                pScripList.AddNode((object)
                                                    (pCTickerPlantNSEDEBTScripInfo));

                                            }
                                            break;
                                        }

                                }
                            }
                            break;
                        }
                }
            }
            else if (nSegmentId == 35) //NCX Data
            {
                // Segment 35 handles instrument types 1 and 2 with identical field layouts: 3
                // instrument type, 4 symbol, 5 expiry, 6 strike, 7 option type. They differ in
                // privilege pair and lookup method.
                switch (nInstrumentType)
                {
                    case 1: //FAO

                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(35, 1) != 0)
                        {
                            int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                            int nExpiryDate = Convert.ToInt32(strSearhKeys[5]);
                            int nStrikePrice = Convert.ToInt32(strSearhKeys[6]);
                            byte[] btOptionType = Encoding.ASCII.GetBytes(strSearhKeys[7]);

                            // Expiries come back as an ArrayList keyed on the stripped symbol and
                            // the field 3 instrument type. The chosen position replaces only the
                            // expiry.
                            if (nContractType > 0)
                            {
                                ArrayList expiryArray = new ArrayList();

                                m_objfrmPortfolio_m_eventGetExpiry
                                    (nSegmentId, nInstrumentType, TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(btSymbol), nInstrumentType1, ref expiryArray);
                                if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                {
                                    if (expiryArray.Count > 0)
                                    {
                                        nExpiryDate = Convert.ToInt32(expiryArray[0]);
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                {
                                    if (expiryArray.Count > 1)
                                    {
                                        nExpiryDate = Convert.ToInt32(expiryArray[1]);
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                                {
                                    if (expiryArray.Count > 2)
                                    {
                                        nExpiryDate = Convert.ToInt32(expiryArray[2]);
                                    }
                                }
                            }


                            short snExpiryFlag = 0;
                            // The check runs with the key's expiry when no contract type was
                            // given, so fixed contracts are filtered too.
                            if (-1 == CCommonFunctions.CheckForExpiry(nSegmentId, (int)m_nTimeStamp, nExpiryDate, ref snExpiryFlag))
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "CCommonFunctions.CheckForExpiry() Failed ."
                                    , 1
                                    );
                                return -1;
                            }
                            // Only a flag of 1 lets GetNCXFAOScrip run. The object type and the
                            // add step are the same in both sections.
                            if (snExpiryFlag == 1)
                            {
                                CTickerPlantNCXFAOScripInfo pCTickerPlantNCXFAOScripInfo = new CTickerPlantNCXFAOScripInfo();
                                if (m_objNCXDataInfo.GetNCXFAOScrip
                                   (nInstrumentType1, btSymbol, nExpiryDate, nStrikePrice, btOptionType, ref pCTickerPlantNCXFAOScripInfo) < 0)
                                {
                                    CErrorLog.WriteLog
                                        (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                        , "GetProfileData()"
                                        , "GetNCXFAOScrip() Failed ."
                                        , 1
                                        );
                                    return -1;
                                }
                                if (pCTickerPlantNCXFAOScripInfo != null)
                                {
                                    pScripList.AddNode((object)
                                      (pCTickerPlantNCXFAOScripInfo));

                                }
                            }


                        }
                        break;

                    case 2: //IRD
                        // Instrument type 2 uses pair (35, 2) and GetNCXIRDScrip, but fills the
                        // same CTickerPlantNCXFAOScripInfo type.
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(35, 2) != 0)
                        {
                            int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                            int nExpiryDate = Convert.ToInt32(strSearhKeys[5]);
                            int nStrikePrice = Convert.ToInt32(strSearhKeys[6]);
                            byte[] btOptionType = Encoding.ASCII.GetBytes(strSearhKeys[7]);

                            if (nContractType > 0)
                            {
                                ArrayList expiryArray = new ArrayList();

                                // Same event call as the type 1 section, so the expiry list for a
                                // symbol depends on the instrument type field as well.
                                m_objfrmPortfolio_m_eventGetExpiry
                                    (nSegmentId, nInstrumentType, TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(btSymbol), nInstrumentType1, ref expiryArray);
                                if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                {
                                    if (expiryArray.Count > 0)
                                    {
                                        nExpiryDate = Convert.ToInt32(expiryArray[0]);
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                {
                                    if (expiryArray.Count > 1)
                                    {
                                        nExpiryDate = Convert.ToInt32(expiryArray[1]);
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                                {
                                    if (expiryArray.Count > 2)
                                    {
                                        nExpiryDate = Convert.ToInt32(expiryArray[2]);
                                    }
                                }
                            }

                            short snExpiryFlag = 0;
                            if (-1 == CCommonFunctions.CheckForExpiry(nSegmentId, (int)m_nTimeStamp, nExpiryDate, ref snExpiryFlag))
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "CCommonFunctions.CheckForExpiry() Failed ."
                                    , 1
                                    );
                                return -1;
                            }
                            if (snExpiryFlag == 1)
                            {

                                CTickerPlantNCXFAOScripInfo pCTickerPlantNCXFAOScripInfo = new CTickerPlantNCXFAOScripInfo();
                                if (m_objNCXDataInfo.GetNCXIRDScrip
                                    (nInstrumentType1, btSymbol, nExpiryDate, nStrikePrice, btOptionType, ref pCTickerPlantNCXFAOScripInfo) < 0)
                                {
                                    CErrorLog.WriteLog
                                        (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                        , "GetProfileData()"
                                        , "GetNCXIRDScrip() Failed ."
                                        , 1
                                        );
                                    return -1;
                                }
                                if (pCTickerPlantNCXFAOScripInfo != null)
                                {
                                    pScripList.AddNode((object)
                                     (pCTickerPlantNCXFAOScripInfo));

                                }
                            }


                        }
                        break;
                }
            }
            else if (nSegmentId == 13)
            {
                switch (nInstrumentType)
                {
                    case 1: //FAO
                        {
                            // Segment 13 handles only instrument type 1, under pair (13, 1), with
                            // the code from field 3 and the symbol from field 4.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(13, 1) != 0)
                            {
                                int nCode = Convert.ToInt32(strSearhKeys[3]);
                                byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                                CTickerPlantPreciousMetalScripInfo pCTickerPlantPreciousMetalScripInfo = new CTickerPlantPreciousMetalScripInfo();
                                // The object is passed without ref, so the method fills it in
                                // place and cannot replace the caller's reference.
                                if (m_objPRECIOUSMETALDataInfo.GetPreciousMetalScripInfo(nCode, btSymbol, pCTickerPlantPreciousMetalScripInfo) < 0)
                                {
                                    CErrorLog.WriteLog
                                            (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                            , "GetProfileData()"
                                            , "GetPreciousMetalScripInfo() Failed."
                                            , 1
                                            );
                                    return -1;
                                }
                                if (pCTickerPlantPreciousMetalScripInfo != null)
                                {
                                    pScripList.AddNode((object)(pCTickerPlantPreciousMetalScripInfo));
                                }
                            }
                            break;
                        }
                }
            }
            else if (nSegmentId == 12)
            {
                // One FOREX object is created before the switch and shared by both sections. Only
                // one section runs per call, so it is filled at most once.
                CTickerPlantIntlFOREXScripInfo pCTickerPlantIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
                switch (nInstrumentType)
                {
                    case 1://FWD
                        {
                            // Forward rows: pair (12, 1), code in field 3, symbol in field 4. A
                            // failed lookup returns -1 without a log entry, unlike the segments
                            // above.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(12, 1) != 0)
                            {
                                int nCode = Convert.ToInt32(strSearhKeys[3]);
                                byte[] btSymbol = new byte[21];
                                btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                                if (m_objIntlFOREXDataInfo.GetIntlFOREXFwdScripInfo(nCode, btSymbol, pCTickerPlantIntlFOREXScripInfo) < 0)
                                {
                                    return -1;
                                }
                                if (pCTickerPlantIntlFOREXScripInfo != null)
                                {
                                    pScripList.AddNode((object)(pCTickerPlantIntlFOREXScripInfo));

                                }
                            }
                            break;
                        }
                    case 2://SPO
                        {
                            // Spot rows use pair (12, 2) and the same two fields. The shared
                            // object goes to GetIntlFOREXSpotScripInfo.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(12, 2) != 0)
                            {
                                int nCode = Convert.ToInt32(strSearhKeys[3]);
                                byte[] btSymbol = new byte[21];
                                btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                                if (m_objIntlFOREXDataInfo.GetIntlFOREXSpotScripInfo(nCode, btSymbol, pCTickerPlantIntlFOREXScripInfo) < 0)
                                {
                                    return -1;
                                }
                                if (pCTickerPlantIntlFOREXScripInfo != null)
                                {
                                    pScripList.AddNode((object)(pCTickerPlantIntlFOREXScripInfo));
                                }
                            }
                            break;
                        }
                }
            }
            else if (nSegmentId == 7)
            {
                CTickerPlantLMEScripInfo pCTickerPlantLMEScripInfo = new CTickerPlantLMEScripInfo();
                // Segment 7 has a single privilege pair (7, 1) and forwards the instrument type
                // from field 1 to GetLMEScripInfo, so every instrument type is served by the same
                // call.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7, 1) != 0)
                {
                    int nCode = Convert.ToInt32(strSearhKeys[3]);
                    byte[] btSymbol = new byte[21];
                    btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                    // The LME object is passed by reference and may be replaced. A negative return
                    // ends the call with -1 and no log entry.
                    if (m_objLMEDataInfo.GetLMEScripInfo(nInstrumentType, nCode, btSymbol, ref pCTickerPlantLMEScripInfo) < 0)
                    {
                        return -1;
                    }
                    if (pCTickerPlantLMEScripInfo != null)
                    {
                        pScripList.AddNode((object)(pCTickerPlantLMEScripInfo));

                    }
                }
            }
            else if (nSegmentId == 17)
            {
                // Segment 17 tests privilege (17, n), where n is the instrument type itself, for n
                // from 1 to 6. Each section builds its own object and reads code and symbol from
                // fields 3 and 4.
                switch (nInstrumentType)
                {
                    // Instrument type 2 is the forward section here, while type 1 below is spot.
                    // The order of the cases does not matter to the switch.
                    case 2://FWD
                        {
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(17, 2) != 0)
                            {
                                CTickerPlantTPContributorsFOREXScripInfo pCTickerPlantIntlFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                                int nCode = Convert.ToInt32(strSearhKeys[3]);
                                byte[] btSymbol = new byte[41];
                                btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                                // The object is passed by value and filled in place. A negative
                                // return ends the call with -1 without writing to the error log.
                                if (m_objTPContributorsDataInfo.GetTPContributorsFWDScripInfo(nCode, btSymbol, pCTickerPlantIntlFOREXScripInfo) < 0)
                                {
                                    return -1;
                                }
                                if (pCTickerPlantIntlFOREXScripInfo != null)
                                {
                                    pScripList.AddNode((object)(pCTickerPlantIntlFOREXScripInfo));

                                }
                            }
                            break;
                        }
                    case 1://SPO
                        {
                            // Spot rows: pair (17, 1) and GetTPContributorsSpotScripInfo, with the
                            // same two key fields as the forward section.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(17, 1) != 0)
                            {
                                CTickerPlantTPContributorsFOREXScripInfo pCTickerPlantIntlFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                                int nCode = Convert.ToInt32(strSearhKeys[3]);
                                byte[] btSymbol = new byte[41];
                                btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                                if (m_objTPContributorsDataInfo.GetTPContributorsSpotScripInfo(nCode, btSymbol, pCTickerPlantIntlFOREXScripInfo) < 0)
                                {
                                    return -1;
                                }
                                if (pCTickerPlantIntlFOREXScripInfo != null)
                                {
                                    pScripList.AddNode((object)(pCTickerPlantIntlFOREXScripInfo));

                                }

                            }
                            break;
                        }
                    case 3://CROS
                        {
                            // Cross-currency rows: pair (17, 3). The lookup name differs, but code
                            // and symbol are read exactly as in the other sections.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(17, 3) != 0)
                            {
                                CTickerPlantTPContributorsFOREXScripInfo pCTickerPlantIntlFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                                int nCode = Convert.ToInt32(strSearhKeys[3]);
                                byte[] btSymbol = new byte[41];
                                btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                                if (m_objTPContributorsDataInfo.GetTPContributorsCrossCurrencyScripInfo(nCode, btSymbol, pCTickerPlantIntlFOREXScripInfo) < 0)
                                {
                                    return -1;
                                }
                                if (pCTickerPlantIntlFOREXScripInfo != null)
                                {
                                    pScripList.AddNode((object)(pCTickerPlantIntlFOREXScripInfo));

                                }
                            }
                            break;
                        }
                    case 5://forexmiois
                        {
                            // Instrument type 5 uses pair (17, 5) and
                            // GetTPContributorsFOREXMIOISScripInfo.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(17, 5) != 0)
                            {
                                CTickerPlantTPContributorsFOREXScripInfo pCTickerPlantIntlFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                                int nCode = Convert.ToInt32(strSearhKeys[3]);
                                byte[] btSymbol = new byte[41];
                                btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                                if (m_objTPContributorsDataInfo.GetTPContributorsFOREXMIOISScripInfo(nCode, btSymbol, pCTickerPlantIntlFOREXScripInfo) < 0)
                                {
                                    return -1;
                                }
                                if (pCTickerPlantIntlFOREXScripInfo != null)
                                {
                                    pScripList.AddNode((object)(pCTickerPlantIntlFOREXScripInfo));

                                }
                            }
                            break;
                        }
                    case 4://forexmifor
                        {
                            // Instrument type 4 sits after type 5 in the source, which has no
                            // effect on dispatch. It uses pair (17, 4) and the MIFOR lookup.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(17, 4) != 0)
                            {
                                CTickerPlantTPContributorsFOREXScripInfo pCTickerPlantIntlFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                                int nCode = Convert.ToInt32(strSearhKeys[3]);
                                byte[] btSymbol = new byte[41];
                                btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                                if (m_objTPContributorsDataInfo.GetTPContributorsFOREXMIFORScripInfo(nCode, btSymbol, pCTickerPlantIntlFOREXScripInfo) < 0)
                                {
                                    return -1;
                                }
                                if (pCTickerPlantIntlFOREXScripInfo != null)
                                {
                                    pScripList.AddNode((object)(pCTickerPlantIntlFOREXScripInfo));

                                }

                            }
                            break;
                        }

                    case 6://forexmitdr
                        {
                            // Instrument type 6, pair (17, 6), uses the TDR lookup. This is the
                            // last section of segment 17; other types add nothing.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(17, 6) != 0)
                            {
                                CTickerPlantTPContributorsFOREXScripInfo pCTickerPlantIntlFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                                int nCode = Convert.ToInt32(strSearhKeys[3]);
                                byte[] btSymbol = new byte[41];
                                btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                                if (m_objTPContributorsDataInfo.GetTPContributorsFOREXTDRScripInfo(nCode, btSymbol, pCTickerPlantIntlFOREXScripInfo) < 0)
                                {
                                    return -1;
                                }
                                if (pCTickerPlantIntlFOREXScripInfo != null)
                                {
                                    pScripList.AddNode((object)(pCTickerPlantIntlFOREXScripInfo));

                                }
                            }
                            break;
                        }

                }
            }
            else if (nSegmentId == 34) //for MCXSX
            {

                // Segment 34 covers equity and indices (type 3), futures and IRD (types 1 and 2),
                // a derivative scrip (type 4) and debt (type 5).
                switch (nInstrumentType)
                {
                    case 3:
                        {
                            // Pair (34, 3) is tested once for both security id branches under this
                            // type.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 3) != 0)
                            {
                                switch (nSecurityId)
                                {
                                    case 1: //mcxsx
                                        {
                                            // Field 3 token, field 5 symbol and field 4 as a
                                            // short. Convert.ToInt16 throws OverflowException for
                                            // values outside -32768 to 32767.
                                            int nToken = Convert.ToInt32(strSearhKeys[3]);

                                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[5]);
                                            short nIsin = Convert.ToInt16(strSearhKeys[4]);
                                            CTickerPlantMCXSEEQScripInfo pCTickerPlantMCXSEEQScripInfo = new CTickerPlantMCXSEEQScripInfo();
                                            // On failure the code falls back to the breadth master
                                            // with the same token and symbol. The token is parsed
                                            // again from field 3, which gives the same value as
                                            // nToken.
                                            if (m_objMCXSEDataInfo.GetMCXSEEQScrip(nToken, btSymbol, nIsin, ref pCTickerPlantMCXSEEQScripInfo) < 0)
                                            {
                                                CTickerPlantEquityMarketBreadthIndicatorInfo pCTickerPlantEquityMarketBreadthIndicatorInfo = new CTickerPlantEquityMarketBreadthIndicatorInfo();
                                                if (m_objMCXSEDataInfo.GetMCXSEEQMarketBreadthMasterRecord(Convert.ToInt32(strSearhKeys[3]), btSymbol, ref pCTickerPlantEquityMarketBreadthIndicatorInfo) < 0)
                                                {
                                                    CErrorLog.WriteLog
                                                        (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                         , "GetProfileData()"
                                                         , "GetMCXSEEQMarketBreadthMasterRecord() Failed ."
                                                         , 1
                                                         );
                                                    return -1;
                                                }
                                                if (pCTickerPlantEquityMarketBreadthIndicatorInfo != null)
                                                {
                                                    pScripList.AddNode((object)
                                                     (pCTickerPlantEquityMarketBreadthIndicatorInfo));
                                                }

                                            }
                                            else
                                            {
                                                if (pCTickerPlantMCXSEEQScripInfo != null)
                                                {
                                                    pScripList.AddNode((object)
                                                     (pCTickerPlantMCXSEEQScripInfo));


                                                }
                                            }
                                            break;
                                        }
                                    case 2: //INDICES
                                        {

                                            // The index branch under security id 2 has no
                                            // privilege test of its own beyond (34, 3) above.
                                            // Field 3 is the index id.
                                            int nIndexId = Convert.ToInt32(strSearhKeys[3]);
                                            CTickerPlantMCXSEEQIndexMasterInfo pCTickerPlantMCXSEEQIndexMasterInfo = new CTickerPlantMCXSEEQIndexMasterInfo();
                                            if (m_objMCXSEDataInfo.GetMCXSEIndexMasterRecord
                                                (nSegmentId, nInstrumentType, nIndexId,
                                                        ref pCTickerPlantMCXSEEQIndexMasterInfo) < 0)
                                            {
                                                CErrorLog.WriteLog
                                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                    , "GetProfileData()"
                                                    , "GetMCXSEIndexMasterRecord() Failed ."
                                                    , 1
                                                    );
                                                return -1;
                                            }
                                            if (pCTickerPlantMCXSEEQIndexMasterInfo != null)
                                            {
                                                pScripList.AddNode((object)(pCTickerPlantMCXSEEQIndexMasterInfo));

                                            }
                                            break;
                                        }

                                }

                            }
                            break;
                        }
                    case 1: //FUTURE
                        {
                            // Pair (34, 1) gates futures scrips in this segment. Denial is silent.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 1) != 0)
                            {
                                #region "get fao scrip"

                                CTickerPlantMCXSEScripInfo pMCXSEFAOScripInfo = new CTickerPlantMCXSEScripInfo();
                                // Layout: 3 code, 4 instrument type, 5 option type, 6 expiry, 7
                                // strike. The option type sits before the expiry here, unlike
                                // segment 2.
                                int nCode = Convert.ToInt32(strSearhKeys[3]);
                                int nInstType = Convert.ToInt32(strSearhKeys[4]);
                                int nExpiryDate = Convert.ToInt32(strSearhKeys[6]);
                                int nStrikePrice = Convert.ToInt32(strSearhKeys[7]);
                                byte[] btOptionType = new byte[2];
                                btOptionType = Encoding.ASCII.GetBytes(strSearhKeys[5]);

                                if (nContractType > 0)
                                {

                                    SortedList pCommodityExpirylist = new SortedList();
                                    // The expiry event is keyed on the instrument type text.
                                    // Element 0 of the chosen entry replaces that instrument type,
                                    // as in the segment 2 futures branch.
                                    m_objfrmPortfolio_m_eventGetExpiry
                                        (nSegmentId, nInstrumentType, nInstType.ToString(), ref pCommodityExpirylist);
                                    if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                    {
                                        if (pCommodityExpirylist.Count > 0)
                                        {
                                            nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                            nInstType = Convert.ToInt32((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                        }
                                    }
                                    else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                    {
                                        if (pCommodityExpirylist.Count > 1)
                                        {
                                            nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                            nInstType = Convert.ToInt32((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                        }
                                    }
                                    else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                                    {
                                        if (pCommodityExpirylist.Count > 2)
                                        {
                                            nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(2));
                                            nInstType = Convert.ToInt32((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                        }
                                    }
                                }
                                // A fresh object replaces the one created above before the lookup
                                // fills it by reference.
                                pMCXSEFAOScripInfo = new CTickerPlantMCXSEScripInfo();
                                // No CheckForExpiry runs in this segment, so the chosen or given
                                // expiry is fetched without that filter.
                                if (m_objMCXSEDataInfo.GetMCXSEScripInfo
                                    (nSegmentId, nCode, nInstType, btOptionType, nExpiryDate, nStrikePrice, ref pMCXSEFAOScripInfo) < 0)
                                {
                                    CErrorLog.WriteLog
                                        (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                        , "GetProfileData()"
                                        , "GetMCXSEScripInfo() Failed ."
                                        , 1
                                        );
                                    return -1;
                                }
                                if (pMCXSEFAOScripInfo != null)
                                {
                                    pScripList.AddNode((object)(pMCXSEFAOScripInfo));

                                }

                                #endregion

                            }
                            break;
                        }
                    case 2://IRD
                        {
                            // Instrument type 2 is handled identically to type 1, including the
                            // lookup GetMCXSEScripInfo, with pair (34, 2). Only the logged name
                            // differs.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 2) != 0)
                            {

                                #region "get fao scrip"

                                CTickerPlantMCXSEScripInfo pMCXSEIRDScripInfo = new CTickerPlantMCXSEScripInfo();
                                int nCode = Convert.ToInt32(strSearhKeys[3]);
                                int nInstType = Convert.ToInt32(strSearhKeys[4]);
                                int nExpiryDate = Convert.ToInt32(strSearhKeys[6]);
                                int nStrikePrice = Convert.ToInt32(strSearhKeys[7]);
                                byte[] btOptionType = new byte[2];
                                btOptionType = Encoding.ASCII.GetBytes(strSearhKeys[5]);

                                if (nContractType > 0)
                                {

                                    SortedList pCommodityExpirylist = new SortedList();
                                    m_objfrmPortfolio_m_eventGetExpiry
                                        (nSegmentId, nInstrumentType, nInstType.ToString(), ref pCommodityExpirylist);
                                    if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                    {
                                        if (pCommodityExpirylist.Count > 0)
                                        {
                                            nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                            nInstType = Convert.ToInt32((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                        }
                                    }
                                    else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                    {
                                        if (pCommodityExpirylist.Count > 1)
                                        {
                                            nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                            nInstType = Convert.ToInt32((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                        }
                                    }
                                    else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                                    {
                                        if (pCommodityExpirylist.Count > 2)
                                        {
                                            nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(2));
                                            nInstType = Convert.ToInt32((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                        }
                                    }
                                }
                                pMCXSEIRDScripInfo = new CTickerPlantMCXSEScripInfo();
                                if (m_objMCXSEDataInfo.GetMCXSEScripInfo
                                    (nSegmentId, nCode, nInstType, btOptionType, nExpiryDate, nStrikePrice, ref pMCXSEIRDScripInfo) < 0)
                                {
                                    CErrorLog.WriteLog
                                        (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                        , "GetProfileData()"
                                        , "GetMCXSEIRDScripInfo() Failed ."
                                        , 1
                                        );
                                    return -1;
                                }
                                if (pMCXSEIRDScripInfo != null)
                                {
                                    pScripList.AddNode((object)(pMCXSEIRDScripInfo));

                                }

                                #endregion

                            }
                            break;
                        }
                    case 4:
                        {
                            // Denial of pair (34, 4) is logged and nothing is added.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 4) == 0)
                            {
                                CErrorLog.WriteLog
                                  (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                  , "GetProfileData()"
                                  , "IsUserPrivilegesAllowed() Failed."
                                  , 1
                                  );
                            }
                            else
                            {
                                // Layout: 3 segment id passed to the lookup, 4 code, 5 option
                                // type, 6 expiry, 7 strike. The expiry event is keyed on the code,
                                // and only the expiry is replaced.
                                int nSegmentId1 = Convert.ToInt32(strSearhKeys[3]);
                                int nExpiryDate = Convert.ToInt32(strSearhKeys[6]);
                                int nStrikePrice = Convert.ToInt32(strSearhKeys[7]);
                                byte[] btOptionType = new byte[2];
                                btOptionType = Encoding.ASCII.GetBytes(strSearhKeys[5]);
                                int nCode = Convert.ToInt32(strSearhKeys[4]);

                                if (nContractType > 0)
                                {
                                    SortedList pCommodityExpirylist = new SortedList();
                                    m_objfrmPortfolio_m_eventGetExpiry
                                        (nSegmentId, nInstrumentType, nCode.ToString(), ref pCommodityExpirylist);
                                    if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                    {
                                        if (pCommodityExpirylist.Count > 0)
                                        {
                                            nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                        }
                                    }
                                    else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                    {
                                        if (pCommodityExpirylist.Count > 1)
                                        {
                                            nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                        }
                                    }
                                    else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                                    {
                                        if (pCommodityExpirylist.Count > 2)
                                        {
                                            nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(2));
                                        }
                                    }
                                }



                                CTickerPlantMCXSEDERScripInfo pCTickerPlantMCXSEDERScripInfo = new CTickerPlantMCXSEDERScripInfo();
                                // The third argument is passed as null, and the segment id from
                                // field 3, not the dispatch segment 34, goes first.
                                if (m_objMCXSEDataInfo.GetMCXSEDERScrip
                                    (nSegmentId1, nCode, null, nExpiryDate, nStrikePrice, btOptionType, ref pCTickerPlantMCXSEDERScripInfo) < 0)
                                {
                                    CErrorLog.WriteLog
                                        (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                        , "GetProfileData()"
                                        , "GetNSEFAOScrip() Failed ."
                                        , 1
                                        );
                                    return -1;
                                }
                                if (pCTickerPlantMCXSEDERScripInfo != null)
                                {
                                    pScripList.AddNode((object)(pCTickerPlantMCXSEDERScripInfo));

                                }
                            }
                            break;
                        }
                    case 5: //debt
                        {
                            // Debt rows under (34, 5) and security id 1: field 3 is the code and
                            // field 4 is read as an int named nIsin.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 5) != 0)
                            {
                                switch (nSecurityId)
                                {
                                    case 1: //DEBT
                                        {
                                            CTickerPlantMCXSEDEBTScripInfo pCTickerPlantMCXSEDEBTScripInfo = new CTickerPlantMCXSEDEBTScripInfo();
                                            int nCode = Convert.ToInt32(strSearhKeys[3]);
                                            int nIsin = Convert.ToInt32(strSearhKeys[4]);
                                            if (m_objMCXSEDataInfo.GetMCXSEDEBTScrip(nCode, nIsin, ref pCTickerPlantMCXSEDEBTScripInfo) < 0)
                                            {
                                                CErrorLog.WriteLog
                                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                    , "GetProfileData()"
                                                    , "GetMCXSEScripInfo() Failed ."
                                                    , 1
                                                    );
                                                return -1;
                                            }
                                            if (pCTickerPlantMCXSEDEBTScripInfo != null)
                                            {
                                                pScripList.AddNode((object)(pCTickerPlantMCXSEDEBTScripInfo));

                                            }
                                            break;
                                        }
                                }
                            }
                            break;
                        }


                }
            }
            else if (nSegmentId == 24)
            {
                // Segment 24 pairs each instrument type with a single security id. Privilege
                // handling varies between sections, so each section is marked below.
                switch (nInstrumentType)
                {
                    case 1://RBI_OS
                        {
                            // Denial of pair (24, 1) is logged and the section breaks, so the call
                            // returns 0. Sections 3, 4, 5 and 7 instead return -1 on denial.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 1) == 0)
                            {
                                CErrorLog.WriteLog
                                  (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                  , "GetProfileData()"
                                  , "IsUserPrivilegesAllowed() Failed."
                                  , 1
                                  );
                            }
                            else
                            {
                                switch (nSecurityId)
                                {
                                    case 2:
                                        {
                                            // Security id 2 reads eight fields, 3 to 10: code,
                                            // currency, two currency codes, market type, security
                                            // id text, security name and a one-character flag.
                                            int nCode = Convert.ToInt32(strSearhKeys[3]);
                                            byte[] btCurr = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                                            byte[] btIso4217CrA1 = Encoding.ASCII.GetBytes(strSearhKeys[5]);
                                            byte[] btIso4217CrA2 = Encoding.ASCII.GetBytes(strSearhKeys[6]);

                                            byte[] btMarketType = Encoding.ASCII.GetBytes(strSearhKeys[7]);
                                            byte[] btSecurityId = Encoding.ASCII.GetBytes(strSearhKeys[8]);

                                            byte[] btSecurityName = Encoding.ASCII.GetBytes(strSearhKeys[9]);
                                            // Convert.ToChar needs exactly one character,
                                            // otherwise it throws FormatException. The char is
                                            // then converted to a byte, and a character above 255
                                            // throws OverflowException.
                                            byte cMtrtyDtFlag = Convert.ToByte(Convert.ToChar(strSearhKeys[10]));


                                            CTickerPlantCCILRBINDSOMScripInfo pCTickerPlantCCILRBINDSOMScripInfo = new CTickerPlantCCILRBINDSOMScripInfo();
                                            // snFlag is passed by reference but is not read
                                            // afterwards in this branch. The record is added on
                                            // any non-negative return with a non-null object.
                                            if (m_objCCILDataInfo.GetCCILRBINDSOMScrip
                                                (nCode, btCurr, btIso4217CrA1, btIso4217CrA2, btMarketType, btSecurityId, btSecurityName,
                                                 cMtrtyDtFlag, ref snFlag, ref pCTickerPlantCCILRBINDSOMScripInfo) < 0)
                                            {
                                                CErrorLog.WriteLog
                                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                    , "GetProfileData()"
                                                    , "GetCCILRBINDSOMScrip() Failed ."
                                                    , 1
                                                    );
                                                return -1;
                                            }
                                            if (pCTickerPlantCCILRBINDSOMScripInfo != null)
                                            {
                                                pScripList.AddNode((object)(pCTickerPlantCCILRBINDSOMScripInfo));

                                            }

                                            break;
                                        }

                                }

                            }
                            break;
                        }
                    case 2:
                        {
                            // Denial of pair (24, 2) is logged but does not return -1, matching
                            // section 1.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 2) == 0)
                            {
                                CErrorLog.WriteLog
                                  (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                  , "GetProfileData()"
                                  , "IsUserPrivilegesAllowed() Failed."
                                  , 1
                                  );
                            }
                            else
                            {
                                switch (nSecurityId)
                                {
                                    case 6:
                                        {
                                            // Security id 6: field 3 code, 4 security type, 5
                                            // currency, 6 security id. The lookup takes the type
                                            // before the currency.
                                            int nCode = Convert.ToInt32(strSearhKeys[3]);
                                            byte[] btCurr = Encoding.ASCII.GetBytes(strSearhKeys[5]);
                                            byte[] btSecurityType = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                                            byte[] btSecurityId = Encoding.ASCII.GetBytes(strSearhKeys[6]);

                                            CTickerPlantCCILRBINDSCALLMONEYScripInfo pCTickerPlantCCILRBINDSCALLMONEYScripInfo = new CTickerPlantCCILRBINDSCALLMONEYScripInfo();
                                            if (m_objCCILDataInfo.GetCCILRBINDSCALLMONEYScrip
                                                (nCode, btSecurityType, btCurr, btSecurityId, ref snFlag, ref pCTickerPlantCCILRBINDSCALLMONEYScripInfo) < 0)
                                            {
                                                CErrorLog.WriteLog
                                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                    , "GetProfileData()"
                                                    , "GetCCILRBINDSCALLMONEYScrip() Failed ."
                                                    , 1
                                                    );
                                                return -1;
                                            }
                                            if (pCTickerPlantCCILRBINDSCALLMONEYScripInfo != null)
                                            {
                                                pScripList.AddNode((object)(pCTickerPlantCCILRBINDSCALLMONEYScripInfo));

                                            }
                                            break;
                                        }
                                }
                            }
                            break;
                        }
                    case 3:
                        {
                            // Here a denied pair (24, 3) returns -1, so the portfolio form is not
                            // called. The security id switch runs only when the pair is allowed.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 3) == 0)
                            {
                                CErrorLog.WriteLog
                                  (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                  , "GetProfileData()"
                                  , "IsUserPrivilegesAllowed() Failed."
                                  , 1
                                  );
                                return -1;
                            }
                            switch (nSecurityId)
                            {
                                case 10:
                                    {
                                        // Security id 10: code, security type and a currency code
                                        // from fields 3 to 5.
                                        int nCode = Convert.ToInt32(strSearhKeys[3]);
                                        byte[] btSecurityType = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                                        byte[] btIso4217CrA2 = Encoding.ASCII.GetBytes(strSearhKeys[5]);
                                        CTickerPlantCCILCBLOScripInfo pCTickerPlantCCILCBLOScripInfo = new CTickerPlantCCILCBLOScripInfo();
                                        if (m_objCCILDataInfo.GetCCILCBLOScrip
                                            (nCode, btSecurityType, btIso4217CrA2, ref snFlag, ref pCTickerPlantCCILCBLOScripInfo) < 0)
                                        {
                                            CErrorLog.WriteLog
                                             (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                             , "GetProfileData()"
                                             , "GetCCILCBLOScrip() Failed."
                                             , 1
                                             );
                                            return -1;
                                        }
                                        if (pCTickerPlantCCILCBLOScripInfo != null)
                                        {
                                            pScripList.AddNode((object)(pCTickerPlantCCILCBLOScripInfo));

                                        }
                                        break;
                                    }
                            }

                            break;
                        }
                    case 4:
                        {
                            // Pair (24, 4) returns -1 on denial. Security id 13 reads only the
                            // code and security type.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 4) == 0)
                            {
                                CErrorLog.WriteLog
                                  (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                  , "GetProfileData()"
                                  , "IsUserPrivilegesAllowed() Failed."
                                  , 1
                                  );
                                return -1;
                            }
                            switch (nSecurityId)
                            {
                                case 13:
                                    {
                                        int nCode = Convert.ToInt32(strSearhKeys[3]);
                                        byte[] btSecurityType = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                                        CTickerPlantCCILREPOScripInfo pCTickerPlantCCILREPOScripInfo = new CTickerPlantCCILREPOScripInfo();
                                        // The repo lookup shares snFlag with the other CCIL calls.
                                        // Any negative return ends the call with -1.
                                        if (m_objCCILDataInfo.GetCCILREPOScrip
                                            (nCode, btSecurityType, ref snFlag, ref pCTickerPlantCCILREPOScripInfo) < 0)
                                        {
                                            CErrorLog.WriteLog
                                             (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                             , "GetProfileData()"
                                             , "GetCCILRBINDSCALLMONEYScrip() Failed ."
                                             , 1
                                             );
                                            return -1;
                                        }
                                        if (pCTickerPlantCCILREPOScripInfo != null)
                                        {
                                            pScripList.AddNode((object)(pCTickerPlantCCILREPOScripInfo));

                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    case 7:
                        {
                            // Pair (24, 7) with security id 20 reads the same two fields.
                            // GetCCILFOREXScrip fills a spot FOREX object.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 7) == 0)
                            {
                                CErrorLog.WriteLog
                                  (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                  , "GetProfileData()"
                                  , "IsUserPrivilegesAllowed() Failed."
                                  , 1
                                  );
                                return -1;
                            }
                            switch (nSecurityId)
                            {
                                case 20:
                                    {
                                        int nCode = Convert.ToInt32(strSearhKeys[3]);
                                        byte[] btSecurityType = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                                        CTickerPlantCCILFOREXSpotScripInfo pCTickerPlantCCILFOREXSpotScripInfo = new CTickerPlantCCILFOREXSpotScripInfo();
                                        if (m_objCCILDataInfo.GetCCILFOREXScrip
                                            (nCode, btSecurityType, ref snFlag, ref pCTickerPlantCCILFOREXSpotScripInfo) < 0)
                                        {
                                            CErrorLog.WriteLog
                                             (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                             , "GetProfileData()"
                                             , "GetCCILRBINDSCALLMONEYScrip() Failed ."
                                             , 1
                                             );
                                            return -1;
                                        }
                                        if (pCTickerPlantCCILFOREXSpotScripInfo != null)
                                        {
                                            pScripList.AddNode((object)(pCTickerPlantCCILFOREXSpotScripInfo));

                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    case 5://CALL MONEY
                        {
                            // Pair (24, 5), security id 15, reads code and security type. A denial
                            // returns -1.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 5) == 0)
                            {
                                CErrorLog.WriteLog
                                  (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                  , "GetProfileData()"
                                  , "IsUserPrivilegesAllowed() Failed."
                                  , 1
                                  );
                                return -1;
                            }
                            switch (nSecurityId)
                            {
                                case 15:
                                    {
                                        int nCode = Convert.ToInt32(strSearhKeys[3]);
                                        byte[] btSecurityType = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                                        CTickerPlantCCILCALLScripInfo pCTickerPlantCCILCALLScripInfo = new CTickerPlantCCILCALLScripInfo();
                                        if (m_objCCILDataInfo.GetCCILCALLScrip
                                            (nCode, btSecurityType, ref snFlag, ref pCTickerPlantCCILCALLScripInfo) < 0)
                                        {
                                            CErrorLog.WriteLog
                                             (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                             , "GetProfileData()"
                                             , "GetCCILCALLScrip() Failed ."
                                             , 1
                                             );
                                            return -1;
                                        }
                                        if (pCTickerPlantCCILCALLScripInfo != null)
                                        {
                                            pScripList.AddNode((object)(pCTickerPlantCCILCALLScripInfo));

                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    case 8:
                        {
                            // Instrument type 8 runs without any privilege test. Security id 25
                            // reads code, security type, path and two currency codes from fields 3
                            // to 7.
                            switch (nSecurityId)
                            {
                                case 25:
                                    {
                                        int nCode = Convert.ToInt32(strSearhKeys[3]);
                                        byte[] btSecurityType = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                                        // Field 7 goes to btIso4217CrA2 and field 6 to
                                        // btIso4217CrA1, and the lookup receives A1 before A2.
                                        byte[] btIso4217CrA2 = Encoding.ASCII.GetBytes(strSearhKeys[7]);
                                        byte[] btIso4217CrA1 = Encoding.ASCII.GetBytes(strSearhKeys[6]);
                                        byte[] btPath = Encoding.ASCII.GetBytes(strSearhKeys[5]);
                                        var pCTickerPlantCCILCROMSScripInfo = new CTickerPlantCCILCROMSScripInfo();
                                        if (m_objCCILDataInfo.GetCCILCROMSScrip
                                            (nCode, btSecurityType, btPath, btIso4217CrA1, btIso4217CrA2, ref snFlag, ref pCTickerPlantCCILCROMSScripInfo) < 0)
                                        {
                                            CErrorLog.WriteLog
                                             (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                             , "GetProfileData()"
                                             , "GetCCILCROMSScrip() Failed ."
                                             , 1
                                             );
                                            return -1;
                                        }
                                        if (pCTickerPlantCCILCROMSScripInfo != null)
                                        {
                                            pScripList.AddNode((object)(pCTickerPlantCCILCROMSScripInfo));

                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                }
            }
            else if (nSegmentId == 30)
            {
                // Segment 30 handles only instrument type 1, under pair (30, 1), with the code in
                // field 3 and the symbol in field 4.
                if (nInstrumentType == 1)
                {
                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(30, 1) != 0)
                    {
                        CTickerPlantMoneyMarketScripInfo pCTickerPlantMoneyMarketScripInfo = new CTickerPlantMoneyMarketScripInfo();
                        int nCode = Convert.ToInt32(strSearhKeys[3]);
                        byte[] btSymbol = new byte[21];
                        btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                        // The money-market object is passed by reference. A negative return ends
                        // the call with -1 and no log entry.
                        if (m_objMoneyMarketDataInfo.GetMoneyMarketScripInfo(nCode, btSymbol, ref pCTickerPlantMoneyMarketScripInfo) < 0)
                        {
                            return -1;
                        }
                        if (pCTickerPlantMoneyMarketScripInfo != null)
                        {
                            pScripList.AddNode((object)(pCTickerPlantMoneyMarketScripInfo));

                        }
                    }

                }
            }
            else if (nSegmentId == 41)
            {
                // Segment 41 has five sections, instrument types 1 to 5. Each tests pair (41, n)
                // and reads the code and symbol from fields 3 and 4.
                switch (nInstrumentType)
                {
                    case 1://FWD
                        {
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 1) != 0)
                            {
                                CTickerPlantTullettScripInfo pCTickerPlantIntlFOREXScripInfo = new CTickerPlantTullettScripInfo();
                                int nCode = Convert.ToInt32(strSearhKeys[3]);
                                byte[] btSymbol = new byte[41];
                                btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                                // Forward rows go to GetTulletFOREXFwdScripInfo. Failure returns
                                // -1 without logging, as in the other sections of this segment.
                                if (m_objTullettDataInfo.GetTulletFOREXFwdScripInfo(nCode, btSymbol, ref pCTickerPlantIntlFOREXScripInfo) < 0)
                                {
                                    return -1;
                                }
                                if (pCTickerPlantIntlFOREXScripInfo != null)
                                {
                                    pScripList.AddNode((object)(pCTickerPlantIntlFOREXScripInfo));

                                }
                            }
                            break;
                        }
                    case 4://BOND
                        {
                            // Bond rows use pair (41, 4) and GetTulletBondScripInfo, filling the
                            // same Tullett object type.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 4) != 0)
                            {
                                CTickerPlantTullettScripInfo pCTickerPlantIntlFOREXScripInfo = new CTickerPlantTullettScripInfo();
                                int nCode = Convert.ToInt32(strSearhKeys[3]);
                                byte[] btSymbol = new byte[41];
                                btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                                if (m_objTullettDataInfo.GetTulletBondScripInfo(nCode, btSymbol, ref pCTickerPlantIntlFOREXScripInfo) < 0)
                                {
                                    return -1;
                                }
                                if (pCTickerPlantIntlFOREXScripInfo != null)
                                {
                                    pScripList.AddNode((object)(pCTickerPlantIntlFOREXScripInfo));

                                }
                            }
                            break;
                        }
                    case 2://SPOT
                        {
                            // Spot rows use pair (41, 2).
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 2) != 0)
                            {
                                CTickerPlantTullettScripInfo pCTickerPlantIntlFOREXScripInfo = new CTickerPlantTullettScripInfo();
                                int nCode = Convert.ToInt32(strSearhKeys[3]);
                                byte[] btSymbol = new byte[41];
                                btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                                if (m_objTullettDataInfo.GetTulletFOREXSpotScripInfo(nCode, btSymbol, ref pCTickerPlantIntlFOREXScripInfo) < 0)
                                {
                                    return -1;
                                }
                                if (pCTickerPlantIntlFOREXScripInfo != null)
                                {
                                    pScripList.AddNode((object)(pCTickerPlantIntlFOREXScripInfo));

                                }
                            }
                            break;
                        }
                    case 3://MM
                        {
                            // Instrument type 3 uses pair (41, 3) and GetTulletMMScripInfo.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 3) != 0)
                            {
                                CTickerPlantTullettScripInfo pCTickerPlantTullettScripInfo = new CTickerPlantTullettScripInfo();
                                int nCode = Convert.ToInt32(strSearhKeys[3]);
                                byte[] btSymbol = new byte[41];
                                btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                                if (m_objTullettDataInfo.GetTulletMMScripInfo(nCode, btSymbol, ref pCTickerPlantTullettScripInfo) < 0)
                                {
                                    return -1;
                                }
                                if (pCTickerPlantTullettScripInfo != null)
                                {
                                    pScripList.AddNode((object)(pCTickerPlantTullettScripInfo));

                                }

                            }
                            break;
                        }
                    case 5://FXOPTION
                        {
                            // Instrument type 5 uses pair (41, 5) and the FX option lookup, with
                            // the same two key fields.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(41, 5) != 0)
                            {
                                CTickerPlantTullettScripInfo pCTickerPlantIntlFOREXScripInfo = new CTickerPlantTullettScripInfo();
                                int nCode = Convert.ToInt32(strSearhKeys[3]);
                                byte[] btSymbol = new byte[41];
                                btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                                if (m_objTullettDataInfo.GetTulletFXOptionScripInfo(nCode, btSymbol, ref pCTickerPlantIntlFOREXScripInfo) < 0)
                                {
                                    return -1;
                                }
                                if (pCTickerPlantIntlFOREXScripInfo != null)
                                {
                                    pScripList.AddNode((object)(pCTickerPlantIntlFOREXScripInfo));

                                }
                            }
                            break;
                        }
                }
            }
            else if (nSegmentId == 26)
            {
                // Segment 26 handles only instrument type 2, under pair (26, 2), through
                // GetFIMMDABenchmarkIndexScripInfo.
                switch (nInstrumentType)
                {
                    case 2://Indices
                        {
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(26, 2) != 0)
                            {
                                CTickerPlantFIMMDAScripInfo pCTickerPlantIntlFOREXScripInfo = new CTickerPlantFIMMDAScripInfo();
                                int nCode = Convert.ToInt32(strSearhKeys[3]);
                                byte[] btSymbol = new byte[41];
                                btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                                if (m_objFIMMDADataInfo.GetFIMMDABenchmarkIndexScripInfo(nCode, btSymbol, ref pCTickerPlantIntlFOREXScripInfo) < 0)
                                {
                                    return -1;
                                }
                                if (pCTickerPlantIntlFOREXScripInfo != null)
                                {
                                    pScripList.AddNode((object)(pCTickerPlantIntlFOREXScripInfo));

                                }
                            }
                            break;
                        }

                }
            }
            else if (nSegmentId == 67)
            {
                // Segment 67 handles only instrument type 1, under pair (67, 1), with the same
                // code and symbol fields as segment 26.
                switch (nInstrumentType)
                {
                    case 1://Indices
                        {
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(67, 1) != 0)
                            {
                                CTickerPlantFBILScripInfo pCTickerPlantIntlFOREXScripInfo = new CTickerPlantFBILScripInfo();
                                int nCode = Convert.ToInt32(strSearhKeys[3]);
                                byte[] btSymbol = new byte[41];
                                btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                                if (m_objFBILDataInfo.GetFBILBenchmarkIndexScripInfo(nCode, btSymbol, ref pCTickerPlantIntlFOREXScripInfo) < 0)
                                {
                                    return -1;
                                }
                                if (pCTickerPlantIntlFOREXScripInfo != null)
                                {
                                    pScripList.AddNode((object)(pCTickerPlantIntlFOREXScripInfo));

                                }
                            }
                            break;
                        }

                }
            }
            else if (nSegmentId == 42)
            {
                // No privilege is tested in this segment, so any user gets global index rows.
                CTickerPlantGlobalIndicesScripInfo pCTickerPlantGlobalIndicesScripInfo =
                    new CTickerPlantGlobalIndicesScripInfo();
                int nCode = Convert.ToInt32(strSearhKeys[3]);
                // Field 4 is read as a short GMT value. Convert.ToInt16 throws OverflowException
                // outside the short range.
                short snGMT = Convert.ToInt16(strSearhKeys[4]);


                // The segment id goes to the lookup with the code and GMT value, and the object is
                // filled in place. A negative return gives -1 without a log entry.
                if (m_objGlobalIndicesDataInfo.GetGlobalIndicesScripInfo(nCode, snGMT, nSegmentId, pCTickerPlantGlobalIndicesScripInfo) < 0)
                {
                    return -1;
                }
                if (pCTickerPlantGlobalIndicesScripInfo != null)
                {
                    pScripList.AddNode((object)(pCTickerPlantGlobalIndicesScripInfo));

                }
            }
            else if (nSegmentId == 47)
            {
                // Segment 47 handles instrument types 4, 5 and 8. Each tests pair (47, n) and
                // reads the code from field 3 and a reference symbol from field 4.
                switch (nInstrumentType)
                {
                    case 4:
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(47, 4) != 0)
                        {
                            CTickerPlantGeneralFeedScripInfo pCTickerPlantGeneralFeedScripInfo =
                                new CTickerPlantGeneralFeedScripInfo();

                            int nCode = Convert.ToInt32(strSearhKeys[3]);
                            byte[] btRbirefSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                            // Type 4 uses GetGeneralFeedRBIRefRateScripInfo. Any other instrument
                            // type of this segment adds nothing.
                            if (m_objGeneralFeedDataInfo.GetGeneralFeedRBIRefRateScripInfo(nCode, btRbirefSymbol, ref pCTickerPlantGeneralFeedScripInfo) < 0)
                            {
                                return -1;
                            }
                            if (pCTickerPlantGeneralFeedScripInfo != null)
                            {
                                pScripList.AddNode((object)(pCTickerPlantGeneralFeedScripInfo));

                            }
                        }
                        break;


                    case 5:
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(47, 5) != 0)
                        {
                            CTickerPlantGeneralFeedScripInfo pCTickerPlantGeneralFeedScripInfo =
                                new CTickerPlantGeneralFeedScripInfo();

                            int nCode = Convert.ToInt32(strSearhKeys[3]);
                            byte[] btMMrefSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                            // Type 5 uses GetGeneralFeedMoneyMarketsScripInfo on the same object
                            // type.
                            if (m_objGeneralFeedDataInfo.GetGeneralFeedMoneyMarketsScripInfo(nCode, btMMrefSymbol, ref pCTickerPlantGeneralFeedScripInfo) < 0)
                            {
                                return -1;
                            }
                            if (pCTickerPlantGeneralFeedScripInfo != null)
                            {
                                pScripList.AddNode((object)(pCTickerPlantGeneralFeedScripInfo));

                            }
                        }
                        break;

                    case 8:
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(47, 8) != 0)
                        {
                            CTickerPlantGeneralFeedScripInfo pCTickerPlantGeneralFeedScripInfo =
                                new CTickerPlantGeneralFeedScripInfo();

                            int nCode = Convert.ToInt32(strSearhKeys[3]);
                            byte[] btCOMrefSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                            // Type 8 uses GetGeneralFeedCommodityScripInfo.
                            if (m_objGeneralFeedDataInfo.GetGeneralFeedCommodityScripInfo(nCode, btCOMrefSymbol, ref pCTickerPlantGeneralFeedScripInfo) < 0)
                            {
                                return -1;
                            }
                            if (pCTickerPlantGeneralFeedScripInfo != null)
                            {
                                pScripList.AddNode((object)(pCTickerPlantGeneralFeedScripInfo));

                            }
                        }
                        break;



                }
            }
            else if (nSegmentId == 45)
            {
                // No privilege is tested in this segment. nExpiryDate is used only to find the
                // replacement symbol: GetSGXFAOScripInfo receives just the instrument type and
                // symbol.
                switch (nInstrumentType)
                {
                    case 1: //FAO

                        {
                            int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                            int nExpiryDate = 0;
                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                            // The event is keyed on the stripped symbol and the field 3 instrument
                            // type. Element 0 of the chosen entry replaces the symbol bytes.
                            if (nContractType > 0)
                            {
                                string str_scrp_ansi_name;
                                str_scrp_ansi_name = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                SortedList pCommodityExpirylist = new SortedList();
                                m_objfrmPortfolio_m_eventGetExpiry
                                    (nSegmentId, nInstrumentType, str_scrp_ansi_name, nInstrumentType1, ref pCommodityExpirylist);

                                // Only First and Second near-month are handled here.
                                // ThirdNearMonth leaves the key's symbol as it was.
                                if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 0)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 1)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                            }
                            CTickerPlantSGXScripInfo pCTickerPlantSGXScripInfo = new CTickerPlantSGXScripInfo();
                            if (m_objSGXDataInfo.GetSGXFAOScripInfo
                                (nInstrumentType1, btSymbol, pCTickerPlantSGXScripInfo) < 0)
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "GetSGXFAOScripInfo() Failed ."
                                    , 1
                                    );
                                return -1;
                            }
                            if (pCTickerPlantSGXScripInfo != null)
                            {
                                pScripList.AddNode((object)
                                    (pCTickerPlantSGXScripInfo));

                            }
                        }
                        break;
                }

            }

            else if (nSegmentId == 46)
            {
                // Segment 46 has four sections, instrument types 1 to 4. They share the key
                // handling and differ in privilege pair and lookup method.
                switch (nInstrumentType)
                {
                    case 1: //FAO added on 10-12-2012
                        #region
                        // Denial of pair (46, 1) is logged and the section breaks with nothing
                        // added.
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46, 1) == 0)
                        {
                            CErrorLog.WriteLog
                              (TERMINAL_FILE_NAME_PORTFOLIO_APP
                              , "GetProfileData()"
                              , "IsUserPrivilegesAllowed() Failed."
                              , 1
                              );
                        }
                        else
                        {
                            #region "get fao scrip"

                            // Field 3 is the instrument type and field 4 the symbol. Element 0 of
                            // the chosen expiry entry replaces the symbol bytes, so the lookup
                            // identifies the contract by symbol alone.
                            int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                            int nExpiryDate = 0;
                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                            if (nContractType > 0)
                            {
                                string str_scrp_ansi_name;
                                str_scrp_ansi_name = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                SortedList pCommodityExpirylist = new SortedList();
                                m_objfrmPortfolio_m_eventGetExpiry
                                    (nSegmentId, nInstrumentType, str_scrp_ansi_name, nInstrumentType1, ref pCommodityExpirylist);

                                // As in segment 45, only the first two near-month choices change
                                // the symbol. A ThirdNearMonth request keeps the key's own symbol.
                                if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 0)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 1)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                            }
                            CTickerPlantICEFutureScripInfo ppCTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                            // The object is filled in place through GetICEFAOScripInfo. A negative
                            // return is logged and ends the call with -1.
                            if (m_objICEDataInfo.GetICEFAOScripInfo
                                (nInstrumentType1, btSymbol, ppCTickerPlantICEFutureScripInfo) < 0)
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "GetICEFAOScripInfo() Failed ."
                                    , 1
                                    );
                                return -1;
                            }
                            if (ppCTickerPlantICEFutureScripInfo != null)
                            {
                                pScripList.AddNode((object)
                                 (ppCTickerPlantICEFutureScripInfo));

                            }

                            #endregion
                        }
                        #endregion

                        break;
                    case 2: //Spot added on 10-12-2012
                        #region
                        // Instrument type 2 uses pair (46, 2) and GetICECommodityScripInfo,
                        // filling the same future object type.
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46, 2) == 0)
                        {
                            CErrorLog.WriteLog
                              (TERMINAL_FILE_NAME_PORTFOLIO_APP
                              , "GetProfileData()"
                              , "IsUserPrivilegesAllowed() Failed."
                              , 1
                              );
                        }
                        else
                        {
                            int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                            int nExpiryDate = 0;
                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                            if (nContractType > 0)
                            {
                                string str_scrp_ansi_name;
                                str_scrp_ansi_name = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                SortedList pCommodityExpirylist = new SortedList();
                                m_objfrmPortfolio_m_eventGetExpiry
                                    (nSegmentId, nInstrumentType, str_scrp_ansi_name, nInstrumentType1, ref pCommodityExpirylist);

                                if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 0)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 1)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                            }
                            CTickerPlantICEFutureScripInfo ppCTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                            if (m_objICEDataInfo.GetICECommodityScripInfo
                                (nInstrumentType1, btSymbol, ppCTickerPlantICEFutureScripInfo) < 0)
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "GetICECommodityScripInfo() Failed ."
                                    , 1
                                    );
                                return -1;
                            }
                            if (ppCTickerPlantICEFutureScripInfo != null)
                            {
                                pScripList.AddNode((object)
                                 (ppCTickerPlantICEFutureScripInfo));

                            }
                        }
                        #endregion
                        break;
                    case 3: //euro added on 10-12-2012
                        #region
                        // Instrument type 3 uses pair (46, 3) and GetICEEUROPEFAOScripInfo.
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46, 3) == 0)
                        {
                            CErrorLog.WriteLog
                              (TERMINAL_FILE_NAME_PORTFOLIO_APP
                              , "GetProfileData()"
                              , "IsUserPrivilegesAllowed() Failed."
                              , 1
                              );
                        }
                        else
                        {
                            int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                            int nExpiryDate = 0;
                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                            if (nContractType > 0)
                            {
                                string str_scrp_ansi_name;
                                str_scrp_ansi_name = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                SortedList pCommodityExpirylist = new SortedList();
                                m_objfrmPortfolio_m_eventGetExpiry
                                    (nSegmentId, nInstrumentType, str_scrp_ansi_name, nInstrumentType1, ref pCommodityExpirylist);

                                if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 0)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 1)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                            }
                            CTickerPlantICEFutureScripInfo ppCTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                            if (m_objICEDataInfo.GetICEEUROPEFAOScripInfo
                                (nInstrumentType1, btSymbol, ppCTickerPlantICEFutureScripInfo) < 0)
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "GetICEEUROPEFAOScripInfo() Failed ."
                                    , 1
                                    );
                                return -1;
                            }
                            if (ppCTickerPlantICEFutureScripInfo != null)
                            {
                                pScripList.AddNode((object)
                                 (ppCTickerPlantICEFutureScripInfo));

                            }
                        }
                        #endregion
                        break;

                    case 4: //eurospot added on 10-12-2012
                        #region
                        // Instrument type 4 uses pair (46, 4) and GetICEEUROPECommodityScripInfo,
                        // the last section of this segment.
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46, 4) == 0)
                        {
                            CErrorLog.WriteLog
                              (TERMINAL_FILE_NAME_PORTFOLIO_APP
                              , "GetProfileData()"
                              , "IsUserPrivilegesAllowed() Failed."
                              , 1
                              );
                        }
                        else
                        {
                            int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                            int nExpiryDate = 0;
                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                            if (nContractType > 0)
                            {
                                string str_scrp_ansi_name;
                                str_scrp_ansi_name = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                SortedList pCommodityExpirylist = new SortedList();
                                m_objfrmPortfolio_m_eventGetExpiry
                                    (nSegmentId, nInstrumentType, str_scrp_ansi_name, nInstrumentType1, ref pCommodityExpirylist);

                                if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 0)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 1)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                            }
                            CTickerPlantICEFutureScripInfo ppCTickerPlantICEFutureScripInfo = new CTickerPlantICEFutureScripInfo();
                            if (m_objICEDataInfo.GetICEEUROPECommodityScripInfo
                                (nInstrumentType1, btSymbol, ppCTickerPlantICEFutureScripInfo) < 0)
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "GetICEEUROPECommodityScripInfo() Failed ."
                                    , 1
                                    );
                                return -1;
                            }
                            if (ppCTickerPlantICEFutureScripInfo != null)
                            {
                                pScripList.AddNode((object)
                                 (ppCTickerPlantICEFutureScripInfo));

                            }
                        }
                        #endregion

                        break;

                }

            }

            else if (nSegmentId == 15)
            {
                switch (nInstrumentType)
                {
                    case 1: //FAO added 29-02-2013
                        #region
                        // Segment 15 handles only instrument type 1. Denial of pair (15, 1) is
                        // logged.
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(15, 1) == 0)
                        {
                            CErrorLog.WriteLog
                              (TERMINAL_FILE_NAME_PORTFOLIO_APP
                              , "GetProfileData()"
                              , "IsUserPrivilegesAllowed() Failed."
                              , 1
                              );
                        }
                        else
                        {

                            #region "get fao scrip"

                            // Layout: 3 code, 4 instrument type, 5 instrument id, 6 market, 7
                            // expiry, 8 strike, 9 option type, 10 a one-character underlying type.
                            // The key needs at least eleven fields.
                            int nCode = Convert.ToInt32(strSearhKeys[3]);
                            int nInstrumentType1 = Convert.ToInt32(strSearhKeys[4]);
                            int nInstrumentId = Convert.ToInt32(strSearhKeys[5]);
                            byte[] btMarket = Encoding.ASCII.GetBytes(strSearhKeys[6]);
                            int nExpiryDate = Convert.ToInt32(strSearhKeys[7]);
                            int nStrikePrice = Convert.ToInt32(strSearhKeys[8]);
                            byte[] btOptionType = Encoding.ASCII.GetBytes(strSearhKeys[9]);
                            // Same char-to-byte conversion as the segment 24 flag: exactly one
                            // character, with a code of at most 255.
                            byte UnderLyingType = Convert.ToByte(Convert.ToChar(strSearhKeys[10]));


                            short snExpiryFlag = 0;

                            if (nContractType > 0)
                            {
                                string str_scrp_ansi_name;
                                // Here the market text, not a symbol, names the contract for the
                                // expiry event, together with the field 4 instrument type.
                                str_scrp_ansi_name = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(btMarket);
                                SortedList pCommodityExpirylist = new SortedList();
                                m_objfrmPortfolio_m_eventGetExpiry
                                    (nSegmentId, nInstrumentType, str_scrp_ansi_name, nInstrumentType1, ref pCommodityExpirylist);
                                if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 0)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                        // Element 0 of the chosen entry replaces the instrument id
                                        // and element 1 the instrument type. Both must be numeric
                                        // text, and each entry must hold at least two elements.
                                        nInstrumentId = Convert.ToInt32((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                        nInstrumentType1 = Convert.ToInt32((((object[])pCommodityExpirylist[nExpiryDate])[1]).ToString());
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 1)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                        nInstrumentId = Convert.ToInt32((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                        nInstrumentType1 = Convert.ToInt32((((object[])pCommodityExpirylist[nExpiryDate])[1]).ToString());
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 2)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(2));
                                        nInstrumentId = Convert.ToInt32((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                        nInstrumentType1 = Convert.ToInt32((((object[])pCommodityExpirylist[nExpiryDate])[1]).ToString());
                                    }
                                }
                            }

                            // A -1 from the check returns -1 without a log entry in this segment.
                            if (-1 == CCommonFunctions.CheckForExpiry(nSegmentId, (int)m_nTimeStamp, nExpiryDate, ref snExpiryFlag))
                            {
                                return -1;
                            }
                            if (snExpiryFlag == 1)
                            {
                                CTickerPlantNMCEScripInfo pCTickerPlantNMCEScripInfo = new CTickerPlantNMCEScripInfo();
                                if (m_objNMCEDataInfo.GetNMCEFAOScripInfo
                                    (nCode, nInstrumentType1, nInstrumentId, btMarket, nExpiryDate, nStrikePrice, btOptionType, UnderLyingType,
                                                ref pCTickerPlantNMCEScripInfo) < 0)
                                {
                                    CErrorLog.WriteLog
                                        (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                        , "GetProfileData()"
                                        , "GetNMCEFAOScripInfo() Failed ."
                                        , 1
                                        );
                                    return -1;
                                }
                                if (pCTickerPlantNMCEScripInfo != null)
                                {
                                    pScripList.AddNode((object)(pCTickerPlantNMCEScripInfo));
                                }
                            }
                            #endregion
                        }
                        #endregion

                        break;
                }
            }
            else if (nSegmentId == 48)
            {
                switch (nInstrumentType)
                {
                    case 1:
                        #region
                        // Segment 48 has two sections. Denial of pair (48, 1) or (48, 2) is
                        // logged.
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(48, 1) == 0)
                        {
                            CErrorLog.WriteLog
                              (TERMINAL_FILE_NAME_PORTFOLIO_APP
                              , "GetProfileData()"
                              , "IsUserPrivilegesAllowed() Failed."
                              , 1
                              );
                        }
                        else
                        {
                            #region "get fao scrip"

                            // Same two key fields as segments 45 and 46. The symbol may be
                            // replaced from the expiry list before GetCBOTFXIDXScripInfo.
                            int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                            int nExpiryDate = 0;
                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                            if (nContractType > 0)
                            {
                                string str_scrp_ansi_name;
                                str_scrp_ansi_name = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                SortedList pCommodityExpirylist = new SortedList();
                                m_objfrmPortfolio_m_eventGetExpiry
                                    (nSegmentId, nInstrumentType, str_scrp_ansi_name, nInstrumentType1, ref pCommodityExpirylist);

                                // Only first and second near-month are handled. Other contract
                                // types keep the symbol from field 4.
                                if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 0)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 1)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                            }
                            CTickerPlantCBOTScripInfo ppCTickerPlantCBOTScripInfo = new CTickerPlantCBOTScripInfo();
                            if (m_objCBOTDataInfo.GetCBOTFXIDXScripInfo
                                (nInstrumentType1, btSymbol, ppCTickerPlantCBOTScripInfo) < 0)
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "GetCBOTFXIDXScripInfo() Failed ."
                                    , 1
                                    );
                                return -1;
                            }
                            if (ppCTickerPlantCBOTScripInfo != null)
                            {
                                pScripList.AddNode((object)
                                 (ppCTickerPlantCBOTScripInfo));

                            }

                            #endregion
                        }
                        #endregion

                        break;
                    case 2:
                        #region
                        // Instrument type 2 uses pair (48, 2) and GetCBOTCommodityScripInfo on the
                        // same CBOT object type.
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(48, 2) == 0)
                        {
                            CErrorLog.WriteLog
                              (TERMINAL_FILE_NAME_PORTFOLIO_APP
                              , "GetProfileData()"
                              , "IsUserPrivilegesAllowed() Failed."
                              , 1
                              );
                        }
                        else
                        {

                            #region "get fao scrip"

                            int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                            int nExpiryDate = 0;
                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                            if (nContractType > 0)
                            {
                                string str_scrp_ansi_name;
                                str_scrp_ansi_name = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                SortedList pCommodityExpirylist = new SortedList();
                                m_objfrmPortfolio_m_eventGetExpiry
                                    (nSegmentId, nInstrumentType, str_scrp_ansi_name, nInstrumentType1, ref pCommodityExpirylist);

                                if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 0)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 1)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                            }
                            CTickerPlantCBOTScripInfo ppCTickerPlantCBOTScripInfo = new CTickerPlantCBOTScripInfo();
                            if (m_objCBOTDataInfo.GetCBOTCommodityScripInfo
                                (nInstrumentType1, btSymbol, ppCTickerPlantCBOTScripInfo) < 0)
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "GetCBOTCommodityScripInfo() Failed ."
                                    , 1
                                    );
                                return -1;
                            }
                            if (ppCTickerPlantCBOTScripInfo != null)
                            {
                                pScripList.AddNode((object)
                                 (ppCTickerPlantCBOTScripInfo));

                            }

                            #endregion
                        }
                        #endregion

                        break;
                }

            }

            else if (nSegmentId == 49)
            {
                switch (nInstrumentType)
                {
                    case 1:
                        #region
                        // Segment 49 follows the same pattern, but both of its sections also
                        // handle ThirdNearMonth when the list has at least three entries.
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(49, 1) == 0)
                        {
                            CErrorLog.WriteLog
                              (TERMINAL_FILE_NAME_PORTFOLIO_APP
                              , "GetProfileData()"
                              , "IsUserPrivilegesAllowed() Failed."
                              , 1
                              );
                        }
                        else
                        {
                            #region "get fao scrip"

                            int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                            int nExpiryDate = 0;
                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                            if (nContractType > 0)
                            {
                                string str_scrp_ansi_name;
                                str_scrp_ansi_name = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                SortedList pCommodityExpirylist = new SortedList();
                                m_objfrmPortfolio_m_eventGetExpiry
                                    (nSegmentId, nInstrumentType, str_scrp_ansi_name, nInstrumentType1, ref pCommodityExpirylist);

                                if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 0)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 1)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 2)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(2));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                            }
                            CTickerPlantCMEScripInfo ppCTickerPlantCMEScripInfo = new CTickerPlantCMEScripInfo();
                            // Instrument type 1 goes to GetCMECURFAOScripInfo. The object is
                            // filled in place.
                            if (m_objCMEDataInfo.GetCMECURFAOScripInfo
                                (nInstrumentType1, btSymbol, ppCTickerPlantCMEScripInfo) < 0)
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "GetCMECURFAOScripInfo() Failed ."
                                    , 1
                                    );
                                return -1;
                            }
                            if (ppCTickerPlantCMEScripInfo != null)
                            {
                                pScripList.AddNode((object)
                                 (ppCTickerPlantCMEScripInfo));

                            }

                            #endregion
                        }
                        #endregion

                        break;
                    case 2:
                        #region
                        // Instrument type 2 uses pair (49, 2) and GetCMECURIRDScripInfo.
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(49, 2) == 0)
                        {
                            CErrorLog.WriteLog
                              (TERMINAL_FILE_NAME_PORTFOLIO_APP
                              , "GetProfileData()"
                              , "IsUserPrivilegesAllowed() Failed."
                              , 1
                              );
                        }
                        else
                        {

                            #region "get fao scrip"

                            int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                            int nExpiryDate = 0;
                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                            if (nContractType > 0)
                            {
                                string str_scrp_ansi_name;
                                str_scrp_ansi_name = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                SortedList pCommodityExpirylist = new SortedList();
                                m_objfrmPortfolio_m_eventGetExpiry
                                    (nSegmentId, nInstrumentType, str_scrp_ansi_name, nInstrumentType1, ref pCommodityExpirylist);

                                if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 0)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 1)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 2)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(2));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                            }
                            CTickerPlantCMEScripInfo ppCTickerPlantCMEScripInfo = new CTickerPlantCMEScripInfo();
                            if (m_objCMEDataInfo.GetCMECURIRDScripInfo
                                (nInstrumentType1, btSymbol, ppCTickerPlantCMEScripInfo) < 0)
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "GetCMECURIRDScripInfo() Failed ."
                                    , 1
                                    );
                                return -1;
                            }
                            if (ppCTickerPlantCMEScripInfo != null)
                            {
                                pScripList.AddNode((object)
                                 (ppCTickerPlantCMEScripInfo));

                            }

                            #endregion
                        }
                        #endregion

                        break;
                }

            }

            else if (nSegmentId == 50)
            {
                switch (nInstrumentType)
                {
                    case 1:
                        #region
                        // Segment 50 has four sections, types 1 to 4. They share the key handling
                        // and take only first and second near-month.
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50, 1) == 0)
                        {
                            CErrorLog.WriteLog
                              (TERMINAL_FILE_NAME_PORTFOLIO_APP
                              , "GetProfileData()"
                              , "IsUserPrivilegesAllowed() Failed."
                              , 1
                              );
                        }
                        else
                        {
                            #region "get fao scrip"

                            int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                            int nExpiryDate = 0;
                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                            if (nContractType > 0)
                            {
                                string str_scrp_ansi_name;
                                str_scrp_ansi_name = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                SortedList pCommodityExpirylist = new SortedList();
                                m_objfrmPortfolio_m_eventGetExpiry
                                    (nSegmentId, nInstrumentType, str_scrp_ansi_name, nInstrumentType1, ref pCommodityExpirylist);

                                if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 0)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 1)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                            }
                            CTickerPlantBURSAMALAYSIAScripInfo pCTickerPlantBURSAMALAYSIAScripInfo =
                                new CTickerPlantBURSAMALAYSIAScripInfo();
                            // Type 1 goes to GetBURSAMALYSIACommodityFAOScripInfo.
                            if (m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOScripInfo
                                (nInstrumentType1, btSymbol, pCTickerPlantBURSAMALAYSIAScripInfo) < 0)
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "GetBURSAMALYSIAFAOScripInfo() Failed ."
                                    , 1
                                    );
                                return -1;
                            }
                            if (pCTickerPlantBURSAMALAYSIAScripInfo != null)
                            {
                                pScripList.AddNode((object)
                                 (pCTickerPlantBURSAMALAYSIAScripInfo));

                            }

                            #endregion
                        }
                        #endregion

                        break;
                    case 2:
                        #region
                        // Type 2 uses pair (50, 2) and the commodity spread lookup.
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50, 2) == 0)
                        {
                            CErrorLog.WriteLog
                              (TERMINAL_FILE_NAME_PORTFOLIO_APP
                              , "GetProfileData()"
                              , "IsUserPrivilegesAllowed() Failed."
                              , 1
                              );
                        }
                        else
                        {

                            #region "get fao scrip"

                            int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                            int nExpiryDate = 0;
                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                            if (nContractType > 0)
                            {
                                string str_scrp_ansi_name;
                                str_scrp_ansi_name = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                SortedList pCommodityExpirylist = new SortedList();
                                m_objfrmPortfolio_m_eventGetExpiry
                                    (nSegmentId, nInstrumentType, str_scrp_ansi_name, nInstrumentType1, ref pCommodityExpirylist);

                                if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 0)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 1)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                            }
                            CTickerPlantBURSAMALAYSIAScripInfo pCTickerPlantBURSAMALAYSIAScripInfo =
                                new CTickerPlantBURSAMALAYSIAScripInfo();
                            if (m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADScripInfo
                                (nInstrumentType1, btSymbol, pCTickerPlantBURSAMALAYSIAScripInfo) < 0)
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "GetBURSAMALYSIASPREADScripInfo() Failed ."
                                    , 1
                                    );
                                return -1;
                            }
                            if (pCTickerPlantBURSAMALAYSIAScripInfo != null)
                            {
                                pScripList.AddNode((object)
                                 (pCTickerPlantBURSAMALAYSIAScripInfo));

                            }

                            #endregion
                        }
                        #endregion

                        break;
                    case 3:
                        #region
                        // Type 3 uses pair (50, 3) and the financial FAO lookup.
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50, 3) == 0)
                        {
                            CErrorLog.WriteLog
                              (TERMINAL_FILE_NAME_PORTFOLIO_APP
                              , "GetProfileData()"
                              , "IsUserPrivilegesAllowed() Failed."
                              , 1
                              );
                        }
                        else
                        {
                            int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                            int nExpiryDate = 0;
                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                            if (nContractType > 0)
                            {
                                string str_scrp_ansi_name;
                                str_scrp_ansi_name = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                SortedList pCommodityExpirylist = new SortedList();
                                m_objfrmPortfolio_m_eventGetExpiry
                                    (nSegmentId, nInstrumentType, str_scrp_ansi_name, nInstrumentType1, ref pCommodityExpirylist);

                                if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 0)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 1)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                            }
                            CTickerPlantBURSAMALAYSIAScripInfo pCTickerPlantBURSAMALAYSIAScripInfo =
                                new CTickerPlantBURSAMALAYSIAScripInfo();
                            if (m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOScripInfo
                                (nInstrumentType1, btSymbol, pCTickerPlantBURSAMALAYSIAScripInfo) < 0)
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "GetBURSAMALYSIAFINANCIALFAOScripInfo() Failed ."
                                    , 1
                                    );
                                return -1;
                            }
                            if (pCTickerPlantBURSAMALAYSIAScripInfo != null)
                            {
                                pScripList.AddNode((object)
                                 (pCTickerPlantBURSAMALAYSIAScripInfo));

                            }
                        }
                        #endregion

                        break;
                    case 4:
                        #region
                        // Type 4 uses pair (50, 4) and the financial spread lookup.
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50, 4) == 0)
                        {
                            CErrorLog.WriteLog
                              (TERMINAL_FILE_NAME_PORTFOLIO_APP
                              , "GetProfileData()"
                              , "IsUserPrivilegesAllowed() Failed."
                              , 1
                              );
                        }
                        else
                        {

                            #region "get fao scrip"

                            int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                            int nExpiryDate = 0;
                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                            if (nContractType > 0)
                            {
                                string str_scrp_ansi_name;
                                str_scrp_ansi_name = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                SortedList pCommodityExpirylist = new SortedList();
                                m_objfrmPortfolio_m_eventGetExpiry
                                    (nSegmentId, nInstrumentType, str_scrp_ansi_name, nInstrumentType1, ref pCommodityExpirylist);

                                if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 0)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 1)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                            }
                            CTickerPlantBURSAMALAYSIAScripInfo pCTickerPlantBURSAMALAYSIAScripInfo =
                                new CTickerPlantBURSAMALAYSIAScripInfo();
                            if (m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADScripInfo
                                (nInstrumentType1, btSymbol, pCTickerPlantBURSAMALAYSIAScripInfo) < 0)
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "GetBURSAMALYSIAFINANCIALSPREADScripInfo() Failed ."
                                    , 1
                                    );
                                return -1;
                            }
                            if (pCTickerPlantBURSAMALAYSIAScripInfo != null)
                            {
                                pScripList.AddNode((object)
                                 (pCTickerPlantBURSAMALAYSIAScripInfo));

                            }

                            #endregion
                        }
                        #endregion

                        break;
                }

            }

            else if (nSegmentId == 52)
            {
                if (nInstrumentType == 1)
                {

                    // Segment 52 handles only instrument type 1 under pair (52, 1).
                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(52, 1) != 0)
                    {
                        // Layout: 3 symbol code, 4 expiry, 5 strike, 6 option type as an int, 7
                        // uqc text.
                        int n_symbol = Convert.ToInt32(strSearhKeys[3]);
                        int N_expirydate = Convert.ToInt32(strSearhKeys[4]);
                        int n_Strike = Convert.ToInt32(strSearhKeys[5]);
                        int n_Opttype = Convert.ToInt32(strSearhKeys[6]);
                        byte[] btuqc = Encoding.ASCII.GetBytes(strSearhKeys[7]);
                        short snExpiryFlag = 0;

                        if (nContractType > 0)
                        {
                            SortedList pCommodityExpirylist = new SortedList();
                            // The event is keyed on the field 4 text. The chosen list key is
                            // written to n_Strike and element 0 of its value to N_expirydate.
                            m_objfrmPortfolio_m_eventGetExpiry(nSegmentId, nInstrumentType, N_expirydate.ToString(), ref pCommodityExpirylist);

                            if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                            {
                                if (pCommodityExpirylist.Count > 0)
                                {
                                    n_Strike = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                    N_expirydate = Convert.ToInt32((((object[])pCommodityExpirylist[n_Strike])[0]).ToString());
                                }
                            }
                            else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                            {
                                if (pCommodityExpirylist.Count > 1)
                                {
                                    n_Strike = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                    N_expirydate = Convert.ToInt32((((object[])pCommodityExpirylist[n_Strike])[0]).ToString());
                                }
                            }
                            else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                            {
                                if (pCommodityExpirylist.Count > 2)
                                {
                                    n_Strike = Convert.ToInt32(pCommodityExpirylist.GetKey(2));
                                    N_expirydate = Convert.ToInt32((((object[])pCommodityExpirylist[n_Strike])[0]).ToString());
                                }
                            }
                        }
                        // The expiry check is given n_Strike and is skipped when that value is 0.
                        // snExpiryFlag then stays 0 and control goes to the else branch.
                        if (n_Strike != 0)
                        {
                            if (-1 == CCommonFunctions.CheckForExpiry(nSegmentId, (int)m_nTimeStamp, n_Strike, ref snExpiryFlag))
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "CCommonFunctions.CheckForExpiry() Failed ."
                                    , 1
                                    );
                                return -1;
                            }
                        }
                        // A flag of 1 adds the fetched record directly.
                        if (snExpiryFlag == 1)
                        {
                            CTickerPlantSMXScripInfo pCTickerPlantSMXScripInfo = new CTickerPlantSMXScripInfo();
                            if (m_objSMXDataInfo.GetSMXFAOScripInfo
                                (n_symbol, N_expirydate, n_Strike, n_Opttype, btuqc,
                                        pCTickerPlantSMXScripInfo) < 0)
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "GetSMXFAOScripInfo() Failed ."
                                    , 1
                                    );
                                return -1;
                            }
                            if (pCTickerPlantSMXScripInfo != null)
                            {
                                pScripList.AddNode((object)pCTickerPlantSMXScripInfo);
                            }
                        }
                        else
                        {
                            // Otherwise the record is still fetched, and it is added only when its
                            // detail reports instrument id 4.
                            CTickerPlantSMXScripInfo pCTickerPlantSMXScripInfo = new CTickerPlantSMXScripInfo();
                            if (m_objSMXDataInfo.GetSMXFAOScripInfo
                                (n_symbol, N_expirydate, n_Strike, n_Opttype, btuqc,
                                        pCTickerPlantSMXScripInfo) < 0)
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "GetSMXFAOScripInfo() Failed ."
                                    , 1
                                    );
                                return -1;
                            }
                            if (pCTickerPlantSMXScripInfo.m_objSMXFAOScripDetail.m_nInstrumentId == 4 && pCTickerPlantSMXScripInfo != null)
                            {
                                pScripList.AddNode((object)pCTickerPlantSMXScripInfo);
                            }
                        }

                    }
                }
            }

            else if (nSegmentId == 54)
            {
                switch (nInstrumentType)
                {
                    case 1:
                        #region
                        // Segment 54 handles only instrument type 1. Denial of pair (54, 1) is
                        // logged.
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(54, 1) == 0)
                        {
                            CErrorLog.WriteLog
                              (TERMINAL_FILE_NAME_PORTFOLIO_APP
                              , "GetProfileData()"
                              , "IsUserPrivilegesAllowed() Failed."
                              , 1
                              );
                        }
                        else
                        {
                            #region "get fao scrip"

                            // Same field pair as segment 49, with all three near-month choices
                            // handled. GetLIFFEFAOScripInfo then fills its object by reference.
                            int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                            int nExpiryDate = 0;
                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                            if (nContractType > 0)
                            {
                                string str_scrp_ansi_name;
                                str_scrp_ansi_name = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                SortedList pCommodityExpirylist = new SortedList();
                                m_objfrmPortfolio_m_eventGetExpiry
                                    (nSegmentId, nInstrumentType, str_scrp_ansi_name, nInstrumentType1, ref pCommodityExpirylist);

                                if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 0)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 1)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 2)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(2));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                            }
                            CTickerPlantLIFFEScripInfo pCTickerPlantLIFFEScripInfo =
                                new CTickerPlantLIFFEScripInfo();
                            if (m_objLIFFEDataInfo.GetLIFFEFAOScripInfo
                                (nInstrumentType1, btSymbol, ref pCTickerPlantLIFFEScripInfo) < 0)
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "GetLIFFEFAOScripInfo() Failed ."
                                    , 1
                                    );
                                return -1;
                            }
                            if (pCTickerPlantLIFFEScripInfo != null)
                            {
                                pScripList.AddNode((object)
                                 (pCTickerPlantLIFFEScripInfo));

                            }

                            #endregion
                        }
                        #endregion

                        break;
                }

            }

            else if (nSegmentId == 10)
            {
                // Segment 10 has two sections: type 1 with security id 1, and type 2 with security
                // id 7.
                switch (nInstrumentType)
                {
                    case 1:
                        #region
                        switch (nSecurityId)
                        {
                            case 1:
                                {
                                    // Pair (10, 1) gates this branch.
                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(10, 1) != 0)
                                    {
                                        int BusinessDate;
                                        int instrumentId;
                                        int expirydate;
                                        int StrikePrice;
                                        byte[] bcOptionType;

                                        // Layout: 3 business date, 4 instrument id, 5 expiry, 6
                                        // strike, 7 option type.
                                        BusinessDate = Convert.ToInt32(strSearhKeys[3]);
                                        instrumentId = Convert.ToInt32(strSearhKeys[4]);
                                        expirydate = Convert.ToInt32(strSearhKeys[5]);
                                        StrikePrice = Convert.ToInt32(strSearhKeys[6]);
                                        bcOptionType = Encoding.ASCII.GetBytes(strSearhKeys[7]);
                                        string strKey = "";
                                        int nInstrumentType_level2 = 0;

                                        // CreateKey builds the lookup string from the key's own
                                        // values. A -1 from it, or from GetInstrumentID, ends the
                                        // call with -1 and no log entry.
                                        if (-1 == CDGCXFAOTouchlineDetail.CreateKey(
                                                                                nSegmentId,
                                                                                nInstrumentType,
                                                                                BusinessDate,
                                                                                instrumentId,
                                                                                expirydate,
                                                                                StrikePrice,
                                                                                bcOptionType,
                                                                                ref strKey)
                                            )
                                        {
                                            return -1;
                                        }
                                        // nInstrumentType_level2 is looked up from the key's
                                        // original values, before any near-month replacement. The
                                        // test against 4 below therefore refers to the contract as
                                        // written in the key.
                                        if (-1 == m_objDGCXDataInfo.GetInstrumentID(strKey, ref nInstrumentType_level2))
                                        {
                                            return -1;
                                        }
                                        if (nContractType > 0)
                                        {
                                            SortedList pCommodityExpirylist = new SortedList();
                                            // The event is keyed on the instrument id text.
                                            // Element 0 of the chosen entry replaces instrumentId,
                                            // and the chosen key replaces the expiry.
                                            m_objfrmPortfolio_m_eventGetExpiry(nSegmentId, nInstrumentType, instrumentId.ToString(), ref pCommodityExpirylist);
                                            if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                            {
                                                if (pCommodityExpirylist.Count > 0)
                                                {
                                                    expirydate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                                    instrumentId = Convert.ToInt32((((object[])pCommodityExpirylist[expirydate])[0]).ToString());
                                                }
                                            }
                                            else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                            {
                                                if (pCommodityExpirylist.Count > 1)
                                                {
                                                    expirydate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                                    instrumentId = Convert.ToInt32((((object[])pCommodityExpirylist[expirydate])[0]).ToString());
                                                }
                                            }
                                            else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                                            {
                                                if (pCommodityExpirylist.Count > 2)
                                                {
                                                    expirydate = Convert.ToInt32(pCommodityExpirylist.GetKey(2));
                                                    instrumentId = Convert.ToInt32((((object[])pCommodityExpirylist[expirydate])[0]).ToString());
                                                }
                                            }
                                        }
                                        short snExpiryFlag = 0;
                                        if (-1 == CCommonFunctions.CheckForExpiry(nSegmentId, (int)m_nTimeStamp, expirydate, ref snExpiryFlag))
                                        {
                                            CErrorLog.WriteLog
                                                (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                , "GetProfileData()"
                                                , "CCommonFunctions.CheckForExpiry() Failed ."
                                                , 1
                                                );
                                            return -1;
                                        }

                                        // A row is added when the expiry flag is 1 or when the
                                        // instrument id found for the key is 4. A level-two id of
                                        // 4 is fetched whatever the expiry check said.
                                        if (snExpiryFlag == 1 || nInstrumentType_level2 == 4)
                                        {
                                            CTickerPlantDGCXScripInfo pCTickerPlantDGCXScripInfo = new CTickerPlantDGCXScripInfo();
                                            if (m_objDGCXDataInfo.GetDGCXFAOScripInfo
                                            (BusinessDate,
                                                    instrumentId,
                                                    expirydate,
                                                    StrikePrice,
                                                    bcOptionType,
                                                    pCTickerPlantDGCXScripInfo) < 0)
                                            {
                                                CErrorLog.WriteLog
                                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                    , "GetProfileData()"
                                                    , "GetDGCXFAOScripInfo() Failed ."
                                                    , 1
                                                    );
                                                return -1;
                                            }
                                            if (pCTickerPlantDGCXScripInfo != null)
                                            {
                                                pScripList.AddNode((object)
                                                (pCTickerPlantDGCXScripInfo));

                                            }
                                        }
                                    }
                                    break;
                                }
                        }
                        break;
                        #endregion
                    case 2:
                        #region
                        switch (nSecurityId)
                        {
                            case 7:
                                // Pair (10, 2) gates this branch. Fields 3 to 5 give the business
                                // date, symbol and series; no field carries an expiry.
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(10, 2) != 0)
                                {
                                    int BusinessDate;
                                    byte[] tsSymbol;
                                    byte[] tsSeries;
                                    int nExpiryDate = 0;
                                    string strKey = "";
                                    int ninstrumentId = 0;

                                    BusinessDate = Convert.ToInt32(strSearhKeys[3]);
                                    tsSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                                    tsSeries = Encoding.ASCII.GetBytes(strSearhKeys[5]);


                                    // The FNO key is built from the business date, symbol and
                                    // series. GetFNOInstrumentID then fills ninstrumentId for the
                                    // test against 4 below.
                                    if (-1 == CDGCXFNOTouchlineDetail.CreateKey(
                                                                            nSegmentId,
                                                                            nInstrumentType,
                                                                            BusinessDate,
                                                                            tsSymbol,
                                                                            tsSeries,
                                                                            ref strKey)
                                        )
                                    {
                                        return -1;
                                    }
                                    if (-1 == m_objDGCXDataInfo.GetFNOInstrumentID(strKey, ref ninstrumentId))
                                    {
                                        return -1;
                                    }

                                    // This first fetch only supplies the stored expiry
                                    // (m_nExpiryDate), which is the default for the check. This
                                    // object is not added.
                                    CTickerPlantDGCXFNOScripInfo pCTickerPlantDGCXFNOScripInfo = new CTickerPlantDGCXFNOScripInfo();
                                    if (m_objDGCXDataInfo.GetDGCXFNOScripInfo
                                    (BusinessDate,
                                        tsSymbol,
                                        tsSeries,
                                        pCTickerPlantDGCXFNOScripInfo) < 0)
                                    {
                                        CErrorLog.WriteLog
                                            (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                            , "GetProfileData()"
                                            , "GetDGCXFNOScripInfo() Failed ."
                                            , 1
                                            );
                                        return -1;
                                    }

                                    nExpiryDate = pCTickerPlantDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate;

                                    if (nContractType > 0)
                                    {
                                        SortedList pCommodityExpirylist = new SortedList();
                                        // The symbol is passed through
                                        // RemoveTrailingNullCharAndHandleSingleQoute before it
                                        // names the contract for the event.
                                        m_objfrmPortfolio_m_eventGetExpiry(nSegmentId, nInstrumentType, TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(tsSymbol), ref pCommodityExpirylist);

                                        if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                        {
                                            if (pCommodityExpirylist.Count > 0)
                                            {
                                                nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                            }
                                        }
                                        else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                        {
                                            if (pCommodityExpirylist.Count > 1)
                                            {
                                                nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                            }
                                        }
                                        else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                                        {
                                            if (pCommodityExpirylist.Count > 2)
                                            {
                                                nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(2));
                                            }
                                        }
                                    }
                                    short snExpiryFlag = 0;
                                    // The check uses the stored expiry, or the near-month key when
                                    // a contract type picked one.
                                    if (-1 == CCommonFunctions.CheckForExpiry(nSegmentId, (int)m_nTimeStamp, nExpiryDate, ref snExpiryFlag))
                                    {
                                        CErrorLog.WriteLog
                                            (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                            , "GetProfileData()"
                                            , "CCommonFunctions.CheckForExpiry() Failed ."
                                            , 1
                                            );
                                        return -1;
                                    }

                                    if (snExpiryFlag == 1 || ninstrumentId == 4)
                                    {
                                        // A second, fresh object is fetched with the same
                                        // arguments, and this is the one that is added. The
                                        // near-month choice changes only the expiry check, not
                                        // what GetDGCXFNOScripInfo is asked for.
                                        CTickerPlantDGCXFNOScripInfo pCTickerPlantDGCXFNOScripInfo_2 = new CTickerPlantDGCXFNOScripInfo();
                                        if (m_objDGCXDataInfo.GetDGCXFNOScripInfo
                                        (BusinessDate,
                                                tsSymbol,
                                                tsSeries,
                                                pCTickerPlantDGCXFNOScripInfo_2) < 0)
                                        {
                                            CErrorLog.WriteLog
                                                (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                , "GetProfileData()"
                                                , "GetDGCXFNOScripInfo() Failed ."
                                                , 1
                                                );
                                            return -1;
                                        }
                                        if (pCTickerPlantDGCXFNOScripInfo_2 != null)
                                        {
                                            pScripList.AddNode((object)
                                            (pCTickerPlantDGCXFNOScripInfo_2));

                                        }
                                    }
                                }
                                break;
                        }
                        #endregion
                        break;
                }
            }
            else if (nSegmentId == 43)
            {
                switch (nInstrumentType)
                {
                    case 1:
                        #region
                        // Segment 43 handles only instrument type 1, under pair (43, 1). Field 3
                        // is the instrument type and field 4 the symbol.
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(43, 1) == 0)
                        {
                            CErrorLog.WriteLog
                              (TERMINAL_FILE_NAME_PORTFOLIO_APP
                              , "GetProfileData()"
                              , "IsUserPrivilegesAllowed() Failed."
                              , 1
                              );
                        }
                        else
                        {
                            #region "get fao scrip"

                            int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                            CTickerPlantInsuranceInfoScripInfo pCTickerPlantInsuranceInfoScripInfo =
                                new CTickerPlantInsuranceInfoScripInfo();
                            // The insurance object is passed by reference. A negative return is
                            // logged and ends the call with -1.
                            if (m_objInsuranceDataInfo.GetInsuranceScripInfo
                                (nInstrumentType1, btSymbol, ref pCTickerPlantInsuranceInfoScripInfo) < 0)
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "GetInsuranceScripInfo() Failed."
                                    , 1
                                    );

                                return -1;

                            }
                            if (pCTickerPlantInsuranceInfoScripInfo != null)
                            {
                                pScripList.AddNode(
                                    (object)pCTickerPlantInsuranceInfoScripInfo);

                            }
                            #endregion
                        }
                        #endregion
                        break;
                }
            }
            else if (nSegmentId == 28)
            {
                switch (nInstrumentType)
                {
                    case 1:
                        #region
                        // Segment 28 tests pair (43, 1) before fetching mutual-fund rows with the
                        // same two fields.
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(43, 1) == 0)
                        {
                            CErrorLog.WriteLog
                              (TERMINAL_FILE_NAME_PORTFOLIO_APP
                              , "GetProfileData()"
                              , "IsUserPrivilegesAllowed() Failed."
                              , 1
                              );
                        }
                        else
                        {
                            #region "get fao scrip"

                            int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                            CTickerPlantMFScripInfo pCTickerPlantMFScripInfo =
                                new CTickerPlantMFScripInfo();
                            // GetMFScripInfo fills the object by reference. A failure is logged
                            // and ends the call with -1.
                            if (m_objMutualFundDataInfo.GetMFScripInfo
                                (nInstrumentType1, btSymbol, ref pCTickerPlantMFScripInfo) < 0)
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "GetMFScripInfo() Failed."
                                    , 1
                                    );

                                return -1;

                            }
                            if (pCTickerPlantMFScripInfo != null)
                            {
                                pScripList.AddNode(
                                    (object)pCTickerPlantMFScripInfo);

                            }
                            #endregion
                        }
                        #endregion
                        break;
                }
            }
            else if (nSegmentId == 55)
            {
                switch (nInstrumentType)
                {
                    case 1:
                        #region
                        switch (nSecurityId)
                        {
                            case 1:
                                {
                                    // Segment 55, type 1, security id 1, is gated by pair (55, 1).
                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(55, 1) != 0)
                                    {
                                        int nssegmentid1;
                                        int instrumentid;
                                        int ncode;
                                        int expirydate;
                                        int strikedate;
                                        byte[] bcOptionType;

                                        // Layout: 3 segment id passed to the lookup, 4 code, 5
                                        // instrument id, 6 expiry, 7 strike, 8 option type.
                                        nssegmentid1 = Convert.ToInt32(strSearhKeys[3]);
                                        ncode = Convert.ToInt32(strSearhKeys[4]);
                                        instrumentid = Convert.ToInt32(strSearhKeys[5]);
                                        expirydate = Convert.ToInt32(strSearhKeys[6]);
                                        strikedate = Convert.ToInt32(strSearhKeys[7]);
                                        bcOptionType = Encoding.ASCII.GetBytes(strSearhKeys[8]);

                                        if (nContractType > 0)
                                        {
                                            SortedList pCommodityExpirylist = new SortedList();
                                            // The event is keyed on the code text. Element 0 of
                                            // the chosen entry replaces ncode.
                                            m_objfrmPortfolio_m_eventGetExpiry(nSegmentId, nInstrumentType, ncode.ToString(), ref pCommodityExpirylist);
                                            if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                            {
                                                if (pCommodityExpirylist.Count > 0)
                                                {
                                                    expirydate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                                    ncode = Convert.ToInt32((((object[])pCommodityExpirylist[expirydate])[0]).ToString());
                                                }
                                            }
                                            else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                            {
                                                if (pCommodityExpirylist.Count > 1)
                                                {
                                                    expirydate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                                    ncode = Convert.ToInt32((((object[])pCommodityExpirylist[expirydate])[0]).ToString());
                                                }
                                            }
                                            else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                                            {
                                                if (pCommodityExpirylist.Count > 2)
                                                {
                                                    expirydate = Convert.ToInt32(pCommodityExpirylist.GetKey(2));
                                                    ncode = Convert.ToInt32((((object[])pCommodityExpirylist[expirydate])[0]).ToString());
                                                }
                                            }
                                        }
                                        short snExpiryFlag = 0;
                                        // An expiry of 0 skips the check and leaves snExpiryFlag
                                        // at 0, so such keys go to the else branch below.
                                        if (expirydate != 0)
                                        {
                                            if (-1 == CCommonFunctions.CheckForExpiry(nSegmentId, (int)m_nTimeStamp, expirydate, ref snExpiryFlag))
                                            {
                                                CErrorLog.WriteLog
                                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                    , "GetProfileData()"
                                                    , "CCommonFunctions.CheckForExpiry() Failed ."
                                                    , 1
                                                    );
                                                return -1;
                                            }
                                        }
                                        // A flag of 1 adds the fetched record without further
                                        // tests.
                                        if (snExpiryFlag == 1)
                                        {
                                            CTickerPlantGBOTScripInfo pCTickerPlantGBOTScripInfo = new CTickerPlantGBOTScripInfo();
                                            if (m_objGBOTDataInfo.GetGBOTFAOScripInfo
                                            (nssegmentid1,
                                                    ncode,
                                                    expirydate,
                                                    strikedate,
                                                    bcOptionType,
                                                    pCTickerPlantGBOTScripInfo) < 0)
                                            {
                                                CErrorLog.WriteLog
                                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                    , "GetProfileData()"
                                                    , "GetGBOTFAOScripInfo() Failed ."
                                                    , 1
                                                    );
                                                return -1;
                                            }
                                            if (pCTickerPlantGBOTScripInfo != null)
                                            {
                                                pScripList.AddNode((object)
                                                (pCTickerPlantGBOTScripInfo));

                                            }
                                        }
                                        else
                                        {
                                            // Otherwise the record is still fetched, and it is
                                            // added only when its detail reports instrument id 4.
                                            // Any other id leaves the list empty.
                                            CTickerPlantGBOTScripInfo pCTickerPlantGBOTScripInfo = new CTickerPlantGBOTScripInfo();
                                            if (m_objGBOTDataInfo.GetGBOTFAOScripInfo
                                            (nssegmentid1,
                                                    ncode,
                                                    expirydate,
                                                    strikedate,
                                                    bcOptionType,
                                                    pCTickerPlantGBOTScripInfo) < 0)
                                            {
                                                CErrorLog.WriteLog
                                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                    , "GetProfileData()"
                                                    , "GetGBOTFAOScripInfo() Failed ."
                                                    , 1
                                                    );
                                                return -1;
                                            }
                                            if (pCTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nInstrumentId == 4 && pCTickerPlantGBOTScripInfo != null)
                                            {
                                                pScripList.AddNode((object)
                                                (pCTickerPlantGBOTScripInfo));

                                            }
                                        }
                                    }
                                }
                                break;
                            case 3:
                                {
                                    // Security id 3 gives index rows under the same pair (55, 1),
                                    // with the index id in field 3.
                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(55, 1) != 0)
                                    {

                                        CTickerPlantGBOTIndexMasterInfo pCTerminalDGCXIndexMasterInfo =
                                            new CTickerPlantGBOTIndexMasterInfo();
                                        if (m_objGBOTDataInfo.GetGBOTIndexMasterRecord
                                            (nSegmentId, nInstrumentType, Convert.ToInt32(strSearhKeys[3]),
                                                    pCTerminalDGCXIndexMasterInfo) < 0)
                                        {
                                            CErrorLog.WriteLog
                                                (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                , "GetProfileData()"
                                                , "GetGBOTIndexMasterRecord() Failed ."
                                                , 1
                                                );
                                            return -1;
                                        }
                                        if (pCTerminalDGCXIndexMasterInfo != null)
                                        {
                                            pScripList.AddNode((object)
                                        (pCTerminalDGCXIndexMasterInfo));

                                        }
                                    }
                                    break;
                                }
                        }
                        break;
                        #endregion
                }
            }
            else if (nSegmentId == 56)
            {
                switch (nInstrumentType)
                {
                    case 1:
                        #region
                        switch (nSecurityId)
                        {
                            case 1:
                                {
                                    // Segment 56 repeats the segment 55 flow for BFX. The
                                    // privilege pair is (56, 1), and the key layout matches fields
                                    // 3 to 8 there.
                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(56, 1) != 0)
                                    {
                                        int nssegmentid1;
                                        int instrumentid;
                                        int ncode;
                                        int expirydate;
                                        int strikedate;
                                        byte[] bcOptionType;

                                        nssegmentid1 = Convert.ToInt32(strSearhKeys[3]);
                                        ncode = Convert.ToInt32(strSearhKeys[4]);
                                        instrumentid = Convert.ToInt32(strSearhKeys[5]);
                                        expirydate = Convert.ToInt32(strSearhKeys[6]);
                                        strikedate = Convert.ToInt32(strSearhKeys[7]);
                                        bcOptionType = Encoding.ASCII.GetBytes(strSearhKeys[8]);

                                        if (nContractType > 0)
                                        {
                                            SortedList pCommodityExpirylist = new SortedList();
                                            // The near-month entry replaces both expiry and code,
                                            // as in segment 55.
                                            m_objfrmPortfolio_m_eventGetExpiry(nSegmentId, nInstrumentType, ncode.ToString(), ref pCommodityExpirylist);
                                            if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                            {
                                                if (pCommodityExpirylist.Count > 0)
                                                {
                                                    expirydate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                                    ncode = Convert.ToInt32((((object[])pCommodityExpirylist[expirydate])[0]).ToString());
                                                }
                                            }
                                            else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                            {
                                                if (pCommodityExpirylist.Count > 1)
                                                {
                                                    expirydate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                                    ncode = Convert.ToInt32((((object[])pCommodityExpirylist[expirydate])[0]).ToString());
                                                }
                                            }
                                            else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                                            {
                                                if (pCommodityExpirylist.Count > 2)
                                                {
                                                    expirydate = Convert.ToInt32(pCommodityExpirylist.GetKey(2));
                                                    ncode = Convert.ToInt32((((object[])pCommodityExpirylist[expirydate])[0]).ToString());
                                                }
                                            }
                                        }
                                        short snExpiryFlag = 0;
                                        // A zero expiry skips CheckForExpiry, so only the
                                        // instrument id 4 test in the else branch can add the row.
                                        if (expirydate != 0)
                                        {
                                            if (-1 == CCommonFunctions.CheckForExpiry(nSegmentId, (int)m_nTimeStamp, expirydate, ref snExpiryFlag))
                                            {
                                                CErrorLog.WriteLog
                                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                    , "GetProfileData()"
                                                    , "CCommonFunctions.CheckForExpiry() Failed ."
                                                    , 1
                                                    );
                                                return -1;
                                            }
                                        }
                                        if (snExpiryFlag == 1)
                                        {
                                            CTickerPlantBFXScripInfo pCTickerPlantBFXScripInfo = new CTickerPlantBFXScripInfo();
                                            if (m_objBFXDataInfo.GetBFXFAOScripInfo
                                            (nssegmentid1,
                                                    ncode,
                                                    expirydate,
                                                    strikedate,
                                                    bcOptionType,
                                                    pCTickerPlantBFXScripInfo) < 0)
                                            {
                                                CErrorLog.WriteLog
                                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                    , "GetProfileData()"
                                                    , "GetBFXFAOScripInfo() Failed ."
                                                    , 1
                                                    );
                                                return -1;
                                            }
                                            if (pCTickerPlantBFXScripInfo != null)
                                            {
                                                pScripList.AddNode((object)
                                                (pCTickerPlantBFXScripInfo));

                                            }
                                        }
                                        else
                                        {
                                            // The fallback fetch uses the same arguments as the
                                            // branch above and adds only a record with instrument
                                            // id 4.
                                            CTickerPlantBFXScripInfo pCTickerPlantBFXScripInfo = new CTickerPlantBFXScripInfo();
                                            if (m_objBFXDataInfo.GetBFXFAOScripInfo
                                            (nssegmentid1,
                                                    ncode,
                                                    expirydate,
                                                    strikedate,
                                                    bcOptionType,
                                                    pCTickerPlantBFXScripInfo) < 0)
                                            {
                                                CErrorLog.WriteLog
                                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                    , "GetProfileData()"
                                                    , "GetBFXFAOScripInfo() Failed ."
                                                    , 1
                                                    );
                                                return -1;
                                            }
                                            if (pCTickerPlantBFXScripInfo.m_objBFXFAOScripDetail.m_nInstrumentId == 4 && pCTickerPlantBFXScripInfo != null)
                                            {
                                                pScripList.AddNode((object)
                                                (pCTickerPlantBFXScripInfo));

                                            }
                                        }

                                    }
                                    break;
                                }
                            case 3:
                                {
                                    // Index rows for this segment also use pair (56, 1) and
                                    // GetBFXIndexMasterRecord.
                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(56, 1) != 0)
                                    {

                                        CTickerPlantBFXIndexMasterInfo pCTerminalDGCXIndexMasterInfo =
                                            new CTickerPlantBFXIndexMasterInfo();
                                        if (m_objBFXDataInfo.GetBFXIndexMasterRecord
                                            (nSegmentId, nInstrumentType, Convert.ToInt32(strSearhKeys[3]),
                                                    pCTerminalDGCXIndexMasterInfo) < 0)
                                        {
                                            CErrorLog.WriteLog
                                                (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                , "GetProfileData()"
                                                , "GetBFXIndexMasterRecord() Failed ."
                                                , 1
                                                );
                                            return -1;
                                        }
                                        if (pCTerminalDGCXIndexMasterInfo != null)
                                        {
                                            pScripList.AddNode((object)
                                        (pCTerminalDGCXIndexMasterInfo));
                                        }
                                    }
                                    break;
                                }





                        }
                        break;
                        #endregion
                }
            }
            else if (nSegmentId == 36)
            {
                switch (nInstrumentType)
                {
                    case 1:
                        #region
                        // Segment 36 handles only type 1, under pair (36, 1).
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(36, 1) != 0)
                        {
                            CTickerPlantBCXFAOScripInfo pCTickerPlantNCXFAOScripInfo = new CTickerPlantBCXFAOScripInfo();
                            // Layout: 3 instrument type, 4 instrument id, 5 symbol, 6 series, 7
                            // expiry, 8 strike, 9 option type.
                            int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                            int nInstrumentId = Convert.ToInt32(strSearhKeys[4]);
                            int nExpiryDate = Convert.ToInt32(strSearhKeys[7]);
                            int nStrikePrice = Convert.ToInt32(strSearhKeys[8]);
                            byte[] btOptionType = Encoding.ASCII.GetBytes(strSearhKeys[9]);
                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[5]);
                            string strSymbol = Convert.ToString(strSearhKeys[5]);
                            byte[] btSeries = Encoding.ASCII.GetBytes(strSearhKeys[6]);

                            if (nContractType > 0)
                            {
                                SortedList pCommodityExpirylist = new SortedList();
                                // Here the series text from field 6 names the contract for the
                                // expiry event. Only the expiry is replaced.
                                m_objfrmPortfolio_m_eventGetExpiry
                                    (nSegmentId, nInstrumentType, strSearhKeys[6], ref pCommodityExpirylist);

                                if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 0)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 1)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 2)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(2));
                                    }
                                }
                            }

                            // A fresh object replaces the one made above and is filled in place.
                            // No expiry check runs.
                            pCTickerPlantNCXFAOScripInfo = new CTickerPlantBCXFAOScripInfo();
                            if (m_objBCXFAODataInfo.GetBCXFAOScripInfo(nInstrumentType1, nInstrumentId, btOptionType, btSymbol, btSeries, nExpiryDate, nStrikePrice, pCTickerPlantNCXFAOScripInfo) < 0)
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "GetBCXFAOScripInfo() Failed ."
                                    , 1
                                    );
                                return -1;
                            }
                            if (pCTickerPlantNCXFAOScripInfo != null)
                            {
                                pScripList.AddNode((object)(pCTickerPlantNCXFAOScripInfo));

                            }
                        }

                        break;
                        #endregion
                }
            }

            else if (nSegmentId == 64)
            {
                switch (nInstrumentType)
                {
                    case 1:
                        #region
                        // Segment 64 handles only type 1, under pair (64, 1).
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(64, 1) != 0)
                        {
                            CTickerPlantBSEINXScripInfo pCTickerPlantNCXFAOScripInfo = new CTickerPlantBSEINXScripInfo();
                            // Layout: 3 instrument id, 4 business date, 5 financial instrument id,
                            // 6 series, 7 symbol, 8 expiry, 9 strike, 10 option type.
                            int FinInstrmId = Convert.ToInt32(strSearhKeys[5]);
                            int nInstrumentId = Convert.ToInt32(strSearhKeys[3]);
                            int BusinessDate = Convert.ToInt32(strSearhKeys[4]);
                            int nExpiryDate = Convert.ToInt32(strSearhKeys[8]);
                            int nStrikePrice = Convert.ToInt32(strSearhKeys[9]);
                            byte[] btOptionType = Encoding.ASCII.GetBytes(strSearhKeys[10]);
                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[7]);
                            string strsymname = Convert.ToString(strSearhKeys[7]);
                            byte[] btSeries = Encoding.ASCII.GetBytes(strSearhKeys[6]);

                            if (nContractType > 0)
                            {
                                SortedList expiryList = new SortedList();
                                // Expiries come from m_objBSEINXDataInfo itself rather than from
                                // the portfolio event, keyed on series and symbol. The sorted keys
                                // give the chosen expiry.
                                m_objBSEINXDataInfo.GetExpiryDates(
                                    strSearhKeys[6],
                                    strsymname,
                                    ref expiryList
                                                            );

                                if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                {
                                    if (expiryList.Count > 0)
                                    {
                                        nExpiryDate = Convert.ToInt32(expiryList.GetKey(0));
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                {
                                    if (expiryList.Count > 1)
                                    {
                                        nExpiryDate = Convert.ToInt32(expiryList.GetKey(1));
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                                {
                                    if (expiryList.Count > 2)
                                    {
                                        nExpiryDate = Convert.ToInt32(expiryList.GetKey(2));
                                    }
                                }
                            }

                            pCTickerPlantNCXFAOScripInfo = new CTickerPlantBSEINXScripInfo();
                            if (m_objBSEINXDataInfo.GetBSEINXScripInfo(FinInstrmId, nInstrumentId, btOptionType, BusinessDate, btSymbol,
                                nExpiryDate, nStrikePrice, btSeries, pCTickerPlantNCXFAOScripInfo) < 0)
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "GetBSEINXScripInfo() Failed ."
                                    , 1
                                    );
                                return -1;
                            }
                            if (pCTickerPlantNCXFAOScripInfo != null)
                            {
                                pScripList.AddNode((object)(pCTickerPlantNCXFAOScripInfo));

                            }
                        }
                        break;
                        #endregion
                }
            }

            else if (nSegmentId == 38)
            {
                switch (nInstrumentType)
                {
                    case 2:
                        #region
                        // Segment 38, type 2, under pair (38, 2): fields 3 to 6 give security id,
                        // instrument id, symbol name and release name.
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(38, 2) != 0)
                        {
                            int nSecurityid1;
                            int nInstrumetnid1;
                            byte[] btSymbolname;
                            byte[] btReleasename;
                            nSecurityid1 = Convert.ToInt32(strSearhKeys[3]);
                            nInstrumetnid1 = Convert.ToInt32(strSearhKeys[4]);
                            btSymbolname = Encoding.ASCII.GetBytes(strSearhKeys[5]);
                            btReleasename = Encoding.ASCII.GetBytes(strSearhKeys[6]);

                            CTickerPlantECONDayScripInfo pCTickerPlantEcIndWorldScripInfo =
                                new CTickerPlantECONDayScripInfo();
                            if (m_objECOINDDataInfo.GetECOINDWorldScripInfo
                                (nSecurityid1, nInstrumetnid1, btSymbolname, btReleasename, pCTickerPlantEcIndWorldScripInfo) < 0)
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "GetECOINDWorldScripInfo() Failed."
                                    , 1
                                    );

                                return -1;

                            }
                            if (pCTickerPlantEcIndWorldScripInfo != null)
                            {
                                pScripList.AddNode(
                                    (object)pCTickerPlantEcIndWorldScripInfo);

                            }
                        }
                        #endregion
                        break;
                    case 1:
                        #region
                        // Type 1, under pair (38, 1), reads only the security id and symbol name.
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(38, 1) != 0)
                        {

                            int nSecurityid1 = Convert.ToInt32(strSearhKeys[3]);
                            byte[] btSymbolname = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                            CTickerPlantECONDayIndianScripInfo pCTickerPlantEcIndiaScripInfo =
                                new CTickerPlantECONDayIndianScripInfo();
                            if (m_objECOINDDataInfo.GetECOINDIndiaScripInfo
                                (nSecurityid1, btSymbolname, ref pCTickerPlantEcIndiaScripInfo) < 0)
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "GetECOINDIndiaScripInfo() Failed."
                                    , 1
                                    );

                                return -1;

                            }
                            if (pCTickerPlantEcIndiaScripInfo != null)
                            {
                                pScripList.AddNode(
                                    (object)pCTickerPlantEcIndiaScripInfo);

                            }

                        }
                        #endregion
                        break;
                }
            }
            else if (nSegmentId == 57)
            {
                switch (nInstrumentType)
                {
                    case 1:
                        #region
                        // Segment 57 handles only type 1. Denial of pair (57, 1) is logged.
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(57, 1) == 0)
                        {
                            CErrorLog.WriteLog
                              (TERMINAL_FILE_NAME_PORTFOLIO_APP
                              , "GetProfileData()"
                              , "IsUserPrivilegesAllowed() Failed."
                              , 1
                              );
                        }
                        else
                        {
                            #region "get fao scrip"

                            // Only first and second near-month replace the symbol.
                            // GetDCEFAOScripInfo takes the instrument type and symbol only.
                            int nInstrumentType1 = Convert.ToInt32(strSearhKeys[3]);
                            int nExpiryDate = 0;
                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                            if (nContractType > 0)
                            {
                                string str_scrp_ansi_name;
                                str_scrp_ansi_name = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(btSymbol);
                                SortedList pCommodityExpirylist = new SortedList();
                                m_objfrmPortfolio_m_eventGetExpiry
                                    (nSegmentId, nInstrumentType, str_scrp_ansi_name, nInstrumentType1, ref pCommodityExpirylist);

                                if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 0)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 1)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                        btSymbol = Encoding.ASCII.GetBytes((((object[])pCommodityExpirylist[nExpiryDate])[0]).ToString());
                                    }
                                }
                            }
                            CTickerPlantDCEScripInfo pCTickerPlantDCEScripInfo = new CTickerPlantDCEScripInfo();
                            if (m_objDCEDataInfo.GetDCEFAOScripInfo(nInstrumentType1, btSymbol, pCTickerPlantDCEScripInfo) < 0)
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "GetDCEFAOScripInfo() Failed ."
                                    , 1
                                    );
                                return -1;
                            }
                            if (pCTickerPlantDCEScripInfo != null)
                            {
                                pScripList.AddNode((object)
                                 (pCTickerPlantDCEScripInfo));

                            }

                            #endregion
                        }
                        #endregion

                        break;
                }
            }

            else if (nSegmentId == 10000)
            {
                switch (nInstrumentType)
                {
                    case 1:
                        {
                            // No data object is queried and no privilege is tested. The spread row
                            // is built from the key itself: field 4 becomes the spread symbol, and
                            // the header gets segment INFOFEED_TICKERPLANT_MAX_NO_OF_SCRIP_KEYS,
                            // instrument type 1, FT code 0 and message code 1.
                            CTickerPlantTickerSpreadInfo pCTickerPlantTickerSpreadInfo = new CTickerPlantTickerSpreadInfo();
                            byte[] btIndexName;
                            string strKey = strSearhKeys[4];
                            btIndexName = Encoding.ASCII.GetBytes(strKey);

                            int index_Code = Convert.ToInt32(strSearhKeys[3]);
                            pCTickerPlantTickerSpreadInfo.m_objTickerPlantMsgHeader.m_nSegmentId = INFOFEED_TICKERPLANT_MAX_NO_OF_SCRIP_KEYS;
                            pCTickerPlantTickerSpreadInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                            pCTickerPlantTickerSpreadInfo.m_objTickerPlantTickerSpreadDetail.m_nFTCode = 0;
                            pCTickerPlantTickerSpreadInfo.m_objTickerPlantTickerSpreadDetail.m_btSpreadSymbol = btIndexName;
                            pCTickerPlantTickerSpreadInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                            if (pCTickerPlantTickerSpreadInfo != null)
                            {
                                pScripList.AddNode((object)
                                 (pCTickerPlantTickerSpreadInfo));

                            }
                        }
                        break;
                }
            }
            else if (nSegmentId == 10001)
            {
                switch (nInstrumentType)
                {
                    case 1:
                        {
                            // Custom index rows are built the same way. The header gets segment
                            // 10001, and field 4 becomes the index name.
                            CTickerPlantTickerCustomIndexInfo pCTickerPlantTickerCustomIndexInfo = new CTickerPlantTickerCustomIndexInfo();
                            byte[] btIndexName;
                            string strKey = strSearhKeys[4];
                            btIndexName = Encoding.ASCII.GetBytes(strKey);

                            int index_Code = Convert.ToInt32(strSearhKeys[3]);
                            pCTickerPlantTickerCustomIndexInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 10001;
                            pCTickerPlantTickerCustomIndexInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                            pCTickerPlantTickerCustomIndexInfo.m_objTickerPlantTickerCustomIndexDetail.m_nFTCode = 0;
                            pCTickerPlantTickerCustomIndexInfo.m_objTickerPlantTickerCustomIndexDetail.m_btIndexName = btIndexName;
                            pCTickerPlantTickerCustomIndexInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                            if (pCTickerPlantTickerCustomIndexInfo != null)
                            {
                                pScripList.AddNode((object)
                                 (pCTickerPlantTickerCustomIndexInfo));

                            }
                        }
                        break;
                }
            }
            else if (nSegmentId == 59)
            {
                switch (nInstrumentType)
                {
                    // Segment 59, type 1, has no privilege test. Field 3 is the token and field 4
                    // the symbol, and snFlag is shared by reference.
                    case 1:
                        {
                            {
                                int n_token = Convert.ToInt32(strSearhKeys[3]);
                                byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                                CTickerPlantCSEEQScripInfo pCTickerPlantCSEEQIndexMasterInfo =
                                    new CTickerPlantCSEEQScripInfo();
                                if (m_objCSEDataInfo.GetCSEEQScripInfo
                                    (n_token, btSymbol, ref snFlag, pCTickerPlantCSEEQIndexMasterInfo) < 0)
                                {
                                    CErrorLog.WriteLog
                                        (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                        , "GetProfileData()"
                                        , "GetCSEEQScripInfo() Failed ."
                                        , 1
                                        );
                                    return -1;
                                }
                                if (pCTickerPlantCSEEQIndexMasterInfo != null)
                                {
                                    pScripList.AddNode((object)
                                    (pCTickerPlantCSEEQIndexMasterInfo));
                                }                                
                            }
                            
                        }break;
                    case 2:
                        {
                            // Index rows use pair (59, 1) with the index id in field 3.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(59, 1) != 0)
                            {
                                CTerminalCSEEQIndexMasterInfo pTerminalCSEIndexMasterInfo =
                                    new CTerminalCSEEQIndexMasterInfo();
                                if (m_objCSEDataInfo.GetCSEEQIndexMasterRecord
                                    (nSegmentId, nInstrumentType,
                                    Convert.ToInt32(strSearhKeys[3]),
                                    pTerminalCSEIndexMasterInfo) < 0)
                                {
                                    CErrorLog.WriteLog
                                        (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                        , "GetProfileData()"
                                        , "GetCSEEQIndexMasterRecord() Failed ."
                                        , 1
                                        );
                                    return -1;
                                }
                                if (pTerminalCSEIndexMasterInfo != null)
                                {
                                    pScripList.AddNode((object)
                                    (pTerminalCSEIndexMasterInfo));
                                }
                            }
                        }break;
                }                          
            }
            else if (nSegmentId == 60)//ACE QUA;NTUM
            {
                #region "get acequantum scrip"

                // Segment 60 has no instrument type switch. Denial of pair (60, 1) is logged.
                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(60, 1) == 0)
                {
                    CErrorLog.WriteLog
                      (TERMINAL_FILE_NAME_PORTFOLIO_APP
                      , "GetProfileData()"
                      , "IsUserPrivilegesAllowed() Failed."
                      , 1
                      );
                }
                else
                {
                    // Layout: 3 token, 4 series, 5 symbol.
                    int nToken = Convert.ToInt32(strSearhKeys[3]);
                    byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[5]);

                    string sname = strSearhKeys[5];
                    int nExpiryDate = 0;
                    byte[] btSeries = Encoding.ASCII.GetBytes(strSearhKeys[4]);

                    // The event is keyed on the symbol text. Element 0 of the chosen entry
                    // replaces the series, and the expiry starts at 0.
                    if (nContractType > 0)
                    {
                        SortedList expiryList = new SortedList();
                        m_objfrmPortfolio_m_eventGetExpiry(nSegmentId, nInstrumentType, sname, ref expiryList);
                        if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                        {
                            if (expiryList.Count > 0)
                            {
                                nExpiryDate = Convert.ToInt32(expiryList.GetKey(0));

                                btSeries = System.Text.Encoding.ASCII.GetBytes(
                                           Convert.ToString(
                                                (((object[])expiryList[nExpiryDate])[0]).ToString()));
                            }
                        }
                        else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                        {
                            if (expiryList.Count > 1)
                            {
                                nExpiryDate = Convert.ToInt32(expiryList.GetKey(1));

                                btSeries = System.Text.Encoding.ASCII.GetBytes(
                                          Convert.ToString(
                                               (((object[])expiryList[nExpiryDate])[0]).ToString()));
                            }
                        }
                        else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                        {
                            if (expiryList.Count > 2)
                            {
                                nExpiryDate = Convert.ToInt32(expiryList.GetKey(2));

                                btSeries = System.Text.Encoding.ASCII.GetBytes(
                                          Convert.ToString(
                                               (((object[])expiryList[nExpiryDate])[0]).ToString()));
                            }
                        }

                        short snExpiryFlag = 0;
                        // CheckForExpiry runs only on the near-month path. With fewer list entries
                        // than needed, it is given the initial 0.
                        if (-1 == CCommonFunctions.CheckForExpiry(nSegmentId, (int)m_nTimeStamp, nExpiryDate, ref snExpiryFlag))
                        {
                            CErrorLog.WriteLog
                                (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                , "GetProfileData()"
                                , "CCommonFunctions.CheckForExpiry() Failed ."
                                , 1
                                );
                            return -1;
                        }

                        if (snExpiryFlag == 1)
                        {
                            CTickerPlantACEScripInfo pCTickerPlantACEScripInfo = new CTickerPlantACEScripInfo();
                            if (m_objACEDataInfo.GetACEFAOScripInfo(nToken, btSymbol, btSeries, pCTickerPlantACEScripInfo) < 0)
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "GetACEFAOScripInfo() Failed ."
                                    , 1
                                    );
                                return -1;
                            }

                            if (pCTickerPlantACEScripInfo != null)
                            {
                                pScripList.AddNode((object)(pCTickerPlantACEScripInfo));
                            }
                        }

                    }
                    else
                    {
                        // Without a contract type, the scrip is fetched directly with the key's
                        // series and no expiry check.
                        CTickerPlantACEScripInfo pCTickerPlantACEScripInfo = new CTickerPlantACEScripInfo();
                        if (m_objACEDataInfo.GetACEFAOScripInfo(nToken, btSymbol, btSeries, pCTickerPlantACEScripInfo) < 0)
                        {
                            CErrorLog.WriteLog
                                (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                , "GetProfileData()"
                                , "GetACEFAOScripInfo() Failed ."
                                , 1
                                );
                            return -1;
                        }

                        if (pCTickerPlantACEScripInfo != null)
                        {
                            pScripList.AddNode((object)(pCTickerPlantACEScripInfo));
                        }
                    }
                }

                #endregion
            }
            else if (nSegmentId == 40)
            {
                #region "get nselspot scrip"

                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(40, 1) == 0)
                {
                    CErrorLog.WriteLog
                      (TERMINAL_FILE_NAME_PORTFOLIO_APP
                      , "GetProfileData()"
                      , "IsUserPrivilegesAllowed() Failed."
                      , 1
                      );
                }
                else
                {
                    // Segment 40 is gated by pair (40, 1). Layout: 3 token, 4 rate code, 5
                    // instrument name.
                    int n_token = Convert.ToInt32(strSearhKeys[3]);
                    int n_ratecode = Convert.ToInt32(strSearhKeys[4]);
                    byte[] btInstrumentName = Encoding.ASCII.GetBytes(strSearhKeys[5]);
                    CTickerPlantNSELScripInfo pCTickerPlantNSELScripInfo = new CTickerPlantNSELScripInfo();
                    if (m_objNSELDataInfo.GetNSELSPOTScripInfo(n_token, n_ratecode, btInstrumentName, pCTickerPlantNSELScripInfo) < 0)
                    {
                        CErrorLog.WriteLog
                            (TERMINAL_FILE_NAME_PORTFOLIO_APP
                            , "GetProfileData()"
                            , "GetNSELSPOTScripInfo() Failed ."
                            , 1
                            );
                        return -1;
                    }
                    if (pCTickerPlantNSELScripInfo != null)
                    {
                        pScripList.AddNode((object)(pCTickerPlantNSELScripInfo));
                    }
                }

                #endregion
            }

            else if (nSegmentId == 68)
            {
                switch (nInstrumentType)
                {
                    case 1:
                        #region
                        // Segment 68, type 1, is gated by pair (68, 1) before the security id
                        // switch.
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(68, 1) != 0)
                        {
                            switch (nSecurityId)
                            {
                                case 1:
                                    {
                                        int nssegmentid1;
                                        byte[] nCodename;
                                        byte[] nRatecodename;
                                        int expirydate;
                                        int strikedate;
                                        byte[] bcOptionType;

                                        // Layout: 3 segment id, 4 code name, 5 rate code name, 6
                                        // expiry, 7 strike, 8 option type.
                                        nssegmentid1 = Convert.ToInt32(strSearhKeys[3]);
                                        nCodename = Encoding.ASCII.GetBytes(strSearhKeys[4]);
                                        nRatecodename = Encoding.ASCII.GetBytes(strSearhKeys[5]);
                                        expirydate = Convert.ToInt32(strSearhKeys[6]);
                                        strikedate = Convert.ToInt32(strSearhKeys[7]);
                                        bcOptionType = Encoding.ASCII.GetBytes(strSearhKeys[8]);

                                        string sname = strSearhKeys[4].ToString();
                                        if (nContractType > 0)
                                        {
                                            ArrayList pCommodityExpirylist = new ArrayList();

                                            // An ArrayList is filled from the code name text and
                                            // the field 3 segment id. Positions are taken in the
                                            // order the event returned them.
                                            m_objfrmPortfolio_m_eventGetExpiry(nSegmentId, nInstrumentType, strSearhKeys[4], nssegmentid1, ref pCommodityExpirylist);
                                            if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                            {
                                                if (pCommodityExpirylist.Count > 0)
                                                {
                                                    expirydate = Convert.ToInt32(pCommodityExpirylist[0]);
                                                }
                                            }
                                            else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                            {
                                                if (pCommodityExpirylist.Count > 1)
                                                {
                                                    expirydate = Convert.ToInt32(pCommodityExpirylist[1]);
                                                }
                                            }
                                            else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                                            {
                                                if (pCommodityExpirylist.Count > 2)
                                                {
                                                    expirydate = Convert.ToInt32(pCommodityExpirylist[2]);
                                                }
                                            }
                                        }
                                        short snExpiryFlag = 0;
                                        if (-1 == CCommonFunctions.CheckForExpiry(nSegmentId, (int)m_nTimeStamp, expirydate, ref snExpiryFlag))
                                        {
                                            CErrorLog.WriteLog
                                                (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                , "GetProfileData()"
                                                , "CCommonFunctions.CheckForExpiry() Failed ."
                                                , 1
                                                );
                                            return -1;
                                        }
                                        if (snExpiryFlag == 1)
                                        {
                                            CTickerPlantNSECOMFAOScripInfo pCTickerPlantNSECOMFAOScripInfo = new CTickerPlantNSECOMFAOScripInfo();
                                            // The rate code is passed as a string stripped of
                                            // trailing nulls, while the code name stays as bytes.
                                            if (m_objNSECOMDataInfo.GetNSECOMFAOScripPortfolio
                                            (nssegmentid1,
                                                    nCodename, CCommonFunctions.RemoveTrailingNullChar(nRatecodename),
                                                    expirydate,
                                                    strikedate,
                                                    bcOptionType,
                                                    ref pCTickerPlantNSECOMFAOScripInfo) < 0)
                                            {
                                                CErrorLog.WriteLog
                                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                                    , "GetProfileData()"
                                                    , "GetNCXFAOScrip() Failed ."
                                                    , 1
                                                    );
                                                return -1;
                                            }
                                            if (pCTickerPlantNSECOMFAOScripInfo != null)
                                            {
                                                pScripList.AddNode((object)
                                                (pCTickerPlantNSECOMFAOScripInfo));

                                            }
                                        }
                                    }
                                    break;
                                }
                        }
                        break;
                        #endregion
                }
            }

            else if (nSegmentId == 69)
            {
                switch (nInstrumentType)
                {
                    case 1:
                        #region
                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(69, 1) != 0)
                        {
                            // Segment 69, type 1, is gated by pair (69, 1). FinInstrmId and
                            // nInstrumentId both come from field 3, and field 4 is not read.
                            CTickerPlantBSECOMScripInfo pCTickerPlantNSECOMFAOScripInfo = new CTickerPlantBSECOMScripInfo();
                            int FinInstrmId = Convert.ToInt32(strSearhKeys[3]);
                            int nInstrumentId = Convert.ToInt32(strSearhKeys[3]);
                            byte[] btSymbol = Encoding.ASCII.GetBytes(strSearhKeys[5]);
                            byte[] btSeries = Encoding.ASCII.GetBytes(strSearhKeys[6]);
                            int nExpiryDate = Convert.ToInt32(strSearhKeys[7]);
                            int nStrikePrice = Convert.ToInt32(strSearhKeys[8]);
                            byte[] btOptionType = Encoding.ASCII.GetBytes(strSearhKeys[9]);


                            if (nContractType > 0)
                            {
                                SortedList pCommodityExpirylist = new SortedList();
                                // The event is keyed on the stripped symbol and FinInstrmId.
                                // Sorted keys give the chosen expiry.
                                m_objfrmPortfolio_m_eventGetExpiry
                                    (nSegmentId, nInstrumentType, TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(btSymbol),
                                    FinInstrmId, ref pCommodityExpirylist);

                                if (nContractType == Convert.ToInt32(ContractType.FirstNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 0)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(0));
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.SecondNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 1)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(1));
                                    }
                                }
                                else if (nContractType == Convert.ToInt32(ContractType.ThirdNearMonth))
                                {
                                    if (pCommodityExpirylist.Count > 2)
                                    {
                                        nExpiryDate = Convert.ToInt32(pCommodityExpirylist.GetKey(2));
                                    }
                                }
                            }
                            short snExpiryFlag = 0;
                            if (-1 == CCommonFunctions.CheckForExpiry(nSegmentId, (int)m_nTimeStamp, nExpiryDate, ref snExpiryFlag))
                            {
                                CErrorLog.WriteLog
                                    (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                    , "GetProfileData()"
                                    , "CCommonFunctions.CheckForExpiry() Failed ."
                                    , 1
                                    );
                                return -1;
                            }
                            if (snExpiryFlag == 1)
                            {
                                // A fresh object is filled by reference through GetBSECOMScrip
                                // when the flag is 1.
                                pCTickerPlantNSECOMFAOScripInfo = new CTickerPlantBSECOMScripInfo();
                                if (m_objBSECOMDataInfo.GetBSECOMScrip(FinInstrmId,
                                    nInstrumentId, btSymbol, btSeries, nExpiryDate, nStrikePrice,
                                    btOptionType, ref pCTickerPlantNSECOMFAOScripInfo) < 0)
                                {
                                    CErrorLog.WriteLog
                                        (TERMINAL_FILE_NAME_PORTFOLIO_APP
                                        , "GetProfileData()"
                                        , "GetMCXFAOScripInfo() Failed ."
                                        , 1
                                        );
                                    return -1;
                                }
                                if (pCTickerPlantNSECOMFAOScripInfo != null)
                                {
                                    pScripList.AddNode((object)(pCTickerPlantNSECOMFAOScripInfo));

                                }
                            }

                        }
                        break;
                        #endregion
                }
            }
            // The contract type is stored on the form before ProcessProfileSearchInfo runs, so the
            // form sees the same contract type the branch used. If m_objfrmPortfolio is null, the
            // found record is dropped and 0 is still returned.
            if (m_objfrmPortfolio != null)
            {
                m_objfrmPortfolio.ContractType = nContractType;
                m_objfrmPortfolio.ProcessProfileSearchInfo(nSegmentId, nInstrumentType, pScripList);
            }
            // Reached on every path that did not return early, including unknown segments and
            // denied privileges. A 0 return therefore does not mean a record was found.
            return 0;
        }
    }
}
