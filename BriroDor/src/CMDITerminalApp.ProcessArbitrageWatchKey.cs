/*
 * Adds an arbitrage pair to the arbitrage watch form one leg at a time and subscribes each row it
 * adds. Each leg is matched on its segment string, instrument string and message type. Its branch
 * resolves a scrip record, builds a touchline key, stops on a key already in the watch and checks
 * the broadcast limit. It then adds the row through a Process...TouchlineScrip method and sends
 * one request through a Process...CntrlBCast method. A same-segment "F&O" pair on "NSE", "MCX" or
 * "NCDEX" runs one pass that adds up to two contracts; other pairs run one pass per leg.
 */
using System;
using System.Data;
using System.Text;
using System.Security.Policy;
using System.Collections;
using System.ComponentModel.Design;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_BSE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_MCX_SE;
using VelviNor;
using TickerPlant_TPContributors;
using TickerPlant_INTL_FOREX;

using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Collections.Generic;



namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region Variables
        /// <summary>
        /// Adds one instrument pair to the arbitrage watch and subscribes each leg to live
        /// broadcasts. It returns -1 when a lookup, key build or subscription call fails, or when
        /// an exception is caught, and 0 otherwise. A return of 0 also covers a duplicate key and
        /// a limit that was reached, so callers cannot tell those cases from success.
        /// </summary>
        private short ProcessArbitrageWatchKey(string f_strSymbol, string f_strSegment1, string f_strInstrument1, string f_strSegment2, string f_strInstrument2, string l_strInstrument12, int f_nMsgType, string f_StrGroupSeries, int f_nFTCode, int f_nIdentifierOfUnderlying, int f_nExpiry, int f_nContract, string[] f_strKeyArr)
        {
            // An exception from any leg is logged by a catch below, and the method then
            // reports -1.
            try
            {
                #region To Limit Max 600 Rows
                // Ends the call with -1, and writes no log entry, when another MDI child is in
                // front while the arbitrage watch form exists and sits inside an MDI parent. All
                // four tests must hold. If no child is active, if the active child's Name equals
                // GetArbitrageWatchString(), if the form field is null, or if the form has no
                // MdiParent, the call goes on. A null form therefore passes this test and is
                // caught by the check that follows.
                if ((ActiveMdiChild != null) && (ActiveMdiChild.Name != CfrmArbitrageWatch.GetArbitrageWatchString()) && (m_objfrmArbitrageWatch != null) && (m_objfrmArbitrageWatch.MdiParent != null))
                {
                    return -1;
                }
                // A null form is logged before returning -1. Every later step reads keys from, or
                // adds rows to, this field, so nothing can proceed without it.
                if (m_objfrmArbitrageWatch == null)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "CMDITerminalApp_m_eventProcessArbitrageWatchKey:CUIFunctions.ActiveArbitrageWatchInstances", "m_objfrmArbitrageWatch  null found <CUIFunctions.ActiveArbitrageWatchInstances>", (short)1);
                    return -1;
                }
                // The row count is read once, before either leg runs, so the 600 cap is tested
                // only against the rows present when the call starts. A call that begins with 599
                // rows passes. It can then add every row its legs resolve, for example two rows
                // from a single "NSE" "F&O" pass, or a spot and a forward row from a "FOREX" leg.
                if (m_objfrmArbitrageWatch.GetNoOfItemsInArbitrageWatch() >= 600)
                {
                    CTopMostMessageBox.Show("Maximum Limit Exceeded", "PortFolio", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Reaching the cap shows a message and returns 0. No leg is processed and
                    // nothing is written to the error log.
                    return 0;
                }
                #endregion
                //Variable Declaration -- Begin
                int l_nCount = 0;
                // Each segment case overwrites this value before building its key. Because it is
                // not reset between passes, a branch that does not assign it would see the
                // previous leg's value.
                int l_nSegmentId = 0;
                // Set per instrument case and not reset between passes. The "BSE" branch never
                // assigns it and builds its key from the scrip header instead.
                int l_nInstrumentType = 0;
                // Both legs read this one copy of the caller's FT code. In a two-pass pair, every
                // lookup that starts from it ("BSE", "NSE" "EQUITY", and the symbol lookups of
                // "MCX" and "MCX-SX" when f_strSymbol is empty) starts from the same code for both
                // legs.
                int l_nFTCode = f_nFTCode;

                // Shared by all branches and both passes. Each CreateKey call replaces it, and
                // several branches then extend it with an "n@@" contract-type prefix or a
                // "|symbol" suffix. The duplicate test and the broadcast-limit test may therefore
                // see different forms of the same key.
                string l_strKey = "";
                string l_strSegment = "";
                string l_strInstrument = "";
                string l_strExpiry = m_ComboBoxExpiryDate.Text;
                string l_strOptionType = m_ComboBoxOptionType.Text;
                string l_strStrikePrice = m_ComboBoxStrikePrice.Text;
                // One request list per segment. Each is passed to that segment's
                // Process...CntrlBCast method right after the row is added. The lists reused
                // across loop iterations are cleared before each Add, so every send carries only
                // the newest request.
                ArrayList l_ObjarrLorvaDexBSEEQProfileReq = new ArrayList();
                ArrayList l_ObjarrLorvaDexNSEEQProfileReq = new ArrayList();
                ArrayList l_ObjarrLorvaDexNSEFAOProfileReq = new ArrayList();
                ArrayList l_ObjarrLorvaDexMCXFAOProfileReq1 = new ArrayList();
                ArrayList l_ObjarrLorvaDexNCDEXFAOProfileReq1 = new ArrayList();
                ArrayList l_ObjarrLorvaDexMCXSEFAOProfileReq = new ArrayList();
                ArrayList l_ObjarrLorvaDexTPContrFORXProfileReq = new ArrayList();
                // Filled only by the "NSE" "EQUITY" message type 2 branch, where it becomes the
                // index broadcast request.
                CIndicesSegment l_objCIndexInfo = null;
                //Variable Declaration -- End            
                if ((f_strSegment1 == "NSE" && f_strInstrument1 == "F&O" && f_strSegment2 == "NSE" && f_strInstrument2 == "F&O") || (f_strSegment1 == "MCX" && f_strInstrument1 == "F&O" && f_strSegment2 == "MCX" && f_strInstrument2 == "F&O") || (f_strSegment1 == "NCDEX" && f_strInstrument1 == "F&O" && f_strSegment2 == "NCDEX" && f_strInstrument2 == "F&O"))
                {
                    // With one pass, only f_strSegment1 and f_strInstrument1 are read. The "F&O"
                    // branch of that segment then adds both the current-month and the near-month
                    // contract of the symbol, and those two rows form the pair.
                    l_nCount = 1;
                }
                else
                {
                    // Two passes handle the legs in order, leg 1 first. For example, "NSE"
                    // "EQUITY" against "NSE" "F&O" runs the equity branch on pass 0 and the "F&O"
                    // branch on pass 1. Because the "F&O" branch adds two months, the call can add
                    // up to three rows in total.
                    l_nCount = 2;
                }

                // A return anywhere inside this loop ends the whole call. A duplicate key, a limit
                // hit, a "FOREX" "SPOT" leg or a failure on pass 0 means leg 2 is never processed.
                // Only a break leaves the current leg and lets the next pass run.
                for (int l_nloop = 0; l_nloop < l_nCount; l_nloop++)
                {
                    // Pass 0 always reads leg 1. Pass 1 exists only in the two-pass case.
                    if (l_nloop == 0)
                    {
                        l_strSegment = f_strSegment1;
                        l_strInstrument = f_strInstrument1;
                    }
                    else if (l_nloop == 1)
                    {
                        // Leg 2 strings are read only on the second pass, so in the one-pass case
                        // they are never looked at.
                        l_strSegment = f_strSegment2;
                        l_strInstrument = f_strInstrument2;
                    }
                    // A segment, instrument or message type with no matching case adds nothing and
                    // falls through to the next pass. An unknown pair therefore still ends with
                    // the 0 returned after the loop.
                    switch (l_strSegment)
                    {
                        case "BSE":
                            {
                                // The value 3 is stored, but this branch's CreateKey takes its
                                // segment and instrument type from the scrip record's message
                                // header rather than from the local variables.
                                l_nSegmentId = 3;
                                switch (l_strInstrument)
                                {
                                    // "EQUITY" is the only instrument handled for "BSE"; any other
                                    // instrument adds nothing for this leg.
                                    case "EQUITY":
                                        {
                                            // Only message type 1 is handled for "BSE" equity;
                                            // other message types skip the leg quietly.
                                            switch (f_nMsgType)
                                            {
                                                case 1:
                                                    {
                                                        #region BSE_MsgType -- 1 
                                                        tagInfoFeedBSEEQProfileReq l_stLorvaDexBSEEQProfileReq;
                                                        CTickerPlantBSEEQScripInfo l_objLorvaDexBSEEQScripInfo = new CTickerPlantBSEEQScripInfo();
                                                        // Loads the equity scrip for the caller's FT code
                                                        // into the ref object. A -1 result ends the call
                                                        // with -1 and writes no log entry.
                                                        if (-1 == m_objBSEDataInfo.GetBSEEQQuickWatchData(l_nFTCode, ref l_objLorvaDexBSEEQScripInfo))
                                                        {
                                                            return -1;
                                                        }
                                                        // Comparing the string form with "0" is the same
                                                        // test as comparing the integer with 0. A zero FT
                                                        // code skips the leg without a row, request or log
                                                        // entry, and the loop goes on to the next pass.
                                                        if (l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode.ToString() != "0")
                                                        {
                                                            int l_nFtCode = l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode;
                                                            // The key is built from the scrip record's own
                                                            // header segment, header instrument type and FT
                                                            // code. The same record therefore always yields the
                                                            // same key, whatever l_nSegmentId holds.
                                                            if (-1 == CBSEEQMarketPictureInfo.CreateKey(l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_nFtCode, ref l_strKey))
                                                            {
                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "CBSEEQMarketPictureInfo.CreateKey() Failed", (short)1);
                                                                return -1;
                                                            }
                                                            // A key already shown in the watch ends the whole
                                                            // call with 0 before any request is built. In a
                                                            // two-pass pair, the second leg is not processed.
                                                            if (1 == m_objfrmArbitrageWatch.IsKeyExistsInArbitragetWatch(l_strKey))
                                                            {
                                                                return 0;
                                                            }
                                                            l_stLorvaDexBSEEQProfileReq = new tagInfoFeedBSEEQProfileReq();
                                                            // The request carries only the FT code. Segment and
                                                            // instrument are implied by which CntrlBCast method
                                                            // it is sent through.
                                                            l_stLorvaDexBSEEQProfileReq.FTCode = l_nFtCode;

                                                            // The limit applies only to keys for which
                                                            // IsBCastKeyExist reports 0. With
                                                            // m_nBCastSentForMarketWatch at 200 and
                                                            // m_nMaxBCastLimitFoMarketwatch at 200, a new key
                                                            // gives 201 > 200 and stops the call with a message.
                                                            // A key the monitor already knows passes at any
                                                            // count. No line in this method changes the counter.
                                                            if ((m_objControlBCastMonitor.IsBCastKeyExist(l_strKey) == 0) && (m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                                            {
                                                                CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                                return 0;
                                                            }

                                                            // The request is queued here but sent only after the
                                                            // row has been added, so a failed row never leads to
                                                            // a send.
                                                            l_ObjarrLorvaDexBSEEQProfileReq.Add(l_stLorvaDexBSEEQProfileReq);

                                                            // The row is added to the watch form before the
                                                            // subscription request. A failure returns -1 before
                                                            // the send, so no request goes out for a row that
                                                            // was not added.
                                                            if (-1 == ProcessBSEEQMarketPictureScrip(m_objfrmArbitrageWatch, l_nFtCode))
                                                            {
                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "ProcessBSEEQMarketPictureScrip() Failed", (short)1);
                                                                return -1;
                                                            }

                                                            // The list holds the one request queued above when
                                                            // this test is reached.
                                                            if (l_ObjarrLorvaDexBSEEQProfileReq.Count > 0)
                                                            {
                                                                // The second argument, 1, is the same action value
                                                                // the index branch below marks as an add request. A
                                                                // failure returns -1 after the row was already
                                                                // added; this method does not remove that row.
                                                                if (-1 == ProcessBSECntrlBCast(l_ObjarrLorvaDexBSEEQProfileReq, 1))
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "ProcessBSECntrlBCast() Failed", (short)1);
                                                                    return -1;
                                                                }
                                                            }
                                                            // Set only after both the row and the request
                                                            // succeed. An early return on this leg leaves the
                                                            // flag as an earlier leg left it.
                                                            m_objfrmArbitrageWatch.m_bPortfolioChanged = true;
                                                        }
                                                        #endregion
                                                        break;
                                                    }
                                            }
                                            break;
                                        }
                                }

                                break;
                            }
                        case "NSE":
                            {
                                // The value 4 goes into the equity key, the index key, the "F&O"
                                // key and the "F&O" portfolio query of this branch.
                                l_nSegmentId = 4;
                                switch (l_strInstrument)
                                {
                                    case "EQUITY":
                                        {
                                            // Instrument type 1 serves both message types under
                                            // "EQUITY": the equity scrip key and the index key.
                                            l_nInstrumentType = 1;
                                            switch (f_nMsgType)
                                            {
                                                // Message type 1 resolves an equity scrip through
                                                // its series and symbol, starting from the caller's
                                                // FT code.
                                                case 1:
                                                    {
                                                        #region NSE_MsgType -- 1 
                                                        CTickerPlantNSEEQScripInfo l_objNSEEQScripFile = new CTickerPlantNSEEQScripInfo();
                                                        string l_strSymbolNSE = "";
                                                        string l_strGroup1 = "";
                                                        // Both a -1 result and an empty series end the call
                                                        // with -1 and write no log entry. The series string
                                                        // is what the scrip lookup below is keyed on.
                                                        if (-1 == m_objNSEDataInfo.GetSeriesForFTCode(l_nFTCode, ref l_strGroup1))
                                                        {
                                                            return -1;
                                                        }
                                                        if (l_strGroup1 == "")
                                                        {
                                                            return -1;
                                                        }
                                                        // The symbol is read for segment 4, instrument type
                                                        // 1 and the FT code. Together with the series it
                                                        // selects the scrip record.
                                                        if (-1 == m_objNSEDataInfo.GetNSEEQSymbol(l_nSegmentId, l_nInstrumentType, l_nFTCode, ref l_strSymbolNSE))
                                                        {
                                                            return -1;
                                                        }
                                                        // The record is found by series and symbol rather
                                                        // than by FT code. Its own FT code, checked next, is
                                                        // what goes into the key, the request and the row.
                                                        if (-1 == m_objNSEDataInfo.GetNSEEQScripForQuickWatch(l_strGroup1, l_strSymbolNSE, l_objNSEEQScripFile))
                                                        {
                                                            return -1;
                                                        }
                                                        int l_nFtCode = 0;
                                                        // The market type byte 'N' is used in the key, in
                                                        // the request and in the row call, so all three
                                                        // carry the same value.
                                                        byte l_btMarketType = Convert.ToByte('N');
                                                        // A zero FT code is logged here and ends the call
                                                        // with -1. The "BSE" branch, by contrast, skips a
                                                        // zero code without a log entry.
                                                        if (l_objNSEEQScripFile.m_objScripDetail.m_nFTCode != 0)
                                                        {
                                                            l_nFtCode = l_objNSEEQScripFile.m_objScripDetail.m_nFTCode;
                                                        }
                                                        else
                                                        {
                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "NSE EQ FT CODE IS NULL", (short)1);
                                                            return -1;
                                                        }
                                                        // The key includes the series bytes and the market
                                                        // type as well as the FT code. The same FT code
                                                        // under a different series gives a different key and
                                                        // passes the duplicate test.
                                                        if (-1 == CNSEEQTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFtCode, l_objNSEEQScripFile.m_objScripDetail.m_btSeries, l_btMarketType, ref l_strKey))
                                                        {
                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "CNSEEQTouchlineDetail.CreateKey() Failed", (short)1);
                                                            return -1;
                                                        }
                                                        // As in every branch, a key already in the watch
                                                        // stops the whole call with 0 before any request is
                                                        // built.
                                                        if (1 == m_objfrmArbitrageWatch.IsKeyExistsInArbitragetWatch(l_strKey))
                                                        {
                                                            return 0;
                                                        }
                                                        // The request carries the FT code, market type and
                                                        // series, which are the same three values the key
                                                        // was built from.
                                                        tagInfoFeedNSEEQProfileReq l_stLorvaDexNSEEQProfileReq = new tagInfoFeedNSEEQProfileReq();
                                                        l_stLorvaDexNSEEQProfileReq.FTCode = l_nFtCode;

                                                        l_stLorvaDexNSEEQProfileReq.MarketType = l_btMarketType;

                                                        l_stLorvaDexNSEEQProfileReq.Series = new byte[3];
                                                        // The series is copied into a 3-byte buffer. A
                                                        // source series longer than 3 bytes would make
                                                        // BlockCopy throw, and the outer catch would then
                                                        // end the call with -1.
                                                        System.Buffer.BlockCopy(l_objNSEEQScripFile.m_objScripDetail.m_btSeries, 0, l_stLorvaDexNSEEQProfileReq.Series, 0, l_objNSEEQScripFile.m_objScripDetail.m_btSeries.Length);

                                                        // The same limit rule as the other branches: only a
                                                        // key unknown to the broadcast monitor counts
                                                        // against m_nMaxBCastLimitFoMarketwatch.
                                                        if ((m_objControlBCastMonitor.IsBCastKeyExist(l_strKey) == 0) && (m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                                        {
                                                            CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                            return 0;
                                                        }

                                                        l_ObjarrLorvaDexNSEEQProfileReq.Add(l_stLorvaDexNSEEQProfileReq);

                                                        // The row is added with the scrip's series bytes and
                                                        // 'N' before the request is sent. If this call
                                                        // fails, the queued request is never sent.
                                                        if (-1 == ProcessNSEEQTouchlineScrip(m_objfrmArbitrageWatch, l_nFtCode, l_objNSEEQScripFile.m_objScripDetail.m_btSeries, l_btMarketType))
                                                        {
                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "ProcessNSEEQTouchlineScrip() Failed", (short)1);
                                                            return -1;
                                                        }

                                                        if (l_ObjarrLorvaDexNSEEQProfileReq.Count > 0)
                                                        {
                                                            // Sends the one queued equity request with action 1.
                                                            // A -1 here leaves the row in the watch and returns
                                                            // -1.
                                                            if (-1 == ProcessNSEEQCntrlBCast(l_ObjarrLorvaDexNSEEQProfileReq, 1))
                                                            {
                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "ProcessNSEEQCntrlBCast() Failed", (short)1);
                                                                return -1;
                                                            }
                                                        }
                                                        m_objfrmArbitrageWatch.m_bPortfolioChanged = true;
                                                        #endregion
                                                    }
                                                    break;
                                                // Message type 2 resolves an index record from
                                                // f_strSymbol, not from f_nFTCode, so this branch
                                                // depends only on the symbol string.
                                                case 2:
                                                    {
                                                        #region NSE_MsgType -- 2
                                                        CTickerPlantNSEEQIndexMasterInfo l_objNSEEQIndexMasterInfo = new CTickerPlantNSEEQIndexMasterInfo();
                                                        // A -1 from the index lookup returns -1 without a
                                                        // log entry.
                                                        if (-1 == m_objNSEDataInfo.GetNSEIndexMasterRecord(f_strSymbol, ref l_objNSEEQIndexMasterInfo))
                                                        {
                                                            return -1;
                                                        }
                                                        // A zero FT code here only breaks out of the
                                                        // message-type switch. This leg adds nothing and the
                                                        // next pass still runs, unlike message type 1, where
                                                        // a zero code returns -1.
                                                        if (l_objNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode == 0)
                                                        {
                                                            break;
                                                        }
                                                        int FTCode = l_objNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode;
                                                        // The index key is built from segment 4, instrument
                                                        // type 1 and the index FT code only; no series or
                                                        // market type is involved.
                                                        if (-1 == CNSEEQMultipleIndicesBcast.CreateKey(l_nSegmentId, l_nInstrumentType, FTCode, ref l_strKey))
                                                        {
                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "CNSEEQMultipleIndicesBcast.CreateKey() Failed", (short)1);
                                                            return -1;
                                                        }
                                                        // This duplicate check and the row it adds use the
                                                        // arbitrage watch form.
                                                        if (1 == m_objfrmArbitrageWatch.IsKeyExistsInArbitragetWatch(l_strKey))
                                                        {
                                                            return 0;
                                                        }

                                                        // An index subscription is described by a
                                                        // CIndicesSegment naming one record (m_nNoOfRecords
                                                        // = 1) with the index FT code, segment and
                                                        // instrument type.
                                                        l_objCIndexInfo = new CIndicesSegment();
                                                        l_objCIndexInfo.m_nFTCode = FTCode;
                                                        l_objCIndexInfo.m_nSegmentId = l_nSegmentId;
                                                        l_objCIndexInfo.m_nInstrumentType = l_nInstrumentType;
                                                        l_objCIndexInfo.m_nNoOfRecords = 1;

                                                        // The limit test comes after the request object is
                                                        // built but before the row is added, so a limit hit
                                                        // leaves no index row behind.
                                                        if ((m_objControlBCastMonitor.IsBCastKeyExist(l_strKey) == 0) && (m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                                        {
                                                            CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                            return 0;
                                                        }
                                                        // Adds the index row to the watch form. A failure
                                                        // returns -1 before the request is sent.
                                                        if (-1 == ProcessNSEEQIndexRecord(m_objfrmArbitrageWatch, FTCode))
                                                        {
                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNSEEQIndexRecord() Failed", (short)1);
                                                            return -1;
                                                        }

                                                        // FTCode was already tested non-zero above, so this
                                                        // test passes every time it is reached. The request
                                                        // is sent after every successful index row.
                                                        if (l_objCIndexInfo.m_nFTCode != 0)
                                                        {
                                                            // A failed index request leaves the row just added
                                                            // and returns -1.
                                                            if (-1 == ProcessNSEEQIndicesBCastRequest(l_objCIndexInfo, 1))//ADD REQUEST
                                                            {
                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNSEEQIndicesBCastRequest() Failed", (short)1);
                                                                return -1;
                                                            }
                                                        }
                                                        m_objfrmArbitrageWatch.m_bPortfolioChanged = true;
                                                        #endregion
                                                    }
                                                    break;
                                            }
                                            break;
                                        }
                                    // The "F&O" branch does not look at f_nMsgType. It adds up to
                                    // two futures rows for the symbol behind l_nFTCode: first the
                                    // current-month contract, then the near-month one.
                                    case "F&O":
                                        {
                                            // Instrument type 2 is used for the symbol lookup and
                                            // for the portfolio query below. The key takes its
                                            // instrument type from the picked record's header.
                                            l_nInstrumentType = 2;
                                            string l_strSymbolNSE = "";
                                            // The symbol is resolved once and reused for both
                                            // months. A -1 ends the call with -1 and writes no log
                                            // entry.
                                            if (-1 == m_objNSEDataInfo.GetNSEFAOSymbol(l_nSegmentId, l_nInstrumentType, l_nFTCode, ref l_strSymbolNSE))
                                            {
                                                return -1;
                                            }

                                            // Two iterations: i = 0 picks the current-month
                                            // contract and i = 1 the near-month contract. Each
                                            // iteration repeats the lookup and the expiry filter
                                            // from scratch and adds its own key, row and request.
                                            for (int i = 0; i < 2; i++)
                                            {
                                                // Fresh objects per iteration, so a month with no
                                                // unexpired contract cannot reuse the record picked
                                                // for the previous month. The FT code test further
                                                // down decides whether the iteration adds anything.
                                                CTickerPlantNSEFAOScripInfo l_objNSEFAOScripFile = new CTickerPlantNSEFAOScripInfo();
                                                CLINKLIST l_objArrLorvaDexNSEFAOScripFile = new CLINKLIST();
                                                CTickerPlantPortFolioInfo l_objLorvaDexPortFolioInfo = new CTickerPlantPortFolioInfo();
                                                int l_nContrctTpe = 0;
                                                if (i == 0)
                                                {
                                                    // The contract type value comes from
                                                    // CCommonConstants.ContractType. It is used again as
                                                    // the "n@@" key prefix and is passed to the row
                                                    // call.
                                                    l_nContrctTpe = Convert.ToInt32(CCommonConstants.ContractType.NSE_MCX_NCDEX_CURR_MONTH);
                                                }
                                                else
                                                {
                                                    l_nContrctTpe = Convert.ToInt32(CCommonConstants.ContractType.NSE_MCX_NCDEX_NEAR_MONTH);
                                                }
                                                // The portfolio record is the query passed to
                                                // GetNSEFAOScrip: segment 4, instrument type 2, the
                                                // ASCII symbol, this iteration's contract type and
                                                // the instrument name "FUTSTK".
                                                l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
                                                l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                                                l_objLorvaDexPortFolioInfo.m_btCodeSymbol = Encoding.ASCII.GetBytes(l_strSymbolNSE);
                                                l_objLorvaDexPortFolioInfo.m_nContractType = l_nContrctTpe;
                                                l_objLorvaDexPortFolioInfo.m_btInstrument = Encoding.ASCII.GetBytes("FUTSTK");// FUTIDX,FUTSTK,OPTIDX,OPTSTK

                                                // CNSEScrip.m_nFlag is a static field set to 1
                                                // before every lookup. Because it is static, the
                                                // value stays set for any other code that reads it
                                                // afterwards.
                                                CNSEScrip.m_nFlag = 1;
                                                // A failed lookup is only logged. The code goes on
                                                // with whatever the linked list holds, and a list
                                                // with no nodes leaves the fresh record in place.
                                                if (-1 == m_objNSEDataInfo.GetNSEFAOScrip(l_objLorvaDexPortFolioInfo, ref l_objArrLorvaDexNSEFAOScripFile))
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "NSE DERIVATIVE GetNSEFAOScrip() Failed .", (short)1);
                                                }
                                                // The current-month pick is the smallest unexpired
                                                // key. SortedList keeps its int keys in ascending
                                                // order, and each key is what CheckForExpiry is
                                                // given as the expiry. With keys 100, 200 and 300
                                                // where 100 is found expired, 100 is removed and the
                                                // record under 200 is taken.
                                                if (l_nContrctTpe == Convert.ToInt32(CCommonConstants.ContractType.NSE_MCX_NCDEX_CURR_MONTH))
                                                {
                                                    // The walk calls GetFirstNode once and then
                                                    // GetNextNode, GetNoOfNodes times in all. Each node
                                                    // is cast to a SortedList of records keyed by
                                                    // expiry.
                                                    int l_nNoOfMainNodes = l_objArrLorvaDexNSEFAOScripFile.GetNoOfNodes();
                                                    for (int j = 0; j < l_nNoOfMainNodes; j++)
                                                    {
                                                        SortedList<int, CTickerPlantNSEFAOScripInfo> l_unSortedlist = new SortedList<int, CTickerPlantNSEFAOScripInfo>();
                                                        if (j == 0)
                                                        {
                                                            l_unSortedlist = (SortedList<int, CTickerPlantNSEFAOScripInfo>)l_objArrLorvaDexNSEFAOScripFile.GetFirstNode();
                                                        }
                                                        else
                                                        {
                                                            l_unSortedlist = (SortedList<int, CTickerPlantNSEFAOScripInfo>)l_objArrLorvaDexNSEFAOScripFile.GetNextNode();
                                                        }
                                                        // Expired keys are collected first and removed after
                                                        // the scan. Removing them inside the index loop
                                                        // would shift the later entries down and skip one.
                                                        ArrayList l_objSortedArray = new ArrayList();
                                                        for (int l_nPos1 = 0; l_nPos1 < l_unSortedlist.Count; l_nPos1++)
                                                        {
                                                            // The flag starts at 1. If CheckForExpiry fails
                                                            // without writing it, the entry counts as unexpired
                                                            // and stays in the list.
                                                            short l_nExpiryDate = 1;
                                                            // The check is given the segment constant NSEFAO,
                                                            // m_nTimeStamp and the key. A failure is only
                                                            // logged, and the entry is then judged by whatever
                                                            // the flag holds.
                                                            if (-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CCommonConstants.Segment.NSEFAO, m_nTimeStamp, l_unSortedlist.Keys[l_nPos1], ref l_nExpiryDate))
                                                            {
                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "CCommonFunctions.CheckForExpiry() for NSE  Failed.", (short)1);
                                                            }
                                                            // Any result other than 1 marks the key for removal.
                                                            if (l_nExpiryDate != 1)
                                                            {
                                                                l_objSortedArray.Add(l_unSortedlist.Keys[l_nPos1]);
                                                            }
                                                        }
                                                        foreach (int l_nKey in l_objSortedArray)
                                                        {
                                                            l_unSortedlist.Remove(l_nKey);
                                                        }
                                                        // Each node that still has entries overwrites the
                                                        // pick. With several nodes, the record comes from
                                                        // the last node that has any entries left, not from
                                                        // the earliest date across all nodes.
                                                        if (l_unSortedlist.Count > 0)
                                                        {
                                                            l_objNSEFAOScripFile = l_unSortedlist.Values[0];
                                                            int l_nKeyName = l_unSortedlist.Keys[0];
                                                        }
                                                    }
                                                }
                                                else if (l_nContrctTpe == Convert.ToInt32(CCommonConstants.ContractType.NSE_MCX_NCDEX_NEAR_MONTH))
                                                {
                                                    // The near-month pick runs the same filter and takes
                                                    // the second smallest unexpired key. Continuing the
                                                    // example, with 200 and 300 left the record under
                                                    // 300 is taken.
                                                    int l_nNoOfMainNodes = l_objArrLorvaDexNSEFAOScripFile.GetNoOfNodes();
                                                    for (int j = 0; j < l_nNoOfMainNodes; j++)
                                                    {
                                                        SortedList<int, CTickerPlantNSEFAOScripInfo> l_unSortedlist = new SortedList<int, CTickerPlantNSEFAOScripInfo>();
                                                        if (j == 0)
                                                        {
                                                            l_unSortedlist = (SortedList<int, CTickerPlantNSEFAOScripInfo>)l_objArrLorvaDexNSEFAOScripFile.GetFirstNode();
                                                        }
                                                        else
                                                        {
                                                            l_unSortedlist = (SortedList<int, CTickerPlantNSEFAOScripInfo>)l_objArrLorvaDexNSEFAOScripFile.GetNextNode();
                                                        }
                                                        ArrayList l_objSortedArray = new ArrayList();
                                                        for (int l_nPos1 = 0; l_nPos1 < l_unSortedlist.Count; l_nPos1++)
                                                        {
                                                            short l_nExpiryDate = 1;
                                                            if (-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CCommonConstants.Segment.NSEFAO, m_nTimeStamp, l_unSortedlist.Keys[l_nPos1], ref l_nExpiryDate))
                                                            {
                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "CCommonFunctions.CheckForExpiry() for NSE  Failed.", (short)1);
                                                            }
                                                            if (l_nExpiryDate != 1)
                                                            {
                                                                l_objSortedArray.Add(l_unSortedlist.Keys[l_nPos1]);
                                                            }
                                                        }
                                                        foreach (int l_nKey in l_objSortedArray)
                                                        {
                                                            l_unSortedlist.Remove(l_nKey);
                                                        }
                                                        // Index 1 needs at least two unexpired entries. A
                                                        // node with one or none leaves the earlier pick, or
                                                        // the fresh record, unchanged.
                                                        if (l_unSortedlist.Count > 1)
                                                        {
                                                            l_objNSEFAOScripFile = l_unSortedlist.Values[1];
                                                            int l_nKeyName = l_unSortedlist.Keys[1];
                                                        }
                                                    }
                                                }
                                                else if (l_nContrctTpe == Convert.ToInt32(CCommonConstants.ContractType.NSE_MCX_NCDEX_NEXT_MONTH))
                                                {
                                                    int l_nNoOfMainNodes = l_objArrLorvaDexNSEFAOScripFile.GetNoOfNodes();
                                                    for (int j = 0; j < l_nNoOfMainNodes; j++)
                                                    {
                                                        SortedList<int, CTickerPlantNSEFAOScripInfo> l_unSortedlist = new SortedList<int, CTickerPlantNSEFAOScripInfo>();
                                                        if (j == 0)
                                                        {
                                                            l_unSortedlist = (SortedList<int, CTickerPlantNSEFAOScripInfo>)l_objArrLorvaDexNSEFAOScripFile.GetFirstNode();
                                                        }
                                                        else
                                                        {
                                                            l_unSortedlist = (SortedList<int, CTickerPlantNSEFAOScripInfo>)l_objArrLorvaDexNSEFAOScripFile.GetNextNode();
                                                        }
                                                        ArrayList l_objSortedArray = new ArrayList();
                                                        for (int l_nPos1 = 0; l_nPos1 < l_unSortedlist.Count; l_nPos1++)
                                                        {
                                                            short l_nExpiryDate = 1;
                                                            if (-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CCommonConstants.Segment.NSEFAO, m_nTimeStamp, l_unSortedlist.Keys[l_nPos1], ref l_nExpiryDate))
                                                            {
                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "CCommonFunctions.CheckForExpiry() for NSE  Failed.", (short)1);
                                                            }
                                                            if (l_nExpiryDate != 1)
                                                            {
                                                                l_objSortedArray.Add(l_unSortedlist.Keys[l_nPos1]);
                                                            }
                                                        }
                                                        foreach (int l_nKey in l_objSortedArray)
                                                        {
                                                            l_unSortedlist.Remove(l_nKey);
                                                        }
                                                        if (l_unSortedlist.Count > 2)
                                                        {
                                                            l_objNSEFAOScripFile = l_unSortedlist.Values[2];
                                                            int l_nKeyName = l_unSortedlist.Keys[2];
                                                        }
                                                    }
                                                }
                                                // Only a record with a non-zero FT code is added.
                                                // Otherwise this iteration ends without a log entry
                                                // and the next month is tried.
                                                if (l_objNSEFAOScripFile.m_objTickerPlantScripDetail.m_nFTCode != 0)
                                                {
                                                    // The key carries l_nSegmentId 4, the record's
                                                    // header instrument type, FT code, instrument name,
                                                    // expiry, strike price and option type.
                                                    if (-1 == CNSEFAOTouchlineDetail.CreateKey(l_nSegmentId, l_objNSEFAOScripFile.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                                                                 l_objNSEFAOScripFile.m_objTickerPlantScripDetail.m_nFTCode,
                                                                                                                 l_objNSEFAOScripFile.m_objTickerPlantScripDetail.m_btInstrumentName,
                                                                                                                 l_objNSEFAOScripFile.m_objTickerPlantScripDetail.m_nExpiryDate,
                                                                                                                 l_objNSEFAOScripFile.m_objTickerPlantScripDetail.m_nStrikePrice,
                                                                                                                 l_objNSEFAOScripFile.m_objTickerPlantScripDetail.m_btOptionType, ref l_strKey))
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "CNSEFAOTouchlineDetail.CreateKey() Failed", (short)1);
                                                        return -1;
                                                    }
                                                    // The duplicate test uses the key before the
                                                    // contract-type prefix is added, while the broadcast
                                                    // monitor below is asked about the prefixed key. A
                                                    // hit ends the call with 0, so when the current
                                                    // month is already in the watch, the near month is
                                                    // not tried.
                                                    if (1 == m_objfrmArbitrageWatch.IsKeyExistsInArbitragetWatch(l_strKey))
                                                    {
                                                        return 0;
                                                    }
                                                    if (l_nContrctTpe > 0)
                                                    {
                                                        // For a positive contract type value n and key K,
                                                        // the key becomes "n@@K". The same contract picked
                                                        // for a different month slot therefore gives a
                                                        // different broadcast key.
                                                        l_strKey = l_nContrctTpe + "@@" + l_strKey;
                                                    }
                                                    // The request holds a 7-byte instrument and a 3-byte
                                                    // option type. Each BlockCopy below copies the whole
                                                    // source array, so a longer source throws, and the
                                                    // outer catch returns -1.
                                                    tagInfoFeedNSEFAOProfileReq l_stLorvaDexNSEFAOProfileReq = new tagInfoFeedNSEFAOProfileReq();//Variable Initialization
                                                    l_stLorvaDexNSEFAOProfileReq.Instrument = new byte[7];
                                                    l_stLorvaDexNSEFAOProfileReq.MarketType = Convert.ToByte('N');
                                                    l_stLorvaDexNSEFAOProfileReq.OptionType = new byte[3];
                                                    // Expiry and strike go into the request as stored in
                                                    // the record. These are the same values the key and
                                                    // the row use.
                                                    l_stLorvaDexNSEFAOProfileReq.FTCode = l_objNSEFAOScripFile.m_objTickerPlantScripDetail.m_nFTCode;
                                                    l_stLorvaDexNSEFAOProfileReq.ExpiryDate = l_objNSEFAOScripFile.m_objTickerPlantScripDetail.m_nExpiryDate;
                                                    l_stLorvaDexNSEFAOProfileReq.StrikePrice = l_objNSEFAOScripFile.m_objTickerPlantScripDetail.m_nStrikePrice;
                                                    System.Buffer.BlockCopy(l_objNSEFAOScripFile.m_objTickerPlantScripDetail.m_btInstrumentName, 0, l_stLorvaDexNSEFAOProfileReq.Instrument, 0, l_objNSEFAOScripFile.m_objTickerPlantScripDetail.m_btInstrumentName.Length);
                                                    System.Buffer.BlockCopy(l_objNSEFAOScripFile.m_objTickerPlantScripDetail.m_btOptionType, 0, l_stLorvaDexNSEFAOProfileReq.OptionType, 0, l_objNSEFAOScripFile.m_objTickerPlantScripDetail.m_btOptionType.Length);
                                                    if ((m_objControlBCastMonitor.IsBCastKeyExist(l_strKey) == 0) && (m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                                    {
                                                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                        return 0;
                                                    }
                                                    // This list lives across both iterations. Clearing
                                                    // it keeps the near-month send from repeating the
                                                    // current-month request.
                                                    l_ObjarrLorvaDexNSEFAOProfileReq.Clear();
                                                    l_ObjarrLorvaDexNSEFAOProfileReq.Add(l_stLorvaDexNSEFAOProfileReq);
                                                    // The row call takes the record fields plus this
                                                    // iteration's contract type. A failure returns -1
                                                    // with no request sent for this month.
                                                    if (-1 == ProcessNSEFAOTouchlineScrip(m_objfrmArbitrageWatch, l_objNSEFAOScripFile.m_objTickerPlantScripDetail.m_nFTCode, l_objNSEFAOScripFile.m_objTickerPlantScripDetail.m_btInstrumentName, l_objNSEFAOScripFile.m_objTickerPlantScripDetail.m_nExpiryDate, l_objNSEFAOScripFile.m_objTickerPlantScripDetail.m_nStrikePrice, l_objNSEFAOScripFile.m_objTickerPlantScripDetail.m_btOptionType, l_nContrctTpe))
                                                    {
                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "ProcessNSEFAOTouchlineScrip() Failed", (short)1);
                                                        return -1;
                                                    }
                                                    if (l_ObjarrLorvaDexNSEFAOProfileReq.Count > 0)
                                                    {
                                                        // Sends this month's single request with action 1. A
                                                        // failure on the near month returns -1 even though
                                                        // the current-month row and request were already
                                                        // added.
                                                        if (-1 == ProcessNSEFAOCntrlBCast(l_ObjarrLorvaDexNSEFAOProfileReq, 1))
                                                        {
                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "ProcessNSEFAOCntrlBCast() Failed", (short)1);
                                                            return -1;
                                                        }
                                                    }
                                                    // Set per month, so a pass that adds only the
                                                    // current month still marks the form changed.
                                                    m_objfrmArbitrageWatch.m_bPortfolioChanged = true;
                                                }
                                            }
                                            break;
                                        }
                                }

                                break;
                            }
                        case "MCX":
                            {
                                // Segment 2 and instrument type 1 are used in the key and on the
                                // portfolio record.
                                l_nSegmentId = 2;
                                switch (l_strInstrument)
                                {
                                    case "F&O":
                                        {
                                            l_nInstrumentType = 1;
                                            switch (f_nMsgType)
                                            {
                                                case 1:
                                                    {
                                                        #region MCX_MsgType -- 1 
                                                        tagInfoFeedMCXFAOProfileReq l_stLorvaDexMCXFAOProfileReq;
                                                        int l_nIdentifierOfUnderlying = 0;
                                                        byte[] l_btOptionType;
                                                        // This inner try catches any exception in the "MCX"
                                                        // leg, logs it with its own text and returns -1. The
                                                        // outer catch never sees an exception thrown in
                                                        // here.
                                                        try
                                                        {
                                                            // The outcome depends on the instrument combo box as
                                                            // it reads at call time. "OPTFUT" or "OPTCOM" ends
                                                            // the call with -1 and no log entry, whatever the
                                                            // arguments.
                                                            if ((m_ComboBoxInstrument.Text == "OPTFUT") || (m_ComboBoxInstrument.Text == "OPTCOM"))
                                                            {
                                                                return -1;
                                                            }

                                                            string l_strSymbol = "";

                                                            // The underlying identifier starts from the caller's
                                                            // value. It is later replaced by each picked
                                                            // record's own identifier.
                                                            l_nIdentifierOfUnderlying = f_nIdentifierOfUnderlying;
                                                            int l_nStrikePrice = 0;
                                                            l_btOptionType = new byte[3];
                                                            // A non-empty f_strSymbol is used as is. Only an
                                                            // empty one triggers a lookup by FT code and
                                                            // underlying identifier, and that lookup returns -1
                                                            // on failure without a log entry.
                                                            if (f_strSymbol != "")
                                                            {
                                                                l_strSymbol = f_strSymbol;
                                                            }

                                                            else
                                                            {
                                                                if (-1 == m_objMCXDataInfo.GetMCXFAOSymbol(l_nFTCode, l_nIdentifierOfUnderlying, ref l_strSymbol))
                                                                {
                                                                    return -1;
                                                                }
                                                            }
                                                            // i = 0 picks the current month and i = 1 the near
                                                            // month. The contract records are fetched again on
                                                            // every iteration.
                                                            for (int i = 0; i < 2; i++)
                                                            {

                                                                // The record starts as a new non-null object, so the
                                                                // null test below passes unless a list value was
                                                                // null. The real gate is l_nKeyName, which stays 0
                                                                // when no contract was picked for the month.
                                                                CTickerPlantMCXScripInfo l_objMCXScripFile = new CTickerPlantMCXScripInfo();
                                                                int l_nKeyName = 0;
                                                                int l_nFtCodeFutures = 0;
                                                                int l_nContractType = 0;
                                                                CLINKLIST l_objArrLorvaDexMCXScripFile = new CLINKLIST();
                                                                CTickerPlantPortFolioInfo l_objLorvaDexPortFolioInfo = new CTickerPlantPortFolioInfo();
                                                                if (i == 0)
                                                                {
                                                                    l_nContractType = Convert.ToInt32(CCommonConstants.ContractType.NSE_MCX_NCDEX_CURR_MONTH);
                                                                }
                                                                else
                                                                {
                                                                    l_nContractType = Convert.ToInt32(CCommonConstants.ContractType.NSE_MCX_NCDEX_NEAR_MONTH);
                                                                }


                                                                bool l_nflag = true;
                                                                l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 2;
                                                                l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                                                                l_objLorvaDexPortFolioInfo.m_btCodeSymbol = Encoding.ASCII.GetBytes(l_strSymbol);
                                                                l_objLorvaDexPortFolioInfo.m_nContractType = l_nContractType;
                                                                l_objLorvaDexPortFolioInfo.m_nIdentifieroftheUnderlying = l_nIdentifierOfUnderlying;

                                                                // The records are fetched by symbol, flag and the
                                                                // instrument combo box text, so the combo box also
                                                                // shapes which contracts are listed. Unlike the
                                                                // "NSE" "F&O" lookup, a failure here is logged and
                                                                // ends the call with -1.
                                                                if (-1 == m_objMCXDataInfo.GetContractTypeRecordsWithSymbol(l_strSymbol, l_nflag, m_ComboBoxInstrument.Text, ref l_objArrLorvaDexMCXScripFile))
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetContractTypeRecordsWithSymbol()", "ProcessMarketWatchKey() Failed.", (short)1);
                                                                    return -1;
                                                                }
                                                                if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NSE_MCX_NCDEX_CURR_MONTH))
                                                                {
                                                                    // Current month: the smallest unexpired key of each
                                                                    // node, the same rule as in the "NSE" branch.
                                                                    int l_nNoOfMainNodes = l_objArrLorvaDexMCXScripFile.GetNoOfNodes();
                                                                    for (int j = 0; j < l_nNoOfMainNodes; j++)
                                                                    {
                                                                        SortedList<int, CTickerPlantMCXScripInfo> l_unSortedlist = new SortedList<int, CTickerPlantMCXScripInfo>();
                                                                        if (j == 0)
                                                                        {
                                                                            l_unSortedlist = (SortedList<int, CTickerPlantMCXScripInfo>)l_objArrLorvaDexMCXScripFile.GetFirstNode();
                                                                        }
                                                                        else
                                                                        {
                                                                            l_unSortedlist = (SortedList<int, CTickerPlantMCXScripInfo>)l_objArrLorvaDexMCXScripFile.GetNextNode();
                                                                        }
                                                                        ArrayList l_objSortedArray = new ArrayList();
                                                                        for (int l_nPos1 = 0; l_nPos1 < l_unSortedlist.Count; l_nPos1++)
                                                                        {
                                                                            short l_nExpiryDate = 1;
                                                                            // This overload also receives the record's
                                                                            // m_nDeliveryStartDate along with the segment
                                                                            // constant MCXFO, m_nTimeStamp and the key. A failed
                                                                            // check is logged and the entry stays unless the
                                                                            // flag was changed.
                                                                            if (-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CCommonConstants.Segment.MCXFO, m_nTimeStamp, l_unSortedlist.Keys[l_nPos1], l_unSortedlist.Values[l_nPos1].m_objScripDetail.m_nDeliveryStartDate, ref l_nExpiryDate))
                                                                            {
                                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "CCommonFunctions.CheckForExpiry()", "ProcessArbitrageWatchKey() for MCX Failed.", (short)1);
                                                                            }
                                                                            if (l_nExpiryDate != 1)
                                                                            {

                                                                                l_objSortedArray.Add(l_unSortedlist.Keys[l_nPos1]);

                                                                            }

                                                                        }
                                                                        // Removal happens after the scan so the index loop
                                                                        // above sees every entry once.
                                                                        foreach (int l_nKey in l_objSortedArray)
                                                                        {
                                                                            l_unSortedlist.Remove(l_nKey);
                                                                        }
                                                                        if (l_unSortedlist.Count > 0)
                                                                        {
                                                                            l_objMCXScripFile = l_unSortedlist.Values[0];
                                                                            // l_nKeyName keeps the sorted-list key of the pick.
                                                                            // It is the expiry value given to CreateKey and to
                                                                            // the row call.
                                                                            l_nKeyName = l_unSortedlist.Keys[0];
                                                                        }
                                                                    }
                                                                }
                                                                else if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NSE_MCX_NCDEX_NEAR_MONTH))
                                                                {
                                                                    // Near month: the second smallest unexpired key of
                                                                    // each node. Fewer than two unexpired entries leave
                                                                    // the earlier pick or zero.
                                                                    int l_nNoOfMainNodes = l_objArrLorvaDexMCXScripFile.GetNoOfNodes();
                                                                    for (int j = 0; j < l_nNoOfMainNodes; j++)
                                                                    {
                                                                        SortedList<int, CTickerPlantMCXScripInfo> l_unSortedlist = new SortedList<int, CTickerPlantMCXScripInfo>();
                                                                        if (j == 0)
                                                                        {
                                                                            l_unSortedlist = (SortedList<int, CTickerPlantMCXScripInfo>)l_objArrLorvaDexMCXScripFile.GetFirstNode();
                                                                        }
                                                                        else
                                                                        {
                                                                            l_unSortedlist = (SortedList<int, CTickerPlantMCXScripInfo>)l_objArrLorvaDexMCXScripFile.GetNextNode();
                                                                        }
                                                                        ArrayList l_objSortedArray = new ArrayList();
                                                                        for (int l_nPos1 = 0; l_nPos1 < l_unSortedlist.Count; l_nPos1++)
                                                                        {
                                                                            short l_nExpiryDate = 1;
                                                                            if (-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CCommonConstants.Segment.MCXFO, m_nTimeStamp, l_unSortedlist.Keys[l_nPos1], l_unSortedlist.Values[l_nPos1].m_objScripDetail.m_nDeliveryStartDate, ref l_nExpiryDate))
                                                                            {
                                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "mCCommonFunctions.CheckForExpiry()", "ProcessArbitrageWatchKey() for MCX Failed.", (short)1);
                                                                            }
                                                                            if (l_nExpiryDate != 1)
                                                                            {

                                                                                l_objSortedArray.Add(l_unSortedlist.Keys[l_nPos1]);

                                                                            }

                                                                        }
                                                                        foreach (int l_nKey in l_objSortedArray)
                                                                        {
                                                                            l_unSortedlist.Remove(l_nKey);
                                                                        }
                                                                        if (l_unSortedlist.Count > 1)
                                                                        {
                                                                            l_objMCXScripFile = l_unSortedlist.Values[1];
                                                                            l_nKeyName = l_unSortedlist.Keys[1];
                                                                        }
                                                                    }
                                                                }
                                                                else if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NSE_MCX_NCDEX_NEXT_MONTH))
                                                                {
                                                                    int l_nNoOfMainNodes = l_objArrLorvaDexMCXScripFile.GetNoOfNodes();
                                                                    for (int j = 0; j < l_nNoOfMainNodes; j++)
                                                                    {
                                                                        SortedList<int, CTickerPlantMCXScripInfo> l_unSortedlist = new SortedList<int, CTickerPlantMCXScripInfo>();
                                                                        if (j == 0)
                                                                        {
                                                                            l_unSortedlist = (SortedList<int, CTickerPlantMCXScripInfo>)l_objArrLorvaDexMCXScripFile.GetFirstNode();
                                                                        }
                                                                        else
                                                                        {
                                                                            l_unSortedlist = (SortedList<int, CTickerPlantMCXScripInfo>)l_objArrLorvaDexMCXScripFile.GetNextNode();
                                                                        }
                                                                        ArrayList l_objSortedArray = new ArrayList();
                                                                        for (int l_nPos1 = 0; l_nPos1 < l_unSortedlist.Count; l_nPos1++)
                                                                        {
                                                                            short l_nExpiryDate = 1;
                                                                            if (-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CCommonConstants.Segment.MCXFO, m_nTimeStamp, l_unSortedlist.Keys[l_nPos1], l_unSortedlist.Values[l_nPos1].m_objScripDetail.m_nDeliveryStartDate, ref l_nExpiryDate))
                                                                            {
                                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "mCCommonFunctions.CheckForExpiry()", "ProcessArbitrageWatchKey() for MCX Failed.", (short)1);
                                                                            }
                                                                            if (l_nExpiryDate != 1)
                                                                            {

                                                                                l_objSortedArray.Add(l_unSortedlist.Keys[l_nPos1]);

                                                                            }

                                                                        }
                                                                        foreach (int l_nKey in l_objSortedArray)
                                                                        {
                                                                            l_unSortedlist.Remove(l_nKey);
                                                                        }
                                                                        if (l_unSortedlist.Count > 2)
                                                                        {
                                                                            l_objMCXScripFile = l_unSortedlist.Values[2];
                                                                            l_nKeyName = l_unSortedlist.Keys[2];
                                                                        }
                                                                    }
                                                                }
                                                                if (l_objMCXScripFile != null)
                                                                {
                                                                    // FT code, strike price, underlying identifier and
                                                                    // option type come from the picked record and feed
                                                                    // the key and the row. The request below reads the
                                                                    // record fields directly.
                                                                    l_nFtCodeFutures = l_objMCXScripFile.m_objScripDetail.m_nFTCode;
                                                                    l_nStrikePrice = l_objMCXScripFile.m_objScripDetail.m_nStrikePrice;
                                                                    l_nIdentifierOfUnderlying = l_objMCXScripFile.m_objScripDetail.m_nIdentifieroftheUnderlying;
                                                                    l_btOptionType = l_objMCXScripFile.m_objScripDetail.m_btOptionType;
                                                                    // A zero l_nKeyName means no unexpired contract was
                                                                    // found for this month, and the iteration adds
                                                                    // nothing.
                                                                    if (l_nKeyName != 0)
                                                                    {
                                                                        // The key is built from the record's FT code,
                                                                        // identifier, strike and option type, with
                                                                        // l_nKeyName as the expiry.
                                                                        if (-1 == CMCXFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFtCodeFutures, l_nIdentifierOfUnderlying,
                                                                                                                             l_nKeyName, l_nStrikePrice, l_btOptionType, ref l_strKey))
                                                                        {
                                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "CMCXFAOTouchlineDetail.CreateKey() Failed", (short)1);
                                                                            return -1;
                                                                        }
                                                                        if (l_strSymbol != "")
                                                                        {
                                                                            // The symbol is appended as "|symbol" before the
                                                                            // duplicate test. With key K and symbol S, the watch
                                                                            // is searched for "K|S", and the prefix added after
                                                                            // the test turns it into "n@@K|S" for the monitor.
                                                                            l_strKey = l_strKey + '|'.ToString() + l_strSymbol;
                                                                        }
                                                                        // A duplicate ends the call with 0, so an existing
                                                                        // current-month row also stops the near month and
                                                                        // any later leg.
                                                                        if (1 == m_objfrmArbitrageWatch.IsKeyExistsInArbitragetWatch(l_strKey))
                                                                        {
                                                                            return 0;
                                                                        }
                                                                        if (l_nContractType > 0)
                                                                        {
                                                                            l_strKey = l_nContractType + "@@" + l_strKey;
                                                                        }
                                                                        l_stLorvaDexMCXFAOProfileReq = new tagInfoFeedMCXFAOProfileReq();

                                                                        l_stLorvaDexMCXFAOProfileReq.FTCode = l_objMCXScripFile.m_objScripDetail.m_nFTCode;
                                                                        l_stLorvaDexMCXFAOProfileReq.IdentifierOfTheUnderlying = l_objMCXScripFile.m_objScripDetail.m_nIdentifieroftheUnderlying;
                                                                        // The request's expiry is the record's
                                                                        // m_nOriginalExpiryDate, while the key and the row
                                                                        // use l_nKeyName taken from the sorted list.
                                                                        l_stLorvaDexMCXFAOProfileReq.MCXContractExpiry = l_objMCXScripFile.m_objScripDetail.m_nOriginalExpiryDate;
                                                                        l_stLorvaDexMCXFAOProfileReq.MCXStrikePrice = l_objMCXScripFile.m_objScripDetail.m_nStrikePrice;
                                                                        l_stLorvaDexMCXFAOProfileReq.MCXOptionType = new byte[3];
                                                                        // The 3-byte option buffer takes a full copy of the
                                                                        // record's option type. A longer source throws into
                                                                        // this branch's catch.
                                                                        System.Buffer.BlockCopy(l_objMCXScripFile.m_objScripDetail.m_btOptionType, 0, l_stLorvaDexMCXFAOProfileReq.MCXOptionType, 0, l_objMCXScripFile.m_objScripDetail.m_btOptionType.Length);
                                                                        if ((m_objControlBCastMonitor.IsBCastKeyExist(l_strKey) == 0) && (m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                                                        {
                                                                            // A limit hit on the near month returns 0 after the
                                                                            // current month was already added.
                                                                            CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                                            return 0;
                                                                        }
                                                                        // Cleared for the same reason as the "NSE" list: one
                                                                        // request per send across the two iterations.
                                                                        l_ObjarrLorvaDexMCXFAOProfileReq1.Clear();
                                                                        l_ObjarrLorvaDexMCXFAOProfileReq1.Add(l_stLorvaDexMCXFAOProfileReq);


                                                                        // Row first, request second, as in the other
                                                                        // branches. The row receives the contract type and
                                                                        // an empty string as its last argument.
                                                                        if (-1 == ProcessMCXFAOTouchlineScrip(m_objfrmArbitrageWatch, l_nFtCodeFutures, l_nIdentifierOfUnderlying,
                                                                                                                               l_nKeyName, l_nStrikePrice, l_btOptionType, l_nContractType, ""))
                                                                        {
                                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "ProcessMCXFAOTouchlineScrip() Failed", (short)1);
                                                                            return -1;
                                                                        }
                                                                        if (l_ObjarrLorvaDexMCXFAOProfileReq1.Count > 0)
                                                                        {
                                                                            // A failure here leaves the row just added and
                                                                            // returns -1.
                                                                            if (-1 == ProcessMCXFAOCntrlBCast(l_ObjarrLorvaDexMCXFAOProfileReq1, 1))
                                                                            {
                                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "ProcessMCXFAOCntrlBCast() Failed", (short)1);
                                                                                return -1;
                                                                            }
                                                                        }
                                                                        m_objfrmArbitrageWatch.m_bPortfolioChanged = true;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        catch (System.Exception l_objMCXEx)
                                                        {
                                                            // The exception text is logged with the "MCX leg
                                                            // failed" prefix, and the call ends with -1 instead
                                                            // of trying the next month or leg.
                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "MCX leg failed: " + l_objMCXEx.Message, (short)1);
                                                            return -1;
                                                        }
                                                        #endregion
                                                    }
                                                    break;
                                            }
                                            break;
                                        }
                                }

                                break;
                            }
                        case "NCDEX":
                            {
                                // Segment 9 is used in the key and on the portfolio record.
                                l_nSegmentId = 9;
                                switch (l_strInstrument)
                                {
                                    case "F&O":
                                        {
                                            // Instrument type 1 goes into the key and the
                                            // portfolio record.
                                            l_nInstrumentType = 1;
                                            switch (f_nMsgType)
                                            {
                                                case 1:
                                                    {
                                                        #region NCDEX_MsgType -- 1 
                                                        // No FT code lookup is done here. An empty
                                                        // f_strSymbol is passed as is to the record lookup
                                                        // and the ASCII encoding below.
                                                        string l_strSymbol = f_strSymbol;
                                                        tagInfoFeedNCDEXFAOProfileReq l_stLorvaDexNCDEXFAOProfileReq;
                                                        int l_nStrikePrice = 0;
                                                        // These defaults (an empty 3-byte option type,
                                                        // "FUTCOM" as instrument name, market type 'N' and
                                                        // the ASCII symbol) are replaced by the picked
                                                        // record's values before use. The market type is the
                                                        // exception and stays 'N'.
                                                        byte[] l_btOptionType = new byte[3];
                                                        byte[] l_btInstrument = new byte[7];
                                                        l_btInstrument = Encoding.ASCII.GetBytes("FUTCOM");
                                                        byte l_btMarketType1 = Convert.ToByte('N');
                                                        byte[] l_btSymbol = Encoding.ASCII.GetBytes(l_strSymbol);
                                                        // i = 0 picks the current month and i = 1 the near
                                                        // month. Each iteration fetches the contract records
                                                        // again.
                                                        for (int i = 0; i < 2; i++)
                                                        {
                                                            CTickerPlantNCDEXScripInfo l_objNCDEXScripFile = new CTickerPlantNCDEXScripInfo();
                                                            int l_nKeyName = 0;
                                                            int l_nFtCodeFutures = 0;
                                                            int l_nContractType = 0;
                                                            CLINKLIST l_objArrLorvaDexNCDEXScripFile = new CLINKLIST();
                                                            CTickerPlantPortFolioInfo l_objLorvaDexPortFolioInfo = new CTickerPlantPortFolioInfo();
                                                            if (i == 0)
                                                            {
                                                                l_nContractType = Convert.ToInt32(CCommonConstants.ContractType.NSE_MCX_NCDEX_CURR_MONTH);
                                                            }
                                                            else
                                                            {
                                                                l_nContractType = Convert.ToInt32(CCommonConstants.ContractType.NSE_MCX_NCDEX_NEAR_MONTH);
                                                            }
                                                            bool l_nflag = true;
                                                            l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 9;
                                                            l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                                                            l_objLorvaDexPortFolioInfo.m_btCodeSymbol = Encoding.ASCII.GetBytes(l_strSymbol);
                                                            l_objLorvaDexPortFolioInfo.m_nContractType = l_nContractType;
                                                            // Fetches the contract lists by symbol and flag. A
                                                            // failure is logged and ends the call with -1.
                                                            if (-1 == m_objNCDEXDataInfo.GetContractTypeRecordsWithSymbol(l_strSymbol, l_nflag, ref l_objArrLorvaDexNCDEXScripFile))
                                                            {
                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetContractTypeRecordsWithSymbol()", "ProcessArbitrageWatchKey() Failed.", (short)1);
                                                                return -1;
                                                            }
                                                            if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NSE_MCX_NCDEX_CURR_MONTH))
                                                            {
                                                                // Current month: the smallest unexpired key, checked
                                                                // with segment NCXFUT and the record's
                                                                // m_nNoDeliveryStartDate.
                                                                int l_nNoOfMainNodes = l_objArrLorvaDexNCDEXScripFile.GetNoOfNodes();
                                                                for (int j = 0; j < l_nNoOfMainNodes; j++)
                                                                {
                                                                    SortedList<int, CTickerPlantNCDEXScripInfo> l_unSortedlist = new SortedList<int, CTickerPlantNCDEXScripInfo>();
                                                                    if (j == 0)
                                                                    {
                                                                        l_unSortedlist = (SortedList<int, CTickerPlantNCDEXScripInfo>)l_objArrLorvaDexNCDEXScripFile.GetFirstNode();
                                                                    }
                                                                    else
                                                                    {
                                                                        l_unSortedlist = (SortedList<int, CTickerPlantNCDEXScripInfo>)l_objArrLorvaDexNCDEXScripFile.GetNextNode();
                                                                    }
                                                                    ArrayList l_objSortedArray = new ArrayList();
                                                                    for (int l_nPos1 = 0; l_nPos1 < l_unSortedlist.Count; l_nPos1++)
                                                                    {
                                                                        // The flag starts at 1, so an entry whose check
                                                                        // fails without setting it stays in the list.
                                                                        short l_nExpiryDate = 1;
                                                                        if (-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CCommonConstants.Segment.NCXFUT, m_nTimeStamp, l_unSortedlist.Keys[l_nPos1], l_unSortedlist.Values[l_nPos1].m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate, ref l_nExpiryDate))
                                                                        {
                                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "CCommonFunctions.CheckForExpiry()", "ProcessArbitrageWatchKey() for NCDEX Failed.", (short)1);
                                                                        }
                                                                        if (l_nExpiryDate != 1)
                                                                        {

                                                                            l_objSortedArray.Add(l_unSortedlist.Keys[l_nPos1]);
                                                                        }

                                                                    }
                                                                    foreach (int l_nKey in l_objSortedArray)
                                                                    {
                                                                        l_unSortedlist.Remove(l_nKey);
                                                                    }
                                                                    // As in the other branches, the last node with
                                                                    // entries left supplies the pick.
                                                                    if (l_unSortedlist.Count > 0)
                                                                    {
                                                                        l_objNCDEXScripFile = l_unSortedlist.Values[0];
                                                                        l_nKeyName = l_unSortedlist.Keys[0];
                                                                    }
                                                                }
                                                            }
                                                            else if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NSE_MCX_NCDEX_NEAR_MONTH))
                                                            {
                                                                // Near month: the second smallest unexpired key of
                                                                // each node.
                                                                int l_nNoOfMainNodes = l_objArrLorvaDexNCDEXScripFile.GetNoOfNodes();
                                                                for (int j = 0; j < l_nNoOfMainNodes; j++)
                                                                {
                                                                    SortedList<int, CTickerPlantNCDEXScripInfo> l_unSortedlist = new SortedList<int, CTickerPlantNCDEXScripInfo>();
                                                                    if (j == 0)
                                                                    {
                                                                        l_unSortedlist = (SortedList<int, CTickerPlantNCDEXScripInfo>)l_objArrLorvaDexNCDEXScripFile.GetFirstNode();
                                                                    }
                                                                    else
                                                                    {
                                                                        l_unSortedlist = (SortedList<int, CTickerPlantNCDEXScripInfo>)l_objArrLorvaDexNCDEXScripFile.GetNextNode();
                                                                    }
                                                                    ArrayList l_objSortedArray = new ArrayList();
                                                                    for (int l_nPos1 = 0; l_nPos1 < l_unSortedlist.Count; l_nPos1++)
                                                                    {
                                                                        short l_nExpiryDate = 1;
                                                                        if (-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CCommonConstants.Segment.NCXFUT, m_nTimeStamp, l_unSortedlist.Keys[l_nPos1], l_unSortedlist.Values[l_nPos1].m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate, ref l_nExpiryDate))
                                                                        {
                                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "mCCommonFunctions.CheckForExpiry()", "ProcessArbitrageWatchKey() for NCDEX Failed.", (short)1);
                                                                        }
                                                                        if (l_nExpiryDate != 1)
                                                                        {

                                                                            l_objSortedArray.Add(l_unSortedlist.Keys[l_nPos1]);

                                                                        }

                                                                    }
                                                                    foreach (int l_nKey in l_objSortedArray)
                                                                    {
                                                                        l_unSortedlist.Remove(l_nKey);
                                                                    }
                                                                    if (l_unSortedlist.Count > 1)
                                                                    {
                                                                        l_objNCDEXScripFile = l_unSortedlist.Values[1];
                                                                        l_nKeyName = l_unSortedlist.Keys[1];
                                                                    }
                                                                }
                                                            }
                                                            else if (l_nContractType == Convert.ToInt32(CCommonConstants.ContractType.NSE_MCX_NCDEX_NEXT_MONTH))
                                                            {
                                                                int l_nNoOfMainNodes = l_objArrLorvaDexNCDEXScripFile.GetNoOfNodes();
                                                                for (int j = 0; j < l_nNoOfMainNodes; j++)
                                                                {
                                                                    SortedList<int, CTickerPlantNCDEXScripInfo> l_unSortedlist = new SortedList<int, CTickerPlantNCDEXScripInfo>();
                                                                    if (j == 0)
                                                                    {
                                                                        l_unSortedlist = (SortedList<int, CTickerPlantNCDEXScripInfo>)l_objArrLorvaDexNCDEXScripFile.GetFirstNode();
                                                                    }
                                                                    else
                                                                    {
                                                                        l_unSortedlist = (SortedList<int, CTickerPlantNCDEXScripInfo>)l_objArrLorvaDexNCDEXScripFile.GetNextNode();
                                                                    }
                                                                    ArrayList l_objSortedArray = new ArrayList();
                                                                    for (int l_nPos1 = 0; l_nPos1 < l_unSortedlist.Count; l_nPos1++)
                                                                    {
                                                                        short l_nExpiryDate = 1;
                                                                        if (-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CCommonConstants.Segment.NCXFUT, m_nTimeStamp, l_unSortedlist.Keys[l_nPos1], l_unSortedlist.Values[l_nPos1].m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate, ref l_nExpiryDate))
                                                                        {
                                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "mCCommonFunctions.CheckForExpiry()", "ProcessArbitrageWatchKey() for NCDEX Failed.", (short)1);
                                                                        }
                                                                        if (l_nExpiryDate != 1)
                                                                        {

                                                                            l_objSortedArray.Add(l_unSortedlist.Keys[l_nPos1]);

                                                                        }

                                                                    }
                                                                    foreach (int l_nKey in l_objSortedArray)
                                                                    {
                                                                        l_unSortedlist.Remove(l_nKey);
                                                                    }
                                                                    if (l_unSortedlist.Count > 2)
                                                                    {
                                                                        l_objNCDEXScripFile = l_unSortedlist.Values[2];
                                                                        l_nKeyName = l_unSortedlist.Keys[2];
                                                                    }
                                                                }
                                                            }
                                                            // As in "MCX", l_nKeyName, not this null test,
                                                            // decides whether the month is added.
                                                            if (l_objNCDEXScripFile != null)
                                                            {
                                                                // Strike, option type, instrument name and symbol
                                                                // now come from the picked record, so the key and
                                                                // the row use the record's symbol rather than
                                                                // f_strSymbol.
                                                                l_nFtCodeFutures = l_objNCDEXScripFile.m_objTickerPlantSCripDetail.m_nFTCode;
                                                                l_nStrikePrice = l_objNCDEXScripFile.m_objTickerPlantSCripDetail.m_nStrikePrice;
                                                                l_btOptionType = l_objNCDEXScripFile.m_objTickerPlantSCripDetail.m_btOptionType;
                                                                l_btInstrument = l_objNCDEXScripFile.m_objTickerPlantSCripDetail.m_btInstrumentName;
                                                                l_btSymbol = l_objNCDEXScripFile.m_objTickerPlantSCripDetail.m_btSymbol;
                                                                if (l_nKeyName != 0)
                                                                {
                                                                    // The "NCDEX" key also includes instrument name,
                                                                    // market type and symbol. Unlike "MCX", no "|symbol"
                                                                    // suffix is appended afterwards.
                                                                    if (-1 == CNCDEXFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFtCodeFutures, l_btInstrument,
                                                                                                                         l_nKeyName, l_nStrikePrice, l_btOptionType, l_btMarketType1, l_btSymbol, ref l_strKey))
                                                                    {
                                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "CMCXFAOTouchlineDetail.CreateKey() Failed", (short)1);
                                                                        return -1;
                                                                    }
                                                                    // Duplicate test on the unprefixed key; a hit ends
                                                                    // the call with 0 and skips the near month.
                                                                    if (1 == m_objfrmArbitrageWatch.IsKeyExistsInArbitragetWatch(l_strKey))
                                                                    {
                                                                        return 0;
                                                                    }
                                                                    if (l_nContractType > 0)
                                                                    {
                                                                        // Prefix "n@@" for a positive contract type n, as in
                                                                        // the other branches.
                                                                        l_strKey = l_nContractType + "@@" + l_strKey;
                                                                    }
                                                                    // Request fields: FT code, expiry and strike from
                                                                    // the record, a 3-byte option type, an 11-byte
                                                                    // symbol, a 7-byte instrument and market type 'N'.
                                                                    // The request carries the record's m_nExpiryDate,
                                                                    // while the row uses l_nKeyName.
                                                                    l_stLorvaDexNCDEXFAOProfileReq = new tagInfoFeedNCDEXFAOProfileReq();

                                                                    l_stLorvaDexNCDEXFAOProfileReq.FTCode = l_objNCDEXScripFile.m_objTickerPlantSCripDetail.m_nFTCode;
                                                                    l_stLorvaDexNCDEXFAOProfileReq.ExpiryDate = l_objNCDEXScripFile.m_objTickerPlantSCripDetail.m_nExpiryDate;
                                                                    l_stLorvaDexNCDEXFAOProfileReq.StrikePrice = l_objNCDEXScripFile.m_objTickerPlantSCripDetail.m_nStrikePrice;
                                                                    l_stLorvaDexNCDEXFAOProfileReq.OptionType = new byte[3];
                                                                    System.Buffer.BlockCopy(l_objNCDEXScripFile.m_objTickerPlantSCripDetail.m_btOptionType, 0, l_stLorvaDexNCDEXFAOProfileReq.OptionType, 0, l_objNCDEXScripFile.m_objTickerPlantSCripDetail.m_btOptionType.Length);
                                                                    l_stLorvaDexNCDEXFAOProfileReq.Symbol = new byte[11];
                                                                    // A record symbol longer than 11 bytes makes this
                                                                    // copy throw, and the outer catch returns -1.
                                                                    System.Buffer.BlockCopy(l_objNCDEXScripFile.m_objTickerPlantSCripDetail.m_btSymbol, 0, l_stLorvaDexNCDEXFAOProfileReq.Symbol, 0, l_objNCDEXScripFile.m_objTickerPlantSCripDetail.m_btSymbol.Length);
                                                                    l_stLorvaDexNCDEXFAOProfileReq.Instrument = new byte[7];
                                                                    System.Buffer.BlockCopy(l_objNCDEXScripFile.m_objTickerPlantSCripDetail.m_btInstrumentName, 0, l_stLorvaDexNCDEXFAOProfileReq.Instrument, 0, l_objNCDEXScripFile.m_objTickerPlantSCripDetail.m_btInstrumentName.Length);
                                                                    l_stLorvaDexNCDEXFAOProfileReq.MarketType = Convert.ToByte('N');
                                                                    if ((m_objControlBCastMonitor.IsBCastKeyExist(l_strKey) == 0) && (m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                                                    {
                                                                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                                        return 0;
                                                                    }
                                                                    // Cleared so each send carries only this month's
                                                                    // request.
                                                                    l_ObjarrLorvaDexNCDEXFAOProfileReq1.Clear();
                                                                    l_ObjarrLorvaDexNCDEXFAOProfileReq1.Add(l_stLorvaDexNCDEXFAOProfileReq);
                                                                    // Row before request. A failure returns -1 with
                                                                    // nothing sent for this month.
                                                                    if (-1 == ProcessNCDEXFAOTouchlineScrip(m_objfrmArbitrageWatch, l_nFtCodeFutures, l_btInstrument, l_nKeyName,
                                                                                                                                 l_nStrikePrice, l_btOptionType, l_btMarketType1, l_btSymbol, l_nContractType))
                                                                    {
                                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "ProcessNCDEXFAOTouchlineScrip() Failed", (short)1);
                                                                        return -1;
                                                                    }
                                                                    if (l_ObjarrLorvaDexNCDEXFAOProfileReq1.Count > 0)
                                                                    {
                                                                        // Action 1 send. A failure leaves the row just added
                                                                        // and returns -1.
                                                                        if (-1 == ProcessNCDEXFAOCntrlBCast(l_ObjarrLorvaDexNCDEXFAOProfileReq1, 1))
                                                                        {
                                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "ProcessNCDEXFAOCntrlBCast() Failed", (short)1);
                                                                            return -1;
                                                                        }
                                                                    }
                                                                    m_objfrmArbitrageWatch.m_bPortfolioChanged = true;
                                                                }
                                                            }
                                                        }
                                                        #endregion
                                                    }
                                                    break;
                                            }
                                            break;
                                        }
                                }
                                break;
                            }
                        case "MCX-SX":
                            {
                                // Segment 34 is used in the key and on the portfolio record.
                                l_nSegmentId = 34;
                                switch (l_strInstrument)
                                {
                                    // "CDS" is the only instrument handled under "MCX-SX"; this
                                    // branch adds at most one row per pass.
                                    case "CDS":
                                        {
                                            // Instrument type 1 is also passed to the contract
                                            // lookup, the key and the row call.
                                            l_nInstrumentType = 1;
                                            switch (f_nMsgType)
                                            {
                                                case 1:
                                                    {
                                                        // Inner try: any exception in this leg, including a
                                                        // non-numeric f_strKeyArr[0] or an index past the
                                                        // end of an expiry list, is logged here and returns
                                                        // -1.
                                                        try
                                                        {
                                                            // l_objdate and l_Expirydates receive the two cached
                                                            // expiry lists below. l_nStrikePrice1 holds a date
                                                            // picked from one of them, not a strike.
                                                            string l_strSymbol = "";
                                                            int l_nIdentifierOfUnderlying = f_nIdentifierOfUnderlying;
                                                            int l_nStrikePrice = 0;
                                                            bool l_flag = true;
                                                            int l_nStrikePrice1 = 0;
                                                            ArrayList l_objdate = new ArrayList();
                                                            ArrayList l_Expirydates = new ArrayList();
                                                            byte[] l_btOptionType = new byte[3];
                                                            // A non-empty f_strSymbol is used as is. Otherwise
                                                            // the symbol is looked up by FT code and underlying
                                                            // identifier, and a failure returns -1 without a log
                                                            // entry.
                                                            if (f_strSymbol != "")
                                                            {
                                                                l_strSymbol = f_strSymbol;
                                                            }
                                                            else
                                                            {
                                                                if (-1 == m_objMCXSEDataInfo.GetMCXSEFAOSymbol(l_nFTCode, l_nIdentifierOfUnderlying, ref l_strSymbol))
                                                                {
                                                                    return -1;
                                                                }
                                                            }
                                                            {

                                                                // Starts as a new object. The ref lookups below fill
                                                                // it or replace it.
                                                                CTickerPlantMCXSEScripInfo l_objMCXSEScripFile = new CTickerPlantMCXSEScripInfo();
                                                                int l_nKeyName = 0;
                                                                int l_nFtCodeFutures = 0;
                                                                CLINKLIST l_objArrLorvaDexMCXScripFile = new CLINKLIST();
                                                                CTickerPlantPortFolioInfo l_objLorvaDexPortFolioInfo = new CTickerPlantPortFolioInfo();


                                                                bool l_nflag = true;
                                                                l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                                                                l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                                                                l_objLorvaDexPortFolioInfo.m_btCodeSymbol = Encoding.ASCII.GetBytes(l_strSymbol);
                                                                l_objLorvaDexPortFolioInfo.m_nContractType = f_nContract;
                                                                l_objLorvaDexPortFolioInfo.m_nIdentifieroftheUnderlying = l_nIdentifierOfUnderlying;
                                                                // Only the first 6 characters of the symbol identify
                                                                // the currency pair. A symbol shorter than 6
                                                                // characters throws here, and the local catch then
                                                                // logs it and ends the call with -1.
                                                                string l_data = l_strSymbol.Substring(0, 6);
                                                                // Contract lists are fetched by instrument type and
                                                                // the six-character prefix. They are walked only
                                                                // when f_nContract is positive, but the fetch and
                                                                // its failure check run in every case.
                                                                if (-1 == m_objMCXSEDataInfo.GetContractTypeRecordsWithSymbol(l_nInstrumentType, l_data, l_nflag, ref l_objArrLorvaDexMCXScripFile))
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetContractTypeRecordsWithSymbol()", "ProcessMarketWatchKey() Failed.", (short)1);
                                                                    return -1;
                                                                }
                                                                // A positive f_nContract selects a month slot
                                                                // directly, instead of the two-iteration loop used
                                                                // by "MCX". The current, near or next slot takes the
                                                                // first, second or third unexpired key.
                                                                if (f_nContract > 0)
                                                                {
                                                                    // Current slot: every node must keep at least one
                                                                    // unexpired entry. The first node left empty ends
                                                                    // the call with -1, unlike "MCX", which just adds
                                                                    // nothing.
                                                                    if (f_nContract == Convert.ToInt32(CCommonConstants.ContractType.NSE_MCX_NCDEX_CURR_MONTH))
                                                                    {
                                                                        int l_nNoOfMainNodes = l_objArrLorvaDexMCXScripFile.GetNoOfNodes();
                                                                        for (int j = 0; j < l_nNoOfMainNodes; j++)
                                                                        {
                                                                            SortedList<int, CTickerPlantMCXSEScripInfo> l_unSortedlist = new SortedList<int, CTickerPlantMCXSEScripInfo>();
                                                                            if (j == 0)
                                                                            {
                                                                                l_unSortedlist = (SortedList<int, CTickerPlantMCXSEScripInfo>)l_objArrLorvaDexMCXScripFile.GetFirstNode();
                                                                            }
                                                                            else
                                                                            {
                                                                                l_unSortedlist = (SortedList<int, CTickerPlantMCXSEScripInfo>)l_objArrLorvaDexMCXScripFile.GetNextNode();
                                                                            }
                                                                            ArrayList l_objSortedArray = new ArrayList();
                                                                            for (int l_nPos1 = 0; l_nPos1 < l_unSortedlist.Count; l_nPos1++)
                                                                            {
                                                                                short l_nExpiryDate = 1;
                                                                                // Segment constant MCXSECD, plus the record's
                                                                                // m_nDeliveryStartDate; a failed check is only
                                                                                // logged.
                                                                                if (-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CCommonConstants.Segment.MCXSECD, m_nTimeStamp, l_unSortedlist.Keys[l_nPos1], l_unSortedlist.Values[l_nPos1].m_objTickerPlantScripDetail.m_nDeliveryStartDate, ref l_nExpiryDate))
                                                                                {
                                                                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", (short)1);
                                                                                }
                                                                                if (l_nExpiryDate != 1)
                                                                                {

                                                                                    l_objSortedArray.Add(l_unSortedlist.Keys[l_nPos1]);

                                                                                }

                                                                            }
                                                                            foreach (int l_nKey in l_objSortedArray)
                                                                            {
                                                                                l_unSortedlist.Remove(l_nKey);
                                                                            }
                                                                            if (l_unSortedlist.Count > 0)
                                                                            {
                                                                                l_objMCXSEScripFile = l_unSortedlist.Values[0];
                                                                                l_nKeyName = l_unSortedlist.Keys[0];
                                                                            }
                                                                            else
                                                                            {
                                                                                // Returning -1 here also ends any later leg, and no
                                                                                // log entry names the empty node.
                                                                                return -1;
                                                                            }
                                                                        }
                                                                    }
                                                                    else if (f_nContract == Convert.ToInt32(CCommonConstants.ContractType.NSE_MCX_NCDEX_NEAR_MONTH))
                                                                    {
                                                                        // Near slot: every node needs two unexpired entries,
                                                                        // or the call ends with -1.
                                                                        int l_nNoOfMainNodes = l_objArrLorvaDexMCXScripFile.GetNoOfNodes();
                                                                        for (int j = 0; j < l_nNoOfMainNodes; j++)
                                                                        {
                                                                            SortedList<int, CTickerPlantMCXSEScripInfo> l_unSortedlist = new SortedList<int, CTickerPlantMCXSEScripInfo>();
                                                                            if (j == 0)
                                                                            {
                                                                                l_unSortedlist = (SortedList<int, CTickerPlantMCXSEScripInfo>)l_objArrLorvaDexMCXScripFile.GetFirstNode();
                                                                            }
                                                                            else
                                                                            {
                                                                                l_unSortedlist = (SortedList<int, CTickerPlantMCXSEScripInfo>)l_objArrLorvaDexMCXScripFile.GetNextNode();
                                                                            }
                                                                            ArrayList l_objSortedArray = new ArrayList();
                                                                            for (int l_nPos1 = 0; l_nPos1 < l_unSortedlist.Count; l_nPos1++)
                                                                            {
                                                                                short l_nExpiryDate = 1;
                                                                                if (-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CCommonConstants.Segment.MCXSECD, m_nTimeStamp, l_unSortedlist.Keys[l_nPos1], l_unSortedlist.Values[l_nPos1].m_objTickerPlantScripDetail.m_nDeliveryStartDate, ref l_nExpiryDate))
                                                                                {
                                                                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", (short)1);
                                                                                }
                                                                                if (l_nExpiryDate != 1)
                                                                                {

                                                                                    l_objSortedArray.Add(l_unSortedlist.Keys[l_nPos1]);

                                                                                }

                                                                            }
                                                                            foreach (int l_nKey in l_objSortedArray)
                                                                            {
                                                                                l_unSortedlist.Remove(l_nKey);
                                                                            }
                                                                            if (l_unSortedlist.Count > 1)
                                                                            {
                                                                                l_objMCXSEScripFile = l_unSortedlist.Values[1];
                                                                                l_nKeyName = l_unSortedlist.Keys[1];
                                                                            }
                                                                            else
                                                                            {
                                                                                return -1;
                                                                            }
                                                                        }
                                                                    }
                                                                    else if (f_nContract == Convert.ToInt32(CCommonConstants.ContractType.NSE_MCX_NCDEX_NEXT_MONTH))
                                                                    {
                                                                        // Next slot: every node needs three unexpired
                                                                        // entries, or the call ends with -1. With keys 100,
                                                                        // 200, 300 and 400 where 100 is expired, 200, 300
                                                                        // and 400 remain, and index 2 picks the record under
                                                                        // 400.
                                                                        int l_nNoOfMainNodes = l_objArrLorvaDexMCXScripFile.GetNoOfNodes();
                                                                        for (int j = 0; j < l_nNoOfMainNodes; j++)
                                                                        {
                                                                            SortedList<int, CTickerPlantMCXSEScripInfo> l_unSortedlist = new SortedList<int, CTickerPlantMCXSEScripInfo>();
                                                                            if (j == 0)
                                                                            {
                                                                                l_unSortedlist = (SortedList<int, CTickerPlantMCXSEScripInfo>)l_objArrLorvaDexMCXScripFile.GetFirstNode();
                                                                            }
                                                                            else
                                                                            {
                                                                                l_unSortedlist = (SortedList<int, CTickerPlantMCXSEScripInfo>)l_objArrLorvaDexMCXScripFile.GetNextNode();
                                                                            }
                                                                            ArrayList l_objSortedArray = new ArrayList();
                                                                            for (int l_nPos1 = 0; l_nPos1 < l_unSortedlist.Count; l_nPos1++)
                                                                            {
                                                                                short l_nExpiryDate = 1;
                                                                                if (-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CCommonConstants.Segment.MCXSECD, m_nTimeStamp, l_unSortedlist.Keys[l_nPos1], l_unSortedlist.Values[l_nPos1].m_objTickerPlantScripDetail.m_nDeliveryStartDate, ref l_nExpiryDate))
                                                                                {
                                                                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", (short)1);
                                                                                }
                                                                                if (l_nExpiryDate != 1)
                                                                                {

                                                                                    l_objSortedArray.Add(l_unSortedlist.Keys[l_nPos1]);

                                                                                }

                                                                            }
                                                                            foreach (int l_nKey in l_objSortedArray)
                                                                            {
                                                                                l_unSortedlist.Remove(l_nKey);
                                                                            }
                                                                            if (l_unSortedlist.Count > 2)
                                                                            {
                                                                                l_objMCXSEScripFile = l_unSortedlist.Values[2];
                                                                                l_nKeyName = l_unSortedlist.Keys[2];
                                                                            }
                                                                            else
                                                                            {
                                                                                return -1;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                #region MONTH_SPECIFIC_OPTIONS
                                                                // With f_nContract 0, the contract is named by
                                                                // f_nExpiry and f_strKeyArr[0]. f_strKeyArr[0] is
                                                                // parsed with Convert.ToInt16 at every test, so a
                                                                // non-numeric value throws into the inner catch. A
                                                                // negative f_nContract runs neither block and is
                                                                // skipped at the l_nKeyName test.
                                                                if (f_nContract == 0)
                                                                {
                                                                    // When f_strKeyArr[0] equals the MCXSECD or MCXSX
                                                                    // segment value, f_nExpiry is checked first.
                                                                    if (Convert.ToInt16(f_strKeyArr[0]) == (int)TickerPlant_Common.CCommonConstants.Segment.MCXSECD)
                                                                    {
                                                                        short l_nExpiryDate1 = 1;
                                                                        if (-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CCommonConstants.Segment.MCXSECD, m_nTimeStamp, f_nExpiry, 0, ref l_nExpiryDate1))
                                                                        {
                                                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", (short)1);
                                                                        }
                                                                        // A result of exactly 0 leaves the leg through a
                                                                        // break out of the message-type switch. Any other
                                                                        // value, including 1 left by a failed check, goes
                                                                        // on.
                                                                        if (l_nExpiryDate1 == 0)
                                                                        {
                                                                            break;
                                                                        }
                                                                    }
                                                                    else if (Convert.ToInt16(f_strKeyArr[0]) == (int)TickerPlant_Common.CCommonConstants.Segment.MCXSX)
                                                                    {
                                                                        short l_nExpiryDate1 = 1;
                                                                        if (-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CCommonConstants.Segment.MCXSX, m_nTimeStamp, f_nExpiry, 0, ref l_nExpiryDate1))
                                                                        {
                                                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", (short)1);
                                                                        }
                                                                        if (l_nExpiryDate1 == 0)
                                                                        {
                                                                            break;
                                                                        }
                                                                    }
                                                                    #region NCX
                                                                    // In this branch, l_Expirydates receives the NCX
                                                                    // list and l_objdate the MCXSE list. The "FOREX" and
                                                                    // "NSE-CUR" branches use these two names for the
                                                                    // opposite lists.
                                                                    ArrayList l_objdate1 = new ArrayList();
                                                                    Hashtable l_NCXobjscrip1 = new Hashtable();
                                                                    // The NCX expiry list for the six-character prefix
                                                                    // is read from the table CUIFunctions keeps. On a
                                                                    // miss, the dates are fetched, sorted, cut to the
                                                                    // unexpired ones, stored in the table and written
                                                                    // back with SetNCXExpiryDates. Once stored, the list
                                                                    // is reused as is by later calls.
                                                                    TickerPlant_UI.CUIFunctions.GetNCXExpiryDates(ref l_NCXobjscrip1);
                                                                    if (!l_NCXobjscrip1.ContainsKey(l_data))
                                                                    {
                                                                        // Dates are fetched with "FUTCUR" and "XX" for the
                                                                        // prefix. A failure is logged and ends the call with
                                                                        // -1, leaving the table unchanged.
                                                                        if (-1 == m_objNCXDataInfo.GetExpiryDates("FUTCUR", l_data, "XX", l_flag, ref l_Expirydates))
                                                                        {
                                                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.", (short)1);
                                                                            return -1;
                                                                        }
                                                                        // Sorting puts the dates in ascending order, so a
                                                                        // position in this list can be matched with the same
                                                                        // position in the MCXSE list.
                                                                        l_Expirydates.Sort();
                                                                        foreach (int l_nDate in l_Expirydates)
                                                                        {
                                                                            {
                                                                                short l_nExpiryDate = 1;
                                                                                // This overload takes only the segment constant NCX,
                                                                                // m_nTimeStamp and the date.
                                                                                if (-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CCommonConstants.Segment.NCX, m_nTimeStamp, l_nDate, ref l_nExpiryDate))
                                                                                {
                                                                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NCX FAO Failed.", (short)1);
                                                                                }
                                                                                if (l_nExpiryDate != 1)
                                                                                {
                                                                                    l_objdate1.Add(l_nDate);
                                                                                }

                                                                            }
                                                                        }
                                                                        // Expired dates are removed after the foreach ends.
                                                                        // Removing them inside it would make the ArrayList
                                                                        // enumerator throw.
                                                                        foreach (int l_nDate in l_objdate1)
                                                                        {
                                                                            l_Expirydates.Remove(l_nDate);
                                                                        }
                                                                        // The prefix was just found missing, so this Add
                                                                        // cannot meet an existing key.
                                                                        l_NCXobjscrip1.Add(l_data, l_Expirydates);
                                                                        TickerPlant_UI.CUIFunctions.SetNCXExpiryDates(l_NCXobjscrip1);
                                                                    }
                                                                    else
                                                                    {
                                                                        // A cache hit skips the fetch and the expiry filter
                                                                        // and uses the stored list directly.
                                                                        l_Expirydates = (ArrayList)l_NCXobjscrip1[l_data];
                                                                    }
                                                                    #endregion
                                                                    #region MCXSE
                                                                    ArrayList l_Expirydate1 = new ArrayList();
                                                                    Hashtable l_MCXSEobjscrip1 = new Hashtable();
                                                                    TickerPlant_UI.CUIFunctions.GetMCXSEExpiryDates(ref l_MCXSEobjscrip1);
                                                                    // The same cache steps for the MCXSE list under the
                                                                    // same prefix, stored back with SetMCXSEExpiryDates.
                                                                    // Here the list lands in l_objdate.
                                                                    if (!l_MCXSEobjscrip1.ContainsKey(l_data))
                                                                    {
                                                                        // A failed fetch is logged and ends the call with -1
                                                                        // before the table is touched.
                                                                        if (-1 == m_objMCXSEDataInfo.GetExpiryDates("FUTCUR", l_data, "XX", l_flag, ref l_objdate))
                                                                        {
                                                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.", (short)1);
                                                                            return -1;
                                                                        }
                                                                        l_objdate.Sort();
                                                                        foreach (int l_nDate in l_objdate)
                                                                        {
                                                                            {
                                                                                short l_nExpiryDate = 1;
                                                                                // Expired MCXSE dates are tested with the MCXSE
                                                                                // segment constant and collected in l_Expirydate1
                                                                                // for removal after the loop.
                                                                                if (-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CCommonConstants.Segment.MCXSE, m_nTimeStamp, l_nDate, ref l_nExpiryDate))
                                                                                {
                                                                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCXSE FAO Failed.", (short)1);
                                                                                }
                                                                                if (l_nExpiryDate != 1)
                                                                                {
                                                                                    l_Expirydate1.Add(l_nDate);
                                                                                }

                                                                            }
                                                                        }
                                                                        foreach (int l_nDate in l_Expirydate1)
                                                                        {
                                                                            l_objdate.Remove(l_nDate);
                                                                        }
                                                                        l_MCXSEobjscrip1.Add(l_data, l_objdate);
                                                                        TickerPlant_UI.CUIFunctions.SetMCXSEExpiryDates(l_MCXSEobjscrip1);
                                                                    }
                                                                    else
                                                                    {
                                                                        l_objdate = (ArrayList)l_MCXSEobjscrip1[l_data];
                                                                    }

                                                                    #endregion
                                                                    #region For MCXSE_CD
                                                                    // When f_nExpiry is itself an MCXSE date, it names
                                                                    // the contract directly. The scrip is fetched with
                                                                    // that expiry, option "XX" and strike 0 only when
                                                                    // f_strKeyArr[0] is 34. For other values, the fresh
                                                                    // record from above stays and only l_nKeyName is
                                                                    // set.
                                                                    if (l_objdate.Contains(f_nExpiry))
                                                                    {
                                                                        if (Convert.ToInt16(f_strKeyArr[0]) == 34)
                                                                        {
                                                                            if (-1 == m_objMCXSEDataInfo.GetMCXSEScripInfo(1, f_nFTCode, f_nIdentifierOfUnderlying,
                                                                                                                                                                                                 Encoding.ASCII.GetBytes("XX"), f_nExpiry, 0, ref l_objMCXSEScripFile))
                                                                            {
                                                                                return -1;
                                                                            }
                                                                        }
                                                                        l_nKeyName = f_nExpiry;
                                                                    }
                                                                    else
                                                                    {
                                                                        // Otherwise, the position of f_nExpiry in the sorted
                                                                        // NCX list picks the date at the same position in
                                                                        // the MCXSE list. If f_nExpiry is the third NCX date
                                                                        // (index 2), l_objdate[2] is taken. A position of -1
                                                                        // or above 12 leaves l_nStrikePrice1 at 0, and a
                                                                        // position past the end of l_objdate throws into the
                                                                        // inner catch.
                                                                        switch (l_Expirydates.IndexOf(f_nExpiry))
                                                                        {
                                                                            case 0:
                                                                                l_nStrikePrice1 = Convert.ToInt32(l_objdate[0]);
                                                                                break;
                                                                            case 1:
                                                                                l_nStrikePrice1 = Convert.ToInt32(l_objdate[1]);
                                                                                break;
                                                                            case 2:
                                                                                l_nStrikePrice1 = Convert.ToInt32(l_objdate[2]);
                                                                                break;
                                                                            case 3:
                                                                                l_nStrikePrice1 = Convert.ToInt32(l_objdate[3]);
                                                                                break;
                                                                            case 4:
                                                                                l_nStrikePrice1 = Convert.ToInt32(l_objdate[4]);
                                                                                break;
                                                                            case 5:
                                                                                l_nStrikePrice1 = Convert.ToInt32(l_objdate[5]);
                                                                                break;
                                                                            case 6:
                                                                                l_nStrikePrice1 = Convert.ToInt32(l_objdate[6]);
                                                                                break;
                                                                            case 7:
                                                                                l_nStrikePrice1 = Convert.ToInt32(l_objdate[7]);
                                                                                break;
                                                                            case 8:
                                                                                l_nStrikePrice1 = Convert.ToInt32(l_objdate[8]);
                                                                                break;
                                                                            case 9:
                                                                                l_nStrikePrice1 = Convert.ToInt32(l_objdate[9]);
                                                                                break;
                                                                            case 10:
                                                                                l_nStrikePrice1 = Convert.ToInt32(l_objdate[10]);
                                                                                break;
                                                                            case 11:
                                                                                l_nStrikePrice1 = Convert.ToInt32(l_objdate[11]);
                                                                                break;
                                                                            case 12:
                                                                                l_nStrikePrice1 = Convert.ToInt32(l_objdate[12]);
                                                                                break;
                                                                        }

                                                                        // The mapped MCXSE date goes into the expiry
                                                                        // position of the lookup, with option "XX" and
                                                                        // strike 0. A -1 ends the call without a log entry.
                                                                        if (-1 == m_objMCXSEDataInfo.GetMCXSEScripInfo(1, f_nFTCode, f_nIdentifierOfUnderlying,
                                                                                                                                                                                             Encoding.ASCII.GetBytes("XX"), l_nStrikePrice1, 0, ref l_objMCXSEScripFile))
                                                                        {
                                                                            return -1;
                                                                        }
                                                                        // l_nKeyName now holds the mapped MCXSE date, which
                                                                        // becomes the key's expiry and the request's
                                                                        // MCXSEContractExpiry.
                                                                        l_nKeyName = l_nStrikePrice1;
                                                                    }
                                                                    #endregion
                                                                    #region For NCX
                                                                    // When f_strKeyArr[0] is 17, the label in
                                                                    // f_strSymbol picks the MCXSE date by position:
                                                                    // labels ending "0M" through "11M" give indexes 0
                                                                    // through 11. This runs after the block above and
                                                                    // overrides its pick.
                                                                    if (Convert.ToInt16(f_strKeyArr[0]) == 17)
                                                                    {

                                                                        // An f_strSymbol that matches none of the labels
                                                                        // leaves l_nStrikePrice1 at whatever the block above
                                                                        // set, either 0 or a mapped date.
                                                                        switch (f_strSymbol)
                                                                        {
                                                                            case "USDINRCOMP Fwd ME 0M":
                                                                                {

                                                                                    l_nStrikePrice1 = Convert.ToInt32(l_objdate[0]);
                                                                                    break;
                                                                                }
                                                                            case "USDINRCOMP Fwd ME 1M":
                                                                                {

                                                                                    l_nStrikePrice1 = Convert.ToInt32(l_objdate[1]);
                                                                                    break;
                                                                                }
                                                                            case "USDINRCOMP Fwd ME 2M":
                                                                                {

                                                                                    l_nStrikePrice1 = Convert.ToInt32(l_objdate[2]);
                                                                                    break;
                                                                                }
                                                                            case "USDINRCOMP Fwd ME 3M":
                                                                                {
                                                                                    l_nStrikePrice1 = Convert.ToInt32(l_objdate[3]);

                                                                                    break;
                                                                                }
                                                                            case "USDINRCOMP Fwd ME 4M":
                                                                                {

                                                                                    l_nStrikePrice1 = Convert.ToInt32(l_objdate[4]);
                                                                                    break;
                                                                                }
                                                                            case "USDINRCOMP Fwd ME 5M":
                                                                                {
                                                                                    l_nStrikePrice1 = Convert.ToInt32(l_objdate[5]);

                                                                                    break;
                                                                                }
                                                                            case "USDINRCOMP Fwd ME 6M":
                                                                                {

                                                                                    l_nStrikePrice1 = Convert.ToInt32(l_objdate[6]);
                                                                                    break;
                                                                                }
                                                                            case "USDINRCOMP Fwd ME 7M":
                                                                                {
                                                                                    l_nStrikePrice1 = Convert.ToInt32(l_objdate[7]);

                                                                                    break;
                                                                                }
                                                                            case "USDINRCOMP Fwd ME 8M":
                                                                                {

                                                                                    l_nStrikePrice1 = Convert.ToInt32(l_objdate[8]);
                                                                                    break;
                                                                                }
                                                                            case "USDINRCOMP Fwd ME 9M":
                                                                                {
                                                                                    l_nStrikePrice1 = Convert.ToInt32(l_objdate[9]);

                                                                                    break;
                                                                                }
                                                                            case "USDINRCOMP Fwd ME 10M":
                                                                                {
                                                                                    l_nStrikePrice1 = Convert.ToInt32(l_objdate[10]);

                                                                                    break;
                                                                                }
                                                                            case "USDINRCOMP Fwd ME 11M":
                                                                                {
                                                                                    l_nStrikePrice1 = Convert.ToInt32(l_objdate[11]);

                                                                                    break;
                                                                                }
                                                                            case "USDINRCOMP Fwd ME 12M":
                                                                            // Both labels share one case and read index 12.
                                                                            case "USDINRCOMP Fwd ME 1Y":
                                                                                {
                                                                                    l_nStrikePrice1 = Convert.ToInt32(l_objdate[12]);

                                                                                    break;
                                                                                }
                                                                        }
                                                                        // The lookup uses the caller's FT code and
                                                                        // underlying identifier with the picked date, then
                                                                        // l_nKeyName takes that date.
                                                                        if (-1 == m_objMCXSEDataInfo.GetMCXSEScripInfo(1, f_nFTCode, f_nIdentifierOfUnderlying,
                                                                                                                                                                                             Encoding.ASCII.GetBytes("XX"), l_nStrikePrice1, 0, ref l_objMCXSEScripFile))
                                                                        {
                                                                            return -1;
                                                                        }
                                                                        l_nKeyName = l_nStrikePrice1;
                                                                    }
                                                                    #endregion
                                                                }
                                                                #endregion

                                                                // A null record skips the leg through a break. A
                                                                // non-null one supplies the FT code, strike and
                                                                // underlying identifier for the key and the row.
                                                                if (l_objMCXSEScripFile != null)
                                                                {
                                                                    l_nFtCodeFutures = l_objMCXSEScripFile.m_objTickerPlantScripDetail.m_nFTCode;
                                                                    l_nStrikePrice = l_objMCXSEScripFile.m_objTickerPlantScripDetail.m_nStrikePrice;
                                                                    l_nIdentifierOfUnderlying = l_objMCXSEScripFile.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying;
                                                                    l_btOptionType = l_objMCXSEScripFile.m_objTickerPlantScripDetail.m_btOptionType;
                                                                }
                                                                else
                                                                {
                                                                    break;
                                                                }
                                                                // The option type read from the record is replaced
                                                                // by ASCII "XX". The key and the row therefore use
                                                                // "XX", while the request below copies the record's
                                                                // own option bytes.
                                                                l_btOptionType = Encoding.ASCII.GetBytes("XX");

                                                                // l_nKeyName stays 0 when f_nContract is positive
                                                                // but matches none of the three slot constants, when
                                                                // the node walk found nothing, or when f_nContract
                                                                // is negative. The leg is then skipped.
                                                                if (l_nKeyName == 0)
                                                                {
                                                                    break;
                                                                }
                                                                // Key from segment 34, instrument type 1, the
                                                                // record's FT code and identifier, option "XX",
                                                                // l_nKeyName as expiry and the record's strike.
                                                                if (-1 == CMCXSEFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType,
                                                                                                                              l_nFtCodeFutures, l_nIdentifierOfUnderlying, l_btOptionType,
                                                                                                                              l_nKeyName, l_nStrikePrice, ref l_strKey))
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "CMCXSEFAOTouchlineDetail.CreateKey() Failed", (short)1);
                                                                    return -1;
                                                                }
                                                                // Here the duplicate test runs before the "|symbol"
                                                                // suffix is added, the reverse of the "MCX" order.
                                                                // The watch is searched for the bare key K, while
                                                                // the monitor later sees "n@@K|S".
                                                                if (1 == m_objfrmArbitrageWatch.IsKeyExistsInArbitragetWatch(l_strKey))
                                                                {
                                                                    return 0;
                                                                }
                                                                if (l_strSymbol != "")
                                                                {
                                                                    l_strKey = l_strKey + '|'.ToString() + l_strSymbol;
                                                                }

                                                                if (f_nContract > 0)
                                                                {
                                                                    // The prefix uses f_nContract, so with f_nContract 0
                                                                    // no prefix is added.
                                                                    l_strKey = f_nContract + "@@" + l_strKey;
                                                                }

                                                                tagInfoFeedMCXSEFAOProfileReq l_stLorvaDexMCXSEFAOProfileReq = new tagInfoFeedMCXSEFAOProfileReq();
                                                                l_stLorvaDexMCXSEFAOProfileReq.FTCode = l_objMCXSEScripFile.m_objTickerPlantScripDetail.m_nFTCode;
                                                                l_stLorvaDexMCXSEFAOProfileReq.IdentifierOfTheUnderlying = l_objMCXSEScripFile.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying;

                                                                // The request's expiry is l_nKeyName, the same value
                                                                // the key and the row use.
                                                                l_stLorvaDexMCXSEFAOProfileReq.MCXSEContractExpiry = l_nKeyName;

                                                                l_stLorvaDexMCXSEFAOProfileReq.MCXSEStrikePrice = l_objMCXSEScripFile.m_objTickerPlantScripDetail.m_nStrikePrice;
                                                                l_stLorvaDexMCXSEFAOProfileReq.MCXSEOptionType = new byte[3];
                                                                System.Buffer.BlockCopy(l_objMCXSEScripFile.m_objTickerPlantScripDetail.m_btOptionType, 0, l_stLorvaDexMCXSEFAOProfileReq.MCXSEOptionType, 0, l_objMCXSEScripFile.m_objTickerPlantScripDetail.m_btOptionType.Length);
                                                                if ((m_objControlBCastMonitor.IsBCastKeyExist(l_strKey) == 0) && (m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                                                {
                                                                    CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                                    return 0;
                                                                }
                                                                // Cleared and refilled so the send carries just this
                                                                // request.
                                                                l_ObjarrLorvaDexMCXSEFAOProfileReq.Clear();
                                                                l_ObjarrLorvaDexMCXSEFAOProfileReq.Add(l_stLorvaDexMCXSEFAOProfileReq);

                                                                // The row and the request both use the FT code from
                                                                // the scrip.
                                                                if (-1 == ProcessMCXSEFAOTouchlineScrip(m_objfrmArbitrageWatch, l_nFtCodeFutures, l_nIdentifierOfUnderlying,
                                                                                                       l_nKeyName, l_nStrikePrice, l_btOptionType, f_nContract, l_nInstrumentType))
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "ProcessMCXFAOTouchlineScrip() Failed", (short)1);
                                                                    return -1;
                                                                }
                                                                if (l_ObjarrLorvaDexMCXSEFAOProfileReq.Count > 0)
                                                                {
                                                                    // Action 1 send. A failure leaves the row added
                                                                    // above and returns -1.
                                                                    if (-1 == ProcessMCXSEFAOCntrlBCast(l_ObjarrLorvaDexMCXSEFAOProfileReq, 1))
                                                                    {
                                                                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "ProcessMCXFAOCntrlBCast() Failed", (short)1);
                                                                        return -1;
                                                                    }
                                                                }
                                                                m_objfrmArbitrageWatch.m_bPortfolioChanged = true;
                                                            }
                                                        }
                                                        catch (System.Exception l_objMCXSXEx)
                                                        {
                                                            // The exception text is logged with the "MCX-SX leg
                                                            // failed" prefix and the call returns -1.
                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "MCX-SX leg failed: " + l_objMCXSXEx.Message, (short)1);
                                                            return -1;
                                                        }
                                                        break;
                                                    }
                                            }
                                            break;
                                        }
                                }
                                break;
                            }
                        case "FOREX":
                            {
                                // Segment 17 is used for both the spot and the forward key.
                                l_nSegmentId = 17;
                                switch (l_strInstrument)
                                {
                                    case "SPOT":
                                        {
                                            // Returning here ends the whole call with 0. A "SPOT"
                                            // leg 1 therefore also skips leg 2, while a "SPOT" leg
                                            // 2 leaves leg 1's rows in place.
                                            return 0;
                                        }
                                    case "FWD":
                                        {
                                            // Instrument type 2 is used for the forward key; the
                                            // spot key below is built with a literal 1.
                                            l_nInstrumentType = 2;
                                            switch (f_nMsgType)
                                            {
                                                case 1:
                                                    {
                                                        #region FWD_MsgType -- 1
                                                        // Inner try: an exception anywhere in this leg is
                                                        // logged with the "FOREX FWD" prefix and returns -1.
                                                        try
                                                        {
                                                            CTickerPlantTPContributorsFOREXScripInfo l_objTPContributorsForex = new CTickerPlantTPContributorsFOREXScripInfo();
                                                            ArrayList l_objdate = new ArrayList();
                                                            ArrayList l_Expirydates = new ArrayList();
                                                            int l_nTempCompositeSymbol = 0;
                                                            bool l_flag = true;
                                                            // Both 41-byte buffers are replaced by byte arrays
                                                            // from Encoding or from the records before they are
                                                            // used.
                                                            byte[] l_strCompositecode = new byte[41];
                                                            byte[] l_Symbol = new byte[41];
                                                            CLINKLIST l_objArrLorvaDexNSEFAOScripFile = new CLINKLIST();
                                                            CTickerPlantPortFolioInfo l_objLorvaDexPortFolioInfo = new CTickerPlantPortFolioInfo();
                                                            l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 17;
                                                            l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                                                            string l_strSymbol = "";
                                                            // An empty f_strSymbol leaves l_strSymbol empty, and
                                                            // the six-character Substring then throws into this
                                                            // leg's catch.
                                                            if (f_strSymbol != "")
                                                            {
                                                                l_strSymbol = f_strSymbol;
                                                            }
                                                            string l_data = l_strSymbol.Substring(0, 6);
                                                            ArrayList l_Expirydate1 = new ArrayList();
                                                            Hashtable l_NCXobjscrip1 = new Hashtable();
                                                            // The same NCX cache as in the "MCX-SX" branch, but
                                                            // here the list is read into l_objdate.
                                                            TickerPlant_UI.CUIFunctions.GetNCXExpiryDates(ref l_NCXobjscrip1);
                                                            if (!l_NCXobjscrip1.ContainsKey(l_data))
                                                            {

                                                                // A failed NCX fetch is logged and ends the call
                                                                // with -1.
                                                                if (-1 == m_objNCXDataInfo.GetExpiryDates("FUTCUR", l_data, "XX", l_flag, ref l_objdate))
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.", (short)1);
                                                                    return -1;
                                                                }
                                                                l_objdate.Sort();
                                                                foreach (int l_nDate in l_objdate)
                                                                {
                                                                    {
                                                                        short l_nExpiryDate = 1;
                                                                        // Expired NCX dates are collected in l_Expirydate1
                                                                        // and removed after the loop.
                                                                        if (-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CCommonConstants.Segment.NCX, m_nTimeStamp, l_nDate, ref l_nExpiryDate))
                                                                        {
                                                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NCX FAO Failed.", (short)1);
                                                                        }
                                                                        if (l_nExpiryDate != 1)
                                                                        {
                                                                            l_Expirydate1.Add(l_nDate);
                                                                        }

                                                                    }
                                                                }
                                                                foreach (int l_nDate in l_Expirydate1)
                                                                {
                                                                    l_objdate.Remove(l_nDate);
                                                                }
                                                                l_NCXobjscrip1.Add(l_data, l_objdate);
                                                                TickerPlant_UI.CUIFunctions.SetNCXExpiryDates(l_NCXobjscrip1);
                                                            }
                                                            else
                                                            {
                                                                l_objdate = (ArrayList)l_NCXobjscrip1[l_data];
                                                            }
                                                            Hashtable l_MCXSEobjscrip1 = new Hashtable();
                                                            // The same MCXSE cache, read into l_Expirydates.
                                                            TickerPlant_UI.CUIFunctions.GetMCXSEExpiryDates(ref l_MCXSEobjscrip1);
                                                            if (!l_MCXSEobjscrip1.ContainsKey(l_data))
                                                            {
                                                                ArrayList l_Expirydate2 = new ArrayList();
                                                                // A failed MCXSE fetch is logged and ends the call
                                                                // with -1.
                                                                if (-1 == m_objMCXSEDataInfo.GetExpiryDates("FUTCUR", l_data, "XX", l_flag, ref l_Expirydates))
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.", (short)1);
                                                                    return -1;
                                                                }
                                                                l_Expirydates.Sort();
                                                                foreach (int l_nDate in l_Expirydates)
                                                                {
                                                                    {
                                                                        short l_nExpiryDate = 1;
                                                                        if (-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CCommonConstants.Segment.MCXSE, m_nTimeStamp, l_nDate, ref l_nExpiryDate))
                                                                        {
                                                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCXSE FAO Failed.", (short)1);
                                                                        }
                                                                        if (l_nExpiryDate != 1)
                                                                        {
                                                                            l_Expirydate2.Add(l_nDate);
                                                                        }

                                                                    }
                                                                }
                                                                foreach (int l_nDate in l_Expirydate2)
                                                                {
                                                                    l_Expirydates.Remove(l_nDate);
                                                                }
                                                                l_MCXSEobjscrip1.Add(l_data, l_Expirydates);
                                                                TickerPlant_UI.CUIFunctions.SetMCXSEExpiryDates(l_MCXSEobjscrip1);
                                                            }
                                                            else
                                                            {
                                                                l_Expirydates = (ArrayList)l_MCXSEobjscrip1[l_data];
                                                            }
                                                            // When f_strKeyArr[0] is 34, the position of
                                                            // f_nExpiry in the sorted MCXSE list picks a forward
                                                            // label: index 3 gives "USDINRCOMP Fwd ME 3M" and
                                                            // index 12 gives "USDINRCOMP Fwd ME 1Y". A date not
                                                            // in the list, or past index 12, leaves l_strSymbol
                                                            // as f_strSymbol.
                                                            if (Convert.ToInt16(f_strKeyArr[0]) == 34)
                                                            {
                                                                switch (l_Expirydates.IndexOf(f_nExpiry))
                                                                {
                                                                    case 0:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 0M";
                                                                            break;
                                                                        }
                                                                    case 1:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 1M";
                                                                            break;
                                                                        }
                                                                    case 2:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 2M";
                                                                            break;
                                                                        }
                                                                    case 3:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 3M";
                                                                            break;
                                                                        }
                                                                    case 4:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 4M";
                                                                            break;
                                                                        }
                                                                    case 5:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 5M";
                                                                            break;
                                                                        }
                                                                    case 6:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 6M";
                                                                            break;
                                                                        }
                                                                    case 7:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 7M";
                                                                            break;
                                                                        }
                                                                    case 8:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 8M";
                                                                            break;
                                                                        }
                                                                    case 9:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 9M";
                                                                            break;
                                                                        }
                                                                    case 10:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 10M";
                                                                            break;
                                                                        }
                                                                    case 11:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 11M";
                                                                            break;
                                                                        }
                                                                    case 12:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 1Y";
                                                                            break;
                                                                        }


                                                                }
                                                            }
                                                            // When f_strKeyArr[0] is 35, the same labels are
                                                            // indexed by the position of f_nExpiry in the NCX
                                                            // list. Both tests run, so a value that is neither
                                                            // 34 nor 35 keeps the caller's symbol.
                                                            if (Convert.ToInt16(f_strKeyArr[0]) == 35)
                                                            {
                                                                switch (l_objdate.IndexOf(f_nExpiry))
                                                                {
                                                                    case 0:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 0M";
                                                                            break;
                                                                        }
                                                                    case 1:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 1M";
                                                                            break;
                                                                        }
                                                                    case 2:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 2M";
                                                                            break;
                                                                        }
                                                                    case 3:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 3M";
                                                                            break;
                                                                        }
                                                                    case 4:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 4M";
                                                                            break;
                                                                        }
                                                                    case 5:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 5M";
                                                                            break;
                                                                        }
                                                                    case 6:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 6M";
                                                                            break;
                                                                        }
                                                                    case 7:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 7M";
                                                                            break;
                                                                        }
                                                                    case 8:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 8M";
                                                                            break;
                                                                        }
                                                                    case 9:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 9M";
                                                                            break;
                                                                        }
                                                                    case 10:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 10M";
                                                                            break;
                                                                        }
                                                                    case 11:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 11M";
                                                                            break;
                                                                        }
                                                                    case 12:
                                                                        {
                                                                            l_strSymbol = "USDINRCOMP Fwd ME 1Y";
                                                                            break;
                                                                        }


                                                                }
                                                            }

                                                            l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 17;
                                                            l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                                                            // The chosen label, ASCII-encoded, is the composite
                                                            // code used to look up the forward record.
                                                            l_strCompositecode = Encoding.ASCII.GetBytes(l_strSymbol);
                                                            // The record object is filled in place. A -1 ends
                                                            // the call with -1 and no log entry.
                                                            if (-1 == m_objTPContributorsDataInfo.GetTPContributorFWDScripInfo(l_strCompositecode, l_objTPContributorsForex))
                                                            {
                                                                return -1;
                                                            }
                                                            if (l_objTPContributorsForex != null)
                                                            {
                                                                // The record's FT code and composite symbol replace
                                                                // the looked-up code, so the forward key uses the
                                                                // record's own bytes.
                                                                l_nTempCompositeSymbol = l_objTPContributorsForex.m_objScripDetail.m_nFTCode;
                                                                l_strCompositecode = l_objTPContributorsForex.m_objScripDetail.m_btCompositeSymbol;
                                                            }
                                                            else
                                                            {
                                                                break;
                                                            }
                                                            // Forward key from segment 17, instrument type 2,
                                                            // the record's FT code and composite symbol.
                                                            if (-1 == CTPContributorFWDTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nTempCompositeSymbol, l_strCompositecode, ref l_strKey))
                                                            {
                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "CTPContributorFWDTouchlineDetail.CreateKey() Failed", (short)1);
                                                                return -1;
                                                            }
                                                            // Only the forward key is checked against the watch.
                                                            // A hit ends the call with 0 before the spot row is
                                                            // added.
                                                            if (1 == m_objfrmArbitrageWatch.IsKeyExistsInArbitragetWatch(l_strKey))
                                                            {
                                                                return 0;
                                                            }

                                                            // Each forward leg that gets past the duplicate test
                                                            // also adds the spot record for the fixed code
                                                            // "USDINRCOMP", and adds it before the forward row.
                                                            CTickerPlantTPContributorsFOREXScripInfo l_objTPContributorsForex1 = new CTickerPlantTPContributorsFOREXScripInfo();
                                                            // A failed spot lookup is logged and ends the call
                                                            // with -1 before any row of this leg exists.
                                                            if (-1 == m_objTPContributorsDataInfo.GetTPContributorSpotScripInfo(Encoding.ASCII.GetBytes("USDINRCOMP"), l_objTPContributorsForex1))
                                                            {
                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", " GetTPContributorSpotScripInfo() .", (short)1);
                                                                return -1;
                                                            }
                                                            if (l_objTPContributorsForex1 != null)
                                                            {
                                                                // l_nTempCompositeSymbol now holds the spot FT code.
                                                                // The forward values are read back from the forward
                                                                // record before the forward row is added.
                                                                l_nTempCompositeSymbol = l_objTPContributorsForex1.m_objScripDetail.m_nFTCode;
                                                                l_Symbol = l_objTPContributorsForex1.m_objScripDetail.m_btCompositeSymbol;
                                                            }
                                                            else
                                                            {
                                                                break;
                                                            }
                                                            string l_strKey1 = "";
                                                            // The spot key uses segment 17 and instrument type
                                                            // 1. It goes into its own variable, so l_strKey
                                                            // keeps the forward key for the later limit test.
                                                            if (-1 == CTPContributorSpotTouchlineDetail.CreateKey(l_nSegmentId, 1, l_nTempCompositeSymbol, l_Symbol, ref l_strKey1))
                                                            {
                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "CTPContributorSpotTouchlineDetai.CreateKey() Failed", (short)1);
                                                                return -1;
                                                            }
                                                            // Spot request: the FT code and a 41-byte composite
                                                            // symbol, copied in full from the record. A longer
                                                            // source throws into this leg's catch.
                                                            tagInfoFeedTPContributorsFOREXSpotProfileReq l_stLorvaDexTPContrForexSpotProfileReq = new tagInfoFeedTPContributorsFOREXSpotProfileReq();
                                                            l_stLorvaDexTPContrForexSpotProfileReq.FTCode = l_objTPContributorsForex1.m_objScripDetail.m_nFTCode;
                                                            l_stLorvaDexTPContrForexSpotProfileReq.CompositeSymbol = new byte[41];

                                                            System.Buffer.BlockCopy(l_objTPContributorsForex1.m_objScripDetail.m_btCompositeSymbol, 0, l_stLorvaDexTPContrForexSpotProfileReq.CompositeSymbol, 0, l_objTPContributorsForex1.m_objScripDetail.m_btCompositeSymbol.Length);
                                                            // The spot limit check tests the spot key, and the
                                                            // forward limit check tests the forward key.
                                                            if ((m_objControlBCastMonitor.IsBCastKeyExist(l_strKey1) == 0) && (m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                                            {
                                                                CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                                return 0;
                                                            }
                                                            // The one "FOREX" request list is cleared and
                                                            // refilled twice, spot first and then forward, so
                                                            // each send carries one request.
                                                            l_ObjarrLorvaDexTPContrFORXProfileReq.Clear();
                                                            l_ObjarrLorvaDexTPContrFORXProfileReq.Add(l_stLorvaDexTPContrForexSpotProfileReq);
                                                            // Spot row first. A failure returns -1 with no spot
                                                            // request sent and no forward row added.
                                                            if (-1 == ProcessTPContributorFOREXSpotTouchlineScrip(m_objfrmArbitrageWatch, l_nTempCompositeSymbol, l_Symbol))
                                                            {
                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "ProcessMCXFAOTouchlineScrip() Failed", (short)1);
                                                                return -1;
                                                            }
                                                            if (l_ObjarrLorvaDexTPContrFORXProfileReq.Count > 0)
                                                            {
                                                                // Spot request with action 1. A failure returns -1
                                                                // after the spot row was added and before any
                                                                // forward work.
                                                                if (-1 == ProcessTPContributorFOREXSpotCntrlBCast(l_ObjarrLorvaDexTPContrFORXProfileReq, 1))
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "ProcessMCXFAOCntrlBCast() Failed", (short)1);
                                                                    return -1;
                                                                }
                                                            }

                                                            // Restores the forward FT code and composite symbol
                                                            // that the spot step overwrote.
                                                            if (l_objTPContributorsForex != null)
                                                            {
                                                                l_nTempCompositeSymbol = l_objTPContributorsForex.m_objScripDetail.m_nFTCode;
                                                                l_strCompositecode = l_objTPContributorsForex.m_objScripDetail.m_btCompositeSymbol;
                                                            }
                                                            else
                                                            {
                                                                break;
                                                            }
                                                            // Forward request built the same way from the
                                                            // forward record.
                                                            tagInfoFeedTPContributorsFOREXFwdProfileReq l_stLorvaDexTPContrFORXFwdProfileReq = new tagInfoFeedTPContributorsFOREXFwdProfileReq();
                                                            l_stLorvaDexTPContrFORXFwdProfileReq.FTCode = l_objTPContributorsForex.m_objScripDetail.m_nFTCode;
                                                            l_stLorvaDexTPContrFORXFwdProfileReq.CompositeSymbol = new byte[41];

                                                            System.Buffer.BlockCopy(l_objTPContributorsForex.m_objScripDetail.m_btCompositeSymbol, 0, l_stLorvaDexTPContrFORXFwdProfileReq.CompositeSymbol, 0, l_objTPContributorsForex.m_objScripDetail.m_btCompositeSymbol.Length);
                                                            // Forward limit test on the forward key. A hit
                                                            // returns 0 after the spot row and the spot request
                                                            // were already added.
                                                            if ((m_objControlBCastMonitor.IsBCastKeyExist(l_strKey) == 0) && (m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                                            {
                                                                CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                                return 0;
                                                            }
                                                            l_ObjarrLorvaDexTPContrFORXProfileReq.Clear();
                                                            l_ObjarrLorvaDexTPContrFORXProfileReq.Add(l_stLorvaDexTPContrFORXFwdProfileReq);
                                                            // Forward row. A failure returns -1 with the spot
                                                            // row and its request left in place.
                                                            if (-1 == ProcessTPContributorFwdTouchlineScrip(m_objfrmArbitrageWatch, l_nTempCompositeSymbol, l_strCompositecode))
                                                            {
                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "ProcessMCXFAOTouchlineScrip() Failed", (short)1);
                                                                return -1;
                                                            }
                                                            if (l_ObjarrLorvaDexTPContrFORXProfileReq.Count > 0)
                                                            {
                                                                if (-1 == ProcessTPContributorFwdCntrlBCast(l_ObjarrLorvaDexTPContrFORXProfileReq, 1))
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "ProcessMCXFAOCntrlBCast() Failed", (short)1);
                                                                    return -1;
                                                                }
                                                            }
                                                            // Set only when both the spot and the forward steps
                                                            // succeed.
                                                            m_objfrmArbitrageWatch.m_bPortfolioChanged = true;
                                                        }
                                                        catch (System.Exception l_objFwdEx)
                                                        {
                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "FOREX FWD leg failed: " + l_objFwdEx.Message, (short)1);
                                                            return -1;
                                                        }
                                                        #endregion
                                                    }
                                                    break;
                                            }
                                            break;
                                        }
                                }
                                break;
                            }
                        case "NSE-CUR":
                            {
                                // Segment 35 is set here and on the portfolio record, but the key
                                // below takes its segment from the record header.
                                l_nSegmentId = 35;
                                switch (l_strInstrument)
                                {
                                    case "F&O":
                                        {
                                            // Instrument type 1 is passed to the row call; the key
                                            // takes its instrument type from the record header.
                                            l_nInstrumentType = 1;
                                            switch (f_nMsgType)
                                            {
                                                case 1:
                                                    {
                                                        #region NCX_MsgType -- 1 
                                                        // Inner try: any exception in this leg, including a
                                                        // symbol shorter than six characters, is logged with
                                                        // the "NSE-CUR" prefix and returns -1.
                                                        try
                                                        {
                                                            string l_strSymbol = "";
                                                            // A local request list, made fresh each time this
                                                            // branch runs, so it is not cleared before the Add.
                                                            ArrayList l_ObjarrLorvaDexNCXFAOProfileReq = new ArrayList();
                                                            Boolean l_flag = true;
                                                            int l_nStrikePrice = 0;
                                                            ArrayList l_Expirydates = new ArrayList();
                                                            ArrayList l_objdate = new ArrayList();
                                                            if (f_strSymbol != "")
                                                            {
                                                                l_strSymbol = f_strSymbol;
                                                            }

                                                            CTickerPlantNCXFAOScripInfo l_objNCXScripFile = new CTickerPlantNCXFAOScripInfo();
                                                            int l_nKeyName = 0;
                                                            CLINKLIST l_objArrLorvaDexNSEFAOScripFile = new CLINKLIST();
                                                            CTickerPlantPortFolioInfo l_objLorvaDexPortFolioInfo = new CTickerPlantPortFolioInfo();

                                                            bool l_nflag = true;
                                                            l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 35;
                                                            l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                                                            l_objLorvaDexPortFolioInfo.m_nContractType = f_nContract;
                                                            l_objLorvaDexPortFolioInfo.m_btCodeSymbol = Encoding.ASCII.GetBytes(l_strSymbol);
                                                            // Only the first six characters go to the NCX
                                                            // contract lookup and serve as the key of both
                                                            // expiry tables.
                                                            string l_data = l_strSymbol.Substring(0, 6);
                                                            // Contract lists by prefix and flag. A failure is
                                                            // logged and returns -1.
                                                            if (-1 == m_objNCXDataInfo.GetContractTypeRecordsWithSymbol(l_data, l_nflag, ref l_objArrLorvaDexNSEFAOScripFile))
                                                            {
                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "GetContractTypeRecordsWithSymbol()", "ProcessMarketWatchKey() Failed.", (short)1);
                                                                return -1;
                                                            }
                                                            // Slot selection as in "MCX-SX", but a node without
                                                            // enough unexpired entries ends the call with 0
                                                            // instead of -1.
                                                            if (f_nContract > 0)
                                                            {
                                                                if (f_nContract == Convert.ToInt32(CCommonConstants.ContractType.NSE_MCX_NCDEX_CURR_MONTH))
                                                                {
                                                                    int l_nNoOfMainNodes = l_objArrLorvaDexNSEFAOScripFile.GetNoOfNodes();
                                                                    for (int j = 0; j < l_nNoOfMainNodes; j++)
                                                                    {
                                                                        SortedList<int, CTickerPlantNCXFAOScripInfo> l_unSortedlist = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
                                                                        if (j == 0)
                                                                        {
                                                                            l_unSortedlist = (SortedList<int, CTickerPlantNCXFAOScripInfo>)l_objArrLorvaDexNSEFAOScripFile.GetFirstNode();
                                                                        }
                                                                        else
                                                                        {
                                                                            l_unSortedlist = (SortedList<int, CTickerPlantNCXFAOScripInfo>)l_objArrLorvaDexNSEFAOScripFile.GetNextNode();
                                                                        }
                                                                        ArrayList l_objSortedArray = new ArrayList();
                                                                        for (int l_nPos1 = 0; l_nPos1 < l_unSortedlist.Count; l_nPos1++)
                                                                        {
                                                                            short l_nExpiryDate1 = 1;
                                                                            // The NCX overload takes only the segment,
                                                                            // m_nTimeStamp and the key, with no delivery date.
                                                                            if (-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CCommonConstants.Segment.NCX, m_nTimeStamp, l_unSortedlist.Keys[l_nPos1], ref l_nExpiryDate1))
                                                                            {
                                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", (short)1);
                                                                            }
                                                                            if (l_nExpiryDate1 != 1)
                                                                            {

                                                                                l_objSortedArray.Add(l_unSortedlist.Keys[l_nPos1]);

                                                                            }

                                                                        }
                                                                        foreach (int l_nKey in l_objSortedArray)
                                                                        {
                                                                            l_unSortedlist.Remove(l_nKey);
                                                                        }
                                                                        if (l_unSortedlist.Count > 0)
                                                                        {
                                                                            l_objNCXScripFile = l_unSortedlist.Values[0];
                                                                            l_nKeyName = l_unSortedlist.Keys[0];
                                                                        }
                                                                        else
                                                                        {
                                                                            // Returning 0 here ends the call with no row and no
                                                                            // log entry.
                                                                            return 0;
                                                                        }
                                                                    }
                                                                }
                                                                else if (f_nContract == Convert.ToInt32(CCommonConstants.ContractType.NSE_MCX_NCDEX_NEAR_MONTH))
                                                                {
                                                                    int l_nNoOfMainNodes = l_objArrLorvaDexNSEFAOScripFile.GetNoOfNodes();
                                                                    for (int j = 0; j < l_nNoOfMainNodes; j++)
                                                                    {
                                                                        SortedList<int, CTickerPlantNCXFAOScripInfo> l_unSortedlist = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
                                                                        if (j == 0)
                                                                        {
                                                                            l_unSortedlist = (SortedList<int, CTickerPlantNCXFAOScripInfo>)l_objArrLorvaDexNSEFAOScripFile.GetFirstNode();
                                                                        }
                                                                        else
                                                                        {
                                                                            l_unSortedlist = (SortedList<int, CTickerPlantNCXFAOScripInfo>)l_objArrLorvaDexNSEFAOScripFile.GetNextNode();
                                                                        }
                                                                        ArrayList l_objSortedArray = new ArrayList();
                                                                        for (int l_nPos1 = 0; l_nPos1 < l_unSortedlist.Count; l_nPos1++)
                                                                        {
                                                                            short l_nExpiryDate1 = 1;
                                                                            if (-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CCommonConstants.Segment.NCX, m_nTimeStamp, l_unSortedlist.Keys[l_nPos1], ref l_nExpiryDate1))
                                                                            {
                                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "CCommonFunctions.CheckForExpiry() for NCX Failed.", (short)1);
                                                                            }
                                                                            if (l_nExpiryDate1 != 1)
                                                                            {

                                                                                l_objSortedArray.Add(l_unSortedlist.Keys[l_nPos1]);

                                                                            }

                                                                        }
                                                                        foreach (int l_nKey in l_objSortedArray)
                                                                        {
                                                                            l_unSortedlist.Remove(l_nKey);
                                                                        }
                                                                        // Near slot: each node needs two unexpired entries,
                                                                        // or the call ends with 0.
                                                                        if (l_unSortedlist.Count > 1)
                                                                        {
                                                                            l_objNCXScripFile = l_unSortedlist.Values[1];
                                                                            l_nKeyName = l_unSortedlist.Keys[1];
                                                                        }
                                                                        else
                                                                        {
                                                                            return 0;
                                                                        }
                                                                    }
                                                                }
                                                                else if (f_nContract == Convert.ToInt32(CCommonConstants.ContractType.NSE_MCX_NCDEX_NEXT_MONTH))
                                                                {
                                                                    int l_nNoOfMainNodes = l_objArrLorvaDexNSEFAOScripFile.GetNoOfNodes();
                                                                    for (int j = 0; j < l_nNoOfMainNodes; j++)
                                                                    {
                                                                        SortedList<int, CTickerPlantNCXFAOScripInfo> l_unSortedlist = new SortedList<int, CTickerPlantNCXFAOScripInfo>();
                                                                        if (j == 0)
                                                                        {
                                                                            l_unSortedlist = (SortedList<int, CTickerPlantNCXFAOScripInfo>)l_objArrLorvaDexNSEFAOScripFile.GetFirstNode();
                                                                        }
                                                                        else
                                                                        {
                                                                            l_unSortedlist = (SortedList<int, CTickerPlantNCXFAOScripInfo>)l_objArrLorvaDexNSEFAOScripFile.GetNextNode();
                                                                        }
                                                                        ArrayList l_objSortedArray = new ArrayList();
                                                                        for (int l_nPos1 = 0; l_nPos1 < l_unSortedlist.Count; l_nPos1++)
                                                                        {
                                                                            short l_nExpiryDate1 = 1;
                                                                            if (-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CCommonConstants.Segment.NCX, m_nTimeStamp, l_unSortedlist.Keys[l_nPos1], ref l_nExpiryDate1))
                                                                            {
                                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "CCommonFunctions.CheckForExpiry() for NCX Failed.", (short)1);
                                                                            }
                                                                            if (l_nExpiryDate1 != 1)
                                                                            {

                                                                                l_objSortedArray.Add(l_unSortedlist.Keys[l_nPos1]);

                                                                            }

                                                                        }
                                                                        foreach (int l_nKey in l_objSortedArray)
                                                                        {
                                                                            l_unSortedlist.Remove(l_nKey);
                                                                        }
                                                                        // Next slot: each node needs three unexpired
                                                                        // entries, or the call ends with 0.
                                                                        if (l_unSortedlist.Count > 2)
                                                                        {
                                                                            l_objNCXScripFile = l_unSortedlist.Values[2];
                                                                            l_nKeyName = l_unSortedlist.Keys[2];
                                                                        }
                                                                        else
                                                                        {
                                                                            return 0;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            // With f_nContract 0, the contract comes from
                                                            // f_nExpiry. The MCXSECD and MCXSX checks of
                                                            // f_nExpiry work as in "MCX-SX", and a result of 0
                                                            // skips the leg through a break.
                                                            if (f_nContract == 0)
                                                            {
                                                                if (Convert.ToInt16(f_strKeyArr[0]) == (int)TickerPlant_Common.CCommonConstants.Segment.MCXSECD)
                                                                {
                                                                    short l_nExpiryDate = 1;
                                                                    if (-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CCommonConstants.Segment.MCXSECD, m_nTimeStamp, f_nExpiry, 0, ref l_nExpiryDate))
                                                                    {
                                                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", (short)1);
                                                                    }
                                                                    if (l_nExpiryDate == 0)
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                                else if (Convert.ToInt16(f_strKeyArr[0]) == (int)TickerPlant_Common.CCommonConstants.Segment.MCXSX)
                                                                {
                                                                    short l_nExpiryDate = 1;
                                                                    if (-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CCommonConstants.Segment.MCXSX, m_nTimeStamp, f_nExpiry, 0, ref l_nExpiryDate))
                                                                    {
                                                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCXSE Failed.", (short)1);
                                                                    }
                                                                    if (l_nExpiryDate == 0)
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                                Hashtable l_NCXobjscrip = new Hashtable();
                                                                // NCX cache, read into l_objdate here, opposite to
                                                                // the "MCX-SX" branch.
                                                                TickerPlant_UI.CUIFunctions.GetNCXExpiryDates(ref l_NCXobjscrip);
                                                                if (!l_NCXobjscrip.ContainsKey(l_data))
                                                                {
                                                                    ArrayList l_objdate1 = new ArrayList();
                                                                    // A failed NCX fetch is logged and returns -1.
                                                                    if (-1 == m_objNCXDataInfo.GetExpiryDates("FUTCUR", l_data, "XX", l_flag, ref l_objdate))
                                                                    {
                                                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.", (short)1);
                                                                        return -1;
                                                                    }
                                                                    l_objdate.Sort();
                                                                    foreach (int l_nDate in l_objdate)
                                                                    {
                                                                        {
                                                                            short l_nExpiryDate1 = 1;
                                                                            if (-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CCommonConstants.Segment.NCX, m_nTimeStamp, l_nDate, ref l_nExpiryDate1))
                                                                            {
                                                                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for NCX FAO Failed.", (short)1);
                                                                            }
                                                                            if (l_nExpiryDate1 != 1)
                                                                            {
                                                                                l_objdate1.Add(l_nDate);
                                                                            }

                                                                        }
                                                                    }
                                                                    foreach (int l_nDate in l_objdate1)
                                                                    {
                                                                        l_objdate.Remove(l_nDate);
                                                                    }
                                                                    l_NCXobjscrip.Add(l_data, l_objdate);
                                                                    TickerPlant_UI.CUIFunctions.SetNCXExpiryDates(l_NCXobjscrip);
                                                                }
                                                                else
                                                                {
                                                                    l_objdate = (ArrayList)l_NCXobjscrip[l_data];
                                                                }

                                                                // l_MCXSEobjscrip collects the expired MCXSE dates
                                                                // to remove. The cached MCXSE list itself lands in
                                                                // l_Expirydates.
                                                                ArrayList l_MCXSEobjscrip = new ArrayList();
                                                                Hashtable l_MCXSEobjscrip1 = new Hashtable();
                                                                TickerPlant_UI.CUIFunctions.GetMCXSEExpiryDates(ref l_MCXSEobjscrip1);
                                                                if (!l_MCXSEobjscrip1.ContainsKey(l_data))
                                                                {
                                                                    // A failed MCXSE fetch is logged and returns -1.
                                                                    if (-1 == m_objMCXSEDataInfo.GetExpiryDates("FUTCUR", l_data, "XX", l_flag, ref l_Expirydates))
                                                                    {
                                                                        CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "GetExpiryDates() Failed.", (short)1);
                                                                        return -1;
                                                                    }
                                                                    l_Expirydates.Sort();
                                                                    foreach (int l_nDate in l_Expirydates)
                                                                    {
                                                                        {
                                                                            short l_nExpiryDate1 = 1;
                                                                            if (-1 == CCommonFunctions.CheckForExpiry((int)TickerPlant_Common.CCommonConstants.Segment.MCXSE, m_nTimeStamp, l_nDate, ref l_nExpiryDate1))
                                                                            {
                                                                                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCXSE FAO Failed.", (short)1);
                                                                            }
                                                                            if (l_nExpiryDate1 != 1)
                                                                            {
                                                                                l_MCXSEobjscrip.Add(l_nDate);
                                                                            }

                                                                        }
                                                                    }
                                                                    foreach (int l_nDate in l_MCXSEobjscrip)
                                                                    {
                                                                        l_Expirydates.Remove(l_nDate);
                                                                    }
                                                                    l_MCXSEobjscrip1.Add(l_data, l_Expirydates);
                                                                    TickerPlant_UI.CUIFunctions.SetMCXSEExpiryDates(l_MCXSEobjscrip1);
                                                                }
                                                                else
                                                                {
                                                                    l_Expirydates = (ArrayList)l_MCXSEobjscrip1[l_data];
                                                                }
                                                                // If f_nExpiry is an NCX date, the NCX scrip is
                                                                // fetched with "FUTCUR", that expiry, strike 0 and
                                                                // "XX", whatever f_strKeyArr[0] holds, and the date
                                                                // becomes l_nKeyName.
                                                                if (l_objdate.Contains(f_nExpiry))
                                                                {
                                                                    if (-1 == m_objNCXDataInfo.GetNCXFAOScrip(f_nFTCode, Encoding.ASCII.GetBytes("FUTCUR"), f_nExpiry, 0, Encoding.ASCII.GetBytes("XX"), ref l_objNCXScripFile))
                                                                    {
                                                                        return -1;
                                                                    }
                                                                    l_nKeyName = f_nExpiry;
                                                                }
                                                                else
                                                                {
                                                                    // Otherwise, the position of f_nExpiry in the MCXSE
                                                                    // list picks the NCX date at the same position. With
                                                                    // f_nExpiry at index 1 of the MCXSE list,
                                                                    // l_objdate[1] is taken, and l_nStrikePrice carries
                                                                    // that date for now.
                                                                    switch (l_Expirydates.IndexOf(f_nExpiry))
                                                                    {
                                                                        case 0:
                                                                            l_nStrikePrice = Convert.ToInt32(l_objdate[0]);
                                                                            break;
                                                                        case 1:
                                                                            l_nStrikePrice = Convert.ToInt32(l_objdate[1]);
                                                                            break;
                                                                        case 2:
                                                                            l_nStrikePrice = Convert.ToInt32(l_objdate[2]);
                                                                            break;
                                                                        case 3:
                                                                            l_nStrikePrice = Convert.ToInt32(l_objdate[3]);
                                                                            break;
                                                                        case 4:
                                                                            l_nStrikePrice = Convert.ToInt32(l_objdate[4]);
                                                                            break;
                                                                        case 5:
                                                                            l_nStrikePrice = Convert.ToInt32(l_objdate[5]);
                                                                            break;
                                                                        case 6:
                                                                            l_nStrikePrice = Convert.ToInt32(l_objdate[6]);
                                                                            break;
                                                                        case 7:
                                                                            l_nStrikePrice = Convert.ToInt32(l_objdate[7]);
                                                                            break;
                                                                        case 8:
                                                                            l_nStrikePrice = Convert.ToInt32(l_objdate[8]);
                                                                            break;
                                                                        case 9:
                                                                            l_nStrikePrice = Convert.ToInt32(l_objdate[9]);
                                                                            break;
                                                                        case 10:
                                                                            l_nStrikePrice = Convert.ToInt32(l_objdate[10]);
                                                                            break;
                                                                        case 11:
                                                                            l_nStrikePrice = Convert.ToInt32(l_objdate[11]);
                                                                            break;
                                                                        case 12:
                                                                            l_nStrikePrice = Convert.ToInt32(l_objdate[12]);
                                                                            break;
                                                                    }
                                                                    // The scrip is fetched for the mapped date only when
                                                                    // f_strKeyArr[0] is 34. For other values l_nKeyName
                                                                    // is set, but the record stays the one already held.
                                                                    if (Convert.ToInt16(f_strKeyArr[0]) == 34)
                                                                    {
                                                                        if (-1 == m_objNCXDataInfo.GetNCXFAOScrip(f_nFTCode, Encoding.ASCII.GetBytes("FUTCUR"), l_nStrikePrice, 0, Encoding.ASCII.GetBytes("XX"), ref l_objNCXScripFile))
                                                                        {
                                                                            return -1;
                                                                        }
                                                                    }
                                                                    l_nKeyName = l_nStrikePrice;
                                                                }
                                                                // With f_strKeyArr[0] at 17, the label in
                                                                // f_strSymbol picks the NCX date by position, with
                                                                // "12M" and "1Y" both giving index 12, and the scrip
                                                                // is fetched for it. The (int) casts unbox the
                                                                // stored dates directly.
                                                                if (Convert.ToInt16(f_strKeyArr[0]) == 17)
                                                                {
                                                                    switch (f_strSymbol)
                                                                    {
                                                                        case "USDINRCOMP Fwd ME 0M":
                                                                            l_nStrikePrice = (int)l_objdate[0];
                                                                            break;
                                                                        case "USDINRCOMP Fwd ME 1M":
                                                                            l_nStrikePrice = (int)l_objdate[1];
                                                                            break;
                                                                        case "USDINRCOMP Fwd ME 2M":
                                                                            l_nStrikePrice = (int)l_objdate[2];
                                                                            break;
                                                                        case "USDINRCOMP Fwd ME 3M":
                                                                            l_nStrikePrice = (int)l_objdate[3];
                                                                            break;
                                                                        case "USDINRCOMP Fwd ME 4M":
                                                                            l_nStrikePrice = (int)l_objdate[4];
                                                                            break;
                                                                        case "USDINRCOMP Fwd ME 5M":
                                                                            l_nStrikePrice = (int)l_objdate[5];
                                                                            break;
                                                                        case "USDINRCOMP Fwd ME 6M":
                                                                            l_nStrikePrice = (int)l_objdate[6];
                                                                            break;
                                                                        case "USDINRCOMP Fwd ME 7M":
                                                                            l_nStrikePrice = (int)l_objdate[7];
                                                                            break;
                                                                        case "USDINRCOMP Fwd ME 8M":
                                                                            l_nStrikePrice = (int)l_objdate[8];
                                                                            break;
                                                                        case "USDINRCOMP Fwd ME 9M":
                                                                            l_nStrikePrice = (int)l_objdate[9];
                                                                            break;
                                                                        case "USDINRCOMP Fwd ME 10M":
                                                                            l_nStrikePrice = (int)l_objdate[10];
                                                                            break;
                                                                        case "USDINRCOMP Fwd ME 11M":
                                                                            l_nStrikePrice = (int)l_objdate[11];
                                                                            break;
                                                                        case "USDINRCOMP Fwd ME 12M":
                                                                        case "USDINRCOMP Fwd ME 1Y":
                                                                            l_nStrikePrice = (int)l_objdate[12];
                                                                            break;
                                                                    }
                                                                    // A failed lookup ends the call with -1 without a
                                                                    // log entry.
                                                                    if (-1 == m_objNCXDataInfo.GetNCXFAOScrip(f_nFTCode, Encoding.ASCII.GetBytes("FUTCUR"), l_nStrikePrice, 0, Encoding.ASCII.GetBytes("XX"), ref l_objNCXScripFile))
                                                                    {
                                                                        return -1;
                                                                    }
                                                                    l_nKeyName = l_nStrikePrice;
                                                                }
                                                            }
                                                            // Instrument, option type, strike and FT code now
                                                            // come from the record. l_nStrikePrice, which held a
                                                            // date above, is overwritten with the record's
                                                            // strike.
                                                            byte[] l_btInstrument = new byte[7];
                                                            byte[] l_btOptionType = new byte[3];
                                                            l_btInstrument = l_objNCXScripFile.m_objTickerPlantScripDetail.m_btInstrumentName;
                                                            l_btOptionType = l_objNCXScripFile.m_objTickerPlantScripDetail.m_btOptionType;
                                                            l_nStrikePrice = l_objNCXScripFile.m_objTickerPlantScripDetail.m_nStrikePrice;
                                                            int l_nFtCode = l_objNCXScripFile.m_objTickerPlantScripDetail.m_nFTCode;
                                                            // The key takes its segment and instrument type from
                                                            // the record's header, with l_nKeyName as the
                                                            // expiry.
                                                            if (-1 == CNCXFAOTouchlineDetail.CreateKey(l_objNCXScripFile.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                                                                              l_objNCXScripFile.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                                                                              l_nFtCode, l_btInstrument, l_nKeyName,
                                                                                                                              l_nStrikePrice, l_btOptionType, ref l_strKey))
                                                            {
                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "CNCXFAOTouchlineDetail.CreateKey() Failed.", (short)1);
                                                                return -1;
                                                            }
                                                            // Duplicate test on the unprefixed key. A hit ends
                                                            // the call with 0.
                                                            if (1 == m_objfrmArbitrageWatch.IsKeyExistsInArbitragetWatch(l_strKey))
                                                            {
                                                                return 0;
                                                            }

                                                            // The "n@@" prefix is added only for a positive
                                                            // f_nContract.
                                                            if (f_nContract > 0)
                                                            {
                                                                l_strKey = f_nContract + "@@" + l_strKey;
                                                            }
                                                            // The request's expiry is l_nKeyName and its strike
                                                            // is the record's, matching the key and the row.
                                                            tagInfoFeedNCXFAOProfileReq l_stLorvaDexNCXFAOProfileReq = new tagInfoFeedNCXFAOProfileReq();
                                                            l_stLorvaDexNCXFAOProfileReq.FTCode = l_objNCXScripFile.m_objTickerPlantScripDetail.m_nFTCode;
                                                            l_stLorvaDexNCXFAOProfileReq.ExpiryDate = l_nKeyName;
                                                            l_stLorvaDexNCXFAOProfileReq.StrikePrice = l_nStrikePrice;
                                                            l_stLorvaDexNCXFAOProfileReq.Instrument = new byte[7];
                                                            l_stLorvaDexNCXFAOProfileReq.MarketType = Convert.ToByte('N');
                                                            l_stLorvaDexNCXFAOProfileReq.OptionType = new byte[3];
                                                            // Full copies into 7-byte and 3-byte buffers. Longer
                                                            // record arrays throw into this leg's catch.
                                                            System.Buffer.BlockCopy(l_btInstrument, 0, l_stLorvaDexNCXFAOProfileReq.Instrument, 0, l_btInstrument.Length);
                                                            System.Buffer.BlockCopy(l_btOptionType, 0, l_stLorvaDexNCXFAOProfileReq.OptionType, 0, l_btOptionType.Length);
                                                            if ((m_objControlBCastMonitor.IsBCastKeyExist(l_strKey) == 0) && (m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                                                            {
                                                                CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                                return 0;
                                                            }
                                                            l_ObjarrLorvaDexNCXFAOProfileReq.Add(l_stLorvaDexNCXFAOProfileReq);



                                                            // Row first, then request. A failure returns -1
                                                            // before any request goes out.
                                                            if (-1 == ProcessNCXFAOTouchlineScrip(m_objfrmArbitrageWatch, l_nFtCode, l_btInstrument,
                                                                                                          l_nKeyName, l_nStrikePrice, l_btOptionType, f_nContract, l_nInstrumentType))
                                                            {
                                                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNCXFAOTouchlineScrip() Failed", (short)1);
                                                                return -1;
                                                            }
                                                            if (l_ObjarrLorvaDexNCXFAOProfileReq.Count > 0)
                                                            {
                                                                // Action 1 send. A failure leaves the row just added
                                                                // and returns -1.
                                                                if (-1 == ProcessNCXFAOCntrlBCast(l_ObjarrLorvaDexNCXFAOProfileReq, 1))
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessNCXFAOCntrlBCast() Failed", (short)1);
                                                                    return -1;
                                                                }
                                                            }
                                                            m_objfrmArbitrageWatch.m_bPortfolioChanged = true;
                                                        }
                                                        catch (System.Exception l_objNCXEx)
                                                        {
                                                            // The exception text gets the "NSE-CUR leg failed"
                                                            // prefix and the call ends with -1.
                                                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "NSE-CUR leg failed: " + l_objNCXEx.Message, (short)1);
                                                            return -1;
                                                        }
                                                        #endregion
                                                    }
                                                    break;
                                            }

                                            break;
                                        }
                                }
                                break;
                            }
                    }
                }
            }
            catch (System.Exception l_objEx)
            {
                // Any exception not caught by a leg's own try, such as one from the "BSE", "NSE"
                // or "NCDEX" branches, ends here with -1. Rows and requests added before it stay
                // in place.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessArbitrageWatchKey()", "Exception: " + l_objEx.Message, (short)1);
                return -1;
            }
            // Reached after all legs.
            return 0;
        }
        #endregion
    }//Class TerminalApp Ends
}//Namespace Ends
