/*
 * Turns one pivot-point calculator request key into at most one exchange profile request.
 * ProcessPivotPointCalculatorInfo splits the pipe-delimited key and picks a branch by the segment
 * code in token 0 and the instrument type in token 1. Inside that branch it checks the user's
 * privilege, looks up the scrip, and checks contract expiry where the branch does so. It then
 * passes the calculator form and the scrip fields to the matching Process…TouchlineScrip,
 * MarketPictureScrip or IndexRecord method and queues one request in a per-feed list. A dispatch
 * pass at the end sends whichever list is non-empty through its control-broadcast or
 * indices-broadcast call.
 */
using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Configuration.Install;

using System.Runtime.InteropServices;

using System.Data;
using System.Data.OleDb;


using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_NCX;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_MCX_SE;
using TickerPlant_CCIL;
using TickerPlant_ICEX;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_TPContributors;
using TickerPlant_BSECOM;
using TickerPlant_NSECOM;
using TickerPlant_BSEINX;
using TickerPlant_MCX_SE;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_MoneyMarket;

using System.IO.Ports;
using TickerPlant_Tullett;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_CMOTSNews;
using TickerPlant_NMCE;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_CME;
using TickerPlant_CBOT;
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
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;



namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// f_strKey is split on '|'. Token 0 holds the segment code, token 1 the instrument type
        /// and token 2 the FT code; the later tokens differ per branch. f_nMessageType chooses
        /// between scrip info and index record in the branches that switch on it. The method
        /// returns 0 when the request is queued and sent, when the user lacks the privilege, or
        /// when no branch queues anything. It returns -1 when a lookup, an expiry check, a per-form
        /// Process call or a broadcast fails; most of these paths log first. Exceptions from
        /// parsing the key are not caught here.
        /// </summary>
        public short ProcessPivotPointCalculatorInfo(CFrmPivotPointCalculator f_objFrmPivotPointCalculator, string f_strKey, int f_nMessageType, object f_objDataInfo)
        {
            //BSE EQUITY INDICES
            ArrayList objBSEEQInstruments = new ArrayList();
            // Each feed gets a local ArrayList of profile requests, plus a struct variable that is
            // assigned only inside its own branch. The lists are created fresh on every call, only
            // one switch branch runs, and each branch adds at most one entry. So at most one list
            // is non-empty when the dispatch pass runs, and one call sends at most one broadcast
            // request.
            tagInfoFeedBSEEQProfileReq objBSEEQ;

            //NSE EQ Cash
            ArrayList NSEEQInstruments = new ArrayList();
            // The NSE equity request carries the FT code, a three-byte series and the market type
            // byte. It is queued here and sent by ProcessNSEEQCntrlBCast in the dispatch pass.
            tagInfoFeedNSEEQProfileReq objTagNSEEQProfileReq;

            //NSE FNO
            ArrayList NSEFAOInstruments = new ArrayList();
            // The NSE FAO request identifies a contract by FT code, instrument bytes, expiry,
            // strike and option type. The dispatch pass sends it through ProcessNSEFAOCntrlBCast.
            tagInfoFeedNSEFAOProfileReq objTagNSEFAOProfileReq;

            //NCX FNO
            ArrayList NCXFAOInstruments = new ArrayList();
            tagInfoFeedNCXFAOProfileReq objTagNCXFAOProfileReq;

            //NCX IRD
            ArrayList NCXIRDInstruments = new ArrayList();
            // NCX IRD keeps its own list even though its lookup returns the same scrip-info type
            // as NCX FAO. The list the request lands in decides whether ProcessNCXFAOCntrlBCast or
            // ProcessNCXIRDCntrlBCast sends it.
            tagInfoFeedNCXIRDProfileReq objTagNCXIRDProfileReq;

            //#### START : MCX SE FAO ####
            ArrayList MCXSEInstruments = new ArrayList();
            // The four MCX SE instrument types below each have their own profile type and list.
            // Each list is sent through a different broadcast method in the dispatch pass.
            tagInfoFeedMCXSEFAOProfileReq objTagMCXSEFAOProfileReq;
            //#### END : MCX SE FAO ####

            //#### START : MCX SE IRD ####
            ArrayList MCXSEIRDInstruments = new ArrayList();
            tagInfoFeedMCXSEIRDProfileReq objTagMCXSEIRDProfileReq;
            //#### END : MCX SE IRD ####

            //#### START : MCX SE EQ ####
            ArrayList MCXSEEQInstruments = new ArrayList();
            tagInfoFeedMCXSEEQProfileReq objTagMCXSEEQProfileReq;
            //#### END : MCX SE EQ ####

            //#### START : MCX SE DER V ####
            ArrayList MCXSEDERInstruments = new ArrayList();
            tagInfoFeedMCXSEDERVProfileReq objTagMCXSEDERProfileReq;
            //#### END : MCX SE DER V ####

            //MCX FNO
            ArrayList MCXInstruments = new ArrayList();
            // The MCX FAO request stores the option-type array taken straight from the key, with
            // no fixed-size copy. Its length is therefore the length of the token.
            tagInfoFeedMCXFAOProfileReq objTagMCXFAOProfileReq;

            //NCDEX FNO
            tagInfoFeedNCDEXFAOProfileReq objTagNCDEXFAOProfileReq;
            ArrayList NCDEXFAOInstruments = new ArrayList();

            //FOREX INTL
            ArrayList objForexInstruments = new ArrayList();
            tagInfoFeedIntlFOREXSpotProfileReq objTagIntlFOREXSpotProfileReq;

            // Contributor FOREX spot requests use their own list and broadcast call, separate from
            // the international FOREX spot list above. Both kinds are keyed by an FT code plus a
            // symbol byte array, but the symbol fields have different fixed sizes.
            ArrayList TPContributorsFOREXInstruments = new ArrayList();
            tagInfoFeedTPContributorsFOREXSpotProfileReq objTagTPContributorsFOREXSpotProfileReq;

            //SMX FAO
            ArrayList SMXInstruments = new ArrayList();
            tagInfoFeedSMXFAOProfileReq objTagSMXFAOrofileReq;

            //DGCX
            ArrayList DGCXFAOInstruments = new ArrayList();
            tagInfoFeedDGCXFAOProfileReq objTagDGCXFAOProfileReq;
            // DGCX has two instrument types with different request shapes. FAO requests use
            // underlying, expiry, strike and option type; FNO requests use a unique-identifier
            // byte array and a symbol.
            ArrayList DGCXFNOInstruments = new ArrayList();
            tagInfoFeedDGCXFNOProfileReq objTagDGCXFNOProfileReq;

            //LIFFE
            ArrayList LIFFEInstruments1 = new ArrayList();
            tagInfoFeedLIFFEProfileReq objTagLIFFFProfileReq;

            // GBOT
            tagInfoFeedGBOTFAOProfileReq objTagGBOTFAOProfileReq;
            ArrayList GBOTFAOInstruments1 = new ArrayList();

            //BFX
            tagInfoFeedBFXFAOProfileReq objTagBFXFAOProfileReq;
            ArrayList BFXFAOInstruments1 = new ArrayList();

            //USE BCX
            tagInfoFeedBCXFAOProfileReq objTagBCXFAOProfileReq;
            ArrayList BCXFAOInstruments = new ArrayList();

            //MALAYSIA NMCE COMMODITY FAO
            ArrayList NMCECommodityFAOInstruments = new ArrayList();

            // All four NMCE lists hold the same profile type, tagInfoFeedBURSAMALAYSIAProfileReq.
            // Which list an entry is added to decides which of four BURSAMALAYSIA broadcast
            // methods sends it.
            ArrayList NMCECommoditySPREADInstruments = new ArrayList();
            
            ArrayList NMCEFinancialFAOInstruments = new ArrayList();
            
            ArrayList NMCEFinancialSPREADInstruments = new ArrayList();
            tagInfoFeedBURSAMALAYSIAProfileReq objTagBURSAMALAYSIAProfileReq;

            //CBOT FAO
            ArrayList CBOTInstruments = new ArrayList();
            // Both CBOT lists hold tagInfoFeedCBOTProfileReq. The FXIDX and commodity instrument
            // types are separated only by the list used and the broadcast call that reads it.
            ArrayList CBOTCommodityInstruments = new ArrayList();
            tagInfoFeedCBOTProfileReq objTagCBOTProfileReq;

            //COMEX FAO
            ArrayList COMEXFAOInstruments = new ArrayList();
            tagInfoFeedCOMEXFAOProfileReq objTagCOMEXFAOProfileReq;

            //NYMEX FAO
            ArrayList NYMEXFAOInstruments = new ArrayList();
            tagInfoFeedNYMEXFAOProfileReq objTagNYMEXFAOProfileReq;

            //LME
            ArrayList LMEInstruments = new ArrayList();
            tagInfoFeedLMEMetalProfileReq objTagLMEMetalProfileReq;

            //DCE FAO
            ArrayList DCEFAOInstruments = new ArrayList();
            tagInfoFeedDCEFAOProfileReq objTagDCEFAOProfileReq;

            //INDICES
            ArrayList BSEEQInstruments_Indices = new ArrayList();
            // The index lists hold CIndicesSegment objects, not profile requests. The dispatch
            // pass sends each element on its own through an …IndicesBCastRequest or
            // …IndexBCastRequest call, not as one batch.
            ArrayList NSEEQInstruments_Indices = new ArrayList();
            ArrayList MCXSEIndicesvector = new ArrayList();
            ArrayList MCXFAOInstruments_Indices = new ArrayList();
            ArrayList BFXFAOInstruments_Indices = new ArrayList();
            ArrayList GBOTInstruments_Indices = new ArrayList();

            // nSegmentID and nInstrumentType come from tokens 0 and 1. The switches compare them
            // with enum members cast to int.
            int nSegmentID = 0;
            int nInstrumentType = 0;



            CIndicesSegment objIndicesSegment;
            // CheckForExpiry writes nExpired through ref, and every branch treats 0 as expired and
            // rejects the request. The starting value 1 counts as not expired. Branches that skip
            // the check for a zero expiry never reach their nExpired test.
            short nExpired = 1;

            string strKey = f_strKey;

            string[] nTkn;

            // Split keeps empty tokens, so a key with "||" in it yields an empty entry at that
            // position. Any empty token that reaches Convert.ToInt32 throws FormatException.
            nTkn = strKey.Split('|');

            // The key needs at least two tokens, or nTkn[1] throws IndexOutOfRangeException. Both
            // tokens must be decimal integers within Int32 range. Each branch reads further tokens
            // by fixed index, so the minimum key length depends on the branch taken.
            nSegmentID = System.Convert.ToInt32(nTkn[0].ToString());
            nInstrumentType = System.Convert.ToInt32(nTkn[1].ToString());

            // A segment code with no case here leaves every list empty. The dispatch pass then
            // sends nothing and the method returns 0.
            switch (nSegmentID)
            {
                case (int)enmSegmentInstrumentTypeCode.PIVOTPOINT_BSE_EQ:
                    switch (nInstrumentType)
                    {
                            case (int)enmInstrumentType_BSE.BSE_EQ:
                                // The BSE equity branch only handles scrip info and index record
                                // messages. Any other message type leaves the lists empty, and the
                                // call returns 0 without checking privileges.
                                switch (f_nMessageType)
                                {
                                    case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_SCRIPINFO:

                                        // IsUserPrivilegesAllowed returns 0 when the user may not
                                        // see this segment and instrument type. Returning 0 rather
                                        // than -1 means a denied request writes no log entry and
                                        // gives the caller the same code as a success.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_BSE_EQ, (int)enmInstrumentType_BSE.BSE_EQ) == 0)
                                            return 0;

                                        // For BSE scrip info only token 2 is read, so the key
                                        // needs three tokens. ProcessBSEEQMarketPictureScrip runs
                                        // before the request is built. If it returns -1, the
                                        // method exits with nothing queued.
                                        int nFTCode;
                                        //a single scrip requests. either touchline or marketpicture not both.
                                        nFTCode = Convert.ToInt32(nTkn[2]);

                                        if (-1 == this.ProcessBSEEQMarketPictureScrip(f_objFrmPivotPointCalculator, nFTCode))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessBSEEQMarketPictureScrip() Failed.", 1);
                                            return -1;
                                        }
                                        
                                        // The BSE profile request carries only the FT code parsed
                                        // from token 2. The dispatch pass sends it through
                                        // ProcessBSECntrlBCast.
                                        objBSEEQ = new tagInfoFeedBSEEQProfileReq();

                                        if (null == f_objDataInfo)
                                        {
                                            objBSEEQ.FTCode = nFTCode;
                                        }
                                        else
                                        {
                                            objBSEEQ.FTCode = nFTCode;
                                        }

                                        objBSEEQInstruments.Add(objBSEEQ);
                                        break;

                                    case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_INDEXRECORD:

                                        // This rejects the request only when both the equity and
                                        // the index privileges are denied, so either one is
                                        // enough. For example, equity 0 and index 1 makes the &&
                                        // false and the branch goes on.
                                        if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_BSE_EQ, (int)enmInstrumentType_BSE.BSE_EQ) == 0
                                            && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_BSE_EQ, (int)enmInstrumentType_BSE.BSE_INDEX) == 0)
                                            return 0;

                                        int nFTCode1;
                                        nFTCode1 = Convert.ToInt32(nTkn[2]);

                                        //requests for a single scrip.
                                        if (-1 == this.ProcessBSEEQIndexRecord(f_objFrmPivotPointCalculator, nFTCode1))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessBSEEQIndexRecord() Failed.", 1);
                                            return -1;
                                        }

                                        // One CIndicesSegment describes one index: the segment and
                                        // instrument codes from the key, the FT code from token 2,
                                        // and a record count of 1. ProcessBSEIndicesBCastRequest
                                        // sends it on its own in the dispatch pass.
                                        objIndicesSegment = new CIndicesSegment();
                                        objIndicesSegment.m_nSegmentId = nSegmentID;
                                        objIndicesSegment.m_nInstrumentType = nInstrumentType;
                                        objIndicesSegment.m_nNoOfRecords = 1;
                                        objIndicesSegment.m_nFTCode = nFTCode1;
                                        BSEEQInstruments_Indices.Add(objIndicesSegment);
                                        break;

                                }
                            break;


                    }
                    break;

                case (int)enmSegmentInstrumentTypeCode.PIVOTPOINT_NSE_EQ:
                    switch (nInstrumentType)
                    {
                        case (int)enmInstrumentType_NSE.NSE_EQ:
                            switch (f_nMessageType)
                            {
                                case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_SCRIPINFO:

                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_NSE_EQ, (int)enmInstrumentType_NSE.NSE_EQ) == 0)
                                        return 0;

                                    int nFTCode;
                                    string strSeries;

                                    // Token 2 is the FT code and token 3 the series, so NSE equity
                                    // scrip info needs a key of at least four tokens.
                                    nFTCode = Convert.ToInt32(nTkn[2]);
                                    strSeries = nTkn[3];

                                    // Contains tests for substrings, so any series token with EQ,
                                    // BE, DR or BZ anywhere in it takes the lookup path. Other
                                    // tokens are encoded as they stand. ASCII encoding turns
                                    // characters outside ASCII into '?'.
                                    byte[] objNSESeries;

                                    //A. the EQ-D-BZ & BE complex series will come appended to FTCode in case of the requests from the TP Watch Symbol window. In other cases it will be in default "EQ" only.
                                    //B. Self Constructed key will contain complete series if there were any complex in the symbol generation (as in item A).
                                    if (strSeries.Contains("EQ") || strSeries.Contains("BE") || strSeries.Contains("DR") || strSeries.Contains("BZ"))
                                    {
                                        //strSeries contained only the instrument type name. We get the complex series by sending only to check for setting itself.
                                        m_objNSEDataInfo.GetSeriesForFTCode(nFTCode, ref strSeries);
                                        // GetSeriesForFTCode replaces strSeries through ref with
                                        // the series held for this FT code. That replacement, not
                                        // the raw key token, becomes the bytes used for the
                                        // lookup, the touchline call and the request.
                                        objNSESeries = System.Text.Encoding.ASCII.GetBytes(strSeries);
                                    }
                                    else
                                        objNSESeries = System.Text.Encoding.ASCII.GetBytes(nTkn[3]);

                                    CTickerPlantNSEEQScripInfo objTagNSEEQScripInfo;
                                    objTagNSEEQScripInfo = new CTickerPlantNSEEQScripInfo();

                                    // System.Convert.ToByte('N') gives the character code 78. The
                                    // same market-type byte goes to GetNSEEQScrip,
                                    // ProcessNSEEQTouchlineScrip and the request's MarketType, so
                                    // all three refer to the same market. A -1 from the lookup
                                    // stops the branch before the form is given the scrip.
                                    if (-1 == m_objNSEDataInfo.GetNSEEQScrip(nFTCode, objNSESeries, System.Convert.ToByte('N'), ref objTagNSEEQScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessPivotPointCalculatorInfo()", "GetNSEEQScrip() Failed . ", 1);
                                        return -1;
                                    }
                                    // The touchline call runs only after the lookup succeeds, and
                                    // its -1 also ends the method before anything is queued.
                                    // Either failure leaves NSEEQInstruments empty, so no
                                    // broadcast goes out for this key.
                                    if (-1 == this.ProcessNSEEQTouchlineScrip(f_objFrmPivotPointCalculator, nFTCode, objNSESeries, System.Convert.ToByte('N')))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessNSEEQTouchlineScrip() Failed.", 1);
                                        return -1;
                                    }

                                    objTagNSEEQProfileReq = new tagInfoFeedNSEEQProfileReq();
                                    objTagNSEEQProfileReq.FTCode = nFTCode;
                                    objTagNSEEQProfileReq.MarketType = System.Convert.ToByte('N');

                                    // Series is a new zeroed three-byte array, and BlockCopy fills
                                    // its start with the series bytes. A two-byte series such as
                                    // "EQ" leaves a trailing zero. A series longer than three
                                    // bytes makes BlockCopy throw ArgumentException.
                                    objTagNSEEQProfileReq.Series = new byte[3];
                                    Buffer.BlockCopy(objNSESeries, 0, objTagNSEEQProfileReq.Series, 0, objNSESeries.Length);

                                    NSEEQInstruments.Add(objTagNSEEQProfileReq);
                                    break;

                                case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_INDEXRECORD:

                                    //if user does not have the rights of Eq Cash and Indices.
                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_NSE_EQ, (int)enmInstrumentType_NSE.NSE_EQ) == 0
                                        && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_NSE_EQ, (int)enmInstrumentType_NSE.NSE_INDEX) == 0)
                                        return 0;

                                    int nFTCode1;
                                    nFTCode1 = Convert.ToInt32(nTkn[2]);
                                    // The NSE index path reads only token 2.
                                    // ProcessNSEEQIndexRecord must succeed before the index
                                    // segment is queued for ProcessNSEEQIndicesBCastRequest.
                                    if (-1 == this.ProcessNSEEQIndexRecord(f_objFrmPivotPointCalculator, nFTCode1))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessNSEEQIndexRecord() Failed.", 1);
                                        return -1;
                                    }

                                    objIndicesSegment = new CIndicesSegment();
                                    objIndicesSegment.m_nSegmentId = nSegmentID;
                                    objIndicesSegment.m_nInstrumentType = nInstrumentType;
                                    objIndicesSegment.m_nNoOfRecords = 1;
                                    objIndicesSegment.m_nFTCode = nFTCode1;
                                    NSEEQInstruments_Indices.Add(objIndicesSegment);
                                    break;

                            }
                            break;

                        // The NSE FAO case has no message-type switch, so it runs the same way for
                        // every f_nMessageType. It also checks only the FAO privilege, not the
                        // equity or index ones.
                        case (int)enmInstrumentType_NSE.NSE_FAO:

                            //user does not have the privileges for NSE FAO.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_NSE_EQ, (int)enmInstrumentType_NSE.NSE_FAO) == 0)
                                return 0;


                            int nFTCode2;
                            CTickerPlantNSEFAOScripInfo objLorvaDexNSEFAOScripInfo;
                            byte[] arrInstrument, arrOptionType;
                            Int32 nExpiryDate, nStrikePrice;

                            // Token order here is 2 FT code, 3 instrument, 4 expiry, 5 strike, 6
                            // option type, so the key needs seven tokens. For tokens "1234",
                            // "ABC", "900", "0", "XX", the branch gets nFTCode2 1234, instrument
                            // bytes for "ABC", expiry 900, strike 0 and option bytes for "XX".
                            nFTCode2 = Convert.ToInt32(nTkn[2]);
                            objLorvaDexNSEFAOScripInfo = new CTickerPlantNSEFAOScripInfo();
                            arrInstrument = new byte[7];
                            arrOptionType = new byte[3];

                            // GetBytes returns a new array sized to the token, and it replaces the
                            // array allocated just above. The lengths that reach BlockCopy later
                            // are therefore the token lengths.
                            arrInstrument = System.Text.Encoding.ASCII.GetBytes(nTkn[3]);
                            arrOptionType = System.Text.Encoding.ASCII.GetBytes(nTkn[6]);
                            
                            nStrikePrice = System.Convert.ToInt32(nTkn[5]);
                            nExpiryDate = System.Convert.ToInt32(nTkn[4]);
                            
                            // The lookup fills objLorvaDexNSEFAOScripInfo by ref, but this branch
                            // looks only at its return code. A -1 means the contract is unknown,
                            // so the method logs and returns -1 before any expiry check.
                            if (-1 == m_objNSEDataInfo.GetNSEFAOScrip(nFTCode2, arrInstrument, nExpiryDate, nStrikePrice, arrOptionType, ref objLorvaDexNSEFAOScripInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessPivotPointCalculatorInfo()", "GetNSEFAOScrip() Failed.", 1);
                                return -1;
                            }

                            // CheckForExpiry compares the key's expiry with the timestamp held in
                            // m_nTimeStamp for this segment and writes the outcome into nExpired.
                            // The branch checks every NSE FAO expiry, including 0.
                            // CheckForExpiry's own -1 is a separate failure from an expired
                            // contract.
                            if (-1 == CCommonFunctions.CheckForExpiry((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_NSE_EQ, m_nTimeStamp, nExpiryDate, ref nExpired))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for NSE  Failed.", 1);
                                return -1;
                            }

                            if (nExpired == 0)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for NSE FAO Failed.", 1);
                                return -1;
                            }

                            // The form and all five contract fields go to
                            // ProcessNSEFAOTouchlineScrip, with the trailing 0 passed as is. This
                            // happens only after both the lookup and the expiry test have passed.
                            if (-1 == this.ProcessNSEFAOTouchlineScrip(f_objFrmPivotPointCalculator, nFTCode2, arrInstrument, nExpiryDate, nStrikePrice, arrOptionType, 0))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessNSEFAOTouchlineScrip() Failed.", 1);
                                return -1;
                            }

                            objTagNSEFAOProfileReq = new tagInfoFeedNSEFAOProfileReq();
                            objTagNSEFAOProfileReq.FTCode = nFTCode2;
                            objTagNSEFAOProfileReq.ExpiryDate = nExpiryDate;
                            objTagNSEFAOProfileReq.StrikePrice = nStrikePrice;

                            // Instrument and OptionType are fixed at seven and three zeroed bytes,
                            // and the token bytes are copied into their starts. Shorter tokens
                            // leave trailing zeros. An instrument over seven bytes or an option
                            // type over three makes BlockCopy throw ArgumentException.
                            objTagNSEFAOProfileReq.Instrument = new byte[7];
                            // MarketType is the same 'N' byte, 78, that the NSE equity branch
                            // uses.
                            objTagNSEFAOProfileReq.MarketType = System.Convert.ToByte('N');
                            objTagNSEFAOProfileReq.OptionType = new byte[3];

                            Buffer.BlockCopy(arrInstrument, 0, objTagNSEFAOProfileReq.Instrument, 0, arrInstrument.Length);
                            Buffer.BlockCopy(arrOptionType, 0, objTagNSEFAOProfileReq.OptionType, 0, arrOptionType.Length);

                            NSEFAOInstruments.Add(objTagNSEFAOProfileReq);
                            break;

                    }
                break;

                case (int)enmSegmentInstrumentTypeCode.PIVOTPOINT_NCX_FAO:
                    switch (nInstrumentType)
                    {
                        //FAO.
                        case (int)enmInstrumentType_NCX.NCX_FAO:

                            //if user does not have privileges for NCX FAO.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_NCX_FAO, (int)enmInstrumentType_NCX.NCX_FAO) == 0)
                                return 0;


                            int nFTCode2;
                            CTickerPlantNCXFAOScripInfo objLorvaDexNCXFAOScripInfo;
                            byte[] arrInstrument, arrOptionType;
                            Int32 nExpiryDate, nStrikePrice;

                            nFTCode2 = Convert.ToInt32(nTkn[2]);
                            objLorvaDexNCXFAOScripInfo = new CTickerPlantNCXFAOScripInfo();
                            arrInstrument = new byte[7];
                            arrOptionType = new byte[3];

                            arrInstrument = System.Text.Encoding.ASCII.GetBytes(nTkn[3]);
                            arrOptionType = System.Text.Encoding.ASCII.GetBytes(nTkn[6]);
                            nStrikePrice = System.Convert.ToInt32(nTkn[5]);
                            nExpiryDate = System.Convert.ToInt32(nTkn[4]);
                            
                            if (-1 == m_objNCXDataInfo.GetNCXFAOScrip(nFTCode2, arrInstrument, nExpiryDate, nStrikePrice, arrOptionType, ref objLorvaDexNCXFAOScripInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessPivotPointCalculatorInfo()", "GetNCXFAOScrip() Failed.", 1);
                                return -1;
                            }

                            if (-1 == CCommonFunctions.CheckForExpiry((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_NCX_FAO, m_nTimeStamp, nExpiryDate, ref nExpired))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for NCX Failed.", 1);
                                return -1;
                            }

                            if (nExpired == 0)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for NCX FAO Failed.", 1);
                                return -1;
                            }

                            // ProcessNCXFAOTouchlineScrip also receives nInstrumentType. That lets
                            // the same method serve the IRD case below, which passes the IRD
                            // instrument type through the same argument.
                            if (-1 == this.ProcessNCXFAOTouchlineScrip(f_objFrmPivotPointCalculator, nFTCode2, arrInstrument, nExpiryDate, nStrikePrice, arrOptionType, 0, nInstrumentType))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessNCXFAOTouchlineScrip() Failed.", 1);
                                return -1;
                            }

                            objTagNCXFAOProfileReq = new tagInfoFeedNCXFAOProfileReq();
                            objTagNCXFAOProfileReq.FTCode = nFTCode2;
                            objTagNCXFAOProfileReq.ExpiryDate = nExpiryDate;
                            objTagNCXFAOProfileReq.StrikePrice = nStrikePrice;

                            objTagNCXFAOProfileReq.Instrument = new byte[7];
                            objTagNCXFAOProfileReq.MarketType = System.Convert.ToByte('N');
                            objTagNCXFAOProfileReq.OptionType = new byte[3];

                            Buffer.BlockCopy(arrInstrument, 0, objTagNCXFAOProfileReq.Instrument, 0, arrInstrument.Length);
                            Buffer.BlockCopy(arrOptionType, 0, objTagNCXFAOProfileReq.OptionType, 0, arrOptionType.Length);
                            NCXFAOInstruments.Add(objTagNCXFAOProfileReq);
                            break;

                        // NCX IRD reads the same token positions as NCX FAO, but token 3 is held
                        // as a symbol. Its lookup, GetNCXIRDScrip, fills an object of the FAO
                        // scrip-info type.
                        case (int)enmInstrumentType_NCX.NCX_IRD:
                            //if user does not have privileges for NCX IRD.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_NCX_FAO, (int)enmInstrumentType_NCX.NCX_IRD) == 0)
                                return 0;


                            int nFTCode3;
                            CTickerPlantNCXFAOScripInfo objLorvaDexNCXIRDScripInfo;
                            byte[] arrSymbol, arrOptionType1;
                            Int32 nExpiryDate1, nStrikePrice1;

                            nFTCode3 = Convert.ToInt32(nTkn[2]);
                            objLorvaDexNCXIRDScripInfo = new CTickerPlantNCXFAOScripInfo();
                            arrSymbol = new byte[7];
                            arrOptionType1 = new byte[3];

                            arrSymbol = System.Text.Encoding.ASCII.GetBytes(nTkn[3]);
                            arrOptionType1 = System.Text.Encoding.ASCII.GetBytes(nTkn[6]);
                            nStrikePrice1 = System.Convert.ToInt32(nTkn[5]);
                            nExpiryDate1 = System.Convert.ToInt32(nTkn[4]);
                            
                            if (-1 == m_objNCXDataInfo.GetNCXIRDScrip(nFTCode3, arrSymbol, nExpiryDate1, nStrikePrice1, arrOptionType1, ref objLorvaDexNCXIRDScripInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessPivotPointCalculatorInfo()", "GetNCXIRDScrip() Failed.", 1);
                                return -1;
                            }

                            // Like NCX FAO, the IRD branch checks expiry for every contract, with
                            // the segment code PIVOTPOINT_NCX_FAO shared by both instrument types.
                            if (-1 == CCommonFunctions.CheckForExpiry((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_NCX_FAO, m_nTimeStamp, nExpiryDate1, ref nExpired))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for NCX IRD Failed.", 1);
                                return -1;
                            }

                            if (nExpired == 0)
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for NCX IRD Failed.", 1);
                                return -1;
                            }

                            if (-1 == this.ProcessNCXFAOTouchlineScrip(f_objFrmPivotPointCalculator, nFTCode3, arrSymbol, nExpiryDate1, nStrikePrice1, arrOptionType1, 0, nInstrumentType))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessNCXFAOTouchlineScrip() Failed. for IRD", 1);
                                return -1;
                            }

                            objTagNCXIRDProfileReq = new tagInfoFeedNCXIRDProfileReq();
                            objTagNCXIRDProfileReq.FTCode = nFTCode3;
                            objTagNCXIRDProfileReq.ExpiryDate = nExpiryDate1;
                            objTagNCXIRDProfileReq.StrikePrice = nStrikePrice1;

                            // The IRD request stores the symbol bytes in its Instrument field. The
                            // same seven-byte limit applies, and the option type has the same
                            // three-byte limit.
                            objTagNCXIRDProfileReq.Instrument = new byte[7];
                            objTagNCXIRDProfileReq.MarketType = System.Convert.ToByte('N');
                            objTagNCXIRDProfileReq.OptionType = new byte[3];

                            Buffer.BlockCopy(arrSymbol, 0, objTagNCXIRDProfileReq.Instrument, 0, arrSymbol.Length);
                            Buffer.BlockCopy(arrOptionType1, 0, objTagNCXIRDProfileReq.OptionType, 0, arrOptionType1.Length);
                            NCXIRDInstruments.Add(objTagNCXIRDProfileReq);
                            break;


                    }
                    break;

                case (int)enmSegmentInstrumentTypeCode.PIVOTPOINT_MCX_SE:
                    switch (nInstrumentType)
                    {
                        case (int)enmInstrumentType_MCXSE.MCXSE_FAO:
                            {
                                // This case and the IRD case enter only when the privilege call
                                // returns exactly 1. Any other value breaks out with nothing
                                // queued, so the call still ends with 0, as the early returns
                                // elsewhere do.
                                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_MCX_SE, (int)enmInstrumentType_MCXSE.MCXSE_FAO))
                                {

                                    CTickerPlantMCXSEScripInfo objLorvaDexMCXSEScripInfo = new CTickerPlantMCXSEScripInfo();

                                    // MCX SE contracts order their tokens differently from NSE and
                                    // NCX: 3 underlying identifier, 4 option type, 5 expiry, 6
                                    // strike. The key needs seven tokens.
                                    int FTCode = Convert.ToInt32(nTkn[2]);
                                    int IdentifierOfTheUnderlying = Convert.ToInt32(nTkn[3]);
                                    int MCXSEContractExpiry = Convert.ToInt32(nTkn[5]);
                                    int MCXSEStrikePrice = Convert.ToInt32(nTkn[6]);
                                    byte[] MCXSEOptionType = System.Text.Encoding.ASCII.GetBytes(nTkn[4]);

                                    // A zero expiry skips the check, so contracts without an
                                    // expiry are accepted. Here the expiry is checked before the
                                    // scrip lookup, the reverse of the NSE and NCX order.
                                    if (0 != MCXSEContractExpiry)
                                    {
                                        if (-1 == CCommonFunctions.CheckForExpiry((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_MCX_SE, m_nTimeStamp, MCXSEContractExpiry, ref nExpired))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSelectChartInfo()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", 1);
                                            return -1;
                                        }
                                        if (0 == nExpired)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSelectChartInfo()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", 1);
                                            return -1;
                                        }
                                    }

                                    // The first argument is the scrip-info message code. A -1 from
                                    // the lookup returns -1 without writing a log entry.
                                    if (-1 == m_objMCXSEDataInfo.GetMCXSEScripInfo((int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_SCRIPINFO, FTCode, IdentifierOfTheUnderlying, MCXSEOptionType, MCXSEContractExpiry, MCXSEStrikePrice, ref objLorvaDexMCXSEScripInfo))
                                    {
                                        return -1;
                                    }

                                    if (-1 == this.ProcessMCXSEFAOTouchlineScrip(f_objFrmPivotPointCalculator, FTCode, IdentifierOfTheUnderlying, MCXSEContractExpiry, MCXSEStrikePrice, MCXSEOptionType, 0, nInstrumentType))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSelectChartInfo()", " ProcessMCXSEFAOTouchlineScrip() Failed.", 1);
                                        return -1;
                                    }

                                    objTagMCXSEFAOProfileReq = new tagInfoFeedMCXSEFAOProfileReq();

                                    objTagMCXSEFAOProfileReq.FTCode = FTCode;
                                    objTagMCXSEFAOProfileReq.IdentifierOfTheUnderlying = IdentifierOfTheUnderlying;
                                    objTagMCXSEFAOProfileReq.MCXSEContractExpiry = MCXSEContractExpiry;
                                    objTagMCXSEFAOProfileReq.MCXSEStrikePrice = MCXSEStrikePrice;
                                    // MCXSEOptionType is a zeroed three-byte field. Option-type
                                    // tokens longer than three bytes make BlockCopy throw
                                    // ArgumentException.
                                    objTagMCXSEFAOProfileReq.MCXSEOptionType = new byte[3];

                                    Buffer.BlockCopy(MCXSEOptionType, 0, objTagMCXSEFAOProfileReq.MCXSEOptionType, 0, MCXSEOptionType.Length);

                                    MCXSEInstruments.Add(objTagMCXSEFAOProfileReq);
                                }
                                break;
                            }
                        case (int)enmInstrumentType_MCXSE.MCXSE_IRD:
                            {
                                if (1 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_MCX_SE, (int)enmInstrumentType_MCXSE.MCXSE_IRD))
                                {

                                    CTickerPlantMCXSEScripInfo objLorvaDexMCXSEScripInfo = new CTickerPlantMCXSEScripInfo();

                                    int FTCode = Convert.ToInt32(nTkn[2]);
                                    int IdentifierOfTheUnderlying = Convert.ToInt32(nTkn[3]);
                                    int MCXSEContractExpiry = Convert.ToInt32(nTkn[5]);
                                    int MCXSEStrikePrice = Convert.ToInt32(nTkn[6]);
                                    byte[] MCXSEOptionType = System.Text.Encoding.ASCII.GetBytes(nTkn[4]);

                                    if (0 != MCXSEContractExpiry)
                                    {
                                        if (-1 == CCommonFunctions.CheckForExpiry((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_MCX_SE, m_nTimeStamp, MCXSEContractExpiry, ref nExpired))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSelectChartInfo()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed for IRD.", 1);
                                            return -1;
                                        }
                                        if (0 == nExpired)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSelectChartInfo()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed for IRD.", 1);
                                            return -1;
                                        }
                                    }

                                    // The IRD lookup passes the MCXSE_IRD instrument-type code as
                                    // its first argument, where the FAO case passes the scrip-info
                                    // message code. Both cases then use
                                    // ProcessMCXSEFAOTouchlineScrip, told apart by
                                    // nInstrumentType.
                                    if (-1 == m_objMCXSEDataInfo.GetMCXSEScripInfo((int)enmInstrumentType_MCXSE.MCXSE_IRD, FTCode, IdentifierOfTheUnderlying, MCXSEOptionType, MCXSEContractExpiry, MCXSEStrikePrice, ref objLorvaDexMCXSEScripInfo))
                                    {
                                        return -1;
                                    }

                                    if (-1 == this.ProcessMCXSEFAOTouchlineScrip(f_objFrmPivotPointCalculator, FTCode, IdentifierOfTheUnderlying, MCXSEContractExpiry, MCXSEStrikePrice, MCXSEOptionType, 0, nInstrumentType))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessSelectChartInfo()", " ProcessMCXSEFAOTouchlineScrip() Failed.", 1);
                                        return -1;
                                    }

                                    objTagMCXSEIRDProfileReq = new tagInfoFeedMCXSEIRDProfileReq();

                                    objTagMCXSEIRDProfileReq.FTCode = FTCode;
                                    objTagMCXSEIRDProfileReq.IdentifierOfTheUnderlying = IdentifierOfTheUnderlying;
                                    objTagMCXSEIRDProfileReq.MCXSEContractExpiry = MCXSEContractExpiry;
                                    objTagMCXSEIRDProfileReq.MCXSEStrikePrice = MCXSEStrikePrice;
                                    objTagMCXSEIRDProfileReq.MCXSEOptionType = new byte[3];

                                    Buffer.BlockCopy(MCXSEOptionType, 0, objTagMCXSEIRDProfileReq.MCXSEOptionType, 0, MCXSEOptionType.Length);

                                    MCXSEIRDInstruments.Add(objTagMCXSEIRDProfileReq);
                                }
                                break;
                            }
                        // One equity privilege check covers both message types below. The
                        // index-record path therefore needs only the equity privilege, unlike the
                        // BSE and NSE index paths, which accept the index privilege too.
                        case (int)enmInstrumentType_MCXSE.MCXSE_EQ:
                            {
                                //if user does not have the rights of Eq Cash.
                                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_MCX_SE, (int)enmInstrumentType_MCXSE.MCXSE_EQ))
                                    return 0;

                                switch (f_nMessageType)
                                {
                                    case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_SCRIPINFO:
                                        {
                                            int nFTCode = Convert.ToInt32(nTkn[2]);
                                            string strSeries = nTkn[4];
                                            short iMarketType = Convert.ToInt16(nTkn[3]);
                                            // Token 3 is the market type, parsed as Int16, and
                                            // token 4 the series. A market-type value outside the
                                            // short range makes Convert.ToInt16 throw
                                            // OverflowException.
                                            byte[] objMCXSESeries;
                                            //A. the EQ-D-BZ & BE complex series will come appended to FTCode in case of the requests from the TP Watch Symbol window. In other cases it will be in default "EQ" only.
                                            //B. Self Constructed key will contain complete series if there were any complex in the symbol generation (as in item A).
                                            if (strSeries.Contains("EQ") || strSeries.Contains("BE") || strSeries.Contains("DR"))
                                            {
                                                // Only EQ, BE and DR trigger the series lookup here.
                                                // A token containing BZ but none of those is encoded
                                                // as it stands.
                                                m_objMCXSEDataInfo.GetSeriesForFTCode(nFTCode, ref strSeries);
                                                objMCXSESeries = System.Text.Encoding.ASCII.GetBytes(strSeries);
                                            }
                                            else
                                                objMCXSESeries = System.Text.Encoding.ASCII.GetBytes(nTkn[4]);


                                            CTickerPlantMCXSEEQScripInfo objTagMCXSEEQScripInfo = new CTickerPlantMCXSEEQScripInfo();
                                            // Unlike NSE, the market type comes from the key
                                            // instead of a fixed 'N'. The same iMarketType value
                                            // goes to the lookup, the touchline call and the
                                            // request.
                                            if (-1 == m_objMCXSEDataInfo.GetMCXSEEQScrip(nFTCode, objMCXSESeries, iMarketType, ref objTagMCXSEEQScripInfo))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessPivotPointCalculatorInfo()", "GetMCXSEEQScrip() Failed . ", 1);
                                                return -1;
                                            }
                                            if (-1 == this.ProcessMCXSEEQTouchlineScrip(f_objFrmPivotPointCalculator, nFTCode, objMCXSESeries, iMarketType))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessMCXSEEQTouchlineScrip() Failed.", 1);
                                                return -1;
                                            }

                                            objTagMCXSEEQProfileReq = new tagInfoFeedMCXSEEQProfileReq();

                                            objTagMCXSEEQProfileReq.FTCode = nFTCode;
                                            objTagMCXSEEQProfileReq.MarketType = iMarketType;
                                            objTagMCXSEEQProfileReq.Series = new byte[3];
                                            // Series is again a three-byte zeroed field, with the
                                            // same rule that a longer series makes BlockCopy
                                            // throw.
                                            Buffer.BlockCopy(objMCXSESeries, 0, objTagMCXSEEQProfileReq.Series, 0, objMCXSESeries.Length);
                                            MCXSEEQInstruments.Add(objTagMCXSEEQProfileReq);
                                            break;
                                        }
                                    case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_INDEXRECORD:
                                        {
                                            int nFTCode1 = Convert.ToInt32(nTkn[2]);
                                            // The MCX SE index record reads only token 2 and is
                                            // queued for ProcessMCXSEIndicesBCastRequest in the
                                            // dispatch pass.
                                            if (-1 == this.ProcessMCXSEEQIndexRecord(f_objFrmPivotPointCalculator, nFTCode1))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessMCXSEEQIndexRecord() Failed.", 1);
                                                return -1;
                                            }

                                            objIndicesSegment = new CIndicesSegment();
                                            objIndicesSegment.m_nSegmentId = nSegmentID;
                                            objIndicesSegment.m_nInstrumentType = nInstrumentType;
                                            objIndicesSegment.m_nNoOfRecords = 1;
                                            objIndicesSegment.m_nFTCode = nFTCode1;
                                            MCXSEIndicesvector.Add(objIndicesSegment);
                                            break;
                                        }
                                }
                                break;
                            }
                        case (int)enmInstrumentType_MCXSE.MCXSE_DER_V:
                            {

                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_MCX_SE, (int)enmInstrumentType_MCXSE.MCXSE_DER_V) == 0)
                                    return 0;

                                // DER V tokens are 2 FT code, 3 underlying identifier, 4 option
                                // type, 5 expiry, 6 strike. Every expiry is checked here,
                                // including 0, unlike the MCX SE FAO and IRD cases.
                                int nFTCode = Convert.ToInt32(nTkn[2]);
                                

                                CTickerPlantMCXSEDERScripInfo objTagMCXSEDERScripInfo = new CTickerPlantMCXSEDERScripInfo();
                                byte[] OptionType = new byte[3];
                                OptionType = System.Text.Encoding.ASCII.GetBytes(nTkn[4]);

                                Int32 Strike = Convert.ToInt32(nTkn[6]);
                                Int32 Expiry = Convert.ToInt32(nTkn[5]);
                                Int32 IdentifierOfTheUnderlying = Convert.ToInt32(nTkn[3]);

                                // The lookup is passed null as its third argument. It runs before
                                // the expiry check, so an unknown contract fails before its date
                                // is looked at.
                                if (-1 == m_objMCXSEDataInfo.GetMCXSEDERScrip(nFTCode, IdentifierOfTheUnderlying, null, Expiry, Strike, OptionType, ref objTagMCXSEDERScripInfo ))
                                {
                                    CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "ProcessPivotPointCalculatorInfo()", "GetMCXSEDERScrip() Failed.", 1);
                                    return -1;
                                }

                                if (-1 == CCommonFunctions.CheckForExpiry((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_MCX_SE, m_nTimeStamp, Expiry, ref nExpired))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for MCXSE  Failed.", 1);
                                    return -1;
                                }

                                if (nExpired == 0) // check for Expiry. 
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for MCXSE DERV Failed.", 1);
                                    return -1;
                                }

                                if (-1 == this.ProcessMCXSEDERTouchlineScrip(f_objFrmPivotPointCalculator, nFTCode, IdentifierOfTheUnderlying, Expiry, Strike, OptionType, 0, nInstrumentType))
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessMCXSEDERTouchlineScrip() Failed.", 1);
                                    return -1;
                                }

                                
                                objTagMCXSEDERProfileReq = new tagInfoFeedMCXSEDERVProfileReq();

                                objTagMCXSEDERProfileReq.FTCode = nFTCode;
                                objTagMCXSEDERProfileReq.ExpiryDate = Expiry;
                                objTagMCXSEDERProfileReq.StrikePrice = Strike;
                                // The underlying identifier from token 3 is stored as
                                // UnderlyingUniqueIdentifier. The option type is copied into a
                                // three-byte field under the same length rule as the other MCX SE
                                // requests.
                                objTagMCXSEDERProfileReq.UnderlyingUniqueIdentifier = IdentifierOfTheUnderlying;

                                objTagMCXSEDERProfileReq.OptionType = new byte[3];
                                

                                Buffer.BlockCopy(OptionType, 0, objTagMCXSEDERProfileReq.OptionType, 0, OptionType.Length);
                                

                                MCXSEDERInstruments.Add(objTagMCXSEDERProfileReq);
                                break;
                            }
                    }
                break;

                case (int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_MCX_COMM:
                    switch (nInstrumentType)
                    {

                        case (int)enmInstrumentType_MCX.MCX_FAO:
                            // The scrip-info object is created before the privilege check, so a
                            // denied request still allocates it and then returns 0.
                            CTickerPlantMCXScripInfo objLorvaDexMCXScripInfo = new CTickerPlantMCXScripInfo();
                            //if user does not have the rights of MCX FAO.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_MCX_COMM, (int)enmInstrumentType_MCX.MCX_FAO) == 0)
                                return 0;

                            switch (f_nMessageType)
                            {
                                case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_SCRIPINFO:
                                    // MCX FAO tokens are 3 underlying identifier, 4 expiry, 5
                                    // strike, 6 option type. The MCX SE branches read expiry and
                                    // option type from swapped positions.
                                    int nFTCode = Convert.ToInt32(nTkn[2]);
                                    int nUnderlyingUniqueIdentifier = Convert.ToInt32(nTkn[3]);
                                    int nExpiry = Convert.ToInt32(nTkn[4]);
                                    int nStrike = Convert.ToInt32(nTkn[5]);
                                    byte[] arrOptionType = System.Text.Encoding.ASCII.GetBytes(nTkn[6]);

                                    // Only a strike of 0 goes on to lookup, expiry check,
                                    // touchline and queuing. For a strike token "0" the request is
                                    // processed. For "1500" the case breaks with nothing queued
                                    // and the call returns 0.
                                    if (nStrike == 0)
                                    {
                                        if (-1 == m_objMCXDataInfo.GetMCXFAOScripInfo(nFTCode, nUnderlyingUniqueIdentifier, arrOptionType, nExpiry, nStrike, ref objLorvaDexMCXScripInfo))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " GetMCXFAOScripInfo() Failed.", 1);
                                            return -1;
                                        }

                                        if (-1 == CCommonFunctions.CheckForExpiry((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_MCX_COMM, m_nTimeStamp, nExpiry, ref nExpired))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", 1);
                                            return -1;
                                        }

                                        if (nExpired == 0) // check for Expiry. 
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", 1);
                                            return -1;
                                        }

                                        // This call passes an empty string as the final argument.
                                        // All contract fields come from the key tokens, not from
                                        // the looked-up scrip info.
                                        if (-1 == this.ProcessMCXFAOTouchlineScrip(f_objFrmPivotPointCalculator, nFTCode, nUnderlyingUniqueIdentifier, nExpiry, nStrike, arrOptionType, 0, ""))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessMCXFAOTouchlineScrip() Failed.", 1);
                                            return -1;
                                        }

                                        objTagMCXFAOProfileReq = new tagInfoFeedMCXFAOProfileReq();
                                        objTagMCXFAOProfileReq.FTCode = nFTCode;
                                        objTagMCXFAOProfileReq.IdentifierOfTheUnderlying = nUnderlyingUniqueIdentifier;
                                        objTagMCXFAOProfileReq.MCXContractExpiry = nExpiry;
                                        // MCXOptionType takes the array from GetBytes directly
                                        // rather than a fixed-size copy, so no length limit
                                        // applies at this point.
                                        objTagMCXFAOProfileReq.MCXOptionType = arrOptionType;
                                        objTagMCXFAOProfileReq.MCXStrikePrice = nStrike;

                                        MCXInstruments.Add(objTagMCXFAOProfileReq);
                                    }
                                    break;
                                case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_INDEXRECORD:
                                    int nFTCode1;
                                    //as indices are immediately TL also.
                                    nFTCode1 = Convert.ToInt32(nTkn[2]);
                                    // The MCX index path needs only the MCX FAO privilege checked
                                    // above. Its segment goes to ProcessMCXFAOIndexBCastRequest in
                                    // the dispatch pass.
                                    if (-1 == this.ProcessMCXFAOIndexRecord(f_objFrmPivotPointCalculator, nFTCode1))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessMCXFAOIndexRecord() Failed.", 1);
                                        return -1;
                                    }

                                    objIndicesSegment = new CIndicesSegment();
                                    objIndicesSegment.m_nSegmentId = nSegmentID;
                                    objIndicesSegment.m_nInstrumentType = nInstrumentType;
                                    objIndicesSegment.m_nNoOfRecords = 1;
                                    objIndicesSegment.m_nFTCode = nFTCode1;
                                    MCXFAOInstruments_Indices.Add(objIndicesSegment);
                                    break;
                            }
                            break;

                    }
                    break;
                
                case (int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_NCDEX_COMM:
                    // The NCDEX scrip-info object is created before the instrument switch, so it
                    // is allocated even when the instrument type matches no case.
                    CTickerPlantNCDEXScripInfo objLorvaDexNCDEXScripInfo = new CTickerPlantNCDEXScripInfo();
                    switch (nInstrumentType)
                    {
                        case (int)enmInstrumentType_NCDEX.NCDEX_FAO:
                            //if user does not have the rights of NCDEX FAO and Indices.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_NCDEX_COMM, (int)enmInstrumentType_NCDEX.NCDEX_FAO) == 0)
                                return 0;

                            switch (f_nMessageType)
                            {

                                case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_SCRIPINFO:
                                    int nFTCode;
                                    // NCDEX tokens are 3 instrument, 4 expiry, 5 strike, 6 option
                                    // type and 8 symbol; token 7 is not read. The key therefore
                                    // needs at least nine tokens.
                                    nFTCode = Convert.ToInt32(nTkn[2]);
                                    byte[] btInstrument = System.Text.Encoding.ASCII.GetBytes(nTkn[3]);
                                    int ulngExpiryDate = Convert.ToInt32(nTkn[4]);
                                    int nStrikePrice = Convert.ToInt32(nTkn[5]);
                                    byte[] btOptionType = System.Text.Encoding.ASCII.GetBytes(nTkn[6]);
                                    byte[] btSymbol = System.Text.Encoding.ASCII.GetBytes(nTkn[8]);


                                    if (-1 == m_objNCDEXDataInfo.GetNCDEXFAOScripInfo(nFTCode, btInstrument, ulngExpiryDate, nStrikePrice, btOptionType, btSymbol, ref objLorvaDexNCDEXScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " GetNCDEXFAOScripInfo() Failed.", 1);
                                        return -1;
                                    }


                                    // Every NCDEX expiry is checked, including 0. Only scrip-info
                                    // messages are handled, so an index-record message for NCDEX
                                    // queues nothing and returns 0.
                                    if (-1 == CCommonFunctions.CheckForExpiry((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_NCDEX_COMM, m_nTimeStamp, ulngExpiryDate, ref nExpired))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for NCDEX FAO Failed.", 1);
                                        return -1;
                                    }

                                    if (nExpired == 0) // check for Expiry. 
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for NCDEX FAO Failed.", 1);
                                        return -1;
                                    }

                                    // The NCDEX market type comes from NCDEX_MARKET_TYPE_N cast to
                                    // int, rather than the 'N' byte used by NSE and NCX. The same
                                    // value is stored in the request's MarketType.
                                    if (-1 == this.ProcessNCDEXFAOTouchlineScrip(f_objFrmPivotPointCalculator, nFTCode, btInstrument, ulngExpiryDate, nStrikePrice, btOptionType, (int)enmMarketTypeCode.NCDEX_MARKET_TYPE_N, btSymbol, 0))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessNCDEXFAOTouchlineScrip() Failed.", 1);
                                        return -1;
                                    }

                                    objTagNCDEXFAOProfileReq = new tagInfoFeedNCDEXFAOProfileReq();
                                    objTagNCDEXFAOProfileReq.ExpiryDate = ulngExpiryDate;
                                    objTagNCDEXFAOProfileReq.FTCode = nFTCode;
                                    // Instrument, OptionType and Symbol hold the arrays from
                                    // GetBytes directly, so their lengths follow the key tokens
                                    // with no fixed-size copy.
                                    objTagNCDEXFAOProfileReq.Instrument = btInstrument;
                                    objTagNCDEXFAOProfileReq.MarketType = (int)enmMarketTypeCode.NCDEX_MARKET_TYPE_N;
                                    objTagNCDEXFAOProfileReq.OptionType = btOptionType;
                                    objTagNCDEXFAOProfileReq.StrikePrice = nStrikePrice;
                                    objTagNCDEXFAOProfileReq.Symbol = btSymbol;

                                    NCDEXFAOInstruments.Add(objTagNCDEXFAOProfileReq);

                                    break;
                            }
                            break;
                    }
                    break;

                case (int)enmSegmentInstrumentTypeCode.PIVOTPOINT_CURR_INTL_FOREX:
                    CTickerPlantIntlFOREXScripInfo objLorvaDexFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
                    switch (nInstrumentType)
                    {
                        case (int)enmInstrumentType_IntlFOREX.INTL_FOREX_SPOT:

                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_CURR_INTL_FOREX, (int)enmInstrumentType_IntlFOREX.INTL_FOREX_SPOT) == 0)
                                return 0;

                            // International FOREX spot uses tokens 2, the FT code, and 3, the
                            // exchange symbol. This branch has no message-type switch and no
                            // expiry check.
                            int nFTCode = Convert.ToInt32(nTkn[2]);

                            byte[] btExchangeSymbol = new byte[21];
                            btExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(nTkn[3]);


                            // The scrip-info object is passed by value here, not by ref. A -1 from
                            // the lookup returns -1 without a log entry.
                            if (-1 == m_objIntlFOREXDataInfo.GetIntlFOREXSpotScripInfo(nFTCode, btExchangeSymbol, objLorvaDexFOREXScripInfo))
                                return -1;


                            if (-1 == this.ProcessIntlFOREXSpotTouchlineScrip(f_objFrmPivotPointCalculator, nFTCode, btExchangeSymbol))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessIntlFOREXSpotTouchlineScrip() Failed.", 1);
                                return -1;
                            }

                            objTagIntlFOREXSpotProfileReq = new tagInfoFeedIntlFOREXSpotProfileReq();
                            // ExchangeSymbol is a zeroed 21-byte field. A symbol token of more
                            // than 21 ASCII bytes makes BlockCopy throw ArgumentException, and
                            // shorter ones are zero-padded.
                            objTagIntlFOREXSpotProfileReq.ExchangeSymbol = new byte[21];
                            objTagIntlFOREXSpotProfileReq.FTCode = nFTCode;
                            Buffer.BlockCopy(btExchangeSymbol, 0, objTagIntlFOREXSpotProfileReq.ExchangeSymbol, 0, btExchangeSymbol.Length);
                            objForexInstruments.Add(objTagIntlFOREXSpotProfileReq);
                            break;
                    }
                    break;

                case (int)enmSegmentInstrumentTypeCode.PIVOTPOINT_CURR_TPCONT_FOREX:
                    CTickerPlantTPContributorsFOREXScripInfo objLorvaDexTPContributorsFOREXScripInfo = new CTickerPlantTPContributorsFOREXScripInfo();
                    switch (nInstrumentType)
                    {
                        case (int)enmInstrumentType_TPContributorsFOREX.TP_CONTRIBUTORS_FOREX_SPOT:

                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_CURR_TPCONT_FOREX, (int)enmInstrumentType_TPContributorsFOREX.TP_CONTRIBUTORS_FOREX_SPOT) == 0)
                                return 0;

                            // Contributor FOREX spot follows the same steps as international FOREX
                            // spot, keyed by FT code and a composite symbol from token 3.
                            int nFTCode = Convert.ToInt32(nTkn[2]);

                            byte[] btCompositeSymbol = new byte[41];
                            btCompositeSymbol = System.Text.Encoding.ASCII.GetBytes(nTkn[3]);


                            if (-1 == m_objTPContributorsDataInfo.GetTPContributorsSpotScripInfo(nFTCode, btCompositeSymbol, objLorvaDexTPContributorsFOREXScripInfo))
                                return -1;

                            if (-1 == this.ProcessTPContributorFOREXSpotTouchlineScrip(f_objFrmPivotPointCalculator, nFTCode, btCompositeSymbol))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessTPContributorFOREXSpotTouchlineScrip() Failed.", 1);
                                return -1;
                            }

                            objTagTPContributorsFOREXSpotProfileReq = new tagInfoFeedTPContributorsFOREXSpotProfileReq();
                            // CompositeSymbol is a zeroed 41-byte field. A longer composite symbol
                            // makes BlockCopy throw ArgumentException.
                            objTagTPContributorsFOREXSpotProfileReq.CompositeSymbol = new byte[41];
                            objTagTPContributorsFOREXSpotProfileReq.FTCode = nFTCode;
                            Buffer.BlockCopy(btCompositeSymbol, 0, objTagTPContributorsFOREXSpotProfileReq.CompositeSymbol, 0, btCompositeSymbol.Length);
                            TPContributorsFOREXInstruments.Add(objTagTPContributorsFOREXSpotProfileReq);
                            break;
                    }
                    break;

                case (int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_SMX_COMM:
                    CTickerPlantSMXScripInfo objLorvaDexSMXScripInfo = new CTickerPlantSMXScripInfo();

                    switch (nInstrumentType)
                    {
                        case (int)enmInstrumentType_SMX.SMX_FAO:
                            //if user does not have the rights of SMX FAO and Indices.
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_SMX_COMM, (int)enmInstrumentType_SMX.SMX_FAO) == 0)
                                return 0;

                            switch (f_nMessageType)
                            {
                                case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_SCRIPINFO:

                                    // SMX tokens follow the MCX FAO order: 3 underlying
                                    // identifier, 4 expiry, 5 strike, 6 option type.
                                    int nFTCode = Convert.ToInt32(nTkn[2]);
                                    int nUnderlyingUniqueIdentifier = Convert.ToInt32(nTkn[3]);
                                    int nExpiry = Convert.ToInt32(nTkn[4]);
                                    int nStrike = Convert.ToInt32(nTkn[5]);
                                    byte[] arrOptionType = System.Text.Encoding.ASCII.GetBytes(nTkn[6]);

                                    if (-1 == m_objSMXDataInfo.GetSMXFAOScripInfo(nFTCode, nUnderlyingUniqueIdentifier, nExpiry, nStrike, arrOptionType, objLorvaDexSMXScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " GetSMXFAOScripInfo() Failed.", 1);
                                        return -1;
                                    }

                                    // Only a non-zero expiry from the key is checked; a zero
                                    // expiry is accepted without asking CheckForExpiry.
                                    if (nExpiry != 0)
                                    {
                                        if (-1 == CCommonFunctions.CheckForExpiry((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_SMX_COMM, m_nTimeStamp, nExpiry, ref nExpired))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for SMX FAO Failed.", 1);
                                            return -1;
                                        }
                                        if (nExpired == 0) // check for Expiry. 
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", 1);
                                            return -1;
                                        }
                                    }

                                    // The touchline call reads underlying, expiry, strike and
                                    // option type from the detail the lookup filled in, not from
                                    // the key tokens. The request built below uses the same detail
                                    // fields, so both agree with the stored scrip even if the key
                                    // differs.
                                    if (-1 == this.ProcessSMXFAOTouchlineScrip(f_objFrmPivotPointCalculator, nFTCode, objLorvaDexSMXScripInfo.m_objSMXFAOScripDetail.m_nUnderlyingUniqueIdentifier, objLorvaDexSMXScripInfo.m_objSMXFAOScripDetail.m_nContractExpiry, objLorvaDexSMXScripInfo.m_objSMXFAOScripDetail.m_nStrikePrice, objLorvaDexSMXScripInfo.m_objSMXFAOScripDetail.m_btOptionType, 0))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessSMXFAOTouchlineScrip() Failed.", 1);
                                        return -1;
                                    }

                                    objTagSMXFAOrofileReq = new tagInfoFeedSMXFAOProfileReq();
                                    objTagSMXFAOrofileReq.FTCode = nFTCode;
                                    objTagSMXFAOrofileReq.IdentifierOfTheUnderlying = objLorvaDexSMXScripInfo.m_objSMXFAOScripDetail.m_nUnderlyingUniqueIdentifier;
                                    objTagSMXFAOrofileReq.ExpiryDate = objLorvaDexSMXScripInfo.m_objSMXFAOScripDetail.m_nContractExpiry;
                                    objTagSMXFAOrofileReq.OptionType = objLorvaDexSMXScripInfo.m_objSMXFAOScripDetail.m_btOptionType;
                                    objTagSMXFAOrofileReq.StrikePrice = objLorvaDexSMXScripInfo.m_objSMXFAOScripDetail.m_nStrikePrice;
                                    SMXInstruments.Add(objTagSMXFAOrofileReq);
                                    break;
                            }
                            break;
                    
                    }
                break;

                case (int)enmSegmentInstrumentTypeCode.LIFFE:
                    switch (nInstrumentType)
                    {
                        case (int)enmInstrumentType_LIFFE.LIFFE_FAO:
                            {
                                // The LIFFE privilege is checked inside the scrip-info case. Any
                                // other message type reaches the default break and returns 0
                                // without a privilege check.
                                switch (f_nMessageType)
                                {
                                    case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_SCRIPINFO:
                                        {
                                            //if user does not have the rights of LIFFE
                                            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.LIFFE, (int)enmInstrumentType_LIFFE.LIFFE_FAO))
                                                return 0;

                                            CTickerPlantLIFFEScripInfo objLorvaDexLIFFEScripInfo = new CTickerPlantLIFFEScripInfo();

                                            // LIFFE reads only token 2, the FT code, and token 3,
                                            // the exchange symbol. The lookup fills
                                            // objLorvaDexLIFFEScripInfo by ref.
                                            int FTCode = Convert.ToInt32(nTkn[2]);
                                            byte[] ExchangeSymbol = System.Text.Encoding.ASCII.GetBytes(nTkn[3]);

                                            if (-1 == m_objLIFFEDataInfo.GetLIFFEFAOScripInfo(FTCode, ExchangeSymbol, ref objLorvaDexLIFFEScripInfo))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " GetLIFFEFAOScripInfo() Failed.", 1);
                                                return -1;
                                            }

                                            // The expiry comes from the looked-up detail because
                                            // the key does not carry one. A stored expiry of 0
                                            // skips the check.
                                            int iExpiryDate = objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nExpiryDate;
                                            if (0 != iExpiryDate)
                                            {
                                                if (-1 == CCommonFunctions.CheckForExpiry((int)enmSegmentInstrumentTypeCode.LIFFE, m_nTimeStamp, iExpiryDate, ref nExpired))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for LIFFE FAO Failed.", 1);
                                                    return -1;
                                                }
                                                if (0 == nExpired)
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for LIFFE FAO Failed.", 1);
                                                    return -1;
                                                }
                                            }

                                            // The exchange symbol passed to the touchline call and
                                            // stored in the request is the one from the lookup
                                            // detail, not the key's token 3.
                                            if (-1 == this.ProcessLIFFEFAOTouchlineScrip(f_objFrmPivotPointCalculator, FTCode, objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btExchangeSymbol, 0))
                                            {
                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessLIFFEFAOTouchlineScrip() Failed.", 1);
                                                return -1;
                                            }

                                            objTagLIFFFProfileReq = new tagInfoFeedLIFFEProfileReq();
                                            objTagLIFFFProfileReq.FTCode = FTCode;
                                            objTagLIFFFProfileReq.ExchangeSymbol = objLorvaDexLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btExchangeSymbol;
                                            LIFFEInstruments1.Add(objTagLIFFFProfileReq);


                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    break;

                case (int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_DGCX_COMM:
                    // Both DGCX scrip-info objects are created before the instrument switch, and
                    // each case uses only its own.
                    CTickerPlantDGCXScripInfo objLorvaDexDGCXScripInfo = new CTickerPlantDGCXScripInfo();
                    CTickerPlantDGCXFNOScripInfo objLorvaDexDGCXFNOScripInfo = new CTickerPlantDGCXFNOScripInfo();
                    switch (nInstrumentType)
                    {
                        case (int)enmInstrumentType_DGCX .DGCX_FAO:
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_DGCX_COMM, (int)enmInstrumentType_DGCX.DGCX_FAO) == 0)
                                return 0;

                            switch (f_nMessageType)
                            {
                                case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_SCRIPINFO:
                                    int nFTCode = Convert.ToInt32(nTkn[2]);
                                    int nUnderlyingUniqueIdentifier = Convert.ToInt32(nTkn[3]);
                                    int nExpiry = Convert.ToInt32(nTkn[4]);
                                    int nStrike = Convert.ToInt32(nTkn[5]);
                                    byte[] arrOptionType = System.Text.Encoding.ASCII.GetBytes(nTkn[6]);
                                    
                                    if (-1 == m_objDGCXDataInfo.GetDGCXFAOScripInfo(nFTCode, nUnderlyingUniqueIdentifier, nExpiry, nStrike, arrOptionType, objLorvaDexDGCXScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " GetDGCXFAOScripInfo() Failed.", 1);
                                        return -1;
                                    }


                                    // DGCX FAO checks only a non-zero key expiry. The touchline
                                    // call and the request then use the detail fields from the
                                    // lookup, as SMX does.
                                    if (nExpiry != 0)
                                    {
                                        if (-1 == CCommonFunctions.CheckForExpiry((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_DGCX_COMM, m_nTimeStamp, nExpiry, ref nExpired))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for DGCX FAO Failed.", 1);
                                            return -1;
                                        }
                                        if (0 == nExpired)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for DGCX FAO Failed.", 1);
                                            return -1;
                                        }
                                    }
                                    
                                    if (-1 == this.ProcessDGCXFAOTouchlineScrip(f_objFrmPivotPointCalculator, nFTCode, objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nUnderlyingUniqueIdentifier, objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate, objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nStrikePrice, objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btOptionType, 0))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessDGCXFAOTouchlineScrip() Failed.", 1);
                                        return -1;
                                    }

                                    objTagDGCXFAOProfileReq = new tagInfoFeedDGCXFAOProfileReq();
                                    objTagDGCXFAOProfileReq.FTCode = nFTCode;
                                    objTagDGCXFAOProfileReq.IdentifierOfTheUnderlying = objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nUnderlyingUniqueIdentifier;
                                    objTagDGCXFAOProfileReq.ExpiryDate = objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nExpiryDate;
                                    objTagDGCXFAOProfileReq.OptionType = objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btOptionType;
                                    objTagDGCXFAOProfileReq.StrikePrice = objLorvaDexDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nStrikePrice;
                                    DGCXFAOInstruments.Add(objTagDGCXFAOProfileReq);
                                    break;

                            }
                            break;
                        
                        case (int)enmInstrumentType_DGCX .DGCX_FNO:
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_DGCX_COMM, (int)enmInstrumentType_DGCX.DGCX_FNO) == 0)
                                return 0;

                            switch (f_nMessageType)
                            {
                                case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_SCRIPINFO:
                                    // DGCX FNO tokens are 2 FT code, 3 unique identifier and 4
                                    // symbol, both of the last two as ASCII bytes. No expiry is
                                    // read from the key.
                                    int nFTCode = Convert.ToInt32(nTkn[2]);
                                    byte[] arrtUniqueIdentifier = System.Text.Encoding.ASCII.GetBytes(nTkn[3]);
                                    byte[] arrSymbol = System.Text.Encoding.ASCII.GetBytes(nTkn[4]);
                                    
                                    if (-1 == m_objDGCXDataInfo.GetDGCXFNOScripInfo(nFTCode, arrtUniqueIdentifier, arrSymbol, objLorvaDexDGCXFNOScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " GetDGCXFNOScripInfo() Failed.", 1);
                                        return -1;
                                    }

                                    // The FNO expiry comes from the lookup detail, and a value of
                                    // 0 skips the check.
                                    int nExpiryDate = objLorvaDexDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate;
                                    if (0 != nExpiryDate)
                                    {
                                        if (-1 == CCommonFunctions.CheckForExpiry((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_DGCX_COMM, m_nTimeStamp, nExpiryDate, ref nExpired))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for DGCX FNO Failed.", 1);
                                            return -1;
                                        }
                                        if (0 == nExpired)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for DGCX FNO Failed.", 1);
                                            return -1;
                                        }
                                    }

                                    if (-1 == this.ProcessDGCXFNOTouchlineScrip(f_objFrmPivotPointCalculator, nFTCode, objLorvaDexDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUniqueIdentifier, objLorvaDexDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSymbol, 0))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessDGCXFAOTouchlineScrip() Failed.", 1);
                                        return -1;
                                    }

                                    // The FNO request stores the unique identifier and symbol from
                                    // the lookup detail rather than the key tokens.
                                    objTagDGCXFNOProfileReq = new tagInfoFeedDGCXFNOProfileReq();
                                    objTagDGCXFNOProfileReq.FTCode = nFTCode;
                                    objTagDGCXFNOProfileReq.UniqueIdentifier = objLorvaDexDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btUniqueIdentifier;
                                    objTagDGCXFNOProfileReq.Symbol = objLorvaDexDGCXFNOScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_btSymbol;
                                    DGCXFNOInstruments.Add(objTagDGCXFNOProfileReq);
                                    break;

                            }
                            break;
                    }
                    break;

                case (int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_GBOT_COMM:
                    switch (nInstrumentType)
                    {
                        case (int)enmInstrumentType_GBOT.GBOT_FAO:
                            //if user does not have the rights of GBOT FAO 
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_GBOT_COMM, (int)enmInstrumentType_GBOT.GBOT_FAO) == 0)
                                return 0;

                            // The GBOT branch reads the same token positions as MCX FAO: 3
                            // underlying, 4 expiry, 5 strike, 6 option type. Only a non-zero key
                            // expiry is checked.
                            CTickerPlantGBOTScripInfo objLorvaDexGBOTScripInfo = new CTickerPlantGBOTScripInfo();
                            switch (f_nMessageType)
                            {
                                case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_SCRIPINFO:
                                    int nFTCode = Convert.ToInt32(nTkn[2]);
                                    int nUnderlyingUniqueIdentifier = Convert.ToInt32(nTkn[3]);
                                    int nExpiry = Convert.ToInt32(nTkn[4]);
                                    int nStrike = Convert.ToInt32(nTkn[5]);
                                    byte[] arrOptionType = System.Text.Encoding.ASCII.GetBytes(nTkn[6]);

                                    // The lookup fills objLorvaDexGBOTScripInfo. Its detail fields,
                                    // not the key tokens, drive the subscription and the profile
                                    // below.
                                    if (-1 == m_objGBOTDataInfo.GetGBOTFAOScripInfo(nFTCode, nUnderlyingUniqueIdentifier,nExpiry,nStrike,arrOptionType, objLorvaDexGBOTScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " GetGBOTFAOScripInfo() Failed.", 1);
                                        return -1;
                                    }

                                    if (nExpiry != 0)
                                    {
                                        if (-1 == CCommonFunctions.CheckForExpiry((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_GBOT_COMM, m_nTimeStamp, nExpiry, ref nExpired))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for GBOT FAO Failed.", 1);
                                            return -1;
                                        }
                                        if (0 == nExpired)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", 1);
                                            return -1;
                                        }
                                    }

                                    if (-1 == this.ProcessGBOTFAOTouchlineScrip(f_objFrmPivotPointCalculator, nFTCode, objLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_nUnderlyingUniqueIdentifier, objLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_nContractExpiry, objLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_nStrikePrice, objLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_btOptionType, 0))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessGBOTFAOTouchlineScrip() Failed.", 1);
                                        return -1;
                                    }

                                    objTagGBOTFAOProfileReq = new tagInfoFeedGBOTFAOProfileReq();
                                    objTagGBOTFAOProfileReq.FTCode = nFTCode;
                                    objTagGBOTFAOProfileReq.IdentifierOfTheUnderlying = objLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_nUnderlyingUniqueIdentifier;
                                    objTagGBOTFAOProfileReq.ExpiryDate = objLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_nContractExpiry;
                                    objTagGBOTFAOProfileReq.OptionType = objLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_btOptionType;
                                    objTagGBOTFAOProfileReq.StrikePrice = objLorvaDexGBOTScripInfo.m_objGBOTFAOScripDetail.m_nStrikePrice;
                                    GBOTFAOInstruments1.Add(objTagGBOTFAOProfileReq);
                                    break;
                                case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_INDEXRECORD: 
                                    int nFTCode1;
                                    //as indices are immediately TL also.
                                    nFTCode1 = Convert.ToInt32(nTkn[2]);
                                    // The GBOT index path reads only token 2 and needs only the
                                    // GBOT FAO privilege. Its segment is sent by
                                    // ProcessGBOTFAOIndexBCastRequest.
                                    if (-1 == this.ProcessGBOTFAOIndexRecord(f_objFrmPivotPointCalculator, nFTCode1))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessGBOTFAOIndexRecord() Failed.", 1);
                                        return -1;
                                    }

                                    objIndicesSegment = new CIndicesSegment();
                                    objIndicesSegment.m_nSegmentId = nSegmentID;
                                    objIndicesSegment.m_nInstrumentType = nInstrumentType;
                                    objIndicesSegment.m_nNoOfRecords = 1;
                                    objIndicesSegment.m_nFTCode = nFTCode1;
                                    GBOTInstruments_Indices.Add(objIndicesSegment);
                                    break;
                            }
                            break;

                    }
                    break;

                case (int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_BFX_COMM:
                    CTickerPlantBFXScripInfo objLorvaDexBFXScripInfo = new CTickerPlantBFXScripInfo();
                    switch (nInstrumentType)
                    {
                        case (int)enmInstrumentType_BFX.BFX_FAO:
                            //if user does not have the rights of BFX FAO 
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_BFX_COMM, (int)enmInstrumentType_BFX.BFX_FAO) == 0)
                                return 0;

                            switch (f_nMessageType)
                            {
                                case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_SCRIPINFO:
                                    int nFTCode = Convert.ToInt32(nTkn[2]);
                                    int nUnderlyingUniqueIdentifier = Convert.ToInt32(nTkn[3]);
                                    int nExpiry = Convert.ToInt32(nTkn[4]);
                                    int nStrike = Convert.ToInt32(nTkn[5]);
                                    byte[] arrOptionType = System.Text.Encoding.ASCII.GetBytes(nTkn[6]);

                                    // BFX follows the GBOT pattern: lookup with the key fields,
                                    // expiry check when the key expiry is non-zero, then touchline
                                    // call and request built from the lookup detail.
                                    if (-1 == m_objBFXDataInfo.GetBFXFAOScripInfo(nFTCode, nUnderlyingUniqueIdentifier, nExpiry, nStrike, arrOptionType, objLorvaDexBFXScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " GetBFXFAOScripInfo() Failed.", 1);
                                        return -1;
                                    }

                                    if (nExpiry != 0)
                                    {
                                        if (-1 == CCommonFunctions.CheckForExpiry((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_BFX_COMM, m_nTimeStamp, nExpiry, ref nExpired))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for BFX FAO Failed.", 1);
                                            return -1;
                                        }
                                        if (0 == nExpired)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", 1);
                                            return -1;
                                        }
                                    }

                                    if (-1 == this.ProcessBFXFAOTouchlineScrip(f_objFrmPivotPointCalculator, nFTCode, objLorvaDexBFXScripInfo.m_objBFXFAOScripDetail.m_nUnderlyingUniqueIdentifier, objLorvaDexBFXScripInfo.m_objBFXFAOScripDetail.m_nContractExpiry, objLorvaDexBFXScripInfo.m_objBFXFAOScripDetail.m_nStrikePrice, objLorvaDexBFXScripInfo.m_objBFXFAOScripDetail.m_btOptionType, 0))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessBFXFAOTouchlineScrip() Failed.", 1);
                                        return -1;
                                    }

                                    objTagBFXFAOProfileReq = new tagInfoFeedBFXFAOProfileReq();
                                    objTagBFXFAOProfileReq.FTCode = nFTCode;
                                    objTagBFXFAOProfileReq.IdentifierOfTheUnderlying = objLorvaDexBFXScripInfo.m_objBFXFAOScripDetail.m_nUnderlyingUniqueIdentifier;
                                    objTagBFXFAOProfileReq.ExpiryDate = objLorvaDexBFXScripInfo.m_objBFXFAOScripDetail.m_nContractExpiry;
                                    objTagBFXFAOProfileReq.OptionType = objLorvaDexBFXScripInfo.m_objBFXFAOScripDetail.m_btOptionType;
                                    objTagBFXFAOProfileReq.StrikePrice = objLorvaDexBFXScripInfo.m_objBFXFAOScripDetail.m_nStrikePrice;
                                    BFXFAOInstruments1.Add(objTagBFXFAOProfileReq);
                                    break;
                                case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_INDEXRECORD:
                                    int nFTCode1;
                                    //as indices are immediately TL also.
                                    nFTCode1 = Convert.ToInt32(nTkn[2]);
                                    // The BFX index record is queued as a single-record
                                    // CIndicesSegment and sent by ProcessBFXFAOIndexBCastRequest.
                                    if (-1 == this.ProcessBFXFAOIndexRecord(f_objFrmPivotPointCalculator, nFTCode1))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessBFXFAOIndexRecord() Failed.", 1);
                                        return -1;
                                    }

                                    objIndicesSegment = new CIndicesSegment();
                                    objIndicesSegment.m_nSegmentId = nSegmentID;
                                    objIndicesSegment.m_nInstrumentType = nInstrumentType;
                                    objIndicesSegment.m_nNoOfRecords = 1;
                                    objIndicesSegment.m_nFTCode = nFTCode1;
                                    BFXFAOInstruments_Indices.Add(objIndicesSegment);
                                    break;
                            }
                            break;

                    }
                    break;

                case (int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_USE_COMM:
                    CTickerPlantBCXFAOScripInfo objLorvaDexBCXFAOScripInfo = new CTickerPlantBCXFAOScripInfo();
                    switch (nInstrumentType)
                    {
                        case (int)enmInstrumentType_USE.USE_FAO:
                            //if user does not have the rights of USE FAO  
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_USE_COMM, (int)enmInstrumentType_USE.USE_FAO) == 0)
                                return 0;

                            switch (f_nMessageType)
                            {
                                case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_SCRIPINFO:
                                    // USE tokens are 2 FT code, 3 asset token, 4 instrument type
                                    // name, 5 option type, 6 expiry, 7 strike and 8 symbol, so the
                                    // key needs nine tokens.
                                    int FTCode = Convert.ToInt32(nTkn[2]);
                                    int AssetToken = Convert.ToInt32(nTkn[3]);
                                    int ExpiryDate = Convert.ToInt32(nTkn[6]);
                                    int StrikePrice = Convert.ToInt32(nTkn[7]);
                                    byte[] Symbol = System.Text.Encoding.ASCII.GetBytes(nTkn[8]);
                                    byte[] OptionType = System.Text.Encoding.ASCII.GetBytes(nTkn[5]);
                                    byte[] InstrumentTypeName = System.Text.Encoding.ASCII.GetBytes(nTkn[4]);

                                    if (-1 == m_objBCXFAODataInfo.GetBCXFAOScripInfo(FTCode, AssetToken, Symbol, InstrumentTypeName, OptionType, ExpiryDate, StrikePrice, objLorvaDexBCXFAOScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " GetBCXFAOScripInfo() Failed.", 1);
                                        return -1;
                                    }

                                    // Only a non-zero key expiry is checked.
                                    if (ExpiryDate != 0)
                                    {
                                        if (-1 == CCommonFunctions.CheckForExpiry((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_USE_COMM, m_nTimeStamp, ExpiryDate, ref nExpired))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for USE FAO Failed.", 1);
                                            return -1;
                                        }
                                        if (0 == nExpired)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for USE FAO Failed.", 1);
                                            return -1;
                                        }
                                    }

                                    // The touchline call takes every contract field from the
                                    // lookup detail, plus the instrument type from the looked-up
                                    // message header rather than nInstrumentType from the key.
                                    if (-1 == this.ProcessBCXFAOTouchlineScrip(f_objFrmPivotPointCalculator, FTCode, objLorvaDexBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nAssetToken, objLorvaDexBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btOptionType, objLorvaDexBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btInstrumentTypeName, objLorvaDexBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btSymbol, objLorvaDexBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nExpiryDate, objLorvaDexBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nStrikePrice, 0, objLorvaDexBCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessBFXFAOTouchlineScrip() Failed.", 1);
                                        return -1;
                                    }

                                    // The request copies the lookup detail as well, storing its
                                    // byte arrays by reference without fixed-size copies.
                                    objTagBCXFAOProfileReq = new tagInfoFeedBCXFAOProfileReq();
                                    objTagBCXFAOProfileReq.FTCode = FTCode;
                                    objTagBCXFAOProfileReq.AssetToken = objLorvaDexBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nAssetToken;
                                    objTagBCXFAOProfileReq.ExpiryDate = objLorvaDexBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nExpiryDate;
                                    objTagBCXFAOProfileReq.OptionType = objLorvaDexBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btOptionType;
                                    objTagBCXFAOProfileReq.InstrumentTypeName = objLorvaDexBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btInstrumentTypeName;
                                    objTagBCXFAOProfileReq.StrikePrice = objLorvaDexBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_nStrikePrice;
                                    objTagBCXFAOProfileReq.Symbol = objLorvaDexBCXFAOScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btSymbol;
                                    BCXFAOInstruments.Add(objTagBCXFAOProfileReq);
                                    break;
                            }
                            break;
                    }

                    break;

                case (int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_NMCE_COMM:
                     // One BURSAMALAYSIA scrip-info object is shared by all four NMCE cases. Only
                     // one case runs per call, so the cases never overwrite each other's result.
                     CTickerPlantBURSAMALAYSIAScripInfo objLorvaDexBURSAMALAYSIAScripInfo = new CTickerPlantBURSAMALAYSIAScripInfo();

                    switch (nInstrumentType)
                    {
                        case (int)enmInstrumentType_NMCE.NMCE_COMMODITY_FAO:
                            //if user does not have the rights of NMCE COMMODITY 
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_NMCE_COMM, (int)enmInstrumentType_NMCE.NMCE_COMMODITY_FAO) == 0)
                                return 0;

                            switch (f_nMessageType)
                            {
                                case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_SCRIPINFO:
                                    // NMCE requests read only token 2, the FT code, and token 3,
                                    // the series, encoded as ASCII.
                                    int FTCode = Convert.ToInt32(nTkn[2]);
                                    string strSeries = nTkn[3];
                                    byte[] Series = System.Text.Encoding.ASCII.GetBytes(strSeries);

                                    if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOScripInfo(FTCode, Series, objLorvaDexBURSAMALAYSIAScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " GetMCXFAOScripInfo() Failed.", 1);
                                        return -1;
                                    }

                                    // The expiry comes from the lookup detail and is checked even
                                    // when it is 0. These four NMCE cases have no zero-skip,
                                    // unlike the other branches that read expiry from a lookup.
                                    int ExpiryDate = objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                                    
                                    if (-1 == CCommonFunctions.CheckForExpiry((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_NMCE_COMM, m_nTimeStamp, ExpiryDate, ref nExpired))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", 1);
                                        return -1;
                                    }
                                    if (0 == nExpired)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", 1);
                                        return -1;
                                    }

                                    if (-1 == this.ProcessBURSAMALAYSIACOMMODITYFAOTouchlineScrip(f_objFrmPivotPointCalculator, FTCode, Series, 0))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessBURSAMALAYSIACOMMODITYFAOTouchlineScrip() Failed.", 1);
                                        return -1;
                                    }

                                    // ExchangeSymbol holds the series array from the key directly.
                                    // Which list it goes into is all that tells the four NMCE
                                    // request kinds apart.
                                    objTagBURSAMALAYSIAProfileReq = new tagInfoFeedBURSAMALAYSIAProfileReq();
                                    objTagBURSAMALAYSIAProfileReq.FTCode = FTCode;
                                    objTagBURSAMALAYSIAProfileReq.ExchangeSymbol = Series;

                                    NMCECommodityFAOInstruments.Add(objTagBURSAMALAYSIAProfileReq);
                                    break;
                            }
                            break;

                        // The commodity spread case repeats the commodity FAO steps with its own
                        // privilege, lookup and touchline method, and its own list.
                        case (int)enmInstrumentType_NMCE.NMCE_COMMODITY_SPREAD:
                            //if user does not have the rights of NMCE COMMODITY 
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_NMCE_COMM, (int)enmInstrumentType_NMCE.NMCE_COMMODITY_SPREAD) == 0)
                                return 0;

                            switch (f_nMessageType)
                            {
                                case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_SCRIPINFO:
                                    int FTCode = Convert.ToInt32(nTkn[2]);
                                    string strSeries = nTkn[3];
                                    byte[] Series = System.Text.Encoding.ASCII.GetBytes(strSeries);

                                    if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADScripInfo(FTCode, Series, objLorvaDexBURSAMALAYSIAScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " GetMCXFAOScripInfo() Failed.", 1);
                                        return -1;
                                    }

                                    int ExpiryDate1 = objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;
                                    
                                    if (-1 == CCommonFunctions.CheckForExpiry((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_NMCE_COMM, m_nTimeStamp, ExpiryDate1, ref nExpired))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", 1);
                                        return -1;
                                    }
                                    if (0 == nExpired)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", 1);
                                        return -1;
                                    }

                                    if (-1 == this.ProcessBURSAMALAYSIACOMMODITYSPREADTouchlineScrip(f_objFrmPivotPointCalculator, FTCode, Series, 0))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessBURSAMALAYSIACOMMODITYFAOTouchlineScrip() Failed.", 1);
                                        return -1;
                                    }

                                    objTagBURSAMALAYSIAProfileReq = new tagInfoFeedBURSAMALAYSIAProfileReq();
                                    objTagBURSAMALAYSIAProfileReq.FTCode = FTCode;
                                    objTagBURSAMALAYSIAProfileReq.ExchangeSymbol = Series;

                                    NMCECommoditySPREADInstruments.Add(objTagBURSAMALAYSIAProfileReq);
                                    break;
                            }
                            break;

                        // The financial FAO case uses GetBURSAMALYSIAFINANCIALFAOScripInfo and
                        // ProcessBURSAMALAYSIAFINANCIALFAOTouchlineScrip. Its request goes to
                        // NMCEFinancialFAOInstruments.
                        case (int)enmInstrumentType_NMCE.NMCE_FINANCIAL_FAO:
                            //if user does not have the rights of NMCE COMMODITY 
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_NMCE_COMM, (int)enmInstrumentType_NMCE.NMCE_FINANCIAL_FAO) == 0)
                                return 0;

                            switch (f_nMessageType)
                            {
                                case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_SCRIPINFO:
                                    int FTCode = Convert.ToInt32(nTkn[2]);
                                    string strSeries = nTkn[3];
                                    byte[] Series = System.Text.Encoding.ASCII.GetBytes(strSeries);

                                    if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOScripInfo(FTCode, Series, objLorvaDexBURSAMALAYSIAScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " GetMCXFAOScripInfo() Failed.", 1);
                                        return -1;
                                    }

                                    int ExpiryDate1 = objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;

                                    if (-1 == CCommonFunctions.CheckForExpiry((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_NMCE_COMM, m_nTimeStamp, ExpiryDate1, ref nExpired))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", 1);
                                        return -1;
                                    }
                                    if (0 == nExpired)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", 1);
                                        return -1;
                                    }

                                    if (-1 == this.ProcessBURSAMALAYSIAFINANCIALFAOTouchlineScrip(f_objFrmPivotPointCalculator, FTCode, Series, 0))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessBURSAMALAYSIACOMMODITYFAOTouchlineScrip() Failed.", 1);
                                        return -1;
                                    }

                                    objTagBURSAMALAYSIAProfileReq = new tagInfoFeedBURSAMALAYSIAProfileReq();
                                    objTagBURSAMALAYSIAProfileReq.FTCode = FTCode;
                                    objTagBURSAMALAYSIAProfileReq.ExchangeSymbol = Series;

                                    NMCEFinancialFAOInstruments.Add(objTagBURSAMALAYSIAProfileReq);
                                    break;
                            }
                            break;

                        // The financial spread case is the fourth NMCE variant, sent in the
                        // dispatch pass by ProcessBURSAMALAYSIAFINANCIALSPREADCntrlBCast.
                        case (int)enmInstrumentType_NMCE.NMCE_FINANCIAL_SPREAD:
                            //if user does not have the rights of NMCE COMMODITY 
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_NMCE_COMM, (int)enmInstrumentType_NMCE.NMCE_FINANCIAL_SPREAD) == 0)
                                return 0;

                            switch (f_nMessageType)
                            {
                                case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_SCRIPINFO:
                                    int FTCode = Convert.ToInt32(nTkn[2]);
                                    string strSeries = nTkn[3];
                                    byte[] Series = System.Text.Encoding.ASCII.GetBytes(strSeries);

                                    if (-1 == m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADScripInfo(FTCode, Series, objLorvaDexBURSAMALAYSIAScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " GetMCXFAOScripInfo() Failed.", 1);
                                        return -1;
                                    }

                                    int ExpiryDate1 = objLorvaDexBURSAMALAYSIAScripInfo.m_objTickerPlantBURSAMALAYSIAScripDetail.m_nExpiryDate;

                                    if (-1 == CCommonFunctions.CheckForExpiry((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_NMCE_COMM, m_nTimeStamp, ExpiryDate1, ref nExpired))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", 1);
                                        return -1;
                                    }
                                    if (0 == nExpired)
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", 1);
                                        return -1;
                                    }

                                    if (-1 == this.ProcessBURSAMALAYSIAFINANCIALSPREADTouchlineScrip(f_objFrmPivotPointCalculator, FTCode, Series, 0))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessBURSAMALAYSIACOMMODITYFAOTouchlineScrip() Failed.", 1);
                                        return -1;
                                    }

                                    objTagBURSAMALAYSIAProfileReq = new tagInfoFeedBURSAMALAYSIAProfileReq();
                                    objTagBURSAMALAYSIAProfileReq.FTCode = FTCode;
                                    objTagBURSAMALAYSIAProfileReq.ExchangeSymbol = Series;

                                    NMCEFinancialSPREADInstruments.Add(objTagBURSAMALAYSIAProfileReq);
                                    break;
                            }
                            break;
                    }
                    break;
                
                case (int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_CBOT_COMM:
                    CTickerPlantCBOTScripInfo objLorvaDexCBOTScripInfo = new CTickerPlantCBOTScripInfo();

                    switch (nInstrumentType)
                    {
                        case (int)enmInstrumentType_CBOT.CBOT_FAO:
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_CBOT_COMM, (int)enmInstrumentType_CBOT.CBOT_FAO) == 0)
                                return 0;

                            switch (f_nMessageType)
                            {
                                case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_SCRIPINFO:
                                    // CBOT reads token 2, the FT code, and token 3, the series.
                                    // The lookup fills objLorvaDexCBOTScripInfo, and its detail
                                    // supplies the expiry and the exchange symbol for the
                                    // touchline call.
                                    int nFTCode = Convert.ToInt32(nTkn[2]);
                                    string strSeries = nTkn[3];
                                    byte[] Series = System.Text.Encoding.ASCII.GetBytes(strSeries);
                                    
                                    if (-1 == m_objCBOTDataInfo.GetCBOTFXIDXScripInfo(nFTCode, Series, objLorvaDexCBOTScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " GetGBOTFAOScripInfo() Failed.", 1);
                                        return -1;
                                    }

                                    int nExpiryDate = objLorvaDexCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;
                                    // A stored expiry of 0 skips the check; any other value must
                                    // pass CheckForExpiry.
                                    if (0 != nExpiryDate)
                                    {
                                        if (-1 == CCommonFunctions.CheckForExpiry((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_CBOT_COMM, m_nTimeStamp, nExpiryDate, ref nExpired))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for GBOT FAO Failed.", 1);
                                            return -1;
                                        }
                                        if (0 == nExpired)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", 1);
                                            return -1;
                                        }
                                    }

                                    if (-1 == this.ProcessCBOTFXIDXTouchlineScrip(f_objFrmPivotPointCalculator, nFTCode, objLorvaDexCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol, 0))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessGBOTFAOTouchlineScrip() Failed.", 1);
                                        return -1;
                                    }

                                    objTagCBOTProfileReq = new tagInfoFeedCBOTProfileReq();
                                    objTagCBOTProfileReq.FTCode = nFTCode;
                                    // The request stores the key's series bytes, while the
                                    // touchline call above used the symbol from the lookup detail.
                                    objTagCBOTProfileReq.ExchangeSymbol = Series;
                                    
                                    CBOTInstruments.Add(objTagCBOTProfileReq);
                                    break;

                            }
                            break;

                        // The CBOT commodity case mirrors FXIDX but uses GetCBOTCommodityScripInfo
                        // and ProcessCBOTCommodityTouchlineScrip, and queues into
                        // CBOTCommodityInstruments.
                        case (int)enmInstrumentType_CBOT.CBOT_COMMODITY:
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_CBOT_COMM, (int)enmInstrumentType_CBOT.CBOT_COMMODITY) == 0)
                                return 0;

                            switch (f_nMessageType)
                            {
                                case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_SCRIPINFO:
                                    int nFTCode = Convert.ToInt32(nTkn[2]);
                                    string strSeries = nTkn[3];
                                    byte[] Series = System.Text.Encoding.ASCII.GetBytes(strSeries);
                                    
                                    if (-1 == m_objCBOTDataInfo.GetCBOTCommodityScripInfo(nFTCode, Series, objLorvaDexCBOTScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " GetGBOTFAOScripInfo() Failed.", 1);
                                        return -1;
                                    }

                                    int nExpiryDate = objLorvaDexCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_nExpiryDate;
                                    if (0 != nExpiryDate)
                                    {
                                        if (-1 == CCommonFunctions.CheckForExpiry((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_CBOT_COMM, m_nTimeStamp, nExpiryDate, ref nExpired))
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for GBOT FAO Failed.", 1);
                                            return -1;
                                        }
                                        if (0 == nExpired)
                                        {
                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "CCommonFunctions.CheckForExpiry() for MCX FAO Failed.", 1);
                                            return -1;
                                        }
                                    }

                                    if (-1 == this.ProcessCBOTCommodityTouchlineScrip(f_objFrmPivotPointCalculator, nFTCode, objLorvaDexCBOTScripInfo.m_objTickerPlantCBOTScripDetail.m_btExchangeSymbol, 0))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessGBOTFAOTouchlineScrip() Failed.", 1);
                                        return -1;
                                    }
                                    
                                    objTagCBOTProfileReq = new tagInfoFeedCBOTProfileReq();
                                    objTagCBOTProfileReq.FTCode = nFTCode;
                                    objTagCBOTProfileReq.ExchangeSymbol = Series;
                                    
                                    CBOTCommodityInstruments.Add(objTagCBOTProfileReq);
                                    break;
                            }
                            break;
                    }
                    break;

                case (int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_COMEX_COMM:
                    switch (nInstrumentType)
                    {
                        case (int)enmInstrumentType_COMEX.COMEX_METAL_FAO:
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.PIVOTPOINT_COMM_COMEX_COMM, (int)enmInstrumentType_COMEX.COMEX_METAL_FAO) == 0)
                                return 0;

                            switch (f_nMessageType)
                            {
                                case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_SCRIPINFO:
                                    // COMEX reads tokens 2 and 3 and runs no scrip lookup and no
                                    // expiry check. The touchline call is the only step that can
                                    // fail before the request is queued.
                                    int FTCode = Convert.ToInt32(nTkn[2]);
                                    string strSeries = nTkn[3];
                                    byte[] Series = System.Text.Encoding.ASCII.GetBytes(strSeries);
                                    
                                    if (-1 == this.ProcessCOMEXFAOTouchlineScrip(f_objFrmPivotPointCalculator, FTCode, Series, 0))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessCOMEXFAOTouchlineScrip() Failed.", 1);
                                        return -1;
                                    }

                                    objTagCOMEXFAOProfileReq = new tagInfoFeedCOMEXFAOProfileReq();

                                    if (null == f_objDataInfo)
                                    {
                                        objTagCOMEXFAOProfileReq.FTCode = FTCode;
                                    }
                                    else
                                    {
                                        objTagCOMEXFAOProfileReq.FTCode = FTCode;
                                    }

                                    objTagCOMEXFAOProfileReq.ExchangeSymbol = Series;
                                    
                                    COMEXFAOInstruments.Add(objTagCOMEXFAOProfileReq);
                                    break;
                            }
                            break;
                    }
                    break;

                case (int)enmSegmentInstrumentTypeCode.NYMEX:
                    switch (nInstrumentType)
                    {
                        case (int)enmInstrumentType_NYMEX.NYMEX_FAO:
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.NYMEX, (int)enmInstrumentType_NYMEX.NYMEX_FAO) == 0)
                                return 0;

                            switch (f_nMessageType)
                            {
                                case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_SCRIPINFO:
                                    // NYMEX follows the COMEX steps exactly: no lookup or expiry
                                    // check, touchline call, then a request with the FT code and
                                    // series bytes.
                                    int FTCode = Convert.ToInt32(nTkn[2]);
                                    string strSeries = nTkn[3];
                                    byte[] Series = System.Text.Encoding.ASCII.GetBytes(strSeries);
                                    
                                    if (-1 == this.ProcessNYMEXFAOTouchlineScrip(f_objFrmPivotPointCalculator, FTCode, Series, 0))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessNYMEXFAOTouchlineScrip() Failed.", 1);
                                        return -1;
                                    }
                                    
                                    objTagNYMEXFAOProfileReq = new tagInfoFeedNYMEXFAOProfileReq();

                                    if (null == f_objDataInfo)
                                    {
                                        objTagNYMEXFAOProfileReq.FTCode = FTCode;
                                    }
                                    else
                                    {
                                        objTagNYMEXFAOProfileReq.FTCode = FTCode;
                                    }

                                    objTagNYMEXFAOProfileReq.ExchangeSymbol = Series;
                                    
                                    NYMEXFAOInstruments.Add(objTagNYMEXFAOProfileReq);
                                    break;
                            }
                            break;
                    }
                    break;

                case (int)enmSegmentInstrumentTypeCode.LME:
                    switch (nInstrumentType)
                    {
                        case (int)enmInstrumentType_LME.LME_METALS:
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.LME, (int)enmInstrumentType_LME.LME_METALS) == 0)
                                return 0;

                            switch (f_nMessageType)
                            {
                                case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_SCRIPINFO:
                                    int FTCode = Convert.ToInt32(nTkn[2]);
                                    string strSeries = nTkn[3];
                                    byte[] Series = System.Text.Encoding.ASCII.GetBytes(strSeries);

                                    CTickerPlantLMEScripInfo objTagLMEScripInfo;
                                    objTagLMEScripInfo = new CTickerPlantLMEScripInfo();

                                    // LME passes nInstrumentType as the first lookup argument. The
                                    // touchline call after it takes no trailing 0 argument.
                                    if (-1 == m_objLMEDataInfo.GetLMEScripInfo(nInstrumentType, FTCode, Series, ref objTagLMEScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessPivotPointCalculatorInfo()", "GetLMEScripInfo() Failed . ", 1);
                                        return -1;
                                    }

                                    if (-1 == ProcessLMEMetalTouchlineScrip(f_objFrmPivotPointCalculator, FTCode, Series))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessLMEMetalTouchlineScrip() Failed.", 1);
                                        return -1;
                                    }

                                    objTagLMEMetalProfileReq = new tagInfoFeedLMEMetalProfileReq();
                                    objTagLMEMetalProfileReq.FTCode = FTCode;
                                    objTagLMEMetalProfileReq.ExchangeSymbol = Series;
                                    LMEInstruments.Add(objTagLMEMetalProfileReq);
                                    break;
                            }
                            break;
                    }
                    break;

                case (int)enmSegmentInstrumentTypeCode.DCE:
                    switch (nInstrumentType)
                    {
                        case (int)enmInstrumentType_DCE.DCE_COMMODITY_FAO:
                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enmSegmentInstrumentTypeCode.DCE, (int)enmInstrumentType_DCE.DCE_COMMODITY_FAO) == 0)
                                return 0;

                            switch (f_nMessageType)
                            {
                                case (int)enmMessageRequestMode.EN_LORVADEX_MSGTYPE_SCRIPINFO:
                                    // DCE reads tokens 2 and 3, checks the scrip with
                                    // GetDCEFAOScripInfo, then calls ProcessDCEFAOTouchlineScrip
                                    // before queuing the request. It has no expiry check.
                                    int FTCode = Convert.ToInt32(nTkn[2]);
                                    string strSeries = nTkn[3];
                                    byte[] Series = System.Text.Encoding.ASCII.GetBytes(strSeries);

                                    CTickerPlantDCEScripInfo objTagDCEScripInfo;
                                    objTagDCEScripInfo = new CTickerPlantDCEScripInfo();

                                    if (-1 == m_objDCEDataInfo.GetDCEFAOScripInfo(FTCode, Series, objTagDCEScripInfo))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHART_APP, "ProcessPivotPointCalculatorInfo()", "GetDCEFAOScripInfo() Failed . ", 1);
                                        return -1;
                                    }

                                    if (-1 == ProcessDCEFAOTouchlineScrip(f_objFrmPivotPointCalculator, FTCode, Series, 0))
                                    {
                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", " ProcessDCEFAOTouchlineScrip() Failed.", 1);
                                        return -1;
                                    }

                                    objTagDCEFAOProfileReq = new tagInfoFeedDCEFAOProfileReq();
                                    objTagDCEFAOProfileReq.FTCode = FTCode;
                                    objTagDCEFAOProfileReq.ExchangeSymbol = Series;
                                    DCEFAOInstruments.Add(objTagDCEFAOProfileReq);
                                    break;
                            }
                            break;
                    }
                    break;


                // These listed segment codes share the default case, so they queue nothing and the
                // call returns 0.
                case (int)enmSegmentInstrumentTypeCode.FUNDS:
                case (int)enmSegmentInstrumentTypeCode.BONDS:
                case (int)enmSegmentInstrumentTypeCode.INTERBANK:
                case (int)enmSegmentInstrumentTypeCode.HOLIDAYS:
                case (int)enmSegmentInstrumentTypeCode.PRECIOUS_METALS:
                case (int)enmSegmentInstrumentTypeCode.INTERNATIONAL_INDICES:
                case (int)enmSegmentInstrumentTypeCode.ECO_INDICATORS:
                default:
                    break;
            }



            //NOW SEND ALL THESE TO CRAETE PP

            if (objBSEEQInstruments.Count > 0)
            {
                // Non-index lists go to their control-broadcast method as one batch, with a second
                // argument of 1. A -1 logs and returns -1. The lists after it in this sequence are
                // not visited, though they are empty under the one-entry rule.
                if (-1 == ProcessBSECntrlBCast(objBSEEQInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessBSECntrlBCast() Failed.", 1);
                    return -1;
                }
            }

            if (BSEEQInstruments_Indices.Count > 0)
            {
                // Index segments are sent one at a time. The first failure returns -1, and any
                // later segments in the list are not sent.
                foreach (CIndicesSegment segment in BSEEQInstruments_Indices)
                {
                    if (-1 == ProcessBSEIndicesBCastRequest(segment, 1))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessBSEIndicesBCastRequest Failed  .", 1);
                        return -1;
                    }
                }
                // The clear runs only after every segment in the list has been sent successfully.
                BSEEQInstruments_Indices.Clear();
            }

            if (NSEEQInstruments.Count > 0)
            {
                // Since the list is created on this call and filled by one branch, this sends at
                // most one NSE equity request.
                if (-1 == ProcessNSEEQCntrlBCast(NSEEQInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessNSEEQCntrlBCast() Failed.", 1);
                    return -1;
                }
                NSEEQInstruments.Clear();
            }

            if (NSEFAOInstruments.Count > 0)
            {
                if (-1 == ProcessNSEFAOCntrlBCast(NSEFAOInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessNSEFAOCntrlBCast() Failed.", 1);
                    return -1;
                }
                NSEFAOInstruments.Clear();
            }

            if (NSEEQInstruments_Indices.Count > 0)
            {
                foreach (CIndicesSegment segment in NSEEQInstruments_Indices)
                {
                    // NSE index segments use ProcessNSEEQIndicesBCastRequest, one segment per
                    // call.
                    if (-1 == ProcessNSEEQIndicesBCastRequest(segment, 1))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessNSEEQIndicesBCastRequest Failed  .", 1);
                        return -1;
                    }
                }
                NSEEQInstruments_Indices.Clear();
            }

            if (NCXFAOInstruments.Count > 0)
            {
                if (-1 == ProcessNCXFAOCntrlBCast(NCXFAOInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessNCXFAOCntrlBCast() Failed.", 1);
                    return -1;
                }
                NCXFAOInstruments.Clear();
            }

            if (NCXIRDInstruments.Count > 0)
            {
                if (-1 == ProcessNCXIRDCntrlBCast(NCXIRDInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessNCXIRDCntrlBCast() Failed.", 1);
                    return -1;
                }
                NCXIRDInstruments.Clear();
            }

            if (MCXSEInstruments.Count > 0)
            {
                if (-1 == ProcessMCXSEFAOCntrlBCast(MCXSEInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessMCXSEFAOCntrlBCast() Failed.", 1);
                    return -1;
                }
                MCXSEInstruments.Clear();
            }

            if (MCXSEIRDInstruments.Count > 0)
            {
                if (-1 == ProcessMCXSEIRDCntrlBCast(MCXSEIRDInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessMCXSEIRDCntrlBCast() Failed.", 1);
                    return -1;
                }
                MCXSEIRDInstruments.Clear();
            }

            if (MCXSEEQInstruments.Count > 0)
            {
                if (-1 == ProcessMCXSEEQCntrlBCast(MCXSEEQInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessMCXSEEQCntrlBCast() Failed.", 1);
                    return -1;
                }
                MCXSEEQInstruments.Clear();
            }

            if (MCXSEIndicesvector.Count > 0)
            {
                foreach (CIndicesSegment segment in MCXSEIndicesvector)
                {
                    if (-1 == ProcessMCXSEIndicesBCastRequest(segment, 1))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessMCXSEIndicesBCastRequest Failed  .", 1);
                        return -1;
                    }
                }
                MCXSEIndicesvector.Clear();
            }

            if (MCXSEDERInstruments.Count > 0)
            {
                if (-1 == ProcessMCXSEDERCntrlBCast(MCXSEDERInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessMCXSEDERCntrlBCast() Failed.", 1);
                    return -1;
                }
                MCXSEDERInstruments.Clear();
            }

            if (MCXInstruments.Count > 0)
            {
                // MCX FAO requests reach this point only when the strike token was 0, since other
                // strikes queue nothing.
                if (-1 == ProcessMCXFAOCntrlBCast(MCXInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessMCXFAOCntrlBCast() Failed.", 1);
                    return -1;
                }
                MCXInstruments.Clear();
            }

            if (MCXFAOInstruments_Indices.Count > 0)
            {
                foreach (CIndicesSegment segment in MCXFAOInstruments_Indices)
                {
                    // MCX index segments are sent with ProcessMCXFAOIndexBCastRequest, one per
                    // call.
                    if (-1 == ProcessMCXFAOIndexBCastRequest(segment, 1))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessMCXFAOIndexBCastRequest Failed  .", 1);
                        return -1;
                    }
                }
                MCXFAOInstruments_Indices.Clear();
            }

            if (NCDEXFAOInstruments.Count > 0)
            {
                if (-1 == ProcessNCDEXFAOCntrlBCast(NCDEXFAOInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessNCDEXFAOCntrlBCast() Failed.", 1);
                    return -1;
                }
                NCDEXFAOInstruments.Clear();
            }

            
            if (objForexInstruments.Count > 0)
            {
                // International FOREX spot requests go through ProcessIntlFOREXSpotCntrlBCast, and
                // contributor FOREX requests through their own call below.
                if (-1 == ProcessIntlFOREXSpotCntrlBCast(objForexInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessIntlFOREXSpotCntrlBCast() Failed.", 1);
                    return -1;
                }
                objForexInstruments.Clear();
            }

            if (TPContributorsFOREXInstruments.Count > 0)
            {
                if (-1 == ProcessTPContributorFOREXSpotCntrlBCast(TPContributorsFOREXInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessTPContributorFOREXSpotCntrlBCast() Failed.", 1);
                    return -1;
                }
                TPContributorsFOREXInstruments.Clear();
            }

            if (SMXInstruments.Count > 0)
            {
                if (-1 == ProcessSMXFAOCntrlBCast(SMXInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessSMXFAOCntrlBCast() Failed.", 1);
                    return -1;
                }
                SMXInstruments.Clear();
            }

            if (LIFFEInstruments1.Count > 0)
            {
                if (-1 == ProcessLIFFEFAOCntrlBCast(LIFFEInstruments1, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessLIFFEFAOCntrlBCast() Failed.", 1);
                    return -1;
                }
                LIFFEInstruments1.Clear();
            }

            if (DGCXFAOInstruments.Count > 0)
            {
                if (-1 == ProcessDGCXFAOCntrlBCast(DGCXFAOInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessDGCXFAOCntrlBCast() Failed.", 1);
                    return -1;
                }
                DGCXFAOInstruments.Clear();
            }

            if (DGCXFNOInstruments.Count > 0)
            {
                if (-1 == ProcessDGCXFNOCntrlBCast(DGCXFNOInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessDGCXFNOCntrlBCast() Failed.", 1);
                    return -1;
                }
                DGCXFNOInstruments.Clear();
            }

            if (GBOTFAOInstruments1.Count > 0)
            {
                if (-1 == ProcessGBOTFAOCntrlBCast(GBOTFAOInstruments1, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessGBOTFAOCntrlBCast() Failed.", 1);
                    return -1;
                }
                GBOTFAOInstruments1.Clear();
            }

            if (GBOTInstruments_Indices.Count > 0)
            {
                foreach (CIndicesSegment segment in GBOTInstruments_Indices)
                {
                    if (-1 == ProcessGBOTFAOIndexBCastRequest(segment, 1))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessGBOTFAOIndexBCastRequest Failed  .", 1);
                        return -1;
                    }
                }
                GBOTInstruments_Indices.Clear();
            }

            if (BFXFAOInstruments1.Count > 0)
            {
                if (-1 == ProcessBFXFAOCntrlBCast(BFXFAOInstruments1, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessBFXFAOCntrlBCast() Failed.", 1);
                    return -1;
                }
                BFXFAOInstruments1.Clear();
            }

            if (BFXFAOInstruments_Indices.Count > 0)
            {
                foreach (CIndicesSegment segment in BFXFAOInstruments_Indices)
                {
                    if (-1 == ProcessBFXFAOIndexBCastRequest(segment, 1))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessBFXFAOIndexBCastRequest Failed  .", 1);
                        return -1;
                    }
                }
                BFXFAOInstruments_Indices.Clear();
            }

            if (BCXFAOInstruments.Count > 0)
            {
                if (-1 == ProcessBCXFAOCntrlBCast(BCXFAOInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessBCXFAOCntrlBCast() Failed.", 1);
                    return -1;
                }
                BCXFAOInstruments.Clear();
            }

            if (NMCECommodityFAOInstruments.Count > 0)
            {
                // Each of the four NMCE lists has its own broadcast method. The commodity methods
                // are spelled "Cntrlbcast" and the financial ones "CntrlBCast".
                if (-1 == this.ProcessBURSAMALAYSIACOMMODITYFAOCntrlBcast(NMCECommodityFAOInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessBURSAMALAYSIAFINANCIALFAOCntrlBCast() Failed.", 1);
                    return -1;
                }
                NMCECommodityFAOInstruments.Clear();
            }

            if (NMCECommoditySPREADInstruments.Count > 0)
            {
                if (-1 == this.ProcessBURSAMALAYSIACOMMODITYSPREADCntrlBcast(NMCECommoditySPREADInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessBURSAMALAYSIACOMMODITYSPREADCntrlBcast() Failed.", 1);
                    return -1;
                }
                NMCECommoditySPREADInstruments.Clear();
            }

            if (NMCEFinancialFAOInstruments.Count > 0)
            {
                if (-1 == this.ProcessBURSAMALAYSIAFINANCIALFAOCntrlBCast(NMCEFinancialFAOInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessBURSAMALAYSIACOMMODITYSPREADCntrlBcast() Failed.", 1);
                    return -1;
                }
                NMCEFinancialFAOInstruments.Clear();
            }

            if (NMCEFinancialSPREADInstruments.Count > 0)
            {
                if (-1 == this.ProcessBURSAMALAYSIAFINANCIALSPREADCntrlBCast(NMCEFinancialSPREADInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessBURSAMALAYSIACOMMODITYSPREADCntrlBcast() Failed.", 1);
                    return -1;
                }
                NMCEFinancialSPREADInstruments.Clear();
            }

            if (CBOTInstruments.Count > 0)
            {
                // The CBOT FXIDX and commodity lists use separate broadcast methods, though both
                // hold tagInfoFeedCBOTProfileReq.
                if (-1 == ProcessCBOTFXIDXCntrlBCast(CBOTInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessGBOTFAOCntrlBCast() Failed.", 1);
                    return -1;
                }
                CBOTInstruments.Clear();
            }

            if (CBOTCommodityInstruments.Count > 0)
            {
                if (-1 == ProcessCBOTCommodityCntrlBCast(CBOTCommodityInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessGBOTFAOCntrlBCast() Failed.", 1);
                    return -1;
                }
                CBOTCommodityInstruments.Clear();
            }

            if (COMEXFAOInstruments.Count > 0)
            {
                if (-1 == ProcessCOMEXFAOCntrlBCast(COMEXFAOInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessGBOTFAOCntrlBCast() Failed.", 1);
                    return -1;
                }
                COMEXFAOInstruments.Clear();
            }

            if (NYMEXFAOInstruments.Count > 0)
            {
                if (-1 == ProcessNYMEXFAOCntrlBCast(NYMEXFAOInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessNYMEXFAOCntrlBCast() Failed.", 1);
                    return -1;
                }
                NYMEXFAOInstruments.Clear();
            }

            if (LMEInstruments.Count > 0)
            {
                if (-1 == ProcessLMEMetalCntrlBCast(LMEInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessLMEMetalCntrlBCast() Failed.", 1);
                    return -1;
                }
                LMEInstruments.Clear();
            }

            if (DCEFAOInstruments.Count > 0)
            {
                if (-1 == ProcessDCEFAOCntrlBCast(DCEFAOInstruments, 1))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessPivotPointCalculatorInfo()", "ProcessDCEFAOCntrlBCast() Failed.", 1);
                    return -1;
                }
                DCEFAOInstruments.Clear();
            }

            // Reaching this point means either one queued request was sent successfully or nothing
            // was queued. Both give 0, as a denied privilege does.
            return 0;
        }

    }
}
