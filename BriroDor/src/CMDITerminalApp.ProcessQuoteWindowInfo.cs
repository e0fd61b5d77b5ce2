/*
 * Turns one pipe-separated quote key into a market-depth load plus a live-update subscription for
 * a single instrument, as part of the terminal form's partial class. ProcessQuoteWindowInfo reads
 * the exchange type and subtype from the first two fields and checks the user's privilege through
 * m_objUserPrivilegesInfo. It then passes the remaining fields to an exchange-specific touchline
 * or market-picture loader, which fills the given window. Only after that loader succeeds does it
 * build a feed profile-request record and add it to a per-segment ArrayList. A second phase walks
 * those lists in a fixed order and calls the matching CntrlBCast sender for each non-empty one.
 * Each branch adds at most one record, so at most one sender runs per call.
 */
using System;
using System.Collections;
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


namespace BriroDor
{    
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {               
        /// <summary>
        /// Parses a pipe-separated instrument key of the form "type|subtype|field|field|...",
        /// checks the user's privilege for that exchange segment, loads the current quote into the
        /// market-depth window and then sends a live-update subscription for that one instrument.
        /// Returns -1 when a lookup, the quote load or the send fails, and 0 otherwise. A denied
        /// privilege, an unknown type or subtype, or a filtered-out contract also returns 0, so
        /// callers cannot tell those apart from success by the return value alone.
        /// The window is any quote window (market depth, Get Quote); its contract type (near, next,
        /// far month) comes in f_nContractTypeInfo.
        /// </summary>
        private short ProcessQuoteWindowInfo(IGeneralUIWindow f_objMarketDepth, int f_nContractTypeInfo, string f_strKey)
        {
            // Each DT_ list collects profile-request records for one feed segment, and each DP_
            // variable holds the record built in the matching case. All lists start empty on every
            // call, so nothing carries over between calls. The send phase after the switch acts
            // only on lists whose Count is above zero. If a case returns early or adds nothing,
            // every list stays empty and no subscription is sent.
            ArrayList DT_NSEEQ = new ArrayList();
            tagInfoFeedNSEEQProfileReq DP_NSEEQ;
            ArrayList DT_NSEFAO = new ArrayList();
            tagInfoFeedNSEFAOProfileReq DP_NSEFAO;
            ArrayList DT_BSEEQ = new ArrayList();
            tagInfoFeedBSEEQProfileReq DP_BSEEQ;

            // The three CCIL list and record pairs match the three CCIL subtypes handled in the
            // CCIL case, one pair per subtype. Each pair has its own sender in the send phase.
            ArrayList DT_CCILRBINDSOM = new ArrayList();
            tagInfoFeedCCILRBINDSOMProfileReq DP_CCILRBINDSOM;
            ArrayList DT_CCILRBINDSCALLMONEY = new ArrayList();
            tagInfoFeedCCILRBINDSCALLMONEYProfileReq DP_CCILRBINDSCALLMONEY;
            ArrayList DT_CCILRBICROMS = new ArrayList();
            tagInfoFeedCCILRBICROMSProfileReq DP_CCILRBICROMS;
            // DT_MCXFAO receives the MCXSX FAO records (tagInfoFeedMCXSEFAOProfileReq). DT_MCX
            // further down receives the records for exchange type 2 (tagInfoFeedMCXFAOProfileReq).
            // The list names do not follow the record types, so check which case fills a list
            // before renaming or reusing it.
            ArrayList DT_MCXFAO = new ArrayList();
            tagInfoFeedMCXSEFAOProfileReq DP_MCXSEFAO;
            ArrayList DT_MCXSEIRD = new ArrayList();
            tagInfoFeedMCXSEIRDProfileReq DP_MCXSEIRD;
            ArrayList DT_MCXSEEQ = new ArrayList();
            tagInfoFeedMCXSEEQProfileReq DP_MCXSEEQ;
            // DT_MCXSEDEBT is filled by the MCXSX EQDEBT case, while DT_MCXSEDERV is filled by the
            // MCXSX DEBT case. Keep this pairing in mind when tracing a debt subscription to its
            // sender.
            ArrayList DT_MCXSEDEBT = new ArrayList();
            tagInfoFeedMCXSEDEBTProfileReq DP_MCXSEDEBT;
            ArrayList DT_MCXSEDERV = new ArrayList();
            tagInfoFeedMCXSEDERVProfileReq DP_MCXSEDERV;
            ArrayList DT_MCX = new ArrayList();
            tagInfoFeedMCXFAOProfileReq DP_MCX;

            ArrayList DT_ICEX = new ArrayList();
            tagInfoFeedICEXProfileReq DP_ICEX;

            ArrayList DT_ACE = new ArrayList();
            tagInfoFeedACEFAOProfileReq DP_ACE;

            ArrayList DT_NSEDEBT = new ArrayList();
            tagInfoFeedNSEDEBTProfileREQ DP_NSEDEBT;

            ArrayList DT_NSELSPOT = new ArrayList();
            tagInfoFeedNSELSpotProfileReq DP_NSELSPOT;

            ArrayList DT_CCILRBICBLO = new ArrayList();
            ArrayList DT_CCILRBIREPO = new ArrayList();
            ArrayList DT_CCILFOREXSpot = new ArrayList();
            ArrayList DT_CCILRBICALL = new ArrayList();

            #region Precious Metal
            // Despite the region name, this group also holds the SMX, DGCX, GBOT, BFX, COMEX,
            // NYMEX and BCX lists. The send phase handles them under a region of the same name,
            // after the type-2 MCX list.
            ArrayList DT_LME = new ArrayList();
            tagInfoFeedLMEMetalProfileReq DP_LMEMETAL;
            ArrayList DT_LMEPLASTIC = new ArrayList();
            tagInfoFeedLMEPlasticProfileReq DP_LMEPLASTIC;
            ArrayList DT_LMESTEEL = new ArrayList();
            tagInfoFeedLMESteelProfileReq DP_LMESTEEL;
            ArrayList DT_SMXFAO = new ArrayList();
            tagInfoFeedSMXFAOProfileReq DP_SMXFAO;
            ArrayList DT_DGCXFAO = new ArrayList();
            tagInfoFeedDGCXFAOProfileReq DP_DGCXFAO;
            ArrayList DT_DGCXFNO = new ArrayList();
            tagInfoFeedDGCXFNOProfileReq DP_DGCXFNO;
            ArrayList DT_GBOTFAO = new ArrayList();
            tagInfoFeedGBOTFAOProfileReq DP_GBOTFAO;
            ArrayList DT_BFXFAO = new ArrayList();
            tagInfoFeedBFXFAOProfileReq DP_BFXFAO;
            ArrayList DT_COMEXFAO = new ArrayList();
            tagInfoFeedCOMEXFAOProfileReq DP_COMEXFAO;
            ArrayList DT_NYMEXFAO = new ArrayList();
            tagInfoFeedNYMEXFAOProfileReq DP_NYMEXFAO;
            // DT_BCXFAO and DP_BCXFAO are used by exchange type 36 in the switch, not by a case
            // labelled BCX.
            ArrayList DT_BCXFAO = new ArrayList();
            tagInfoFeedBCXFAOProfileReq DP_BCXFAO;
            #endregion

            ArrayList DT_CSEEQ = new ArrayList();
            tagInfoFeedCSEEQProfileReq DP_CSEEQ;


            // The BSEINX, ICE, NSE_COM and BSECOM pairs below follow the same pattern: one record
            // per successful branch, sent later by the segment's own CntrlBCast method.
            ArrayList DT_BSEINXINDEX = new ArrayList();
            tagInfoFeedBSEINXProfileReq DP_BSEINXINDEX;
            ArrayList DT_ICEEUROPEFUTURESCOMMODITIES = new ArrayList();
            tagInfoFeedICEFuturesProfileReq DP_ICEEUROPEFUTURESCOMMODITIES;
            ArrayList DT_NSECOMFAO = new ArrayList();
            tagInfoFeedNSECOMFAOProfileReq DP_NSECOMFAO;
            ArrayList DT_BSECOM = new ArrayList();
            tagInfoFeedBSECOMProfileReq DP_BSECOM;
            // rv starts at 0 and is only passed by reference into the three CCIL loaders. The
            // method itself returns the literals 0 or -1, not rv.
            short rv = 0;
            string split = f_strKey;
            char[] splitter = { '|' };
            // String.Split keeps empty fields, so "4||7" gives three tokens and the middle one is
            // empty. Every index below counts pipe-separated positions. A key with too few fields
            // makes the tokens[] access throw IndexOutOfRangeException, and this method has no
            // catch for it.
            string[] tokens = split.Split(splitter);
            // Convert.ToInt32 throws FormatException on a non-numeric field and OverflowException
            // outside the int range. For example, the key "3|1|500" gives type 3, subtype 1 and,
            // in the BSE case, FTCode 500.
            int i_Packettype = Convert.ToInt32(tokens[0].ToString());
            int i_PacketSubType = Convert.ToInt32(tokens[1].ToString());
            // An unknown type falls out of the switch with every list empty, so the send phase
            // does nothing and 0 comes back. An unknown subtype inside a known type has the same
            // result, whether or not that inner switch has a default.
            switch (i_Packettype)
            {
                #region MCX
                // Type 2 key layout: "2|1|FTCode|underlying token|expiry|strike|optionType". All
                // of these except the option type are parsed as int.
                case 2:	// MCX request	
                    switch (i_PacketSubType)
                    {
                        // When IsUserPrivilegesAllowed returns 0, the method returns 0 at once. It
                        // writes no log and sends no subscription, so a denied request looks like
                        // success to the caller.
                        case 1 /* Market picture request*/:
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2,
                                    (int)TICKER_REQ_PROFILE_TYPE.NSE_EQ_PROFILE) == 0)
                                    return 0;
                                // Fields 2 to 5 must be numeric. A key such as "2|1|10|20|30|0|XX"
                                // gives FTCode 10, token 20, expiry 30 and strike 0, with "XX" as
                                // the option type bytes.
                                int nFTCode = Convert.ToInt32(tokens[2]);
                                int nToken = Convert.ToInt32(tokens[3]);
                                int nExpiryDate = Convert.ToInt32(tokens[4]);
                                int nStrikePrice = Convert.ToInt32(tokens[5]);
                                byte[] btOptionType = Encoding.ASCII.GetBytes(tokens[6]);
                                // The window is loaded before any subscription record exists. If
                                // the loader returns -1, the error is logged and -1 is returned
                                // with no record added, so a failed load never leads to a
                                // live-update request.
                                if (-1 == ProcessMCXFAOTouchlineScrip(f_objMarketDepth,
                                    nFTCode, nToken, nExpiryDate, nStrikePrice, btOptionType,
                                    f_nContractTypeInfo, ""))
                                {
                                    //err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessMCXSEFAOTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }

                                // The record repeats the identifiers given to the loader, so the
                                // subscription names the same contract shown in the window.
                                DP_MCX = new tagInfoFeedMCXFAOProfileReq();

                                DP_MCX.FTCode = nFTCode;
                                DP_MCX.IdentifierOfTheUnderlying = nToken;
                                DP_MCX.MCXContractExpiry = nExpiryDate;
                                DP_MCX.MCXStrikePrice = nStrikePrice;
                                // The option type is copied into a zeroed buffer of
                                // MCX_OPTION_TYPE_SIZE bytes, so a shorter token leaves trailing
                                // zero bytes. A token longer than the buffer makes
                                // Buffer.BlockCopy throw ArgumentException.
                                DP_MCX.MCXOptionType = new byte[MCX_OPTION_TYPE_SIZE];
                                Buffer.BlockCopy(btOptionType, 0, DP_MCX.MCXOptionType, 0, btOptionType.Length);
                                DT_MCX.Add(DP_MCX);

                                
                            }
                            break;
                        // Any other type-2 subtype adds nothing, so the call ends with 0 and no
                        // load or subscription.
                        default:
                            {
                                break;
                            }
                    }//switch
                    break;
                #endregion
                #region NSE
                // The NSE branch handles subtypes 1 (equity), 2 (FAO) and 6 (debt). It has no
                // default, so other subtypes fall through to the empty send phase.
                case 4: //NSE

                    switch (i_PacketSubType)
                    {
                        case 1 /* NSEEQ Market picture request*/:
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, (int)TICKER_REQ_PROFILE_TYPE.NSE_EQ_PROFILE) == 0)
                                    return 0;
                                // NSE equity key layout: "4|1|FTCode|series|marketType". The
                                // market-type field must be exactly one character, because
                                // Convert.ToChar(string) throws FormatException otherwise. Its
                                // character code becomes the byte; for example, "A" becomes 65.
                                int nFTCode = Convert.ToInt32(tokens[2]);
                                byte[] btContractTokenNo = new byte[3];
                                // The bytes of the same field tokens[3] go to the loader as the
                                // contract bytes and into the request record as Series. Their
                                // length is the field's length, not a fixed size.
                                btContractTokenNo = Encoding.ASCII.GetBytes(tokens[3]);
                                byte btMarketType = Convert.ToByte(Convert.ToChar(tokens[4]));

                                if (-1 == ProcessNSEEQTouchlineScrip(f_objMarketDepth, nFTCode, btContractTokenNo, btMarketType))
                                {//err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessNSEEQTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }
                                // The record is filled by parsing tokens[2] to tokens[4] again
                                // rather than reusing the locals. The values are the same as those
                                // given to the loader, because both read the same fields.
                                DP_NSEEQ = new tagInfoFeedNSEEQProfileReq();

                                DP_NSEEQ.FTCode = Convert.ToInt32(tokens[2]);
                                DP_NSEEQ.Series = Encoding.ASCII.GetBytes(tokens[3]);
                                DP_NSEEQ.MarketType = Convert.ToByte(Convert.ToChar(tokens[4]));
                                DT_NSEEQ.Add(DP_NSEEQ);
                            }
                            break;
                        case 2 /* NSEFAO Market picture request*/:
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, (int)TICKER_REQ_PROFILE_TYPE.NSE_FAO_PROFILE) == 0)
                                    return 0;

                                int l_nFTCode = Convert.ToInt32(tokens[2]);

                                byte[] l_Instrument = new byte[FEED_INSTRUMENT_SIZE];
                                byte[] l_OptionType = new byte[FEED_OPTION_TYPE_SIZE];
                                l_Instrument = Encoding.ASCII.GetBytes(tokens[3]);
                                l_OptionType = Encoding.ASCII.GetBytes(tokens[6]);
                                int l_ExpiryDt = Convert.ToInt32(tokens[5]);
                                int l_StrPrice = Convert.ToInt32(tokens[4]);
                                // The last argument here is the literal 0, while most other
                                // loaders receive f_nContractTypeInfo. This subtype therefore does
                                // not pass the window's contract type to its loader.
                                if (-1 == ProcessNSEFAOTouchlineScrip(f_objMarketDepth, l_nFTCode, l_Instrument, l_StrPrice, l_ExpiryDt, l_OptionType, 0))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                       " ProcessNSEFAOTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }

                                // The FAO record is built only after the loader succeeds. Its
                                // fields are then read again from the token array.
                                DP_NSEFAO = new tagInfoFeedNSEFAOProfileReq();

                                DP_NSEFAO.FTCode = Convert.ToInt32(tokens[2]);
                                DP_NSEFAO.Instrument = Encoding.ASCII.GetBytes(tokens[3]);
                                DP_NSEFAO.ExpiryDate = Convert.ToInt32(tokens[4]);
                                DP_NSEFAO.StrikePrice = Convert.ToInt32(tokens[5]);
                                DP_NSEFAO.OptionType = Encoding.ASCII.GetBytes(tokens[6]);
                                DT_NSEFAO.Add(DP_NSEFAO);
                            }
                            break;
                        // The privilege check for NSE debt uses the literal subtype 6, the same
                        // value as the case label.
                        case 6 /* NSEDEBT Market picture request*/:
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 6) == 0)
                                    return 0;

                                // NSE debt key layout:
                                // "4|6|FTCode|instrument|symbol|maturityDate". The instrument and
                                // symbol are taken as raw ASCII bytes, and the maturity date must
                                // be numeric.
                                int l_nFTCode = Convert.ToInt32(tokens[2]);
                                byte[] l_Instrument = Encoding.ASCII.GetBytes(tokens[3]);
                                byte[] l_Symbol = Encoding.ASCII.GetBytes(tokens[4]);
                                int l_MaturityDt = Convert.ToInt32(tokens[5]);
                                if (-1 == ProcessNSEDEBTTouchlineScrip(f_objMarketDepth, l_nFTCode, l_Instrument, l_Symbol, l_MaturityDt))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                       " ProcessNSEDEBTTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }

                                // This record is sent later with TERMINAL_GIVE_SCRIP_INFO as its
                                // packet argument, unlike most other segments, which pass
                                // HANDLE_TERMINAL_PACKET.
                                DP_NSEDEBT = new tagInfoFeedNSEDEBTProfileREQ();

                                DP_NSEDEBT.FTCode = Convert.ToInt32(tokens[2]);
                                DP_NSEDEBT.Instrument = Encoding.ASCII.GetBytes(tokens[3]);
                                DP_NSEDEBT.Symbol = Encoding.ASCII.GetBytes(tokens[4]);
                                DP_NSEDEBT.MaturityDate = Convert.ToInt32(tokens[5]);
                                DT_NSEDEBT.Add(DP_NSEDEBT);
                            }
                            break;
                    }//switch
                    break;
                #endregion
                #region BSEEQ
                case 3:				// BSE EQ request
                    switch (i_PacketSubType)
                    {
                        case 1 /* Market picture request*/:
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, (int)TICKER_REQ_PROFILE_TYPE.BSE_EQ_PROFILE) == 0)
                                    return 0;
                                // BSE equity needs only FTCode: "3|1|500" loads the market picture
                                // for code 500 and queues one request carrying only that code.
                                int nFTCode = Convert.ToInt32(tokens[2]);
                                if (-1 == ProcessBSEEQMarketPictureScrip(f_objMarketDepth, nFTCode))
                                {//err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessBSEEQMarketPictureScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }
                                DP_BSEEQ = new tagInfoFeedBSEEQProfileReq();
                                DP_BSEEQ.FTCode = nFTCode;
                                DT_BSEEQ.Add(DP_BSEEQ);
                            }
                            break;
                    }//switch
                    break;
                #endregion
                #region CCIL
                // The CCIL branch matches the type and its subtypes through enum values rather
                // than literals, and checks privileges with the same enum pair as each case label.
                case (int)TICKER_REQ_TYPE.CCIL:
                    switch (i_PacketSubType)
                    {
                        case (int)TICKER_REQ_PROFILE_TYPE.CCIL_RBI_NDS_OM_LONG_FORWARD_TOUCHLINE_SCRIP:
                            {
                                //### Checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TICKER_REQ_TYPE.CCIL, (int)TICKER_REQ_PROFILE_TYPE.CCIL_RBI_NDS_OM_LONG_FORWARD_TOUCHLINE_SCRIP) == 0)
                                    return 0;

                                // CCIL order-matching key layout: field 3 is the ISIN, 4 the
                                // instrument, 5 the settlement indicator, 6 the short description,
                                // 7 the market type, 8 the book indicator and 9 a one-character
                                // symbol type. The loader takes these in a different order from
                                // the key, so match each argument by name when changing either
                                // side.
                                int l_nFTCode = Convert.ToInt32(tokens[2]);
                                byte[] l_BookIndicator = new byte[5];
                                byte[] l_Instrument = new byte[5];
                                byte[] l_InstShortDesc = new byte[21];
                                byte[] l_ISIN = new byte[101];
                                byte[] l_MarketType = new byte[5];
                                byte[] l_SettlementIndicator = new byte[5];
                                byte l_SymbolType = 0;

                                l_BookIndicator = Encoding.ASCII.GetBytes(tokens[8]);
                                l_Instrument = Encoding.ASCII.GetBytes(tokens[4]);
                                l_InstShortDesc = Encoding.ASCII.GetBytes(tokens[6]);
                                l_ISIN = Encoding.ASCII.GetBytes(tokens[3]);
                                l_MarketType = Encoding.ASCII.GetBytes(tokens[7]);
                                l_SettlementIndicator = Encoding.ASCII.GetBytes(tokens[5]);
                                // The symbol-type field must be a single character, or
                                // Convert.ToChar throws. Its character code is stored as one byte.
                                l_SymbolType = Convert.ToByte(Convert.ToChar(tokens[9]));
                                // rv is passed by reference so the loader can write a status into
                                // it. The check that follows looks only at the return value.
                                if (-1 == ProcessCCILRBINDSOMTouchlineScrip(f_objMarketDepth, l_nFTCode, l_Instrument, l_InstShortDesc, l_SettlementIndicator, l_ISIN, l_MarketType, l_BookIndicator, l_SymbolType, ref rv))
                                {//Err Log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessCCILRBINDSOMTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }

                                DP_CCILRBINDSOM = new tagInfoFeedCCILRBINDSOMProfileReq();

                                // The record fields take the same arrays that were passed to the
                                // loader, with no fixed-size padding. Each array's length equals
                                // its token's length.
                                DP_CCILRBINDSOM.FTCode = l_nFTCode;
                                DP_CCILRBINDSOM.BookIndicator = l_BookIndicator;
                                DP_CCILRBINDSOM.Instrument = l_Instrument;
                                DP_CCILRBINDSOM.InstrumentShortDescription = l_InstShortDesc;
                                DP_CCILRBINDSOM.ISIN = l_ISIN;
                                DP_CCILRBINDSOM.MarketType = l_MarketType;
                                DP_CCILRBINDSOM.SettlementIndicator = l_SettlementIndicator;
                                DP_CCILRBINDSOM.SymbolType = l_SymbolType;
                                DT_CCILRBINDSOM.Add(DP_CCILRBINDSOM);
                            }
                            break;
                        case (int)TICKER_REQ_PROFILE_TYPE.CCIL_RBI_NDS_CALL_MONEY_SCRIP:
                            {
                                //### Checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TICKER_REQ_TYPE.CCIL, (int)TICKER_REQ_PROFILE_TYPE.CCIL_RBI_NDS_CALL_MONEY_SCRIP) == 0)
                                    return 0;
                                // CCIL call-money key layout: field 3 is the instrument identity,
                                // 4 the instrument indicator and 5 the settlement indicator, all
                                // as ASCII bytes.
                                int l_nFTCode = Convert.ToInt32(tokens[2]);
                                byte[] l_InstrumentIdentity = new byte[21];
                                byte[] l_InstrumentIndicator = new byte[5];
                                byte[] l_SettlementIndicator = new byte[5];

                                l_InstrumentIdentity = Encoding.ASCII.GetBytes(tokens[3]);
                                l_InstrumentIndicator = Encoding.ASCII.GetBytes(tokens[4]);
                                l_SettlementIndicator = Encoding.ASCII.GetBytes(tokens[5]);
                                if (-1 == ProcessCCILRBINDSCALLMONEYTouchlineScrip(f_objMarketDepth, l_nFTCode, l_InstrumentIdentity, l_InstrumentIndicator, l_SettlementIndicator, ref rv))
                                {//Err Log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessCCILRBINDSCALLMONEYTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }
                                DP_CCILRBINDSCALLMONEY = new tagInfoFeedCCILRBINDSCALLMONEYProfileReq();

                                DP_CCILRBINDSCALLMONEY.FTCode = l_nFTCode;
                                DP_CCILRBINDSCALLMONEY.InstrumentIdentity = l_InstrumentIdentity;
                                DP_CCILRBINDSCALLMONEY.InstrumentIndicator = l_InstrumentIndicator;
                                DP_CCILRBINDSCALLMONEY.SettlementIndicator = l_SettlementIndicator;
                                DT_CCILRBINDSCALLMONEY.Add(DP_CCILRBINDSCALLMONEY);
                            }
                            break;
                        case (int)TICKER_REQ_PROFILE_TYPE.CCIL_RBI_NDS_CROMS_TOUCHLINE_SCRIP:
                            {
                                //### Checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TICKER_REQ_TYPE.CCIL, (int)TICKER_REQ_PROFILE_TYPE.CCIL_RBI_NDS_CROMS_TOUCHLINE_SCRIP) == 0)
                                    return 0;
                                // CROMS key layout: field 3 is the instrument identifier, 4 goes
                                // to REPOIndicator, 5 is the settlement indicator and 6 the
                                // instrument indicator. As with the other CCIL cases, the loader's
                                // argument order differs from the key's field order.
                                int l_nFTCode = Convert.ToInt32(tokens[2]);
                                byte[] l_InstrumentIdentifier = new byte[21];
                                byte[] l_InstrumentIndicator = new byte[5];
                                byte[] l_RevoIndicator = new byte[5];
                                byte[] l_SettlementIndicator = new byte[5];

                                l_InstrumentIdentifier = Encoding.ASCII.GetBytes(tokens[3]);
                                l_InstrumentIndicator = Encoding.ASCII.GetBytes(tokens[6]);
                                l_RevoIndicator = Encoding.ASCII.GetBytes(tokens[4]);
                                l_SettlementIndicator = Encoding.ASCII.GetBytes(tokens[5]);
                                if (-1 == ProcessCCILCROMSTouchlineScrip(f_objMarketDepth, l_nFTCode, l_InstrumentIdentifier, l_RevoIndicator, l_SettlementIndicator, l_InstrumentIndicator, ref rv))
                                {//Err Log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessCCILCROMSTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }
                                DP_CCILRBICROMS = new tagInfoFeedCCILRBICROMSProfileReq();

                                DP_CCILRBICROMS.FTCode = l_nFTCode;
                                DP_CCILRBICROMS.InstrumentIdentifier = l_InstrumentIdentifier;
                                DP_CCILRBICROMS.InstrumentIndicator = l_InstrumentIndicator;
                                DP_CCILRBICROMS.REPOIndicator = l_RevoIndicator;
                                DP_CCILRBICROMS.SettlementIndicator = l_SettlementIndicator;
                                DT_CCILRBICROMS.Add(DP_CCILRBICROMS);
                            }
                            break;
                    }//switch
                    break;
                #endregion
                #region MCXSX
                // The MCXSX branch checks privileges against the literal type 34, while its case
                // labels use the MCXSX enum values.
                case (int)TICKER_REQ_TYPE.MCXSX:
                    switch (i_PacketSubType)
                    {
                        case (int)TICKER_REQ_PROFILE_TYPE.MCXSX_FAO_PROFILE:
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, (int)TICKER_REQ_PROFILE_TYPE.MCXSX_FAO_PROFILE) == 0)
                                    return 0;
                                // MCXSX FAO key layout: field 3 is the token, 4 the option type, 5
                                // the expiry and 6 the strike. This order differs from the type-2
                                // MCX key, where the option type comes last, so a key built for
                                // one segment does not parse correctly in the other.
                                int nFTCode = Convert.ToInt32(tokens[2]);
                                int nToken = Convert.ToInt32(tokens[3]);
                                int nExpiryDate = Convert.ToInt32(tokens[5]);
                                int nStrikePrice = Convert.ToInt32(tokens[6]);
                                byte[] btOptionType = Encoding.ASCII.GetBytes(tokens[4]);

                                // The IRD case below calls the same ProcessMCXSEFAOTouchlineScrip.
                                // The subtype argument is the only difference between the two
                                // calls.
                                if (-1 == ProcessMCXSEFAOTouchlineScrip(f_objMarketDepth, nFTCode, nToken, nExpiryDate, nStrikePrice, btOptionType, f_nContractTypeInfo, i_PacketSubType))
                                {//err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessMCXSEFAOTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }
                                DP_MCXSEFAO = new tagInfoFeedMCXSEFAOProfileReq();

                                DP_MCXSEFAO.FTCode = nFTCode;
                                DP_MCXSEFAO.IdentifierOfTheUnderlying = nToken;
                                DP_MCXSEFAO.MCXSEContractExpiry = nExpiryDate;
                                DP_MCXSEFAO.MCXSEStrikePrice = nStrikePrice;
                                // The option type is padded into a zeroed MCXSE_OPTION_TYPE_SIZE
                                // buffer. A longer field throws from Buffer.BlockCopy before the
                                // record is added.
                                DP_MCXSEFAO.MCXSEOptionType = new byte[MCXSE_OPTION_TYPE_SIZE];
                                Buffer.BlockCopy(btOptionType, 0, DP_MCXSEFAO.MCXSEOptionType, 0, btOptionType.Length);
                                DT_MCXFAO.Add(DP_MCXSEFAO);
                            }
                            break;
                        // IRD parses the key exactly like FAO. Its record goes into DT_MCXSEIRD
                        // and is sent through ProcessMCXSEIRDCntrlBCast instead of the FAO sender.
                        case (int)TICKER_REQ_PROFILE_TYPE.MCXSX_IRD_PROFILE:
                            {
                                //	### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, (int)TICKER_REQ_PROFILE_TYPE.MCXSX_IRD_PROFILE) == 0)
                                    return 0;
                                int nFTCode = Convert.ToInt32(tokens[2]);
                                int nToken = Convert.ToInt32(tokens[3]);
                                int nExpiryDate = Convert.ToInt32(tokens[5]);
                                int nStrikePrice = Convert.ToInt32(tokens[6]);
                                byte[] btOptionType = Encoding.ASCII.GetBytes(tokens[4]);

                                if (-1 == ProcessMCXSEFAOTouchlineScrip(f_objMarketDepth, nFTCode, nToken, nExpiryDate, nStrikePrice, btOptionType, f_nContractTypeInfo, i_PacketSubType))
                                {//err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessMCXSEFAOTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }
                                DP_MCXSEIRD = new tagInfoFeedMCXSEIRDProfileReq();

                                DP_MCXSEIRD.FTCode = nFTCode;
                                DP_MCXSEIRD.IdentifierOfTheUnderlying = nToken;
                                DP_MCXSEIRD.MCXSEContractExpiry = nExpiryDate;
                                DP_MCXSEIRD.MCXSEStrikePrice = nStrikePrice;
                                DP_MCXSEIRD.MCXSEOptionType = new byte[MCXSE_OPTION_TYPE_SIZE];
                                Buffer.BlockCopy(btOptionType, 0, DP_MCXSEIRD.MCXSEOptionType, 0, btOptionType.Length);
                                DT_MCXSEIRD.Add(DP_MCXSEIRD);
                            }
                            break;
                        case (int)TICKER_REQ_PROFILE_TYPE.MCXSX_EQ_PROFILE:
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, (int)TICKER_REQ_PROFILE_TYPE.MCXSX_EQ_PROFILE) == 0)
                                    return 0;
                                // MCXSX equity key layout: field 3 is the market type, parsed as a
                                // 16-bit value (Convert.ToInt16 throws above 32767), and field 4
                                // is the series.
                                int nFTCode = Convert.ToInt32(tokens[2]);
                                byte[] btSeries = Encoding.ASCII.GetBytes(tokens[4]);
                                short w_MarketType = Convert.ToInt16(tokens[3]);

                                if (-1 == ProcessMCXSEEQTouchlineScrip(f_objMarketDepth, nFTCode, btSeries, w_MarketType))
                                {//err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessCSEEQTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }
                                DP_MCXSEEQ = new tagInfoFeedMCXSEEQProfileReq();

                                DP_MCXSEEQ.FTCode = nFTCode;
                                DP_MCXSEEQ.MarketType = w_MarketType;
                                DP_MCXSEEQ.Series = btSeries;
                                DT_MCXSEEQ.Add(DP_MCXSEEQ);
                            }
                            break;
                        case (int)TICKER_REQ_PROFILE_TYPE.MCXSX_DEBT_PROFILE:
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, (int)TICKER_REQ_PROFILE_TYPE.MCXSX_DEBT_PROFILE) == 0)
                                    return 0;
                                // The settlement period starts as EX_SETTLEMENT_NORMAL and keeps
                                // that value when no expiry check runs.
                                short i_ExSettlementPeriod = (short)EXCH_SETTLEMENT_PERIOD.EX_SETTLEMENT_NORMAL;
                                int nFTCode = Convert.ToInt32(tokens[2]);
                                // MCXSX debt key layout: field 3 is the underlying unique
                                // identifier, 4 the option type, 5 the expiry and 6 the strike.
                                int nUniqIdentifier = Convert.ToInt32(tokens[3]);
                                int nExpiryDate = Convert.ToInt32(tokens[5]);
                                int nStrikePrice = Convert.ToInt32(tokens[6]);
                                byte[] btOptionType = Encoding.ASCII.GetBytes(tokens[4]);
                                // An expiry of 0 skips the check entirely. For a non-zero expiry,
                                // CheckForExpiry compares it with m_nTimeStamp and writes the
                                // settlement period through the ref argument. A -1 result or a
                                // resulting period of 0 ends the call with -1 before anything is
                                // loaded.
                                if (nExpiryDate != 0) {
                                    if (-1 == CCommonFunctions.CheckForExpiry((int)EXCHANGE_TYPE.MCX_SX, m_nTimeStamp, nExpiryDate, ref i_ExSettlementPeriod))
                                    {
                                        //err log
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSelectChartInfo()",
                                            "CCommonFunctions.CheckForExpiry() for MCXSE Failed."
                                            , LOG_LEVEL_MAJOR);
                                        return -1;
                                    }
                                    // A period of 0 after a successful CheckForExpiry call is
                                    // handled the same way as a failed check.
                                    if (i_ExSettlementPeriod == 0)
                                    {
                                        //err log
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSelectChartInfo()",
                                            "CCommonFunctions.CheckForExpiry() for MCXSE Failed."
                                            , LOG_LEVEL_MAJOR);
                                        return -1;
                                    }
                                }

                                // This loader receives both the window's contract type and the
                                // subtype. Its record goes into DT_MCXSEDERV, and
                                // ProcessMCXSEDERCntrlBCast sends it later.
                                if (-1 == ProcessMCXSEDERTouchlineScrip(f_objMarketDepth, nFTCode, nUniqIdentifier, nExpiryDate, nStrikePrice, btOptionType, f_nContractTypeInfo, i_PacketSubType))
                                {//err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessMCXSEFAOTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }
                                DP_MCXSEDERV = new tagInfoFeedMCXSEDERVProfileReq();

                                DP_MCXSEDERV.FTCode = nFTCode;
                                DP_MCXSEDERV.UnderlyingUniqueIdentifier = nUniqIdentifier;
                                DP_MCXSEDERV.ExpiryDate = nExpiryDate;
                                DP_MCXSEDERV.StrikePrice = nStrikePrice;
                                DP_MCXSEDERV.OptionType = new byte[MCXSE_OPTION_TYPE_SIZE];
                                Buffer.BlockCopy(btOptionType, 0, DP_MCXSEDERV.OptionType, 0, btOptionType.Length);
                                DT_MCXSEDERV.Add(DP_MCXSEDERV);
                            }
                            break;
                        case (int)TICKER_REQ_PROFILE_TYPE.MCXSX_EQDEBT_PROFILE:
                            {
                                ////### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, (int)TICKER_REQ_PROFILE_TYPE.MCXSX_EQDEBT_PROFILE) == 0)
                                    return 0;
                                // Equity-debt key layout: field 2 is FTCode and field 3 the unique
                                // instrument identifier. Only these two numbers identify the
                                // contract here, and the record is queued in DT_MCXSEDEBT.
                                int nFTCode = Convert.ToInt32(tokens[2]);
                                int nUniqInstrIdentifier = Convert.ToInt32(tokens[3]);

                                if (-1 == ProcessMCXSEDEBTTouchlineScrip(f_objMarketDepth, nFTCode, nUniqInstrIdentifier))
                                {//err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessCSEDEBTTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }
                                DP_MCXSEDEBT = new tagInfoFeedMCXSEDEBTProfileReq();

                                DP_MCXSEDEBT.FTCode = nFTCode;
                                DP_MCXSEDEBT.UniqueInstrumentIdentifier = nUniqInstrIdentifier;
                                DT_MCXSEDEBT.Add(DP_MCXSEDEBT);
                            }
                            break;
                    }//switch
                    break;
                #endregion
                #region ICEX
                // Type 66 key layout: field 3 is the unique identifier, 4 the symbol, 5 the
                // expiry, 6 the strike and 7 the option type.
                case 66:		/* ICEX Options */
                    switch (i_PacketSubType)
                    {
                        case 1: /* Market picture request*/
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(66, 1) == 0)
                                    return 0;
                                int nFTCode = Convert.ToInt32(tokens[2]);
                                byte[] btUniqueIdentifier = Encoding.ASCII.GetBytes(tokens[3]);
                                int nExpiryDate = Convert.ToInt32(tokens[5]);
                                int nStrikePrice = Convert.ToInt32(tokens[6]);
                                byte[] btOptionType = Encoding.ASCII.GetBytes(tokens[7]);
                                byte[] btSymbol = Encoding.ASCII.GetBytes(tokens[4]);

                                // Only contracts with strike 0 go on. A non-zero strike leaves the
                                // inner switch before loading, so the call returns 0 with no
                                // window update and no subscription. For example, strike 0
                                // proceeds and strike 1500 is skipped.
                                if (nStrikePrice != 0)
                                    break;

                                if (-1 == ProcessICEXFAOTouchlineScrip(f_objMarketDepth, nFTCode, btUniqueIdentifier, nExpiryDate, nStrikePrice, btOptionType, btSymbol, f_nContractTypeInfo))
                                {//err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessICEXFAOTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }
                                DP_ICEX = new tagInfoFeedICEXProfileReq();

                                DP_ICEX.FTCode = nFTCode;
                                DP_ICEX.ExpiryDate = nExpiryDate;
                                DP_ICEX.StrikePrice = nStrikePrice;
                                // The option type, symbol and unique identifier are each copied
                                // into zeroed buffers of the FEED_ sizes. Any field longer than
                                // its buffer makes Buffer.BlockCopy throw.
                                DP_ICEX.OptionType = new byte[FEED_OPTION_TYPE_SIZE];
                                Buffer.BlockCopy(btOptionType, 0, DP_ICEX.OptionType, 0, btOptionType.Length);
                                DP_ICEX.Symbol = new byte[FEED_SYMBOL_SIZE];
                                Buffer.BlockCopy(btSymbol, 0, DP_ICEX.Symbol, 0, btSymbol.Length);
                                DP_ICEX.UniqueIdentifier = new byte[FEED_UNIQUE_IDENTIFIER_SIZE];
                                Buffer.BlockCopy(btUniqueIdentifier, 0, DP_ICEX.UniqueIdentifier, 0, btUniqueIdentifier.Length);
                                DT_ICEX.Add(DP_ICEX);
                            }
                            break;
                    }//switch
                    break;
                #endregion
                #region ACE
                case 60:		/* ACE*/
                    switch (i_PacketSubType)
                    {
                        case 1: /* Market picture request*/
                            {
                                // ACE locals are set to defaults here because the expiry is not in
                                // the key; it comes from the scrip lookup below.
                                int l_Token = 0;
                                byte[] l_Identifier = null;
                                byte[] l_Symbol = null;
                                int l_ExpDt = 0;
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(60, 1) == 0)
                                    return 0;

                                // ACE key layout: field 2 is the token, 3 the identifier and 4 the
                                // symbol.
                                l_Token = Convert.ToInt32(tokens[2]);
                                l_Identifier = Encoding.ASCII.GetBytes(tokens[3]);
                                l_Symbol = Encoding.ASCII.GetBytes(tokens[4]);
                                CTickerPlantACEScripInfo l_objACEScripInfo = new CTickerPlantACEScripInfo();
                                // GetACEFAOScripInfo fills l_objACEScripInfo from the token,
                                // symbol and identifier. A -1 result is logged and returned before
                                // the window is touched.
                                if (-1 == m_objACEDataInfo.GetACEFAOScripInfo(l_Token, l_Symbol, l_Identifier, l_objACEScripInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " GetACEFAOScripInfo() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }
                                // The expiry given to the loader is the one stored in the
                                // looked-up scrip detail, not anything parsed from the key.
                                l_ExpDt = l_objACEScripInfo.m_objScripDetail.m_nExpiryDate;

                                if (-1 == ProcessACEFAOTouchlineScrip(f_objMarketDepth, l_Token, l_Identifier, l_Symbol, l_ExpDt, f_nContractTypeInfo, ""))
                                {//err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessACEFAOTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }

                                // The ACE record carries FTCode, symbol and unique identifier
                                // only. The expiry used for the load is not part of the
                                // subscription.
                                DP_ACE = new tagInfoFeedACEFAOProfileReq();
                                DP_ACE.FTCode = l_Token;
                                DP_ACE.Symbol = new byte[FEED_SYMBOL_SIZE];
                                Buffer.BlockCopy(l_Symbol, 0, DP_ACE.Symbol, 0, l_Symbol.Length);
                                DP_ACE.UniqueIdentifier = new byte[FEED_UNIQUE_IDENTIFIER_SIZE];
                                Buffer.BlockCopy(l_Identifier, 0, DP_ACE.UniqueIdentifier, 0, l_Identifier.Length);
                                DT_ACE.Add(DP_ACE);
                            }
                            break;
                        default:
                            {
                                break;
                            }
                    }//switch
                    break;
                #endregion
                #region NSEL
                case (int)TICKER_REQ_TYPE.NSEL:

                    switch (i_PacketSubType)
                    {
                        /* NSEL Market picture request*/
                        case (int)TICKER_REQ_PROFILE_TYPE.NSEL_SPOT_PROFILE:
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TICKER_REQ_TYPE.NSEL, (int)TICKER_REQ_PROFILE_TYPE.NSEL_SPOT_PROFILE) == 0)
                                    return 0;
                                // NSEL spot key layout: field 2 is FTCode, 3 the numeric
                                // instrument id and 4 the symbol.
                                int l_nFTCode = Convert.ToInt32(tokens[2]);
                                int l_instrumentId = Convert.ToInt32(tokens[3]);
                                byte[] l_Symbol = Encoding.ASCII.GetBytes(tokens[4]);
                                CTickerPlantNSELScripInfo l_objNSELScripInfo = new CTickerPlantNSELScripInfo();
                                // Here the NSEL lookup works as a validation step: only its return
                                // code is checked, and a failure returns -1 before the window is
                                // loaded.
                                if (-1 == m_objNSELDataInfo.GetNSELSPOTScripInfo(l_nFTCode, l_instrumentId, l_Symbol, l_objNSELScripInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " GetACEFAOScripInfo() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }

                                if (-1 == ProcessNSELSPOTTouchlineScrip(f_objMarketDepth, l_nFTCode, l_instrumentId, l_Symbol))
                                {//err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessACEFAOTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }

                                DP_NSELSPOT = new tagInfoFeedNSELSpotProfileReq();
                                DP_NSELSPOT.FTCode = l_nFTCode;
                                DP_NSELSPOT.InstrumentIdentifier = l_instrumentId;
                                // The symbol is padded into a FEED_NSEL_SYMBOL_SIZE buffer, which
                                // is a different constant from the FEED_SYMBOL_SIZE used for ACE
                                // and ICEX.
                                DP_NSELSPOT.Symbol = new byte[FEED_NSEL_SYMBOL_SIZE];
                                Buffer.BlockCopy(l_Symbol, 0, DP_NSELSPOT.Symbol, 0, l_Symbol.Length);
                                DT_NSELSPOT.Add(DP_NSELSPOT);
                            }
                            break;
                        default:
                            {
                                break;
                            }
                    }//switch
                    break;
                #endregion
                #region CSE
                // The CSE case label uses the enum, but the privilege check passes the literal
                // pair (59, 1).
                case (int)TICKER_REQ_TYPE.CSE:
                    switch (i_PacketSubType)
                    {
                        case 1: /* Market picture request*/
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(59, 1) == 0)
                                    return 0;

                                // CSE key layout: "type|1|FTCode|symbol". The symbol bytes go
                                // unpadded into the record, so their length equals the field
                                // length.
                                int nFTCode = Convert.ToInt32(tokens[2]);
                                byte[] btSymbol = Encoding.ASCII.GetBytes(tokens[3]);

                                if (-1 == ProcessCSEEQTouchlineScrip(f_objMarketDepth, nFTCode, btSymbol))
                                {//err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessCSEEQTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }
                                DP_CSEEQ = new tagInfoFeedCSEEQProfileReq();

                                DP_CSEEQ.FTCode = nFTCode;
                                DP_CSEEQ.Symbol = btSymbol;
                                DT_CSEEQ.Add(DP_CSEEQ);
                            }
                            break;
                    }//switch
                    break;
                #endregion
                #region BSEINX
                // BSEINX key layout: field 2 is the contract token, 3 the asset code, 4 FTCode, 5
                // the asset symbol, 6 the instrument name, 7 the expiry, 8 the strike and 9 the
                // option type. Unlike most segments, FTCode is not in field 2.
                case (int)TICKER_REQ_TYPE.BSEINX:		/* bseinx INDICES */
                    switch (i_PacketSubType)
                    {
                        case (int)TICKER_REQ_PROFILE_TYPE.BSEINX_INDEX_PROFILE:
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TICKER_REQ_TYPE.BSEINX, (int)TICKER_REQ_PROFILE_TYPE.BSEINX_INDEX_PROFILE) == 0)
                                    return 0;

                                int nFTCode = Convert.ToInt32(tokens[4]);
                                int nContractTokenNo = Convert.ToInt32(tokens[2]);
                                int nAssetCode = Convert.ToInt32(tokens[3]);	// base security code
                                int nExpiryDate = Convert.ToInt32(tokens[7]);
                                int nStrikePrice = Convert.ToInt32(tokens[8]);
                                byte[] btOptionType = Encoding.ASCII.GetBytes(tokens[9]);
                                byte[] btAssetSymbol = Encoding.ASCII.GetBytes(tokens[5]);
                                byte[] btInstrumentName = Encoding.ASCII.GetBytes(tokens[6]);

                                CTickerPlantBSEINXScripInfo l_objINXScripInfo = new CTickerPlantBSEINXScripInfo();
                                // GetBSEINXScripInfo receives every parsed field and must succeed
                                // before the window is loaded. The filled l_objINXScripInfo is not
                                // read afterwards, so the call acts as a check that the contract
                                // exists.
                                if (-1 == m_objBSEINXDataInfo.GetBSEINXScripInfo(nContractTokenNo, nAssetCode, btAssetSymbol, nFTCode, btInstrumentName, nExpiryDate, nStrikePrice, btOptionType, l_objINXScripInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " GetBSEINXScripInfo() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }

                                // The loader receives the same fields as the lookup, plus the
                                // window's contract type.
                                if (-1 == ProcessBSEINXTouchlineScrip(f_objMarketDepth, nContractTokenNo, nAssetCode, btAssetSymbol, nFTCode, btInstrumentName, nExpiryDate, nStrikePrice, btOptionType, f_nContractTypeInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessBCXFAOTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }

                                DP_BSEINXINDEX = new tagInfoFeedBSEINXProfileReq();

                                DP_BSEINXINDEX.FTCode = nFTCode;
                                DP_BSEINXINDEX.ContractTokenNo = nContractTokenNo;
                                DP_BSEINXINDEX.AssetCode = nAssetCode;
                                DP_BSEINXINDEX.ExpiryDate = nExpiryDate;
                                DP_BSEINXINDEX.StrikePrice = nStrikePrice;
                                DP_BSEINXINDEX.OptionType = new byte[FEED_OPTION_TYPE_SIZE];
                                Buffer.BlockCopy(btOptionType, 0, DP_BSEINXINDEX.OptionType, 0, btOptionType.Length);
                                // The asset symbol goes into a 13-byte buffer, and the instrument
                                // name into a FEED_INSTRUMENT_SIZE buffer. Longer fields make
                                // Buffer.BlockCopy throw.
                                DP_BSEINXINDEX.AssetSymbol = new byte[13];
                                Buffer.BlockCopy(btAssetSymbol, 0, DP_BSEINXINDEX.AssetSymbol, 0, btAssetSymbol.Length);
                                DP_BSEINXINDEX.InstrumentName = new byte[FEED_INSTRUMENT_SIZE];
                                Buffer.BlockCopy(btInstrumentName, 0, DP_BSEINXINDEX.InstrumentName, 0, btInstrumentName.Length);
                                DT_BSEINXINDEX.Add(DP_BSEINXINDEX);
                            }
                            break;
                    }//switch
                    break;
                #endregion
                #region ICE
                case (int)TICKER_REQ_TYPE.ICE:
                    switch (i_PacketSubType)
                    {
                        // The ICE case matches the literal subtype 4, while the privilege check
                        // uses the ICE_EUROPE_FUTURES_COMMODITIES_PROFILE enum value.
                        case 4:
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TICKER_REQ_TYPE.ICE, (int)TICKER_REQ_PROFILE_TYPE.ICE_EUROPE_FUTURES_COMMODITIES_PROFILE) == 0)
                                    return 0;

                                // ICE key layout: field 2 is FTCode and field 3 the exchange
                                // symbol. The symbol is padded to FEED_EXCHANGE_SYMBOL_SIZE in the
                                // record.
                                int l_nFTCode = Convert.ToInt32(tokens[2]);
                                byte[] l_ExchSymbol = Encoding.ASCII.GetBytes(tokens[3]);

                                if (-1 == ProcessICEEUROPECommodityTouchlineScrip(f_objMarketDepth, l_nFTCode, l_ExchSymbol, f_nContractTypeInfo))
                                {//err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessICEFAOTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }

                                DP_ICEEUROPEFUTURESCOMMODITIES = new tagInfoFeedICEFuturesProfileReq();

                                DP_ICEEUROPEFUTURESCOMMODITIES.FTCode = l_nFTCode;
                                DP_ICEEUROPEFUTURESCOMMODITIES.ExchangeSymbol = new byte[FEED_EXCHANGE_SYMBOL_SIZE];
                                Buffer.BlockCopy(l_ExchSymbol, 0, DP_ICEEUROPEFUTURESCOMMODITIES.ExchangeSymbol, 0, l_ExchSymbol.Length);
                                DT_ICEEUROPEFUTURESCOMMODITIES.Add(DP_ICEEUROPEFUTURESCOMMODITIES);
                            }
                            break;
                    }//switch
                    break;
                #endregion
                #region NSE_COM
                case (int)TICKER_REQ_TYPE.NSE_COM:
                    switch (i_PacketSubType)
                    {
                        case (int)TICKER_REQ_PROFILE_TYPE.NSE_COM_FAO_PROFILE:
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)TICKER_REQ_TYPE.NSE_COM, (int)TICKER_REQ_PROFILE_TYPE.NSE_COM_FAO_PROFILE) == 0)
                                    return 0;
                                // NSE_COM key layout: field 3 is the instrument, 4 the symbol, 5
                                // the expiry, 6 the strike and 7 the option type. The loader also
                                // receives the subtype.
                                int nFTCode = Convert.ToInt32(tokens[2]);
                                byte[] btInstrument = Encoding.ASCII.GetBytes(tokens[3]);
                                byte[] btSymbol = Encoding.ASCII.GetBytes(tokens[4]);
                                int nExpiryDate = Convert.ToInt32(tokens[5]);
                                int nStrikePrice = Convert.ToInt32(tokens[6]);
                                byte[] btOptionType = Encoding.ASCII.GetBytes(tokens[7]);

                                if (-1 == ProcessNSECOMFAOTouchlineScrip(f_objMarketDepth, nFTCode, btInstrument, btSymbol, nExpiryDate, nStrikePrice, btOptionType, f_nContractTypeInfo, i_PacketSubType))
                                {//err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessNSECOMFAOTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }

                                DP_NSECOMFAO = new tagInfoFeedNSECOMFAOProfileReq();

                                DP_NSECOMFAO.FTCode = nFTCode;
                                // Each byte field is padded into a buffer sized by its own NSECOM
                                // or FEED_ constant, so each field length is limited by its own
                                // constant.
                                DP_NSECOMFAO.Instrument = new byte[FEED_INSTRUMENT_SIZE];
                                Buffer.BlockCopy(btInstrument, 0, DP_NSECOMFAO.Instrument, 0, btInstrument.Length);
                                DP_NSECOMFAO.Symbol = new byte[FEED_NSECOM_SYMBOL_SIZE];
                                Buffer.BlockCopy(btSymbol, 0, DP_NSECOMFAO.Symbol, 0, btSymbol.Length);
                                DP_NSECOMFAO.ExpiryDate = nExpiryDate;
                                DP_NSECOMFAO.StrikePrice = nStrikePrice;
                                DP_NSECOMFAO.OptionType = new byte[FEED_NSECOM_OPTION_TYPE_SIZE];
                                Buffer.BlockCopy(btOptionType, 0, DP_NSECOMFAO.OptionType, 0, btOptionType.Length);
                                DT_NSECOMFAO.Add(DP_NSECOMFAO);
                            }
                            break;
                    }//switch
                    break;
                #endregion
                #region BSECOM
                // Type 69 passes i_PacketSubType itself to the privilege check. Since this code
                // runs only in the BSECOM_PROFILE case, that is the same value as the label.
                case 69:	//BSECOM IBF
                    switch (i_PacketSubType)
                    {
                        case (int)TICKER_REQ_PROFILE_TYPE.BSECOM_PROFILE:
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(69, i_PacketSubType) == 0)
                                    return 0;
                                // BSECOM key layout: field 2 is FTCode, 3 the scrip code, 4 the
                                // instrument, 5 the symbol, 6 the expiry, 7 the strike and 8 the
                                // option type.
                                int l_nFTCode = Convert.ToInt32(tokens[2]);
                                int l_ScripCd = Convert.ToInt32(tokens[3]);
                                byte[] l_Instrument = Encoding.ASCII.GetBytes(tokens[4]);
                                byte[] l_Symbol = Encoding.ASCII.GetBytes(tokens[5]);
                                int l_nExpiryDate = Convert.ToInt32(tokens[6]);
                                int l_nStrikePrice = Convert.ToInt32(tokens[7]);
                                byte[] l_btOptionType = Encoding.ASCII.GetBytes(tokens[8]);

                                if (-1 == ProcessBSECOMMarketPictureScrip(f_objMarketDepth, l_nFTCode, l_ScripCd, l_Instrument, l_Symbol, l_nExpiryDate, l_nStrikePrice, l_btOptionType, f_nContractTypeInfo, i_PacketSubType))
                                {//err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessBSECOMMarketPictureScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }

                                DP_BSECOM = new tagInfoFeedBSECOMProfileReq();

                                DP_BSECOM.FTCode = l_nFTCode;
                                DP_BSECOM.ScripCode = l_ScripCd;

                                // The instrument, symbol and option type are padded into the
                                // FEED_INSTRUMENT_SIZE and BSECOM-specific buffers. The two
                                // numbers are copied as they are.
                                DP_BSECOM.Instrument = new byte[FEED_INSTRUMENT_SIZE];
                                Buffer.BlockCopy(l_Instrument, 0, DP_BSECOM.Instrument, 0, l_Instrument.Length);
                                DP_BSECOM.Symbol = new byte[FEED_BSECOM_SYMBOL_SIZE];
                                Buffer.BlockCopy(l_Symbol, 0, DP_BSECOM.Symbol, 0, l_Symbol.Length);
                                DP_BSECOM.ExpiryDate = l_nExpiryDate;
                                DP_BSECOM.StrikePrice = l_nStrikePrice;
                                DP_BSECOM.OptionType = new byte[FEED_BSECOM_OPTION_TYPE_SIZE];
                                Buffer.BlockCopy(l_btOptionType, 0, DP_BSECOM.OptionType, 0, l_btOptionType.Length);
                                DT_BSECOM.Add(DP_BSECOM);
                            }
                            break; 
                    }//switch
                    break;
                #endregion
                #region COMEX
                // COMEX (type 5) key layout: "5|1|FTCode|exchangeSymbol". The symbol is padded to
                // FEED_EXCHANGE_SYMBOL_SIZE in the record.
                case 5:
                    switch (i_PacketSubType)
                    {
                        case 1: /* Market picture request*/
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(5, 1) == 0)
                                    return 0;
                                int l_nFTCode = Convert.ToInt32(tokens[2]);
                                byte[] l_ExchSymbol = Encoding.ASCII.GetBytes(tokens[3]);

                                if (-1 == ProcessCOMEXFAOTouchlineScrip(f_objMarketDepth, l_nFTCode, l_ExchSymbol, f_nContractTypeInfo))
                                {//err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessCOMEXFAOTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }

                                DP_COMEXFAO = new tagInfoFeedCOMEXFAOProfileReq();

                                DP_COMEXFAO.FTCode = l_nFTCode;
                                DP_COMEXFAO.ExchangeSymbol = new byte[FEED_EXCHANGE_SYMBOL_SIZE];
                                Buffer.BlockCopy(l_ExchSymbol, 0, DP_COMEXFAO.ExchangeSymbol, 0, l_ExchSymbol.Length);
                                DT_COMEXFAO.Add(DP_COMEXFAO);
                            }
                            break;
                    }//switch
                    break;
                #endregion
                #region LME
                // All three type-7 subtypes share the layout "7|n|FTCode|exchangeSymbol". Each
                // subtype has its own privilege pair, loader, list and sender.
                case 7:
                    switch (i_PacketSubType)
                    {
                        case 1: /* Metal */
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7, 1) == 0)
                                    return 0;
                                int l_nFTCode = Convert.ToInt32(tokens[2]);
                                byte[] l_ExchSymbol = Encoding.ASCII.GetBytes(tokens[3]);

                                if (-1 == ProcessLMEMetalTouchlineScrip(f_objMarketDepth, l_nFTCode, l_ExchSymbol))
                                {//err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessLMEMetalTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }

                                DP_LMEMETAL = new tagInfoFeedLMEMetalProfileReq();

                                DP_LMEMETAL.FTCode = l_nFTCode;
                                DP_LMEMETAL.ExchangeSymbol = new byte[FEED_EXCHANGE_SYMBOL_SIZE];
                                Buffer.BlockCopy(l_ExchSymbol, 0, DP_LMEMETAL.ExchangeSymbol, 0, l_ExchSymbol.Length);
                                DT_LME.Add(DP_LMEMETAL);
                            }
                            break;
                        case 2: /* Plastic */
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7, 2) == 0)
                                    return 0;
                                int l_nFTCode = Convert.ToInt32(tokens[2]);
                                byte[] l_ExchSymbol = Encoding.ASCII.GetBytes(tokens[3]);

                                if (-1 == ProcessLMEPlasticTouchlineScrip(f_objMarketDepth, l_nFTCode, l_ExchSymbol))
                                {//err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessLMEPlasticTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }

                                DP_LMEPLASTIC = new tagInfoFeedLMEPlasticProfileReq();

                                DP_LMEPLASTIC.FTCode = l_nFTCode;
                                DP_LMEPLASTIC.ExchangeSymbol = new byte[FEED_EXCHANGE_SYMBOL_SIZE];
                                Buffer.BlockCopy(l_ExchSymbol, 0, DP_LMEPLASTIC.ExchangeSymbol, 0, l_ExchSymbol.Length);
                                DT_LMEPLASTIC.Add(DP_LMEPLASTIC);
                            }
                            break;
                        case 3: /* Steel */
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7, 3) == 0)
                                    return 0;
                                int l_nFTCode = Convert.ToInt32(tokens[2]);
                                byte[] l_ExchSymbol = Encoding.ASCII.GetBytes(tokens[3]);

                                if (-1 == ProcessLMESteelTouchlineScrip(f_objMarketDepth, l_nFTCode, l_ExchSymbol))
                                {//err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessLMESteelTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }

                                DP_LMESTEEL = new tagInfoFeedLMESteelProfileReq();

                                DP_LMESTEEL.FTCode = l_nFTCode;
                                DP_LMESTEEL.ExchangeSymbol = new byte[FEED_EXCHANGE_SYMBOL_SIZE];
                                Buffer.BlockCopy(l_ExchSymbol, 0, DP_LMESTEEL.ExchangeSymbol, 0, l_ExchSymbol.Length);
                                DT_LMESTEEL.Add(DP_LMESTEEL);
                            }
                            break;
                    }//switch
                    break;
                #endregion
                #region NYMEX
                // NYMEX (type 8) follows the COMEX layout and also passes the window's contract
                // type to its loader.
                case 8:
                    switch (i_PacketSubType)
                    {
                        case 1: /* Market picture request*/
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(8, 1) == 0)
                                    return 0;
                                int l_nFTCode = Convert.ToInt32(tokens[2]);
                                byte[] l_ExchSymbol = Encoding.ASCII.GetBytes(tokens[3]);

                                if (-1 == ProcessNYMEXFAOTouchlineScrip(f_objMarketDepth, l_nFTCode, l_ExchSymbol, f_nContractTypeInfo))
                                {//err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessNYMEXFAOTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }

                                DP_NYMEXFAO = new tagInfoFeedNYMEXFAOProfileReq();

                                DP_NYMEXFAO.FTCode = l_nFTCode;
                                DP_NYMEXFAO.ExchangeSymbol = new byte[FEED_EXCHANGE_SYMBOL_SIZE];
                                Buffer.BlockCopy(l_ExchSymbol, 0, DP_NYMEXFAO.ExchangeSymbol, 0, l_ExchSymbol.Length);
                                DT_NYMEXFAO.Add(DP_NYMEXFAO);
                            }
                            break;
                    }//switch
                    break;
                #endregion
                #region DGCX
                // DGCX subtype 1 key layout: field 3 is the token, 4 the expiry, 5 the strike and
                // 6 the option type. The same layout is used by types 52, 55 and 56 below.
                case 10:
                    switch (i_PacketSubType)
                    {
                        case 1: /* FAO */
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(10, 1) == 0)
                                    return 0;
                                CTickerPlantDGCXScripInfo l_objDGCXScripInfo = new CTickerPlantDGCXScripInfo();
                                int l_nFTCode = Convert.ToInt32(tokens[2]);
                                int l_nToken = Convert.ToInt32(tokens[3]);
                                int l_nExpiryDate = Convert.ToInt32(tokens[4]);
                                int l_nStrikePrice = Convert.ToInt32(tokens[5]);
                                byte[] l_btOptionType = Encoding.ASCII.GetBytes(tokens[6]);

                                // The scrip lookup must succeed before the instrument filter can
                                // be checked. A failure is logged and returns -1.
                                if (-1 == m_objDGCXDataInfo.GetDGCXFAOScripInfo(l_nFTCode, l_nToken, l_nExpiryDate, l_nStrikePrice, l_btOptionType, l_objDGCXScripInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGetQuoteInfo()",
                                        " GetDGCXFAOScripInfo() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }
                                // An instrument id of 4 in the looked-up scrip detail leaves the
                                // inner switch before loading. The call then ends with 0, with no
                                // window update and no subscription.
                                if (l_objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nInstrumentID == 4)
                                    break;

                                if (-1 == ProcessDGCXFAOTouchlineScrip(f_objMarketDepth, l_nFTCode, l_nToken, l_nExpiryDate, l_nStrikePrice, l_btOptionType, f_nContractTypeInfo))
                                {//err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessDGCXFAOTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }

                                DP_DGCXFAO = new tagInfoFeedDGCXFAOProfileReq();

                                DP_DGCXFAO.FTCode = l_nFTCode;
                                DP_DGCXFAO.IdentifierOfTheUnderlying = l_nToken;
                                DP_DGCXFAO.ExpiryDate = l_nExpiryDate;
                                DP_DGCXFAO.StrikePrice = l_nStrikePrice;
                                DP_DGCXFAO.OptionType = new byte[FEED_OPTION_TYPE_SIZE];
                                Buffer.BlockCopy(l_btOptionType, 0, DP_DGCXFAO.OptionType, 0, l_btOptionType.Length);
                                DT_DGCXFAO.Add(DP_DGCXFAO);
                            }
                            break;
                        case 2: /* FNO */
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(10, 2) == 0)
                                    return 0;
                                CTickerPlantDGCXFNOScripInfo l_objDGCXFNOScripInfo = new CTickerPlantDGCXFNOScripInfo();
                                // DGCX subtype 2 key layout: field 3 is the unique identifier and
                                // 4 the symbol. Its lookup uses these two fields with FTCode, and
                                // applies the same instrument-id-4 skip.
                                int l_nFTCode = Convert.ToInt32(tokens[2]);
                                byte[] l_UniqueIdentifier = Encoding.ASCII.GetBytes(tokens[3]);
                                byte[] l_Symbol = Encoding.ASCII.GetBytes(tokens[4]);

                                if (-1 == m_objDGCXDataInfo.GetDGCXFNOScripInfo(l_nFTCode, l_UniqueIdentifier, l_Symbol, l_objDGCXFNOScripInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessGetQuoteInfo()",
                                        " GetDGCXFNOScripInfo() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }
                                if (l_objDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nInstrumentId == 4)
                                    break;

                                if (-1 == ProcessDGCXFNOTouchlineScrip(f_objMarketDepth, l_nFTCode, l_UniqueIdentifier, l_Symbol, f_nContractTypeInfo))
                                {//err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessDGCXFNOTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }

                                DP_DGCXFNO = new tagInfoFeedDGCXFNOProfileReq();

                                DP_DGCXFNO.FTCode = l_nFTCode;
                                // The unique identifier and symbol go into fixed buffers of 65 and
                                // 33 bytes. Longer fields make Buffer.BlockCopy throw.
                                DP_DGCXFNO.UniqueIdentifier = new byte[65];
                                Buffer.BlockCopy(l_UniqueIdentifier, 0, DP_DGCXFNO.UniqueIdentifier, 0, l_UniqueIdentifier.Length);
                                DP_DGCXFNO.Symbol = new byte[33];
                                Buffer.BlockCopy(l_Symbol, 0, DP_DGCXFNO.Symbol, 0, l_Symbol.Length);
                                DT_DGCXFNO.Add(DP_DGCXFNO);
                            }
                            break;
                    }//switch
                    break;
                #endregion
                #region USE
                // Type 36 uses the BCX lookup, loader, record and list. Its key layout is: field 3
                // the asset token, 4 the instrument type name, 5 the symbol, 6 the expiry, 7 the
                // strike and 8 the option type.
                case 36:
                    switch (i_PacketSubType)
                    {
                        case 1: /* Market picture request*/
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(36, 1) == 0)
                                    return 0;
                                int l_nFTCode = Convert.ToInt32(tokens[2]);
                                int l_nAssetToken = Convert.ToInt32(tokens[3]);
                                int l_nExpiryDate = Convert.ToInt32(tokens[6]);
                                int l_nStrikePrice = Convert.ToInt32(tokens[7]);
                                byte[] l_btOptionType = Encoding.ASCII.GetBytes(tokens[8]);
                                byte[] l_Symbol = Encoding.ASCII.GetBytes(tokens[5]);
                                byte[] l_InstrumentTypeName = Encoding.ASCII.GetBytes(tokens[4]);
                                CTickerPlantBCXFAOScripInfo l_objBCXScripInfo = new CTickerPlantBCXFAOScripInfo();

                                if (-1 == m_objBCXFAODataInfo.GetBCXFAOScripInfo(l_nFTCode, l_nAssetToken, l_btOptionType, l_InstrumentTypeName, l_Symbol, l_nExpiryDate, l_nStrikePrice, l_objBCXScripInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " GetBCXFAOScripInfo() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }
                                // As with DGCX, an instrument id of 4 in the lookup result skips
                                // the contract and the call returns 0.
                                if (l_objBCXScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nInstrumentId == 4)
                                    break;

                                if (-1 == ProcessBCXFAOTouchlineScrip(f_objMarketDepth, l_nFTCode, l_nAssetToken, l_btOptionType, l_InstrumentTypeName, l_Symbol, l_nExpiryDate, l_nStrikePrice, f_nContractTypeInfo, i_PacketSubType))
                                {//err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessBCXFAOTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }

                                DP_BCXFAO = new tagInfoFeedBCXFAOProfileReq();

                                DP_BCXFAO.FTCode = l_nFTCode;
                                DP_BCXFAO.AssetToken = l_nAssetToken;
                                DP_BCXFAO.ExpiryDate = l_nExpiryDate;
                                DP_BCXFAO.StrikePrice = l_nStrikePrice;
                                DP_BCXFAO.OptionType = new byte[FEED_OPTION_TYPE_SIZE];
                                Buffer.BlockCopy(l_btOptionType, 0, DP_BCXFAO.OptionType, 0, l_btOptionType.Length);
                                // The symbol buffer here is a fixed 11 bytes, smaller than the
                                // FEED_ sized buffers used for the other fields.
                                DP_BCXFAO.Symbol = new byte[11];
                                Buffer.BlockCopy(l_Symbol, 0, DP_BCXFAO.Symbol, 0, l_Symbol.Length);
                                DP_BCXFAO.InstrumentTypeName = new byte[FEED_INSTRUMENT_SIZE];
                                Buffer.BlockCopy(l_InstrumentTypeName, 0, DP_BCXFAO.InstrumentTypeName, 0, l_InstrumentTypeName.Length);
                                DT_BCXFAO.Add(DP_BCXFAO);
                            }
                            break;
                    }//switch
                    break;
                #endregion
                #region SMX
                // SMX (type 52) shares the DGCX FAO layout and repeats its lookup, the
                // instrument-id-4 skip, load and record steps against its own data object.
                case 52:
                    switch (i_PacketSubType)
                    {
                        case 1: /* Market picture request*/
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(52, 1) == 0)
                                    return 0;
                                int l_nFTCode = Convert.ToInt32(tokens[2]);
                                int l_nToken = Convert.ToInt32(tokens[3]);
                                int l_nExpiryDate = Convert.ToInt32(tokens[4]);
                                int l_nStrikePrice = Convert.ToInt32(tokens[5]);
                                byte[] l_btOptionType = Encoding.ASCII.GetBytes(tokens[6]);
                                CTickerPlantSMXScripInfo l_objSMXScripInfo = new CTickerPlantSMXScripInfo();

                                if (-1 == m_objSMXDataInfo.GetSMXFAOScripInfo(l_nFTCode, l_nToken, l_nExpiryDate, l_nStrikePrice, l_btOptionType, l_objSMXScripInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " GetSMXFAOScripInfo() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }
                                if (l_objSMXScripInfo.m_objSMXFAOScripDetail.m_nInstrumentId == 4)
                                    break;

                                if (-1 == ProcessSMXFAOTouchlineScrip(f_objMarketDepth, l_nFTCode, l_nToken, l_nExpiryDate, l_nStrikePrice, l_btOptionType, f_nContractTypeInfo))
                                {//err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessSMXFAOTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }

                                DP_SMXFAO = new tagInfoFeedSMXFAOProfileReq();

                                DP_SMXFAO.FTCode = l_nFTCode;
                                DP_SMXFAO.IdentifierOfTheUnderlying = l_nToken;
                                DP_SMXFAO.ExpiryDate = l_nExpiryDate;
                                DP_SMXFAO.StrikePrice = l_nStrikePrice;
                                DP_SMXFAO.OptionType = new byte[FEED_OPTION_TYPE_SIZE];
                                Buffer.BlockCopy(l_btOptionType, 0, DP_SMXFAO.OptionType, 0, l_btOptionType.Length);
                                DT_SMXFAO.Add(DP_SMXFAO);
                            }
                            break;
                    }//switch
                    break;
                #endregion
                #region GBOT
                // GBOT (type 55) repeats the same lookup, filter, load and record sequence with
                // its own types and m_objGBOTDataInfo.
                case 55:
                    switch (i_PacketSubType)
                    {
                        case 1: /* Market picture request*/
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(55, 1) == 0)
                                    return 0;
                                int l_nFTCode = Convert.ToInt32(tokens[2]);
                                int l_nToken = Convert.ToInt32(tokens[3]);
                                int l_nExpiryDate = Convert.ToInt32(tokens[4]);
                                int l_nStrikePrice = Convert.ToInt32(tokens[5]);
                                byte[] l_btOptionType = Encoding.ASCII.GetBytes(tokens[6]);
                                CTickerPlantGBOTScripInfo l_objGBOTScripInfo = new CTickerPlantGBOTScripInfo();

                                if (-1 == m_objGBOTDataInfo.GetGBOTFAOScripInfo(l_nFTCode, l_nToken, l_nExpiryDate, l_nStrikePrice, l_btOptionType, l_objGBOTScripInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " GetGBOTFAOScripInfo() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }
                                if (l_objGBOTScripInfo.m_objGBOTFAOScripDetail.m_nInstrumentId == 4)
                                    break;

                                if (-1 == ProcessGBOTFAOTouchlineScrip(f_objMarketDepth, l_nFTCode, l_nToken, l_nExpiryDate, l_nStrikePrice, l_btOptionType, f_nContractTypeInfo))
                                {//err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessGBOTFAOTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }

                                DP_GBOTFAO = new tagInfoFeedGBOTFAOProfileReq();

                                DP_GBOTFAO.FTCode = l_nFTCode;
                                DP_GBOTFAO.IdentifierOfTheUnderlying = l_nToken;
                                DP_GBOTFAO.ExpiryDate = l_nExpiryDate;
                                DP_GBOTFAO.StrikePrice = l_nStrikePrice;
                                DP_GBOTFAO.OptionType = new byte[FEED_OPTION_TYPE_SIZE];
                                Buffer.BlockCopy(l_btOptionType, 0, DP_GBOTFAO.OptionType, 0, l_btOptionType.Length);
                                DT_GBOTFAO.Add(DP_GBOTFAO);
                            }
                            break;
                    }//switch
                    break;
                #endregion
                #region BFX
                // BFX (type 56) repeats the same sequence with m_objBFXDataInfo and its own record
                // type.
                case 56:
                    switch (i_PacketSubType)
                    {
                        case 1: /* Market picture request*/
                            {
                                //### checking Privillege Allow or not
                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(56, 1) == 0)
                                    return 0;
                                int l_nFTCode = Convert.ToInt32(tokens[2]);
                                int l_nToken = Convert.ToInt32(tokens[3]);
                                int l_nExpiryDate = Convert.ToInt32(tokens[4]);
                                int l_nStrikePrice = Convert.ToInt32(tokens[5]);
                                byte[] l_btOptionType = Encoding.ASCII.GetBytes(tokens[6]);
                                CTickerPlantBFXScripInfo l_objBFXScripInfo = new CTickerPlantBFXScripInfo();

                                if (-1 == m_objBFXDataInfo.GetBFXFAOScripInfo(l_nFTCode, l_nToken, l_nExpiryDate, l_nStrikePrice, l_btOptionType, l_objBFXScripInfo))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " GetBFXFAOScripInfo() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }
                                if (l_objBFXScripInfo.m_objBFXFAOScripDetail.m_nInstrumentId == 4)
                                    break;

                                if (-1 == ProcessBFXFAOTouchlineScrip(f_objMarketDepth, l_nFTCode, l_nToken, l_nExpiryDate, l_nStrikePrice, l_btOptionType, f_nContractTypeInfo))
                                {//err log
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                                        " ProcessBFXFAOTouchlineScrip() Failed.", LOG_LEVEL_MAJOR);
                                    return -1;
                                }

                                DP_BFXFAO = new tagInfoFeedBFXFAOProfileReq();

                                DP_BFXFAO.FTCode = l_nFTCode;
                                DP_BFXFAO.IdentifierOfTheUnderlying = l_nToken;
                                DP_BFXFAO.ExpiryDate = l_nExpiryDate;
                                DP_BFXFAO.StrikePrice = l_nStrikePrice;
                                DP_BFXFAO.OptionType = new byte[FEED_OPTION_TYPE_SIZE];
                                Buffer.BlockCopy(l_btOptionType, 0, DP_BFXFAO.OptionType, 0, l_btOptionType.Length);
                                DT_BFXFAO.Add(DP_BFXFAO);
                            }
                            break;
                    }//switch
                    break;
                #endregion
            }//switch

            #region NSEFAO
            // The send phase starts here. Lists are checked in a fixed order, and the first sender
            // that returns -1 ends the call with -1. Because a single case ran above, at most one
            // of these blocks finds a non-empty list.
            if (DT_ICEEUROPEFUTURESCOMMODITIES.Count > 0)
            {
                // HANDLE_TERMINAL_PACKET is the packet argument passed by most senders in this
                // phase.
                if (-1 == ProcessICEEUROPECommodityCntrlBCast(DT_ICEEUROPEFUTURESCOMMODITIES, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                         "ProcessICEXFAOCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }

            if (DT_ICEX.Count > 0)
            {
                if (-1 == ProcessICEXFAOCntrlBCast(DT_ICEX, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                         "ProcessICEXFAOCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }

            // BSE equity requests carry only FTCode. The sender receives the list with its one
            // record.
            if (DT_BSEEQ.Count > 0)
            {
                if (-1 == ProcessBSECntrlBCast(DT_BSEEQ, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessBSECntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }

            if (DT_NSEEQ.Count > 0)
            {

                if (-1 == ProcessNSEEQCntrlBCast(DT_NSEEQ, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessNSEEQCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }

            }

            if (DT_NSEFAO.Count > 0)
            {
                if (-1 == ProcessNSEFAOCntrlBCast(DT_NSEFAO, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessNSEFAOCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }

            // NSE debt is sent with TERMINAL_GIVE_SCRIP_INFO as its packet argument, not
            // HANDLE_TERMINAL_PACKET.
            if (DT_NSEDEBT.Count > 0)
            {
                if (-1 == ProcessNSEDEBTCntrlBCast(DT_NSEDEBT, (int)TERMINAL_GIVE_SCRIP_INFO))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessNSEDEBTCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }

            // The three CCIL lists filled in the switch are sent by their own senders, in the
            // order order-matching, CROMS, call money.
            if (DT_CCILRBINDSOM.Count > 0)
            {
                if (-1 == ProcessCCILRBINDSOMCntrlBCast(DT_CCILRBINDSOM, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessCCILRBINDSOMCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }

            if (DT_CCILRBICROMS.Count > 0)
            {
                if (-1 == ProcessCCILCROMSCntrlBCast(DT_CCILRBICROMS, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessCCILCROMSCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }

            if (DT_CCILRBINDSCALLMONEY.Count > 0)
            {
                if (-1 == ProcessCCILRBINDSCALLMONEYCntrlBCast(DT_CCILRBINDSCALLMONEY, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessCCILRBINDSCALLMONEYCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }

            if (DT_CCILRBICBLO.Count > 0)
            {
                if (-1 == ProcessCCILCBLOCntrlBCast(DT_CCILRBICBLO, (int)TERMINAL_GIVE_SCRIP_INFO))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessCCILCBLOCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }

            if (DT_CCILRBIREPO.Count > 0)
            {
                if (-1 == ProcessCCILREPOCntrlBCast(DT_CCILRBIREPO, (int)TERMINAL_GIVE_SCRIP_INFO))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessCCILREPOCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }

            if (DT_CCILFOREXSpot.Count > 0)
            {
                if (-1 == ProcessCCILFOREXSpotCntrlBCast(DT_CCILFOREXSpot, (int)TERMINAL_GIVE_SCRIP_INFO))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessCCILFOREXSpotCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }

            if (DT_CCILRBICALL.Count > 0)
            {
                if (-1 == ProcessCCILCALLCntrlBCast(DT_CCILRBICALL, (int)TERMINAL_GIVE_SCRIP_INFO))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessCCILCALLCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }

            #endregion NSEFAO

            #region MCX
            // DT_MCXFAO holds the MCXSX FAO record and goes to ProcessMCXSEFAOCntrlBCast, not to
            // the type-2 MCX sender further down.
            if (DT_MCXFAO.Count > 0)
            {
                if (-1 == ProcessMCXSEFAOCntrlBCast(DT_MCXFAO, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessMCXSEFAOCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }

            // This list is filled by the MCXSX EQDEBT case.
            if (DT_MCXSEDEBT.Count > 0)
            {
                if (-1 == ProcessMCXSEDEBTCntrlBCast(DT_MCXSEDEBT, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessMCXSEDEBTCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }

            // The IRD list gets its own sender even though the loader is shared with FAO.
            if (DT_MCXSEIRD.Count > 0)
            {
                if (-1 == ProcessMCXSEIRDCntrlBCast(DT_MCXSEIRD, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessMCXSEIRDCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }

            if (DT_MCXSEEQ.Count > 0)
            {
                if (-1 == ProcessMCXSEEQCntrlBCast(DT_MCXSEEQ, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessMCXSEEQCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }

            // DT_MCXSEDERV holds the record from the MCXSX DEBT case, which is why its sender is
            // ProcessMCXSEDERCntrlBCast.
            if (DT_MCXSEDERV.Count > 0)
            {
                if (-1 == ProcessMCXSEDERCntrlBCast(DT_MCXSEDERV, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessMCXSEEQCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }
            #endregion MCX


            #region NSECOM
            // NSE_COM requests are sent here with the padded instrument, symbol and option type
            // buffers.
            if (DT_NSECOMFAO.Count > 0)
            {
                if (-1 == ProcessNSECOMFAOCntrlBCast(DT_NSECOMFAO, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessNSECOMFAOCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }
            #endregion NSECOM


            #region BSECOM
            // BSECOM requests carry both FTCode and scrip code, as built in the type-69 case.
            if (DT_BSECOM.Count > 0)
            {
                if (-1 == ProcessBSECOMCntrlBCast(DT_BSECOM, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessBSECOMCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }
            #endregion BSECOM

            #region Precious Metal
            // PreciousMetal Process
            if (DT_MCX.Count > 0)
            {
                // DT_MCX holds the type-2 record and is sent through ProcessMCXFAOCntrlBCast.
                if (-1 == ProcessMCXFAOCntrlBCast(DT_MCX, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessMCXFAOCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }
            // Each type-7 subtype has its own list, so exactly one of these three LME blocks can
            // send.
            if (DT_LME.Count > 0)
            {
                if (-1 == ProcessLMEMetalCntrlBCast(DT_LME, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessLMEMetalCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }

            if (DT_LMEPLASTIC.Count > 0)
            {
                if (-1 == ProcessLMEPlasticCntrlBCast(DT_LMEPLASTIC, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessLMEPlasticCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }

            if (DT_LMESTEEL.Count > 0)
            {
                if (-1 == ProcessLMESteelCntrlBCast(DT_LMESTEEL, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessLMESteelCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }

            // The SMX, DGCX, GBOT and BFX lists below stay empty when their instrument-id-4 skip
            // fired, so no sender runs for a skipped contract.
            if (DT_SMXFAO.Count > 0)
            {
                if (-1 == ProcessSMXFAOCntrlBCast(DT_SMXFAO, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessSMXFAOCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }

            if (DT_DGCXFAO.Count > 0)
            {
                if (-1 == ProcessDGCXFAOCntrlBCast(DT_DGCXFAO, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessDGCXFAOCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }

            if (DT_DGCXFNO.Count > 0)
            {
                if (-1 == ProcessDGCXFNOCntrlBCast(DT_DGCXFNO, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessDGCXFNOCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }
            if (DT_GBOTFAO.Count > 0)
            {
                if (-1 == ProcessGBOTFAOCntrlBCast(DT_GBOTFAO, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessGBOTFAOCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }
            if (DT_BFXFAO.Count > 0)
            {
                if (-1 == ProcessBFXFAOCntrlBCast(DT_BFXFAO, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessBFXFAOCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }
            if (DT_COMEXFAO.Count > 0)
            {
                if (-1 == ProcessCOMEXFAOCntrlBCast(DT_COMEXFAO, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessCOMEXFAOCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }

            if (DT_NYMEXFAO.Count > 0)
            {
                if (-1 == ProcessNYMEXFAOCntrlBCast(DT_NYMEXFAO, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessNYMEXFAOCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }

            // DT_BCXFAO is filled by exchange type 36.
            if (DT_BCXFAO.Count > 0)
            {
                if (-1 == ProcessBCXFAOCntrlBCast(DT_BCXFAO, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessBCXFAOCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }
            #endregion


            #region bseinx
            // BSEINX requests are sent with the contract token, asset code and padded symbol and
            // instrument buffers.
            if (DT_BSEINXINDEX.Count > 0)
            {
                if (-1 == ProcessBSEINXCntrlBCast(DT_BSEINXINDEX, (int)HANDLE_TERMINAL_PACKET))
                {/*err log */
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessBSEINXCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }
            #endregion bseinx

            #region CSE
            if (DT_CSEEQ.Count > 0)
            {

                // CSE requests carry FTCode and the unpadded symbol bytes.
                if (-1 == ProcessCSEEQCntrlBCast(DT_CSEEQ, (int)HANDLE_TERMINAL_PACKET))
                {//err log
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessCSEEQCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }

            //ACE
            if (DT_ACE.Count > 0)
            {
                // ACE requests carry no expiry, even though the load used one from the scrip
                // lookup.
                if (-1 == ProcessACEFAOCntrlBCast(DT_ACE, (int)HANDLE_TERMINAL_PACKET))
                {//err log
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessACEFAOCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;

                }
            }

            //NSEL Spot
            if (DT_NSELSPOT.Count > 0)
            {
                // NSEL spot requests carry FTCode, the instrument id and the symbol padded to
                // FEED_NSEL_SYMBOL_SIZE.
                if (-1 == ProcessNSELSPOTCntrlBCast(DT_NSELSPOT, (int)HANDLE_TERMINAL_PACKET))
                {//err log
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMarketDepthInfo()",
                        "ProcessACEFAOCntrlBCast() Failed .", LOG_LEVEL_MAJOR);
                    return -1;
                }
            }
            #endregion
            // This return is reached after a successful send, and also after an unknown type or
            // subtype or a filtered-out contract, when every list was empty.
            return 0;
        }
    }//class CMDITerminalApp
}
