/*
 * Turns a batch of pipe-delimited watch rows into per-exchange profile requests and control
 * broadcasts. ProcessAddRequest walks the rows once. For each row, the first two fields pick an
 * exchange and a segment. It then checks the user's privileges and, for dated contracts, the
 * expiry, builds a fixed key, pushes the scrip into the given UI window, and queues a typed
 * profile request in a list kept for that exchange and segment. After the loop, every non-empty
 * list goes in a fixed order to its matching CntrlBCast method, together with the caller's
 * broadcast type. A row that fails any step is skipped without stopping the batch, but the first
 * failed broadcast ends the call with -1.
 */
#region "NameSpaces"

#undef DEBUG
using System;
using System.Text;
using System.Media;
using System.Windows.Forms;
using System.Collections;
using System.Net.Sockets;

using TickerPlant_Common;
using TickerPlant_NCDEX;


using CHART = VelviNor;
using NEWS = NorviNor;
using CORPINFO = SelveLor;
using FIMM = DalvaRix;

#endregion

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {        
        /// <summary>
        /// Takes rows of the form market|segment|fields..., where the fields after the segment
        /// depend on the exchange. Returns 0 once every non-empty list has been broadcast, or -1 at
        /// the first broadcast that fails. f_objGeneralUIWindow receives each accepted scrip
        /// through the matching Process...Scrip call. f_nControlBCastType is not read during the
        /// loop; it is only forwarded unchanged to each CntrlBCast method. A null array throws at
        /// the Length read. An empty array skips the loop and returns 0 without any broadcast.
        /// </summary>
        public short ProcessAddRequest(string[] f_strArrayOfVisibleItems, TickerPlant_UI.IGeneralUIWindow f_objGeneralUIWindow, short f_nControlBCastType)
        {
            // The total is set to the number of incoming rows, counting rows that are skipped
            // later. The processed and sent counters start at zero and are not advanced anywhere
            // in this method.
            m_nBCastTotalItemsToBeProcess = f_strArrayOfVisibleItems.Length;
            m_nBCastProcessedItems = 0;
            m_nBCastSentItems = 0;

            // Counts accepted rows whose trimmed fixed key is not yet held by the control
            // broadcast monitor. The NSE and NCX branches never add to it, because they do not
            // consult the monitor.
            int l_nFixedKeyAdd = 0;

            // There are twenty-one untyped lists, one per exchange and segment pair that can be
            // queued. Each list only lives for this call and is handed whole to a single
            // CntrlBCast method after the loop, so requests for one feed are batched rather than
            // sent row by row.
            ArrayList l_objArrayOfBSEEQProfileReq = new ArrayList();
            ArrayList l_objArrayOfMCXFAOProfileReq = new ArrayList();
            ArrayList l_objArrayOfACEFAOProfileReq = new ArrayList();
            ArrayList l_objArrayOfNSELSpotProfileReq = new ArrayList();
            ArrayList l_objArrayOfMCXSpotProfileReq = new ArrayList();
            ArrayList l_objArrayOfNCDEXFAOProfileReq = new ArrayList();
            ArrayList l_objArrayOfNCDEXSpotProfileReq = new ArrayList();
            ArrayList l_objArrayOfCOMEXFAOProfileReq = new ArrayList();
            ArrayList l_objArrayOfNYMEXFAOProfileReq = new ArrayList();
            ArrayList l_objArrayOfNSEEQProfileReq = new ArrayList();
            ArrayList l_objArrayOfNSEFAOProfileReq = new ArrayList();
            ArrayList l_objArrayOfNCXFAOProfileReq = new ArrayList();
            ArrayList l_objArrayOfMCXSEFAOProfileReq = new ArrayList();
            ArrayList l_objArrayOfPRECIOUSMETALProfileReq = new ArrayList();
            ArrayList l_objArrayOfIntlFOREXFwdProfileReq = new ArrayList();
            ArrayList l_objArrayOfIntlFOREXSpotProfileReq = new ArrayList();
            ArrayList l_objArrayOfLMEMetalProfileReq = new ArrayList();
            ArrayList l_objArrayOfLMEPlasticProfileReq = new ArrayList();
            ArrayList l_objArrayOfLMESteelProfileReq = new ArrayList();
            ArrayList l_objArrayOfTPContributorFwdProfileReq = new ArrayList();
            ArrayList l_objArrayOfTPContributorSpotProfileReq = new ArrayList();

            // These holders, one per request type, are given a new instance just before being
            // filled. Because of that, the entries queued in a list never share one object across
            // rows.
            TickerPlant_BSE.tagInfoFeedBSEEQProfileReq l_objInfoFeedBSEEQProfileReq;
            TickerPlant_MCX.tagInfoFeedMCXFAOProfileReq l_objInfoFeedMCXFAOProfileReq;
            TickerPlant_ACE.tagInfoFeedACEFAOProfileReq l_objInfoFeedACEFAOProfileReq;
            TickerPlant_NSEL.tagInfoFeedNSELSpotProfileReq l_objInfoFeedNSELSpotProfileReq;
            TickerPlant_MCX.tagInfoFeedMCXSpotProfileReq l_objInfoFeedMCXSpotProfileReq;
            TickerPlant_NCDEX.tagInfoFeedNCDEXFAOProfileReq l_objInfoFeedNCDEXFAOProfileReq;
            TickerPlant_NCDEX.tagInfoFeedNCDEXSpotProfileReq l_objInfoFeedNCDEXSpotProfileReq;
            TickerPlant_COMEX.tagInfoFeedCOMEXFAOProfileReq l_objInfoFeedCOMEXFAOProfileReq;
            TickerPlant_NYMEX.tagInfoFeedNYMEXFAOProfileReq l_objInfoFeedNYMEXFAOProfileReq;
            TickerPlant_NSE.tagInfoFeedNSEEQProfileReq l_objInfoFeedNSEEQProfileReq;
            TickerPlant_NSE.tagInfoFeedNSEFAOProfileReq l_objInfoFeedNSEFAOProfileReq;
            TickerPlant_NCX.tagInfoFeedNCXFAOProfileReq l_objInfoFeedNCXFAOProfileReq;
            TickerPlant_PRECIOUSMETAL.tagInfoFeedPreciousMetalProfileReq l_objInfoFeedPreciousMetalProfileReq;
            TickerPlant_INTL_FOREX.tagInfoFeedIntlFOREXFwdProfileReq l_objInfoFeedIntlFOREXFwdProfileReq;
            TickerPlant_INTL_FOREX.tagInfoFeedIntlFOREXSpotProfileReq l_objInfoFeedIntlFOREXSpotProfileReq;
            TickerPlant_LME.tagInfoFeedLMEMetalProfileReq l_objInfoFeedLMEMetalProfileReq;
            TickerPlant_LME.tagInfoFeedLMEPlasticProfileReq l_objInfoFeedLMEPlasticProfileReq;
            TickerPlant_LME.tagInfoFeedLMESteelProfileReq l_objInfoFeedLMESteelProfileReq;
            TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXFwdProfileReq l_objInfoFeedTPContributorFwdProfileReq;
            TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXSpotProfileReq l_objInfoFeedTPContributorSpotProfileReq;
            TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOProfileReq l_objInfoFeedMCXSEFAOProfileReq;

            // Parsing scratch shared by every row. A value from an earlier row stays in place
            // until a branch overwrites it, so each branch assigns every variable it reads before
            // using it. For example, l_nRetVal2 and l_nIsDateValid are reset right before each
            // expiry check.
            int l_nMarketType = 0;
            int l_nSegmentType = 0;
            string l_strFixedKey = "";
            string[] l_strArrayOfString = null;
            int l_nFTCode = 0;
            int l_nUnderlyingIdentifier = 0;
            int l_nContractExpiry = 0;
            int l_nStrikePrice = 0;
            byte[] l_bUniqueIdentifier = null;
            int l_nExpiryDate = 0;
            int l_nInstrumentIdentifier = 0;
            byte[] l_bExchangeSymbol = null;
            short l_nIsDateValid = 1;
            short l_nRetVal2 = 1;
            byte[] l_bInstrument = null;
            byte[] l_bOptionType = null;
            byte[] l_bSymbol = null;
            // The byte value of 'N' (78) is used as the fixed market type in NCDEX FAO keys and
            // profiles. The NSE and NCX branches use the same value but write it inline.
            byte l_cMarketType = (byte)'N';
            short l_nRetVal3 = 1;
            byte[] l_szSymbol = null;
            byte[] l_bSeries = null;
            string l_strSeries = "";
            string l_strSymbol = "";
            // Each row is handled by at most one branch. Every continue below moves straight to
            // the next row, even one nested inside an inner segment switch, because continue binds
            // to the enclosing foreach and not to the switch. Each break only closes the case it
            // sits in.
            foreach (string strToken in f_strArrayOfVisibleItems)
            {
                // A row such as "m|1|500325" splits into three fields, with m standing for a
                // market value. No field count is checked first. A row that is too short raises
                // IndexOutOfRangeException, and a non-numeric field raises FormatException from
                // Convert.ToInt32. Neither is caught here, so one malformed row aborts the whole
                // call before any list is broadcast.
                l_strArrayOfString = strToken.Split(new char[] { '|' });

                // Field 0 is compared against ENUM_EXCHANGE values and field 1 against the segment
                // numbers used by each branch. A market value with no matching case falls out of
                // the switch and the row is silently ignored.
                l_nMarketType = Convert.ToInt32(l_strArrayOfString[0]);
                l_nSegmentType = Convert.ToInt32(l_strArrayOfString[1]);
                // Cleared per row so the key passed by ref to CreateKey never starts out holding
                // the previous row's key.
                l_strFixedKey = "";

                // Each exchange case reads its own field layout, noted at its case label. The
                // usual order of steps is: privilege check, parse, optional expiry check,
                // CreateKey, key count, Process...Scrip, then queueing the profile request.
                switch (l_nMarketType)
                {
                    // BSE layout: market|segment|FTCode. Only segment 1 is accepted. Because ||
                    // short-circuits, the segment test comes first and a row with any other
                    // segment never reaches the privilege lookup.
                    case (int)ENUM_EXCHANGE.BSE:

                        // IsUserPrivilegesAllowed returning 0 denies the row. Every branch treats
                        // 0 as denial and any other value as permission.
                        if (1 != l_nSegmentType || 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1))
                        {
                            continue;
                        }

                        l_nFTCode = Convert.ToInt32(l_strArrayOfString[2]);

                        // CreateKey reports failure as -1 and writes the key through the ref
                        // parameter. A failed key drops the row before the monitor or the window
                        // is touched.
                        if (-1 == TickerPlant_BSE.CBSEEQMarketPictureInfo.CreateKey(l_nMarketType, l_nSegmentType, l_nFTCode, ref l_strFixedKey))
                        {
                            continue;
                        }

                        // A 0 from IsKeyExistForFixedBCast means the trimmed key is not yet
                        // registered for fixed broadcast, so the counter grows. The row goes on to
                        // processing whether or not the key already exists.
                        if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strFixedKey.Trim()))
                        {
                            l_nFixedKeyAdd += 1;
                        }

                        // Pushes the scrip into the caller's window. A -1 keeps the row out of the
                        // BSE batch, but by this point the key has already been counted above.
                        if (-1 == ProcessBSEEQMarketPictureScrip(f_objGeneralUIWindow, l_nFTCode))
                        {
                            continue;
                        }

                        // A BSE profile request carries only the FTCode.
                        l_objInfoFeedBSEEQProfileReq = new TickerPlant_BSE.tagInfoFeedBSEEQProfileReq();
                        l_objInfoFeedBSEEQProfileReq.FTCode = l_nFTCode;

                        l_objArrayOfBSEEQProfileReq.Add(l_objInfoFeedBSEEQProfileReq);
                        break;

                    // MCX has two layouts. Segment 1 is the dated FAO contract and segment 2 is
                    // spot. Any other segment reaches the closing break with nothing queued.
                    case (int)ENUM_EXCHANGE.MCX:

                        switch (l_nSegmentType)
                        {
                            // MCX FAO layout: market|1|FTCode|underlying|expiry|strike|uniqueId,
                            // which needs at least seven fields. The flag is reset to 1 so the
                            // test after CheckForExpiry judges only this row's result.
                            case 1:

                                l_nRetVal2 = 1;
                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 1))
                                {
                                    continue;
                                }

                                // The first four contract fields are parsed as integers and the
                                // unique identifier is kept as ASCII bytes. Encoding.ASCII turns
                                // any non-ASCII character into '?'.
                                l_nFTCode = Convert.ToInt32(l_strArrayOfString[2]);
                                l_nUnderlyingIdentifier = Convert.ToInt32(l_strArrayOfString[3]);
                                l_nContractExpiry = Convert.ToInt32(l_strArrayOfString[4]);
                                l_nStrikePrice = Convert.ToInt32(l_strArrayOfString[5]);
                                l_bUniqueIdentifier = Encoding.ASCII.GetBytes(l_strArrayOfString[6]);

                                // The row is dropped if the check itself fails (-1) or if it
                                // reports the contract as not valid (flag 0). The flag is only
                                // read after the call has returned, because || evaluates left to
                                // right.
                                if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_EXCHANGE.MCX, m_nTimeStamp, l_nContractExpiry, ref l_nRetVal2)
                                    || l_nRetVal2 == 0)
                                {
                                    continue;
                                }

                                // The key combines all five contract fields with the market and
                                // segment, so two rows that differ in strike or identifier produce
                                // different keys.
                                if (-1 == TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(l_nMarketType,
                                                                                l_nSegmentType,
                                                                                l_nFTCode,
                                                                                l_nUnderlyingIdentifier,
                                                                                l_nContractExpiry,
                                                                                l_nStrikePrice,
                                                                                l_bUniqueIdentifier,
                                                                                ref l_strFixedKey))
                                {
                                    continue;
                                }

                                if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strFixedKey.Trim()))
                                {
                                    l_nFixedKeyAdd += 1;
                                }

                                // The two trailing arguments are fixed to 0 and an empty string
                                // for every MCX FAO row.
                                if (-1 == ProcessMCXFAOTouchlineScrip(f_objGeneralUIWindow, l_nFTCode, l_nUnderlyingIdentifier,
                                                                                            l_nContractExpiry, l_nStrikePrice,
                                                                                            l_bUniqueIdentifier,
                                                                                            0, ""))
                                {
                                    continue;
                                }

                                // The row's unique identifier bytes are stored in the
                                // MCXOptionType field of the profile request.
                                l_objInfoFeedMCXFAOProfileReq = new TickerPlant_MCX.tagInfoFeedMCXFAOProfileReq();
                                l_objInfoFeedMCXFAOProfileReq.FTCode = l_nFTCode;
                                l_objInfoFeedMCXFAOProfileReq.IdentifierOfTheUnderlying = l_nUnderlyingIdentifier;
                                l_objInfoFeedMCXFAOProfileReq.MCXContractExpiry = l_nContractExpiry;
                                l_objInfoFeedMCXFAOProfileReq.MCXOptionType = l_bUniqueIdentifier;
                                l_objInfoFeedMCXFAOProfileReq.MCXStrikePrice = l_nStrikePrice;

                                l_objArrayOfMCXFAOProfileReq.Add(l_objInfoFeedMCXFAOProfileReq);
                                break;

                            // MCX spot layout: market|2|FTCode|instrumentId. There is no expiry
                            // check for this segment.
                            case 2:

                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 2))
                                {
                                    continue;
                                }

                                l_nFTCode = Convert.ToInt32(l_strArrayOfString[2]);
                                l_nInstrumentIdentifier = Convert.ToInt32(l_strArrayOfString[3]);

                                // The spot key is built only from FTCode and the instrument
                                // identifier, alongside the market and segment.
                                if (-1 == TickerPlant_MCX.CMCXSpotTouchlineDetail.CreateKey(l_nMarketType,
                                                                                l_nSegmentType,
                                                                                l_nFTCode,
                                                                                l_nInstrumentIdentifier,
                                                                                ref l_strFixedKey))
                                {
                                    continue;
                                }

                                if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strFixedKey.Trim()))
                                {
                                    l_nFixedKeyAdd += 1;
                                }

                                if (-1 == ProcessMCXSpotTouchlineScrip(f_objGeneralUIWindow, l_nFTCode, l_nInstrumentIdentifier))
                                {
                                    continue;
                                }

                                // An MCX spot profile holds only the FTCode and the instrument
                                // identifier.
                                l_objInfoFeedMCXSpotProfileReq = new TickerPlant_MCX.tagInfoFeedMCXSpotProfileReq();
                                l_objInfoFeedMCXSpotProfileReq.FTCode = l_nFTCode;
                                l_objInfoFeedMCXSpotProfileReq.InstrumentIdentifier = l_nInstrumentIdentifier;

                                l_objArrayOfMCXSpotProfileReq.Add(l_objInfoFeedMCXSpotProfileReq);
                                break;
                        }

                        // Ends the MCX case after whichever segment ran. An unknown segment
                        // arrives here too, with nothing queued.
                        break;

                    // NCDEX has two layouts. Segment 1 is the dated FAO contract and segment 2 is
                    // spot. Other segments queue nothing.
                    case (int)ENUM_EXCHANGE.NCDEX:

                        switch (l_nSegmentType)
                        {
                            // NCDEX FAO layout: [2] FTCode, [3] instrument, [4] expiry, [5]
                            // strike, [6] option type, [8] symbol. Index 7 is skipped, and the row
                            // must have at least nine fields.
                            case 1:

                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 1))
                                {
                                    continue;
                                }

                                l_nFTCode = Convert.ToInt32(l_strArrayOfString[2]);
                                l_bInstrument = Encoding.ASCII.GetBytes(l_strArrayOfString[3]);
                                l_nExpiryDate = Convert.ToInt32(l_strArrayOfString[4]);
                                l_nStrikePrice = Convert.ToInt32(l_strArrayOfString[5]);
                                l_bOptionType = Encoding.ASCII.GetBytes(l_strArrayOfString[6]);
                                l_bSymbol = Encoding.ASCII.GetBytes(l_strArrayOfString[8]);
                                // The market type and the validity flag are both reset for every
                                // row. The 'N' byte then feeds the key, the Process call and the
                                // profile request alike.
                                l_cMarketType = (byte)'N';
                                l_nRetVal2 = 1;

                                // The same two-way expiry test as MCX FAO, but run with the NCDEX
                                // exchange code.
                                if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_EXCHANGE.NCDEX, m_nTimeStamp, l_nExpiryDate, ref l_nRetVal2)
                                    || l_nRetVal2 == 0)
                                {
                                    continue;
                                }

                                // The key is built from all seven contract fields together with
                                // the market and segment.
                                if (-1 == CNCDEXFAOTouchlineDetail.CreateKey(l_nMarketType,
                                                                            l_nSegmentType,
                                                                            l_nFTCode,
                                                                            l_bInstrument,
                                                                            l_nExpiryDate,
                                                                            l_nStrikePrice,
                                                                            l_bOptionType,
                                                                            l_cMarketType,
                                                                            l_bSymbol,
                                                                            ref l_strFixedKey))
                                {
                                    continue;
                                }

                                if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strFixedKey.Trim()))
                                {
                                    l_nFixedKeyAdd += 1;
                                }

                                // The trailing argument is fixed to 0 for every NCDEX FAO row.
                                if (-1 == ProcessNCDEXFAOTouchlineScrip(f_objGeneralUIWindow, l_nFTCode, l_bInstrument,
                                                                        l_nExpiryDate, l_nStrikePrice, l_bOptionType,
                                                                        l_cMarketType, l_bSymbol, 0))
                                {
                                    continue;
                                }

                                // The NCDEX FAO profile repeats every field that went into the
                                // key, including the 'N' market type.
                                l_objInfoFeedNCDEXFAOProfileReq = new TickerPlant_NCDEX.tagInfoFeedNCDEXFAOProfileReq();
                                l_objInfoFeedNCDEXFAOProfileReq.FTCode = l_nFTCode;
                                l_objInfoFeedNCDEXFAOProfileReq.ExpiryDate = l_nExpiryDate;
                                l_objInfoFeedNCDEXFAOProfileReq.StrikePrice = l_nStrikePrice;
                                l_objInfoFeedNCDEXFAOProfileReq.OptionType = l_bOptionType;
                                l_objInfoFeedNCDEXFAOProfileReq.Instrument = l_bInstrument;
                                l_objInfoFeedNCDEXFAOProfileReq.Symbol = l_bSymbol;
                                l_objInfoFeedNCDEXFAOProfileReq.MarketType = l_cMarketType;
                                l_objArrayOfNCDEXFAOProfileReq.Add(l_objInfoFeedNCDEXFAOProfileReq);
                                break;

                            // NCDEX spot layout: market|2|FTCode|symbol. There is no expiry check
                            // for this segment.
                            case 2:

                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 2))
                                {
                                    continue;
                                }

                                l_nFTCode = Convert.ToInt32(l_strArrayOfString[2]);
                                l_bSymbol = Encoding.ASCII.GetBytes(l_strArrayOfString[3]);

                                // The spot key uses FTCode and the symbol bytes alongside the
                                // market and segment.
                                if (-1 == TickerPlant_NCDEX.CNCDEXSpotTouchlineDetail.CreateKey(l_nMarketType,
                                                                                l_nSegmentType,
                                                                                l_nFTCode,
                                                                                l_bSymbol,
                                                                                ref l_strFixedKey))
                                {
                                    continue;
                                }

                                if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strFixedKey.Trim()))
                                {
                                    l_nFixedKeyAdd += 1;
                                }

                                if (-1 == ProcessNCDEXSpotTouchlineScrip(f_objGeneralUIWindow, l_nFTCode, l_bSymbol))
                                {
                                    continue;
                                }

                                // An NCDEX spot profile holds the FTCode and the symbol bytes.
                                l_objInfoFeedNCDEXSpotProfileReq = new TickerPlant_NCDEX.tagInfoFeedNCDEXSpotProfileReq();
                                l_objInfoFeedNCDEXSpotProfileReq.FTCode = l_nFTCode;
                                l_objInfoFeedNCDEXSpotProfileReq.Symbol = l_bSymbol;
                                l_objArrayOfNCDEXSpotProfileReq.Add(l_objInfoFeedNCDEXSpotProfileReq);
                                break;
                        }

                        break;

                    // COMEX layout: market|1|FTCode|exchangeSymbol. Only segment 1 is accepted,
                    // and the segment is tested before the privilege lookup.
                    case (int)ENUM_EXCHANGE.COMEX:

                        if (1 != l_nSegmentType)
                        {
                            continue;
                        }

                        // The expiry starts at 0 and the flag at 1 for each row. If the lookup
                        // below leaves the expiry at 0, the date check is skipped entirely.
                        l_nExpiryDate = 0;
                        l_nRetVal2 = 1;

                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(5, 1))
                        {
                            continue;
                        }

                        l_nFTCode = Convert.ToInt32(l_strArrayOfString[2]);

                        l_bExchangeSymbol = new byte[21];
                        l_bExchangeSymbol = Encoding.ASCII.GetBytes(l_strArrayOfString[3]);

                        // The expiry comes from the COMEX data store, looked up by FTCode and
                        // symbol, and is not read from the row. A failed lookup is logged with
                        // both values at log type 1, and the row is dropped.
                        if (-1 == m_objCOMEXDataInfo.GetExpiryDate(l_nFTCode, l_bExchangeSymbol, ref l_nExpiryDate))
                        {
                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAddRequest", "Failed to Get Expiry Date for FTCode : " + l_nFTCode + " and ExchangeSymbol : " + Encoding.ASCII.GetString(l_bExchangeSymbol) + "  ", (short)1);
                            continue;
                        }

                        // An expiry of 0 is treated as having no date to check, so that contract
                        // goes straight to key creation.
                        if (l_nExpiryDate != 0)
                        {
                            if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_EXCHANGE.COMEX,
                                    m_nTimeStamp, l_nExpiryDate, ref l_nRetVal2)
                                    || l_nRetVal2 == 0)
                            {
                                continue;
                            }
                        }

                        // The COMEX key depends only on FTCode and the exchange symbol, plus the
                        // market and segment.
                        if (-1 == TickerPlant_COMEX.CCOMEXFAOTouchlineDetail.CreateKey(l_nMarketType,
                                                            l_nSegmentType,
                                                            l_nFTCode,
                                                            l_bExchangeSymbol,
                                                            ref l_strFixedKey))
                        {
                            continue;
                        }

                        if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strFixedKey.Trim()))
                        {
                            l_nFixedKeyAdd += 1;
                        }

                        // The trailing argument is fixed to 0 for every COMEX row.
                        if (-1 == ProcessCOMEXFAOTouchlineScrip(f_objGeneralUIWindow, l_nFTCode, l_bExchangeSymbol, 0))
                        {
                            continue;
                        }

                        // A COMEX profile holds the FTCode and the exchange symbol bytes.
                        l_objInfoFeedCOMEXFAOProfileReq = new TickerPlant_COMEX.tagInfoFeedCOMEXFAOProfileReq();
                        l_objInfoFeedCOMEXFAOProfileReq.FTCode = l_nFTCode;
                        l_objInfoFeedCOMEXFAOProfileReq.ExchangeSymbol = l_bExchangeSymbol;

                        l_objArrayOfCOMEXFAOProfileReq.Add(l_objInfoFeedCOMEXFAOProfileReq);

                        break;

                    // NYMEX follows the COMEX steps with its own data store and exchange code.
                    // Here the segment test and the privilege test share one short-circuit
                    // condition, and the symbol is parsed before the expiry is reset.
                    case (int)ENUM_EXCHANGE.NYMEX:

                        if (1 != l_nSegmentType || 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(8, 1))
                        {
                            continue;
                        }

                        l_nFTCode = Convert.ToInt32(l_strArrayOfString[2]);
                        l_bExchangeSymbol = Encoding.ASCII.GetBytes(l_strArrayOfString[3]);

                        l_nExpiryDate = 0;
                        l_nRetVal2 = 1;

                        // The expiry is looked up in the NYMEX data store. A failure is logged
                        // with the FTCode and symbol, and the row is skipped.
                        if (-1 == m_objNYMEXDataInfo.GetExpiryDate(l_nFTCode, l_bExchangeSymbol, ref l_nExpiryDate))
                        {
                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAddRequest", "Failed to Get Expiry Date for FTCode : " + l_nFTCode + " and ExchangeSymbol : " + Encoding.ASCII.GetString(l_bExchangeSymbol) + "  ", (short)1);
                            continue;
                        }

                        // As with COMEX, a zero expiry bypasses CheckForExpiry. A non-zero expiry
                        // must pass both the call and the flag test.
                        if (l_nExpiryDate != 0)
                        {
                            if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_EXCHANGE.NYMEX,
                                    m_nTimeStamp, l_nExpiryDate, ref l_nRetVal2)
                                    || l_nRetVal2 == 0)
                            {
                                continue;
                            }
                        }

                        if (-1 == TickerPlant_NYMEX.CNYMEXFAOTouchlineDetail.CreateKey(l_nMarketType,
                                                            l_nSegmentType,
                                                            l_nFTCode,
                                                            l_bExchangeSymbol,
                                                            ref l_strFixedKey))
                        {
                            continue;
                        }

                        if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strFixedKey.Trim()))
                        {
                            l_nFixedKeyAdd += 1;
                        }

                        // The trailing argument is fixed to 0 for every NYMEX row.
                        if (-1 == ProcessNYMEXFAOTouchlineScrip(f_objGeneralUIWindow, l_nFTCode, l_bExchangeSymbol, 0))
                        {
                            continue;
                        }

                        l_objInfoFeedNYMEXFAOProfileReq = new TickerPlant_NYMEX.tagInfoFeedNYMEXFAOProfileReq();
                        l_objInfoFeedNYMEXFAOProfileReq.FTCode = l_nFTCode;
                        l_objInfoFeedNYMEXFAOProfileReq.ExchangeSymbol = l_bExchangeSymbol;

                        l_objArrayOfNYMEXFAOProfileReq.Add(l_objInfoFeedNYMEXFAOProfileReq);

                        break;

                    // NSE has two layouts. Segment 1 is equity and segment 2 is FAO. Neither NSE
                    // branch calls the control broadcast monitor, so they never add to the
                    // fixed-key count.
                    case (int)ENUM_EXCHANGE.NSE:

                        switch (l_nSegmentType)
                        {
                            // NSE equity layout: market|1|FTCode|series.
                            case 1:

                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1))
                                {
                                    continue;
                                }

                                l_nFTCode = Convert.ToInt32(l_strArrayOfString[2]);
                                l_strSeries = l_strArrayOfString[3];

                                // Contains is an ordinal, case-sensitive substring test, so a
                                // series of "EQ" or "BZ" matches, while "eq" or "N1" do not. A
                                // matching series is replaced by the one m_objNSEDataInfo holds
                                // for the FTCode. Any other series is encoded exactly as it came
                                // in.
                                if (l_strSeries.Contains("EQ") || l_strSeries.Contains("BE") || l_strSeries.Contains("DR") || l_strSeries.Contains("BZ"))
                                {
                                    m_objNSEDataInfo.GetSeriesForFTCode(l_nFTCode, ref l_strSeries);
                                    l_bSeries = Encoding.ASCII.GetBytes(l_strSeries);
                                }
                                else
                                {
                                    l_bSeries = Encoding.ASCII.GetBytes(l_strArrayOfString[3]);
                                }

                                // Here the scrip goes to the window before the key is built. A
                                // CreateKey failure therefore leaves a row that has already been
                                // processed, but it is still kept out of the batch.
                                if (-1 == ProcessNSEEQTouchlineScrip(f_objGeneralUIWindow, l_nFTCode, l_bSeries, Convert.ToByte('N')))
                                {
                                    continue;
                                }

                                // The key uses FTCode, the series bytes and the fixed 'N' market
                                // type.
                                if (-1 == TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(l_nMarketType,
                                                        l_nSegmentType,
                                                        l_nFTCode,
                                                        l_bSeries,
                                                        Convert.ToByte('N'),
                                                        ref l_strFixedKey))
                                {
                                    continue;
                                }

                                // The NSE equity profile carries FTCode, the series bytes and the
                                // 'N' market type.
                                l_objInfoFeedNSEEQProfileReq = new TickerPlant_NSE.tagInfoFeedNSEEQProfileReq();
                                l_objInfoFeedNSEEQProfileReq.FTCode = l_nFTCode;
                                l_objInfoFeedNSEEQProfileReq.Series = new byte[3];
                                l_objInfoFeedNSEEQProfileReq.Series = l_bSeries;
                                l_objInfoFeedNSEEQProfileReq.MarketType = Convert.ToByte('N');
                                l_objArrayOfNSEEQProfileReq.Add(l_objInfoFeedNSEEQProfileReq);
                                break;

                            // NSE FAO layout: [3] FTCode, [4] instrument, [5] expiry, [6] strike,
                            // [7] option type. Index 2 is not read. Unlike the other dated
                            // branches, this one runs no expiry check.
                            case 2:

                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 2))
                                {
                                    continue;
                                }

                                l_nFTCode = Convert.ToInt32(l_strArrayOfString[3]);
                                l_bInstrument = Encoding.ASCII.GetBytes(l_strArrayOfString[4]);
                                l_nExpiryDate = Convert.ToInt32(l_strArrayOfString[5]);
                                l_nStrikePrice = Convert.ToInt32(l_strArrayOfString[6]);
                                l_bOptionType = Encoding.ASCII.GetBytes(l_strArrayOfString[7]);

                                // Processing happens before key creation, as in the equity branch.
                                // The trailing argument is fixed to 0.
                                if (-1 == ProcessNSEFAOTouchlineScrip(f_objGeneralUIWindow, l_nFTCode, l_bInstrument,
                                                                        l_nExpiryDate, l_nStrikePrice,
                                                                        l_bOptionType, 0))
                                {
                                    continue;
                                }

                                // The key is built from FTCode, instrument, expiry, strike and
                                // option type, with the market and segment.
                                if (-1 == TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey(l_nMarketType,
                                                        l_nSegmentType,
                                                        l_nFTCode,
                                                        l_bInstrument,
                                                        l_nExpiryDate, l_nStrikePrice,
                                                        l_bOptionType,
                                                        ref l_strFixedKey))
                                {
                                    continue;
                                }

                                l_objInfoFeedNSEFAOProfileReq = new TickerPlant_NSE.tagInfoFeedNSEFAOProfileReq();
                                l_objInfoFeedNSEFAOProfileReq.FTCode = l_nFTCode;
                                // The instrument is copied into a fixed 7-byte buffer. "FUTIDX" (6
                                // bytes) leaves one trailing zero. Anything longer than 7 bytes
                                // makes BlockCopy throw ArgumentException, which is not caught
                                // here.
                                l_objInfoFeedNSEFAOProfileReq.Instrument = new byte[7];
                                Buffer.BlockCopy(l_bInstrument, 0, l_objInfoFeedNSEFAOProfileReq.Instrument, 0, l_bInstrument.Length);
                                l_objInfoFeedNSEFAOProfileReq.ExpiryDate = l_nExpiryDate;
                                l_objInfoFeedNSEFAOProfileReq.StrikePrice = l_nStrikePrice;
                                l_objInfoFeedNSEFAOProfileReq.MarketType = (byte)'N';
                                // The option type goes into a 3-byte buffer: "CE" becomes 'C',
                                // 'E', 0. More than 3 bytes throws in BlockCopy.
                                l_objInfoFeedNSEFAOProfileReq.OptionType = new byte[3];
                                Buffer.BlockCopy(l_bOptionType, 0, l_objInfoFeedNSEFAOProfileReq.OptionType, 0, l_bOptionType.Length);
                                l_objArrayOfNSEFAOProfileReq.Add(l_objInfoFeedNSEFAOProfileReq);
                                break;
                        }

                        break;

                    // NCX accepts only segment 1 and uses the NSE FAO field layout. Index 2 is not
                    // read. Its Process call also receives the segment type. No expiry check and
                    // no monitor lookup are made.
                    case (int)ENUM_EXCHANGE.NCX:

                        if (1 != l_nSegmentType || 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(35, 1))
                        {
                            continue;
                        }

                        l_nFTCode = Convert.ToInt32(l_strArrayOfString[3]);
                        l_bInstrument = Encoding.ASCII.GetBytes(l_strArrayOfString[4]);
                        l_nExpiryDate = Convert.ToInt32(l_strArrayOfString[5]);
                        l_nStrikePrice = Convert.ToInt32(l_strArrayOfString[6]);
                        l_bOptionType = Encoding.ASCII.GetBytes(l_strArrayOfString[7]);

                        // The window is updated before the key is built, so the same ordering as
                        // NSE applies to a failed CreateKey.
                        if (-1 == ProcessNCXFAOTouchlineScrip(f_objGeneralUIWindow, l_nFTCode, l_bInstrument,
                                                                l_nExpiryDate, l_nStrikePrice,
                                                                l_bOptionType, 0, l_nSegmentType))
                        {
                            continue;
                        }

                        if (-1 == TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey(l_nMarketType,
                                                l_nSegmentType,
                                                l_nFTCode,
                                                l_bInstrument,
                                                l_nExpiryDate, l_nStrikePrice,
                                                l_bOptionType,
                                                ref l_strFixedKey))
                        {
                            continue;
                        }

                        l_objInfoFeedNCXFAOProfileReq = new TickerPlant_NCX.tagInfoFeedNCXFAOProfileReq();
                        l_objInfoFeedNCXFAOProfileReq.FTCode = l_nFTCode;
                        // The instrument goes into a 7-byte buffer and the option type into a
                        // 3-byte buffer, with the same zero-padding and over-length behaviour as
                        // the NSE FAO profile.
                        l_objInfoFeedNCXFAOProfileReq.Instrument = new byte[7];
                        Buffer.BlockCopy(l_bInstrument, 0, l_objInfoFeedNCXFAOProfileReq.Instrument, 0, l_bInstrument.Length);
                        l_objInfoFeedNCXFAOProfileReq.ExpiryDate = l_nExpiryDate;
                        l_objInfoFeedNCXFAOProfileReq.StrikePrice = l_nStrikePrice;
                        l_objInfoFeedNCXFAOProfileReq.MarketType = (byte)'N';
                        l_objInfoFeedNCXFAOProfileReq.OptionType = new byte[3];
                        Buffer.BlockCopy(l_bOptionType, 0, l_objInfoFeedNCXFAOProfileReq.OptionType, 0, l_bOptionType.Length);
                        l_objArrayOfNCXFAOProfileReq.Add(l_objInfoFeedNCXFAOProfileReq);
                        break;

                    // MCX_SX accepts only segment 1. Layout: [3] FTCode, [4] underlying, [5]
                    // unique identifier, [6] expiry, [7] strike. Index 2 is not read. Note that
                    // the identifier comes before the expiry here, the reverse of the MCX FAO row.
                    case (int)ENUM_EXCHANGE.MCX_SX:

                        if (1 != l_nSegmentType || 0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 1))
                        {
                            continue;
                        }

                        l_nFTCode = Convert.ToInt32(l_strArrayOfString[3]);
                        l_nUnderlyingIdentifier = Convert.ToInt32(l_strArrayOfString[4]);
                        l_nContractExpiry = Convert.ToInt32(l_strArrayOfString[6]);
                        l_nStrikePrice = Convert.ToInt32(l_strArrayOfString[7]);
                        l_bUniqueIdentifier = Encoding.ASCII.GetBytes(l_strArrayOfString[5]);
                        // The flag starts at 0, and the expiry check only runs when the expiry is
                        // non-zero. A zero-expiry row goes straight to key creation, while any
                        // other row must pass both the call and the flag test.
                        l_nRetVal2 = 0;
                        if (l_nContractExpiry != 0)
                        {
                            if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_EXCHANGE.MCX_SX, m_nTimeStamp, l_nContractExpiry, ref l_nRetVal2)
                                || l_nRetVal2 == 0)
                            {
                                continue;
                            }
                        }

                        // CreateKey takes the unique identifier before the expiry and strike,
                        // which differs from the MCX FAO argument order.
                        if (-1 == TickerPlant_MCX_SE.CMCXSEFAOTouchlineDetail.CreateKey(l_nMarketType,
                                                                        l_nSegmentType,
                                                                        l_nFTCode,
                                                                        l_nUnderlyingIdentifier,
                                                                        l_bUniqueIdentifier,
                                                                        l_nContractExpiry,
                                                                        l_nStrikePrice,
                                                                        ref l_strFixedKey))
                        {
                            CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessAddRequest()", "CMCXFAOScripDetail.CreateKey() Failed.", (int)enumErrorLogType.ERROR_LOG);
                            // A key failure here is logged and drops only this row.
                            continue;
                        }

                        if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strFixedKey.Trim()))
                        {
                            l_nFixedKeyAdd += 1;
                        }

                        // The last two arguments are a fixed 0 and the row's segment type.
                        if (-1 == ProcessMCXSEFAOTouchlineScrip(f_objGeneralUIWindow, l_nFTCode, l_nUnderlyingIdentifier,
                                                                                    l_nContractExpiry, l_nStrikePrice,
                                                                                    l_bUniqueIdentifier,
                                                                                    0, l_nSegmentType))
                        {
                            continue;
                        }

                        // The profile holds FTCode, underlying, expiry and strike, plus the
                        // identifier truncated or padded to three bytes.
                        l_objInfoFeedMCXSEFAOProfileReq = new TickerPlant_MCX_SE.tagInfoFeedMCXSEFAOProfileReq();
                        l_objInfoFeedMCXSEFAOProfileReq.FTCode = l_nFTCode;
                        l_objInfoFeedMCXSEFAOProfileReq.IdentifierOfTheUnderlying = l_nUnderlyingIdentifier;
                        l_objInfoFeedMCXSEFAOProfileReq.MCXSEContractExpiry = l_nContractExpiry;
                        l_objInfoFeedMCXSEFAOProfileReq.MCXSEStrikePrice = l_nStrikePrice;
                        l_objInfoFeedMCXSEFAOProfileReq.MCXSEOptionType = new byte[3];
                        // At most 3 bytes are copied. A shorter unique identifier is zero-padded,
                        // and any characters beyond the third are dropped.
                        Buffer.BlockCopy(l_bUniqueIdentifier, 0, l_objInfoFeedMCXSEFAOProfileReq.MCXSEOptionType, 0, Math.Min(l_bUniqueIdentifier.Length, 3));

                        l_objArrayOfMCXSEFAOProfileReq.Add(l_objInfoFeedMCXSEFAOProfileReq);
                        break;

                    // NSEL accepts only segment 1. Layout: market|1|FTCode|instrumentId|symbol. No
                    // expiry check is made.
                    case (int)ENUM_EXCHANGE.NSEL:

                        if (1 != l_nSegmentType)
                        {
                            continue;
                        }

                        l_nRetVal3 = 1;

                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(40, 1))
                        {
                            continue;
                        }

                        l_nFTCode = Convert.ToInt32(l_strArrayOfString[2]);
                        l_nInstrumentIdentifier = Convert.ToInt32(l_strArrayOfString[3]);
                        l_bSymbol = Encoding.ASCII.GetBytes(l_strArrayOfString[4]);

                        // The key is built from FTCode, the instrument identifier and the symbol
                        // bytes. A -1 drops the row before the monitor or the window is involved.
                        if ((0 == l_nRetVal3) || (-1 == TickerPlant_NSEL.CNSELSPOTTouchlineDetail.CreateKey(l_nMarketType,
                                                                                                            l_nSegmentType,
                                                                                                            l_nFTCode,
                                                                                                            l_nInstrumentIdentifier,
                                                                                                            l_bSymbol,
                                                                                                            ref l_strFixedKey)))
                        {
                            continue;
                        }

                        if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strFixedKey.Trim()))
                        {
                            l_nFixedKeyAdd += 1;
                        }

                        // The NSEL scrip goes to the window with the same three values that formed
                        // the key.
                        if (-1 == ProcessNSELSPOTTouchlineScrip(f_objGeneralUIWindow, l_nFTCode, l_nInstrumentIdentifier, l_bSymbol))
                        {
                            continue;
                        }

                        // An NSEL spot profile holds the FTCode, the symbol bytes and the
                        // instrument identifier.
                        l_objInfoFeedNSELSpotProfileReq = new TickerPlant_NSEL.tagInfoFeedNSELSpotProfileReq();
                        l_objInfoFeedNSELSpotProfileReq.FTCode = l_nFTCode;
                        l_objInfoFeedNSELSpotProfileReq.Symbol = l_bSymbol;
                        l_objInfoFeedNSELSpotProfileReq.InstrumentIdentifier = l_nInstrumentIdentifier;

                        l_objArrayOfNSELSpotProfileReq.Add(l_objInfoFeedNSELSpotProfileReq);
                        break;

                    // ACE accepts only segment 1. Layout: market|1|FTCode|uniqueId|symbol. The
                    // symbol is kept both as ASCII bytes and as the raw string.
                    case (int)ENUM_EXCHANGE.ACE:

                        if (1 != l_nSegmentType)
                        {
                            continue;
                        }

                        l_nIsDateValid = 1;

                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(60, 1))
                        {
                            continue;
                        }

                        l_nFTCode = Convert.ToInt32(l_strArrayOfString[2]);
                        l_bUniqueIdentifier = Encoding.ASCII.GetBytes(l_strArrayOfString[3]);
                        // The ACE expiry is fixed at 0. Unlike COMEX or MCX_SX, the zero value is
                        // still passed to CheckForExpiry rather than skipping the check.
                        l_nContractExpiry = 0;
                        l_szSymbol = Encoding.ASCII.GetBytes(l_strArrayOfString[4]);
                        l_strSymbol = l_strArrayOfString[4];

                        // One short-circuit chain runs the expiry call, then the flag test, then
                        // CreateKey. The key is only attempted once the call succeeds and the flag
                        // is non-zero, and any failure drops the row.
                        if (-1 == CCommonFunctions.CheckForExpiry((int)ENUM_EXCHANGE.ACE, m_nTimeStamp, l_nContractExpiry, ref l_nIsDateValid) ||
                            l_nIsDateValid == 0 ||
                            -1 == TickerPlant_ACE.CACEFAOTouchlineDetail.CreateKey(l_nMarketType,
                                                                l_nSegmentType,
                                                                l_nFTCode,
                                                                l_bUniqueIdentifier,
                                                                l_szSymbol,
                                                                ref l_strFixedKey))
                        {
                            continue;
                        }

                        if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strFixedKey.Trim()))
                        {
                            l_nFixedKeyAdd += 1;
                        }

                        // The symbol goes in twice, as bytes and as the original string, along
                        // with the zero expiry and a fixed 0.
                        if (-1 == ProcessACEFAOTouchlineScrip(f_objGeneralUIWindow, l_nFTCode,
                                                                                    l_bUniqueIdentifier, l_szSymbol,
                                                                                    l_nContractExpiry, 0, l_strSymbol))
                        {
                            continue;
                        }

                        // An ACE profile carries the FTCode, the symbol bytes and the unique
                        // identifier bytes.
                        l_objInfoFeedACEFAOProfileReq = new TickerPlant_ACE.tagInfoFeedACEFAOProfileReq();
                        l_objInfoFeedACEFAOProfileReq.FTCode = l_nFTCode;
                        l_objInfoFeedACEFAOProfileReq.Symbol = l_szSymbol;
                        l_objInfoFeedACEFAOProfileReq.UniqueIdentifier = l_bUniqueIdentifier;

                        l_objArrayOfACEFAOProfileReq.Add(l_objInfoFeedACEFAOProfileReq);
                        break;

                    // PRECIOUSMETAL has no segment switch or segment test. Whatever segment the
                    // row holds goes into the key, while the privilege pair checked stays fixed.
                    // Layout: market|segment|FTCode|exchangeSymbol.
                    case (int)ENUM_EXCHANGE.PRECIOUSMETAL:

                        if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(13, 1))
                        {
                            continue;
                        }

                        l_nFTCode = Convert.ToInt32(l_strArrayOfString[2]);
                        l_bExchangeSymbol = Encoding.ASCII.GetBytes(l_strArrayOfString[3]);

                        // The key is built from FTCode and the exchange symbol, plus the market
                        // and segment from the row.
                        if (-1 == TickerPlant_PRECIOUSMETAL.CTickerPlantPreciousMetalDetail.CreateKey(l_nMarketType,
                                                            l_nSegmentType,
                                                            l_nFTCode,
                                                            l_bExchangeSymbol,
                                                            ref l_strFixedKey))
                        {
                            continue;
                        }

                        if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strFixedKey.Trim()))
                        {
                            l_nFixedKeyAdd += 1;
                        }

                        if (-1 == ProcessPRECIOUSMETALTouchlineScrip(f_objGeneralUIWindow, l_nFTCode, l_bExchangeSymbol))
                        {
                            continue;
                        }

                        // A precious-metal profile holds the FTCode and the exchange symbol bytes.
                        l_objInfoFeedPreciousMetalProfileReq = new TickerPlant_PRECIOUSMETAL.tagInfoFeedPreciousMetalProfileReq();
                        l_objInfoFeedPreciousMetalProfileReq.FTCode = l_nFTCode;
                        l_objInfoFeedPreciousMetalProfileReq.ExchangeSymbol = l_bExchangeSymbol;

                        l_objArrayOfPRECIOUSMETALProfileReq.Add(l_objInfoFeedPreciousMetalProfileReq);

                        break;

                    // INTL_FOREX segment 1 is forward and segment 2 is spot, and both use
                    // market|segment|FTCode|exchangeSymbol. Other segments queue nothing.
                    case (int)ENUM_EXCHANGE.INTL_FOREX:

                        switch (l_nSegmentType)
                        {
                            case 1:

                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(12, 1))
                                {
                                    continue;
                                }

                                l_nFTCode = Convert.ToInt32(l_strArrayOfString[2]);
                                l_bExchangeSymbol = Encoding.ASCII.GetBytes(l_strArrayOfString[3]);

                                // The forward key is built from FTCode and the symbol, plus the
                                // market and segment.
                                if (-1 == TickerPlant_INTL_FOREX.CINTL_FOREXFwdTouchlineDetail.CreateKey(l_nMarketType,
                                                                    l_nSegmentType,
                                                                    l_nFTCode,
                                                                    l_bExchangeSymbol,
                                                                    ref l_strFixedKey))
                                {
                                    continue;
                                }

                                if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strFixedKey.Trim()))
                                {
                                    l_nFixedKeyAdd += 1;
                                }

                                if (-1 == ProcessIntlFOREXFwdTouchlineScrip(f_objGeneralUIWindow, l_nFTCode, l_bExchangeSymbol))
                                {
                                    continue;
                                }

                                l_objInfoFeedIntlFOREXFwdProfileReq = new TickerPlant_INTL_FOREX.tagInfoFeedIntlFOREXFwdProfileReq();
                                l_objInfoFeedIntlFOREXFwdProfileReq.FTCode = l_nFTCode;
                                // The symbol is copied into a 21-byte buffer with zero padding. A
                                // symbol longer than 21 bytes makes BlockCopy throw, and the
                                // exception is not caught.
                                l_objInfoFeedIntlFOREXFwdProfileReq.ExchangeSymbol = new byte[21];
                                Buffer.BlockCopy(l_bExchangeSymbol, 0, l_objInfoFeedIntlFOREXFwdProfileReq.ExchangeSymbol, 0, l_bExchangeSymbol.Length);

                                l_objArrayOfIntlFOREXFwdProfileReq.Add(l_objInfoFeedIntlFOREXFwdProfileReq);

                                break;

                            case 2:

                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(12, 2))
                                {
                                    continue;
                                }

                                l_nFTCode = Convert.ToInt32(l_strArrayOfString[2]);
                                l_bExchangeSymbol = Encoding.ASCII.GetBytes(l_strArrayOfString[3]);

                                // The spot key is built by the spot detail type from the same
                                // FTCode and symbol fields.
                                if (-1 == TickerPlant_INTL_FOREX.CINTL_FOREXSpotTouchlineDetail.CreateKey(l_nMarketType,
                                                                    l_nSegmentType,
                                                                    l_nFTCode,
                                                                    l_bExchangeSymbol,
                                                                    ref l_strFixedKey))
                                {
                                    continue;
                                }

                                if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strFixedKey.Trim()))
                                {
                                    l_nFixedKeyAdd += 1;
                                }

                                if (-1 == ProcessIntlFOREXSpotTouchlineScrip(f_objGeneralUIWindow, l_nFTCode, l_bExchangeSymbol))
                                {
                                    continue;
                                }

                                l_objInfoFeedIntlFOREXSpotProfileReq = new TickerPlant_INTL_FOREX.tagInfoFeedIntlFOREXSpotProfileReq();
                                l_objInfoFeedIntlFOREXSpotProfileReq.FTCode = l_nFTCode;
                                // The spot profile uses the same 21-byte, zero-padded symbol
                                // buffer as the forward profile.
                                l_objInfoFeedIntlFOREXSpotProfileReq.ExchangeSymbol = new byte[21];
                                Buffer.BlockCopy(l_bExchangeSymbol, 0, l_objInfoFeedIntlFOREXSpotProfileReq.ExchangeSymbol, 0, l_bExchangeSymbol.Length);

                                l_objArrayOfIntlFOREXSpotProfileReq.Add(l_objInfoFeedIntlFOREXSpotProfileReq);

                                break;
                        }

                        break;

                    // LME segments 1, 2 and 3 map to the metal, plastic and steel feeds, each with
                    // its own privilege pair. All three share the
                    // market|segment|FTCode|exchangeSymbol layout, and none checks expiry.
                    case (int)ENUM_EXCHANGE.LME:

                        switch (l_nSegmentType)
                        {
                            case 1:

                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7, 1))
                                {
                                    continue;
                                }

                                l_nFTCode = Convert.ToInt32(l_strArrayOfString[2]);
                                l_bExchangeSymbol = Encoding.ASCII.GetBytes(l_strArrayOfString[3]);

                                if (-1 == TickerPlant_LME.CLMEMetalTouchlineDetail.CreateKey(l_nMarketType,
                                                                    l_nSegmentType,
                                                                    l_nFTCode,
                                                                    l_bExchangeSymbol,
                                                                    ref l_strFixedKey))
                                {
                                    continue;
                                }

                                if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strFixedKey.Trim()))
                                {
                                    l_nFixedKeyAdd += 1;
                                }

                                if (-1 == ProcessLMEMetalTouchlineScrip(f_objGeneralUIWindow, l_nFTCode, l_bExchangeSymbol))
                                {
                                    continue;
                                }

                                // The metal profile holds the FTCode and the symbol bytes.
                                l_objInfoFeedLMEMetalProfileReq = new TickerPlant_LME.tagInfoFeedLMEMetalProfileReq();
                                l_objInfoFeedLMEMetalProfileReq.FTCode = l_nFTCode;
                                l_objInfoFeedLMEMetalProfileReq.ExchangeSymbol = l_bExchangeSymbol;

                                l_objArrayOfLMEMetalProfileReq.Add(l_objInfoFeedLMEMetalProfileReq);

                                break;

                            case 2:

                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7, 2))
                                {
                                    continue;
                                }

                                l_nFTCode = Convert.ToInt32(l_strArrayOfString[2]);
                                l_bExchangeSymbol = Encoding.ASCII.GetBytes(l_strArrayOfString[3]);

                                if (-1 == TickerPlant_LME.CLMEPlasticTouchlineDetail.CreateKey(l_nMarketType,
                                                                    l_nSegmentType,
                                                                    l_nFTCode,
                                                                    l_bExchangeSymbol,
                                                                    ref l_strFixedKey))
                                {
                                    continue;
                                }

                                if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strFixedKey.Trim()))
                                {
                                    l_nFixedKeyAdd += 1;
                                }

                                if (-1 == ProcessLMEPlasticTouchlineScrip(f_objGeneralUIWindow, l_nFTCode, l_bExchangeSymbol))
                                {
                                    continue;
                                }

                                // The plastic profile holds the FTCode and the symbol bytes.
                                l_objInfoFeedLMEPlasticProfileReq = new TickerPlant_LME.tagInfoFeedLMEPlasticProfileReq();
                                l_objInfoFeedLMEPlasticProfileReq.FTCode = l_nFTCode;
                                l_objInfoFeedLMEPlasticProfileReq.ExchangeSymbol = l_bExchangeSymbol;

                                l_objArrayOfLMEPlasticProfileReq.Add(l_objInfoFeedLMEPlasticProfileReq);

                                break;

                            case 3:

                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7, 3))
                                {
                                    continue;
                                }

                                l_nFTCode = Convert.ToInt32(l_strArrayOfString[2]);
                                l_bExchangeSymbol = Encoding.ASCII.GetBytes(l_strArrayOfString[3]);

                                if (-1 == TickerPlant_LME.CLMESteelTouchlineDetail.CreateKey(l_nMarketType,
                                                                    l_nSegmentType,
                                                                    l_nFTCode,
                                                                    l_bExchangeSymbol,
                                                                    ref l_strFixedKey))
                                {
                                    continue;
                                }

                                if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strFixedKey.Trim()))
                                {
                                    l_nFixedKeyAdd += 1;
                                }

                                if (-1 == ProcessLMESteelTouchlineScrip(f_objGeneralUIWindow, l_nFTCode, l_bExchangeSymbol))
                                {
                                    continue;
                                }

                                // The steel profile holds the FTCode and the symbol bytes.
                                l_objInfoFeedLMESteelProfileReq = new TickerPlant_LME.tagInfoFeedLMESteelProfileReq();
                                l_objInfoFeedLMESteelProfileReq.FTCode = l_nFTCode;
                                l_objInfoFeedLMESteelProfileReq.ExchangeSymbol = l_bExchangeSymbol;

                                l_objArrayOfLMESteelProfileReq.Add(l_objInfoFeedLMESteelProfileReq);

                                break;
                        }

                        break;

                    // For TP_CONTRIBUTORS, segment 2 is the forward feed and segment 1 is spot.
                    // Both read market|segment|FTCode|symbol, with the symbol kept in
                    // l_bInstrument.
                    case (int)ENUM_EXCHANGE.TP_CONTRIBUTORS:

                        switch (l_nSegmentType)
                        {
                            case 2:

                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(17, 2))
                                {
                                    continue;
                                }

                                l_nFTCode = Convert.ToInt32(l_strArrayOfString[2]);
                                l_bInstrument = Encoding.ASCII.GetBytes(l_strArrayOfString[3]);

                                if (-1 == TickerPlant_TPContributors.CTPContributorFWDTouchlineDetail.CreateKey(l_nMarketType,
                                                                    l_nSegmentType,
                                                                    l_nFTCode,
                                                                    l_bInstrument,
                                                                    ref l_strFixedKey))
                                {
                                    continue;
                                }

                                if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strFixedKey.Trim()))
                                {
                                    l_nFixedKeyAdd += 1;
                                }

                                if (-1 == ProcessTPContributorFwdTouchlineScrip(f_objGeneralUIWindow, l_nFTCode, l_bInstrument))
                                {
                                    continue;
                                }

                                l_objInfoFeedTPContributorFwdProfileReq = new TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXFwdProfileReq();
                                l_objInfoFeedTPContributorFwdProfileReq.FTCode = l_nFTCode;
                                // The symbol is zero-padded into a 41-byte CompositeSymbol.
                                // Anything longer than 41 bytes throws in BlockCopy.
                                l_objInfoFeedTPContributorFwdProfileReq.CompositeSymbol = new byte[41];
                                Buffer.BlockCopy(l_bInstrument, 0, l_objInfoFeedTPContributorFwdProfileReq.CompositeSymbol, 0, l_bInstrument.Length);

                                l_objArrayOfTPContributorFwdProfileReq.Add(l_objInfoFeedTPContributorFwdProfileReq);

                                break;

                            case 1:

                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(17, 1))
                                {
                                    continue;
                                }

                                l_nFTCode = Convert.ToInt32(l_strArrayOfString[2]);
                                l_bInstrument = Encoding.ASCII.GetBytes(l_strArrayOfString[3]);

                                if (-1 == TickerPlant_TPContributors.CTPContributorSpotTouchlineDetail.CreateKey(l_nMarketType,
                                                                    l_nSegmentType,
                                                                    l_nFTCode,
                                                                    l_bInstrument,
                                                                    ref l_strFixedKey))
                                {
                                    continue;
                                }

                                if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(l_strFixedKey.Trim()))
                                {
                                    l_nFixedKeyAdd += 1;
                                }

                                if (-1 == ProcessTPContributorFOREXSpotTouchlineScrip(f_objGeneralUIWindow, l_nFTCode, l_bInstrument))
                                {
                                    continue;
                                }

                                l_objInfoFeedTPContributorSpotProfileReq = new TickerPlant_TPContributors.tagInfoFeedTPContributorsFOREXSpotProfileReq();
                                l_objInfoFeedTPContributorSpotProfileReq.FTCode = l_nFTCode;
                                // The spot profile uses the same 41-byte, zero-padded
                                // CompositeSymbol as the forward profile.
                                l_objInfoFeedTPContributorSpotProfileReq.CompositeSymbol = new byte[41];
                                Buffer.BlockCopy(l_bInstrument, 0, l_objInfoFeedTPContributorSpotProfileReq.CompositeSymbol, 0, l_bInstrument.Length);

                                l_objArrayOfTPContributorSpotProfileReq.Add(l_objInfoFeedTPContributorSpotProfileReq);

                                break;
                        }

                        break;
                }
            }

            // Each non-empty list now goes to its CntrlBCast method in a fixed order: BSE, ACE,
            // NSEL, MCX FAO, MCX spot, NCDEX FAO, NCDEX spot, COMEX, NYMEX, NSE EQ, NSE FAO, NCX,
            // precious metal, forex forward, forex spot, contributor forward, contributor spot,
            // LME metal, plastic, steel, then MCX_SX. Empty lists are skipped, so no feed gets an
            // empty request.
            if (l_objArrayOfBSEEQProfileReq.Count > 0)
            {
                if (-1 == ProcessBSECntrlBCast(l_objArrayOfBSEEQProfileReq, f_nControlBCastType))
                {
                    // Broadcast failures are logged under TERMINAL_FILE_NAME_BROADCAST_APP, while
                    // failures inside the loop log under TERMINAL_ALERT_APP_FILENAME.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessAddRequest()",
                        "ProcessBSECntrlBCast() Failed.", (int)enumErrorLogType.ERROR_LOG);
                    // Returning here leaves the earlier feeds already broadcast and every later
                    // list unsent. The caller only sees -1, not which feed failed.
                    return -1;
                }

                // The list is emptied only once its broadcast has succeeded.
                l_objArrayOfBSEEQProfileReq.Clear();
            }

            if (l_objArrayOfACEFAOProfileReq.Count > 0)
            {
                if (-1 == ProcessACEFAOCntrlBCast(l_objArrayOfACEFAOProfileReq, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessAddRequest",
                        "ProcessACEFAOCntrlBCast() Failed.", (int)enumErrorLogType.ERROR_LOG);
                    return -1;
                }

                l_objArrayOfACEFAOProfileReq.Clear();
            }

            if (l_objArrayOfNSELSpotProfileReq.Count > 0)
            {
                // The NSEL spot requests are sent after ACE and before both MCX lists.
                if (-1 == ProcessNSELSPOTCntrlBCast(l_objArrayOfNSELSpotProfileReq, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessAddRequest",
                        "ProcessACEFAOCntrlBCast() Failed.", (int)enumErrorLogType.ERROR_LOG);
                    return -1;
                }

                l_objArrayOfNSELSpotProfileReq.Clear();
            }

            if (l_objArrayOfMCXFAOProfileReq.Count > 0)
            {
                // The MCX FAO list is broadcast before the MCX spot list, which follows right
                // after.
                if (-1 == ProcessMCXFAOCntrlBCast(l_objArrayOfMCXFAOProfileReq, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessAddRequest",
                        "ProcessMCXFAOCntrlBCast() Failed.", (int)enumErrorLogType.ERROR_LOG);
                    return -1;
                }

                l_objArrayOfMCXFAOProfileReq.Clear();
            }

            if (l_objArrayOfMCXSpotProfileReq.Count > 0)
            {
                if (-1 == ProcessMCXSpotCntrlBCast(l_objArrayOfMCXSpotProfileReq, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessAddRequest()",
                        " ProcessMCXSpotCntrlBCast() Failed.", (int)enumErrorLogType.ERROR_LOG);
                    return -1;
                }

                l_objArrayOfMCXSpotProfileReq.Clear();
            }

            if (l_objArrayOfNCDEXFAOProfileReq.Count > 0)
            {
                // The NCDEX FAO list goes out before the NCDEX spot list.
                if (-1 == ProcessNCDEXFAOCntrlBCast(l_objArrayOfNCDEXFAOProfileReq, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessAddRequest()",
                        " ProcessNCDEXFAOCntrlBCast() Failed.", (int)enumErrorLogType.ERROR_LOG);
                    return -1;
                }

                l_objArrayOfNCDEXFAOProfileReq.Clear();
            }

            if (l_objArrayOfNCDEXSpotProfileReq.Count > 0)
            {
                if (-1 == ProcessNCDEXSpotCntrlBCast(l_objArrayOfNCDEXSpotProfileReq, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessAddRequest()",
                        " ProcessNCDEXSpotCntrlBCast() Failed.", (int)enumErrorLogType.ERROR_LOG);
                    return -1;
                }

                l_objArrayOfNCDEXSpotProfileReq.Clear();
            }

            if (l_objArrayOfCOMEXFAOProfileReq.Count > 0)
            {
                if (-1 == ProcessCOMEXFAOCntrlBCast(l_objArrayOfCOMEXFAOProfileReq, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessAddRequest()",
                        " ProcessCOMEXFAOCntrlBCast() Failed.", (int)enumErrorLogType.ERROR_LOG);
                    return -1;
                }

                l_objArrayOfCOMEXFAOProfileReq.Clear();
            }

            if (l_objArrayOfNYMEXFAOProfileReq.Count > 0)
            {
                if (-1 == ProcessNYMEXFAOCntrlBCast(l_objArrayOfNYMEXFAOProfileReq, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessAddRequest()",
                        " ProcessNYMEXFAOCntrlBCast() Failed.", (int)enumErrorLogType.ERROR_LOG);
                    return -1;
                }

                l_objArrayOfNYMEXFAOProfileReq.Clear();
            }

            if (l_objArrayOfNSEEQProfileReq.Count > 0)
            {
                // The NSE equity list precedes the NSE FAO list. Both contain only rows whose key
                // was built after the scrip had already been processed.
                if (-1 == ProcessNSEEQCntrlBCast(l_objArrayOfNSEEQProfileReq, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessAddRequest()",
                        " ProcessNSEEQCntrlBCast() Failed.", (int)enumErrorLogType.ERROR_LOG);
                    return -1;
                }

                l_objArrayOfNSEEQProfileReq.Clear();
            }

            if (l_objArrayOfNSEFAOProfileReq.Count > 0)
            {
                if (-1 == ProcessNSEFAOCntrlBCast(l_objArrayOfNSEFAOProfileReq, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessAddRequest()",
                        " ProcessNSEFAOCntrlBCast() Failed.", (int)enumErrorLogType.ERROR_LOG);
                    return -1;
                }

                l_objArrayOfNSEFAOProfileReq.Clear();
            }

            if (l_objArrayOfNCXFAOProfileReq.Count > 0)
            {
                if (-1 == ProcessNCXFAOCntrlBCast(l_objArrayOfNCXFAOProfileReq, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessAddRequest()",
                        " ProcessNCXFAOCntrlBCast() Failed.", (int)enumErrorLogType.ERROR_LOG);
                    return -1;
                }

                l_objArrayOfNCXFAOProfileReq.Clear();
            }

            if (l_objArrayOfPRECIOUSMETALProfileReq.Count > 0)
            {
                if (-1 == ProcessPRECIOUSMETALCntrlBCast(l_objArrayOfPRECIOUSMETALProfileReq, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessAddRequest()",
                        " ProcessPRECIOUSMETALCntrlBCast() Failed.", (int)enumErrorLogType.ERROR_LOG);
                    return -1;
                }

                l_objArrayOfPRECIOUSMETALProfileReq.Clear();
            }

            if (l_objArrayOfIntlFOREXFwdProfileReq.Count > 0)
            {
                // The forex forward list goes first, then spot. Each entry holds a 21-byte
                // zero-padded symbol.
                if (-1 == ProcessIntlFOREXFwdCntrlBCast(l_objArrayOfIntlFOREXFwdProfileReq, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessAddRequest()",
                        " ProcessIntlFOREXFwdCntrlBCast() Failed.", (int)enumErrorLogType.ERROR_LOG);
                    return -1;
                }

                l_objArrayOfIntlFOREXFwdProfileReq.Clear();
            }

            if (l_objArrayOfIntlFOREXSpotProfileReq.Count > 0)
            {
                if (-1 == ProcessIntlFOREXSpotCntrlBCast(l_objArrayOfIntlFOREXSpotProfileReq, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessAddRequest()",
                        " ProcessIntlFOREXSpotCntrlBCast() Failed.", (int)enumErrorLogType.ERROR_LOG);
                    return -1;
                }

                l_objArrayOfIntlFOREXSpotProfileReq.Clear();
            }

            if (l_objArrayOfTPContributorFwdProfileReq.Count > 0)
            {
                // The contributor forward list is sent before the spot list, although segment 1
                // (spot) is matched second in the loop.
                if (-1 == ProcessTPContributorFwdCntrlBCast(l_objArrayOfTPContributorFwdProfileReq, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessAddRequest()",
                        " ProcessTPContributorFwdCntrlBCast() Failed.", (int)enumErrorLogType.ERROR_LOG);
                    return -1;
                }

                l_objArrayOfTPContributorFwdProfileReq.Clear();
            }

            if (l_objArrayOfTPContributorSpotProfileReq.Count > 0)
            {
                if (-1 == ProcessTPContributorFOREXSpotCntrlBCast(l_objArrayOfTPContributorSpotProfileReq, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessAddRequest()",
                        " ProcessTPContributorFOREXSpotCntrlBCast() Failed.", (int)enumErrorLogType.ERROR_LOG);
                    return -1;
                }

                l_objArrayOfTPContributorSpotProfileReq.Clear();
            }

            if (l_objArrayOfLMEMetalProfileReq.Count > 0)
            {
                // The LME lists go in segment order: metal, plastic, then steel.
                if (-1 == ProcessLMEMetalCntrlBCast(l_objArrayOfLMEMetalProfileReq, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessAddRequest()",
                        "ProcessLMEMetalCntrlBCast() Failed.", (int)enumErrorLogType.ERROR_LOG);
                    return -1;
                }

                l_objArrayOfLMEMetalProfileReq.Clear();
            }

            if (l_objArrayOfLMEPlasticProfileReq.Count > 0)
            {
                if (-1 == ProcessLMEPlasticCntrlBCast(l_objArrayOfLMEPlasticProfileReq, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessAddRequest()",
                        "ProcessLMEPlasticCntrlBCast() Failed.", (int)enumErrorLogType.ERROR_LOG);
                    return -1;
                }

                l_objArrayOfLMEPlasticProfileReq.Clear();
            }

            if (l_objArrayOfLMESteelProfileReq.Count > 0)
            {
                if (-1 == ProcessLMESteelCntrlBCast(l_objArrayOfLMESteelProfileReq, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessAddRequest()",
                        "ProcessLMESteelCntrlBCast() Failed.", (int)enumErrorLogType.ERROR_LOG);
                    return -1;
                }

                l_objArrayOfLMESteelProfileReq.Clear();
            }

            if (l_objArrayOfMCXSEFAOProfileReq.Count > 0)
            {
                // MCX_SX is the last feed broadcast. It is the only list in the loop whose entries
                // carry a truncated identifier.
                if (-1 == ProcessMCXSEFAOCntrlBCast(l_objArrayOfMCXSEFAOProfileReq, f_nControlBCastType))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessAddRequest()",
                        "ProcessMCXSEFAOCntrlBCast() Failed.", (int)enumErrorLogType.ERROR_LOG);
                    return -1;
                }

                l_objArrayOfMCXSEFAOProfileReq.Clear();
            }

            // Reaching this point returns 0 even if every row was skipped and nothing was
            // broadcast.
            return 0;
        }
    }
}
