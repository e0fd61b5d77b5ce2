/*
 * Builds control-broadcast requests for BFX FAO touchline scrips and BSE announcements, sends them
 * over the CommCli connection, and pushes BFX FAO touchline data to terminal windows.
 * ProcessBFXFAODelBCastRequest walks pipe-delimited profile strings and asks the shared
 * control-broadcast monitor which scrips to include. It drops their cached touchline records and
 * sends the deletions in messages of at most 20 records, pausing to throttle; for control type 3
 * it can pass a rebuilt scrip on to ProcessBFXFAOCntrlBCast. ProcessBFXFAOTouchlineScrip merges
 * scrip master data into a touchline record and hands it to the window whose name matches, or to
 * ProcessOtherWindowMessages when no window is given. The two BSE announcement methods build one
 * add or delete request from the user's privilege keys. Every message trims the unused slots of
 * its 50-entry array from its length, is converted to network byte order, and is sent only while
 * the connection reports open.
 */
#region NameSpaces

using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;

using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_UI;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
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
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_TPContributors;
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
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_BFX;
using TickerPlant_GBOT;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;

#endregion

namespace BriroDor
{
    /// <summary>
    /// Terminal Class to handle CMDITerminalApp
    /// </summary>
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Function Name	: ProcessBFXFAODelBCastRequest
        /// Description     : This function sends Delete Control Broadcast request to InfoFeed for the BFX.
        /// Input Parameters:   ArrayList of Symbol to be Deleted, Control BCast Type
        /// Return Value    : 0 = Success, -1 = Failed
        /// </summary>
        private short ProcessBFXFAODelBCastRequest(ArrayList f_objArrayListBFXFAOTouchlineProfileData, short f_nControlBCastType)
        {
            // A null list is treated as an error and returns -1 before the privilege check, so it
            // fails even for users who lack the privilege.
            if (null == f_objArrayListBFXFAOTouchlineProfileData)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBFXFAODelBCastRequest()",
                    "ProcessBFXFAODelBCastRequest() Failed.", 1);
                return -1;
            }

            // Without the privilege for segment 56, instrument type 1, the method returns 0
            // (success). Nothing is deleted or sent, and no counter is touched.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(56, 1))
            {
                return 0;
            }

            #region Declarations
            // i only drives the loop, while nIndex is the list position and advances in step with
            // it. n counts the records queued in the current outgoing message and is the slot the
            // next record goes into.
            int i = 0, n = 0, nArrLen = 0, nIndex = 0;
            int nFTCode = 0, nIdentifierOfTheUnderlying = 0, nExpiryDate = 0, nStrikePrice = 0;
            byte[] btOptionType = null;
            CControlBCastDetail objBCastDetail = null;

            // Set to 1 when the scrip still has fixed instances and to 2 when it has only floating
            // ones. It is not reset per item, but it is only read while objArrayListSymbols holds
            // the entry added for the current item.
            short nSymbolDeleted = 0;
            // Holds at most one rebuilt request, and is cleared at the end of every iteration that
            // filled it.
            ArrayList objArrayListSymbols = new ArrayList();
            TickerPlant_BFX.tagInfoFeedBFXFAOCntrlBCastReqMsg objInfoFeedControlBCastDelReq;
            #endregion Declarations

            #region Init

            // The count is read once. An empty list runs no iterations, sends nothing and returns
            // 0.
            nArrLen = f_objArrayListBFXFAOTouchlineProfileData.Count;
            objInfoFeedControlBCastDelReq = new TickerPlant_BFX.tagInfoFeedBFXFAOCntrlBCastReqMsg();

            #endregion Init

            for (i = 0; i < nArrLen; i++)
            {
                // Each entry must hold at least seven pipe-separated fields. Fields 2 to 6 are
                // read as FTCode, underlying identifier, expiry date, strike price and option
                // type; the first four go through Convert.ToInt32 and must be numeric.
                string strProfileData = f_objArrayListBFXFAOTouchlineProfileData[nIndex].ToString();
                string[] bFXInstrument = strProfileData.Split(new char[] { '|' });
                // Counts every item seen, whether or not it is queued. The throttle below compares
                // it with m_nBCastTotalItemsToBeProcess.
                m_nBCastProcessedItems++;
               
                // A fresh message is started whenever the batch is empty, which happens for the
                // first item and for the item after each flush, so every send starts from zeroed
                // slots.
                if (0 == n)
                {
                    objInfoFeedControlBCastDelReq = new TickerPlant_BFX.tagInfoFeedBFXFAOCntrlBCastReqMsg();
                    objInfoFeedControlBCastDelReq.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
                    objInfoFeedControlBCastDelReq.InfoFeedMsgHeader.InstrumentType = 1;
                    objInfoFeedControlBCastDelReq.InfoFeedMsgHeader.SegmentId = 56;
                    // Type 3 gets message code 10211. Types 1 and 2, and any other value, get
                    // 10213.
                    if (f_nControlBCastType == 3)
                    {
                        objInfoFeedControlBCastDelReq.InfoFeedMsgHeader.MsgCode = 10211;
                    }
                    else
                    {
                        objInfoFeedControlBCastDelReq.InfoFeedMsgHeader.MsgCode = 10213;
                    }

                    // Fifty slots are allocated, but at most one record is queued per item and the
                    // batch is flushed at 20, so n never reaches past slot 19.
                    objInfoFeedControlBCastDelReq.BFXFAOProfileReq = new TickerPlant_BFX.tagInfoFeedBFXFAOProfileReq[50];
                }


                // For types 1 and 3, the market-watch counter drops by one when the monitor
                // reports this profile as its last fixed instance. This happens before any
                // deletion decision and whatever that decision turns out to be.
                if (1 == f_nControlBCastType || 3 == f_nControlBCastType)
                {
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strProfileData))
                    {
                        m_nBCastSentForMarketWatch--;
                    }
                }

                // Reset for each item. CheckAndDeleteScripInstances sets it by ref, and a value of
                // 1 queues the scrip in the shared block after these branches.
                short nScripsToBeDeleted = 0;
                if (1 == f_nControlBCastType || 2 == f_nControlBCastType)
                {
                    // While m_bIsMDAddSent is false the monitor decides. When it is true the scrip
                    // is queued right here without consulting the monitor, and nScripsToBeDeleted
                    // stays 0 so the later block does not queue it a second time.
                    if (false == m_objControlBCastMonitor.m_bIsMDAddSent)
                    {
                        // A failure aborts the whole call. Records queued in the unsent batch are
                        // not sent, and touchline records already deleted stay deleted.
                        if (-1 == (m_objControlBCastMonitor.CheckAndDeleteScripInstances(strProfileData, f_nControlBCastType, ref nScripsToBeDeleted)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBFXFAODelBCastRequest()",
                                " CheckAndDeleteScripInstances() Failed.", 1);
                            return -1;
                        }
                    }
                    else
                    {
                        #region Handle News when Sent as a Batch
                        // The option type text is ASCII-encoded and copied into a zeroed 3-byte
                        // field. It must be at most 3 characters for BlockCopy to fit; shorter
                        // text leaves trailing zero bytes.
                        btOptionType = System.Text.Encoding.ASCII.GetBytes(bFXInstrument[6]);
                        objInfoFeedControlBCastDelReq.BFXFAOProfileReq[n].OptionType = new byte[3];
                        objInfoFeedControlBCastDelReq.BFXFAOProfileReq[n].IdentifierOfTheUnderlying = Convert.ToInt32(bFXInstrument[3]);
                        objInfoFeedControlBCastDelReq.BFXFAOProfileReq[n].StrikePrice = Convert.ToInt32(bFXInstrument[5]);
                        objInfoFeedControlBCastDelReq.BFXFAOProfileReq[n].ExpiryDate = Convert.ToInt32(bFXInstrument[4]);
                        objInfoFeedControlBCastDelReq.BFXFAOProfileReq[n].FTCode = Convert.ToInt32(bFXInstrument[2]);
                        System.Buffer.BlockCopy(btOptionType, 0, objInfoFeedControlBCastDelReq.BFXFAOProfileReq[n].OptionType, 0, btOptionType.Length);
                        // The local touchline record is removed when the scrip is queued, which is
                        // before the batch is actually sent.
                        m_objBFXDataInfo.DeleteBFXFAOTouchlineRecord(Convert.ToInt32(bFXInstrument[2]), Convert.ToInt32(bFXInstrument[3]), 
                            Convert.ToInt32(bFXInstrument[4]),Convert.ToInt32(bFXInstrument[5]),btOptionType);
                        n++;
                        m_nBCastSentItems++;
                        #endregion
                    }
                }
                else if (3 == f_nControlBCastType)
                {
                    // Type 3 acts only on profiles the monitor already tracks. Untracked profiles
                    // are neither queued nor rebuilt.
                    if (true == m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strProfileData))
                    {
                        if (-1 == (m_objControlBCastMonitor.CheckAndDeleteScripInstances(strProfileData, f_nControlBCastType, ref nScripsToBeDeleted)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBFXFAODelBCastRequest()",
                                " CheckAndDeleteScripInstances() Failed.", 1);
                            return -1;
                        }

                        // The detail is fetched after CheckAndDeleteScripInstances, so the
                        // instance counts read below reflect the state that call left.
                        objBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strProfileData];

                        int nInstancesCount = 0;

                        // Only when the monitor returned 1 and a detail still exists: fixed
                        // instances are checked first, and floating instances only when there are
                        // no fixed ones.
                        if (1 == nScripsToBeDeleted && null != objBCastDetail)
                        {
                            objBCastDetail.GetFixedInstancesCount(ref nInstancesCount);
                            if (0 < nInstancesCount)
                            {
                                #region incase of BFX ,Scrip Matches in Fixed Instances Only
                                // Builds a standalone request from the same profile fields. It is
                                // handed to ProcessBFXFAOCntrlBCast in mode 1 after the batch step
                                // of this iteration.
                                TickerPlant_BFX.tagInfoFeedBFXFAOProfileReq objInfoFeedBFXProfileReq = new TickerPlant_BFX.tagInfoFeedBFXFAOProfileReq();
                                string[] strRequestedFieldArrTemp = strProfileData.Split(new char[] { '|' });
                                int nTemp = Convert.ToInt32(strRequestedFieldArrTemp[2]);
                                byte[]  btOptionTypeTemp = System.Text.Encoding.ASCII.GetBytes(strRequestedFieldArrTemp[6]);

                                objInfoFeedBFXProfileReq.FTCode = nTemp;
                                objInfoFeedBFXProfileReq.IdentifierOfTheUnderlying = Convert.ToInt32(strRequestedFieldArrTemp[3]);
                                objInfoFeedBFXProfileReq.ExpiryDate = Convert.ToInt32(strRequestedFieldArrTemp[4]);
                                objInfoFeedBFXProfileReq.OptionType = new byte[3];
                                System.Buffer.BlockCopy(btOptionTypeTemp, 0, objInfoFeedBFXProfileReq.OptionType, 0, btOptionTypeTemp.Length);
                                objInfoFeedBFXProfileReq.StrikePrice = Convert.ToInt32(strRequestedFieldArrTemp[5]);
                                objArrayListSymbols.Add(objInfoFeedBFXProfileReq);
                                nSymbolDeleted = 1;
                                #endregion
                            }
                            else
                            {
                                #region incase of BFX ,Scrip Matches in Floating Instances
                                // Reached only when the fixed count is zero. A positive floating
                                // count rebuilds the same request for mode 2.
                                objBCastDetail.GetNonFixedInstancesCount(ref nInstancesCount);
                                if (0 < nInstancesCount)
                                {
                                    TickerPlant_BFX.tagInfoFeedBFXFAOProfileReq objInfoFeedBFXProfileReq = new TickerPlant_BFX.tagInfoFeedBFXFAOProfileReq();
                                    string[] strRequestedFieldArrTemp = strProfileData.Split(new char[] { '|' });
                                    int nTemp = Convert.ToInt32(strRequestedFieldArrTemp[2]);
                                    byte[] btOptionTypeTemp = System.Text.Encoding.ASCII.GetBytes(strRequestedFieldArrTemp[6]);

                                    objInfoFeedBFXProfileReq.FTCode = nTemp;
                                    objInfoFeedBFXProfileReq.IdentifierOfTheUnderlying = Convert.ToInt32(strRequestedFieldArrTemp[3]);
                                    objInfoFeedBFXProfileReq.ExpiryDate = Convert.ToInt32(strRequestedFieldArrTemp[4]);
                                    objInfoFeedBFXProfileReq.OptionType = new byte[3];
                                    System.Buffer.BlockCopy(btOptionTypeTemp, 0, objInfoFeedBFXProfileReq.OptionType, 0, btOptionTypeTemp.Length);
                                    objInfoFeedBFXProfileReq.StrikePrice = Convert.ToInt32(strRequestedFieldArrTemp[5]);
                                    objArrayListSymbols.Add(objInfoFeedBFXProfileReq);
                                    nSymbolDeleted = 2;
                                }
                                #endregion
                            }
                        }
                    }
                }

                // This is the common queue path for types 1 and 2 when m_bIsMDAddSent is false,
                // and for type 3, whenever the monitor returned 1. For example, the first such
                // item fills slot 0 and n becomes 1.
                if (1 == nScripsToBeDeleted)
                { 
                    #region Handle news when sent as a batch

                    nFTCode = Convert.ToInt32(bFXInstrument[2]);
                    nIdentifierOfTheUnderlying = Convert.ToInt32(bFXInstrument[3]);
                    nExpiryDate = Convert.ToInt32(bFXInstrument[4]);
                    nStrikePrice = Convert.ToInt32(bFXInstrument[5]);
                    btOptionType = System.Text.Encoding.ASCII.GetBytes(bFXInstrument[6]);

                    objInfoFeedControlBCastDelReq.BFXFAOProfileReq[n].FTCode = nFTCode;
                    objInfoFeedControlBCastDelReq.BFXFAOProfileReq[n].IdentifierOfTheUnderlying = nIdentifierOfTheUnderlying;
                    objInfoFeedControlBCastDelReq.BFXFAOProfileReq[n].ExpiryDate = nExpiryDate;
                    objInfoFeedControlBCastDelReq.BFXFAOProfileReq[n].StrikePrice = nStrikePrice;

                    objInfoFeedControlBCastDelReq.BFXFAOProfileReq[n].OptionType = new byte[3];
                    System.Buffer.BlockCopy(btOptionType, 0, objInfoFeedControlBCastDelReq.BFXFAOProfileReq[n].OptionType, 0, btOptionType.Length);

                    // As in the batch branch above, the cached touchline is removed at queue time.
                    m_objBFXDataInfo.DeleteBFXFAOTouchlineRecord(nFTCode, nIdentifierOfTheUnderlying, nExpiryDate, nStrikePrice, btOptionType);

                    n++;
                    m_nBCastSentItems++;
                    #endregion
                }


                // nIndex advances before the flush test so the last item triggers the final send.
                nIndex++;
                // Flushes when 20 records are queued or the list is exhausted. For example, 45
                // items that all get queued produce three messages of 20, 20 and 5 records.
                if (20 <= n || nIndex >= nArrLen)
                {
                    // When nothing was queued since the last flush, no message is built or sent.
                    if (0 < n)
                    {
                        objInfoFeedControlBCastDelReq.NoOfRecords = n;
                        // Length is the full struct size minus all 50 entry slots plus the n used
                        // ones. For example, n = 5 gives SizeOf(message) − 45 × SizeOf(entry), so
                        // only the used entries go on the wire.
                        objInfoFeedControlBCastDelReq.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new TickerPlant_BFX.tagInfoFeedBFXFAOCntrlBCastReqMsg())
                                                                                        - (50 * Marshal.SizeOf(new TickerPlant_BFX.tagInfoFeedBFXFAOProfileReq()))
                                                                                        + (objInfoFeedControlBCastDelReq.NoOfRecords * Marshal.SizeOf(new TickerPlant_BFX.tagInfoFeedBFXFAOProfileReq()));

                        // The buffer is sized to exactly MsgLength, and ConvertHostMsgToNetworkMsg
                        // fills it in network byte order.
                        byte[] bytInfoFeedControlBCastDelReq = new byte[objInfoFeedControlBCastDelReq.InfoFeedMsgHeader.MsgLength];

                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedControlBCastDelReq, ref bytInfoFeedControlBCastDelReq))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBFXFAODelBCastRequest()",
                                "ConvertHostMsgToNetworkMsg() Failed.", 1);

                           return -1;
                        }

                        // The fixed handle value 100 is passed as the socket handle.
                        int nSocketHandle = 100;

                        // When the connection is not open, the batch is skipped without logging.
                        // The method still goes on and returns 0, and the local records queued in
                        // it have already been deleted.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(nSocketHandle, bytInfoFeedControlBCastDelReq,
                                                        bytInfoFeedControlBCastDelReq.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBFXFAODelBCastRequest()",
                                    "SendMessageToCommCliInterface() Failed.", 1);
                                return -1;
                            }
                        }
                    }

                    // The batch count is reset whether or not it was sent, so the next queued item
                    // opens a new message.
                    n = 0;
                }

                // Throttle: once 20 records have been queued since the last pause and more items
                // remain, the thread sleeps 100 ms and the count restarts. These counters are
                // fields, so their values carry across calls; no pause follows the last item.
                if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems) && 
                                    (20 <= m_nBCastSentItems))
                {
                    Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }

                // Only the type 3 path fills this list. The monitor's instance index and contract
                // type for the profile are captured before ProcessBFXFAOCntrlBCast runs and
                // written back after it. That call happens right after the item was queued,
                // possibly before its delete batch has been flushed.
                if (0 < objArrayListSymbols.Count)
                {
                    int nProfileIndex = 0, nContractType = 0;
                    if (1 == nSymbolDeleted)
                    {
                        m_objControlBCastMonitor.GetInstanceCount(strProfileData, ref nProfileIndex, ref nContractType);
                        ProcessBFXFAOCntrlBCast(objArrayListSymbols, 1);
                        // Mode 1, the fixed-instance case, also lowers the market-watch counter.
                        // Mode 2 leaves it unchanged.
                        m_nBCastSentForMarketWatch--;
                        m_objControlBCastMonitor.UpdateInstanceCount(strProfileData, nProfileIndex, nContractType);
                    }
                    else if (2 == nSymbolDeleted)
                    {
                        m_objControlBCastMonitor.GetInstanceCount(strProfileData, ref nProfileIndex, ref nContractType);
                        ProcessBFXFAOCntrlBCast(objArrayListSymbols, 2);
                        m_objControlBCastMonitor.UpdateInstanceCount(strProfileData, nProfileIndex, nContractType);
                    }
                    // Cleared so the next item starts with an empty list.
                    objArrayListSymbols.Clear();
                }
            }

            // Returns 0 even when the connection was closed and nothing was sent.
            return 0;
        }

        /// <summary>
        /// Function Name	: ProcessBFXFAOTouchlineScrip
        /// Description     : This function processes the BCast data.
        /// Input Parameters: UI Window List, Array Data
        /// Return Value    : 0 = Success, -1 = Failed
        /// </summary>
        private short ProcessBFXFAOTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, int f_nIdentifierOfTheUnderLying,
                                               int f_nExpiryDate, int f_nStrikePrice, byte [] f_btOptionType,
                                                int f_nContractType)
        {
            #region User Privilige Check

            // Without the privilege the method returns 0, and no window is updated.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(56, 1))
            {
                return 0;
            }

            #endregion User Privilige Check

            #region Declarations
            int nExpiryDate = 0;
            // Both objects start empty. The scrip master lookup fills the first, and the second is
            // filled only if a cached touchline exists.
            CTickerPlantBFXScripInfo objScripDetail = new CTickerPlantBFXScripInfo();
            CTickerPlantBFXFAOTouchline objTickerPlantBFXFAOTouchline = new CTickerPlantBFXFAOTouchline();

            #endregion Declarations

            // Looks up the scrip master by the five-part key. On failure it returns -1 and no
            // window is touched.
            if (-1 == m_objBFXDataInfo.GetBFXFAOScripInfo(f_nFTCode, f_nIdentifierOfTheUnderLying, f_nExpiryDate, 
                f_nStrikePrice,f_btOptionType, objScripDetail))
            {

                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBFXFAOTouchlineScrip()",
                    " GetBFXFAOScripInfo() Failed.", 1);
                return -1;
            }

            // An expiry of 0 skips the expiry check entirely.
            nExpiryDate = objScripDetail.m_objBFXFAOScripDetail.m_nContractExpiry;
            if (0 != nExpiryDate)
            {
                // The flag starts at 1, and processing continues only when CheckForExpiry leaves
                // it at 1. Any other value logs the same text as a call failure and returns -1.
                // m_nTimeStamp is passed along with segment 56.
                short bIsExpired = 1;
                if (-1 == CCommonFunctions.CheckForExpiry(56, m_nTimeStamp, nExpiryDate, ref bIsExpired))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBFXFAOTouchlineScrip()",
                        "CCommonFunctions.CheckForExpiry() Failed.", 1);
                    return -1;
                }

                if (1 != bIsExpired)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBFXFAOTouchlineScrip()",
                        "CCommonFunctions.CheckForExpiry() Failed.", 1);
                    return -1;
                }
            }

            // When no cached touchline exists, the header and identifiers are seeded from the
            // scrip master with message code 1. When one is found, its header, identifiers and
            // other cached fields are kept.
            if (-1 == m_objBFXDataInfo.GetBFXFAOTouchlineRecord(f_nFTCode, f_nIdentifierOfTheUnderLying, f_nExpiryDate,
                                                               f_nStrikePrice, f_btOptionType, objTickerPlantBFXFAOTouchline))
            { 
                objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objScripDetail.m_objTickerPlantMsgHeader.m_nSegmentId;
                objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objScripDetail.m_objTickerPlantMsgHeader.m_nInstrumentType;
                objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objScripDetail.m_objTickerPlantMsgHeader.m_nMsgLength;

                objTickerPlantBFXFAOTouchline.m_nFTCode = objScripDetail.m_objBFXFAOScripDetail.m_nFTCode;
                // Copies exactly 3 bytes, so both the source and destination option type arrays
                // must be at least that long.
                Buffer.BlockCopy(objScripDetail.m_objBFXFAOScripDetail.m_btOptionType, 0, objTickerPlantBFXFAOTouchline.m_btOptionType, 0, 3);
                objTickerPlantBFXFAOTouchline.m_nInstrumentIdentifier = objScripDetail.m_objBFXFAOScripDetail.m_nUniqueIdentifier;
                objTickerPlantBFXFAOTouchline.m_nIdentifierOfTheUnderlying = objScripDetail.m_objBFXFAOScripDetail.m_nUnderlyingUniqueIdentifier;
                objTickerPlantBFXFAOTouchline.m_nExpiryDate = objScripDetail.m_objBFXFAOScripDetail.m_nContractExpiry;
            }

            // These descriptive fields are overwritten from the scrip master whether or not a
            // cached record was found. The fixed lengths 101, 26, 31, 7 and 11 must not exceed
            // either side's buffer; the record type bytes land in the instrument name field.
            Buffer.BlockCopy(objScripDetail.m_objBFXFAOScripDetail.m_btDescription, 0, objTickerPlantBFXFAOTouchline.m_btDescription, 0, 101);
            Buffer.BlockCopy(objScripDetail.m_objBFXFAOScripDetail.m_btUnderlyingGroup, 0, objTickerPlantBFXFAOTouchline.m_btUnderlyingGroup, 0, 26);
            Buffer.BlockCopy(objScripDetail.m_objBFXFAOScripDetail.m_btDisplaySymbol, 0, objTickerPlantBFXFAOTouchline.m_btDisplaySymbol, 0, 31);
            Buffer.BlockCopy(objScripDetail.m_objBFXFAOScripDetail.m_btRecordType, 0, objTickerPlantBFXFAOTouchline.m_btInstrumentName, 0, 7);
            Buffer.BlockCopy(objScripDetail.m_objBFXFAOScripDetail.m_btContractMonth, 0, objTickerPlantBFXFAOTouchline.m_btContractMonth, 0, 11);
            // The strike price also comes from the scrip master, replacing any cached value.
            objTickerPlantBFXFAOTouchline.m_nStrikePrice = objScripDetail.m_objBFXFAOScripDetail.m_nStrikePrice;
            // The contract type comes from the caller, not from the cache or the scrip master.
            objTickerPlantBFXFAOTouchline.m_nContractType = f_nContractType;
            objTickerPlantBFXFAOTouchline.m_nInstrumentId = objScripDetail.m_objBFXFAOScripDetail.m_nInstrumentId;
            objTickerPlantBFXFAOTouchline.m_nTPPrecision = objScripDetail.m_objBFXFAOScripDetail.m_nTPPrecision;
            // The market lot is taken from the scrip master's tradable lot.
            objTickerPlantBFXFAOTouchline.m_nMarketLot = objScripDetail.m_objBFXFAOScripDetail.m_nTradableLot;
            // Upcast so every window receives the same generic message type.
            CGeneralMessage objGeneralMessage = objTickerPlantBFXFAOTouchline;

            // With a window given, dispatch is by window name. Each test is a separate if, so a
            // window whose name matches none of them gets nothing and the method still returns 0.
            if (null != f_objGeneralUIWindow)
            {
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth objFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;


                    // A failing window aborts with -1, and the remaining name tests are not
                    // reached.
                    if (-1 == objFrmMarketDepth.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBFXFAOTouchlineScrip()",
                            " ProcessMessage() for Market Depth Failed.", 1);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch objFrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;

                    if (-1 == objFrmMarketWatch.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBFXFAOTouchlineScrip()",
                            " ProcessMessage() for Market Watch Failed.", 1);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes objFrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;

                    if (-1 == objFrmGetQuotes.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBFXFAOTouchlineScrip",
                            " ProcessMessage() for Get Quote Failed.", 1);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
                {
                    VelviNor.CFrmSelectChart objFrmSelectChart = (VelviNor.CFrmSelectChart)f_objGeneralUIWindow;

                    if (-1 == objFrmSelectChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBFXFAOTouchlineScrip()",
                            " ProcessMessage() for Normal Chart Failed.", 1);
                        return -1;
                    }
                }

                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
                {
                    VelviNor.CFrmPerformanceChart objFrmPerformanceChart = (VelviNor.CFrmPerformanceChart)f_objGeneralUIWindow;

                    if (-1 == objFrmPerformanceChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBFXFAOTouchlineScrip()",
                            " ProcessMessage() for Performance Chart Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmCustomIndexChart.GetCustomChartString())
                {
                    VelviNor.CFrmCustomIndexChart objFrmCustomIndexChart = (VelviNor.CFrmCustomIndexChart)f_objGeneralUIWindow;

                    if (-1 == objFrmCustomIndexChart.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBFXFAOTouchlineScrip",
                            " ProcessMessage() for Custom Index Chart Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                {
                    CFrmTimeSales objFrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;

                    if (-1 == objFrmTimeSales.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBFXFAOTouchlineScrip()",
                            " ProcessMessage() for TimeNSales Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                {
                    CFrmPivotPointCalculator objFrmPivotPointCalculator = (CFrmPivotPointCalculator)f_objGeneralUIWindow;

                    if (-1 == objFrmPivotPointCalculator.ProcessMessage(objGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip",
                            " ProcessMessage() for Pivot Point Calculator Failed.", 1);
                        return -1;
                    }
                }
            }
            else
            {
                // With no window given, the same message goes to ProcessOtherWindowMessages with
                // argument 0.
                if (-1 == ProcessOtherWindowMessages(objGeneralMessage, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBFXFAOTouchlineScrip()",
                        "ProcessOtherWindowMessages() Failed.", 1);
                    return -1;
                }
            }

            return 0;
        }

        #region BSE Network News Requests

        /// <summary>
        /// Function Name	:   ProcessBSEAnnouncementsCntrlBCast
        /// Description     :   This function sends control broadcast request to info feed
        /// Input Parameters:   Segment Id, Instrument Type
        /// Return Value    :   -1 - Function failed, 0 - Function successded.
        /// </summary>
        public short  ProcessBSEAnnouncementsCntrlBCast(int f_nSegmentId,int f_nInstrumentType)
        {
            // The privilege is checked first here, and a denial returns 0 without sending.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(f_nSegmentId, f_nInstrumentType))
            {
                return 0;
            }

            // Privilege keys are pipe-delimited strings. Their first two fields go through
            // Convert.ToInt32, so a key with non-numeric leading fields throws FormatException.
            Hashtable objHashUserPrivileges = new Hashtable();
            m_objUserPrivilegesInfo.GetUserPrivileges(ref objHashUserPrivileges);
            System.Collections.IDictionaryEnumerator myEnumerator = objHashUserPrivileges.GetEnumerator();
            ArrayList objArryInstrumentType = new ArrayList();
            while (myEnumerator.MoveNext())
            {
                string strKey = (string)myEnumerator.Key;
                string[] strMessageArray = strKey.Split(new char[] { '|' });
                // Keeps keys whose first field is the literal 3 and whose second equals the
                // requested instrument type. Every collected entry therefore equals
                // f_nInstrumentType, one per matching key; f_nSegmentId is not compared against
                // the key.
                if (3 == Convert.ToInt32(strMessageArray[0])
                    && f_nInstrumentType == Convert.ToInt32(strMessageArray[1]))
                {
                    objArryInstrumentType.Add(Convert.ToInt32(strMessageArray[1]));
                }
            }

            TickerPlant_BSE.tagInfoFeedBSEAnnouncementCntrlBCastReqMsg objInfoFeedCntrlBCastReqMsg = new TickerPlant_BSE.tagInfoFeedBSEAnnouncementCntrlBCastReqMsg();
            objInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
            objInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = f_nInstrumentType;
            objInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = f_nSegmentId;
            // Message code 10246 is used for this add request.
            objInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10246;

            // Fifty entry slots are allocated, and only the first NoOfRecords are filled and sent.
            objInfoFeedCntrlBCastReqMsg.BSEAnnouncementProfileReq = new TickerPlant_BSE.tagInfoFeedBSEAnnouncementProfileReq[50];



            // Each entry is re-checked for privilege. A denial returns 0 with nothing sent, even
            // if earlier slots were already filled.
            for (int nIndex = 0; nIndex < objArryInstrumentType.Count; nIndex++)
            {
                //Check User Privilege
                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(f_nSegmentId,
                    Convert.ToInt32(objArryInstrumentType[nIndex])))
                {
                    return 0;
                }
                objInfoFeedCntrlBCastReqMsg.BSEAnnouncementProfileReq[nIndex].RequestedSegmentId = f_nSegmentId;
                objInfoFeedCntrlBCastReqMsg.BSEAnnouncementProfileReq[nIndex].RequestedInstrumentType = Convert.ToInt32(objArryInstrumentType[nIndex]);
            }
            // With no matching keys, NoOfRecords is 0 and a message with only the header and count
            // is still sent.
            objInfoFeedCntrlBCastReqMsg.NoOfRecords = objArryInstrumentType.Count;
            // Same trimming as for BFX: with 2 matches the length is SizeOf(message) − 48 ×
            // SizeOf(entry).
            objInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new TickerPlant_BSE.tagInfoFeedBSEAnnouncementCntrlBCastReqMsg())
                                                    - (50 * Marshal.SizeOf(new TickerPlant_BSE.tagInfoFeedBSEAnnouncementProfileReq()))
                                                    + (objInfoFeedCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new TickerPlant_BSE.tagInfoFeedBSEAnnouncementProfileReq()));
            byte[] bytInfoFeedCntrlBCastReqMsg = new byte[objInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

            //Convert Host byte order to Network byte order
            if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedCntrlBCastReqMsg, ref bytInfoFeedCntrlBCastReqMsg))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEAnnouncementsCntrlBCast()",
                    "ConvertHostMsgToNetworkMsg() Failed.", 1);

                return -1;
            }


            // The same fixed handle 100 is used. Nothing is sent, and 0 is returned, while the
            // connection status is not 1.
            int nSocketHandle = 100;

            if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
            {
                if (-1 == SendMessageToCommCliInterface(nSocketHandle, bytInfoFeedCntrlBCastReqMsg,
                                                        bytInfoFeedCntrlBCastReqMsg.Length))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEAnnouncementsCntrlBCast()",
                        "SendMessageToCommCliInterface() Failed.", 1);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function Name	:   ProcessBSEAnnouncementsDelCntrlBCast
        /// Description     :   This function sends  Delete control broadcast request to info feed for BSE Annoucement
        /// Input Parameters:   Segment Id, Instrument Type
        /// Return Value    :   -1 - Function failed, 0 - Function successded.
        /// </summary>
        public short ProcessBSEAnnouncementsDelCntrlBCast( int f_nSegmentId,int f_nInstrumentType)
        {
            // The privilege keys are collected before the privilege check, unlike the add request.
            // Both paths return 0 before sending anything, so the order does not change what is
            // sent.
            Hashtable objHashUserPrivileges = new Hashtable();
            m_objUserPrivilegesInfo.GetUserPrivileges(ref objHashUserPrivileges);
            System.Collections.IDictionaryEnumerator myEnumerator = objHashUserPrivileges.GetEnumerator();
            ArrayList objArryInstrumentType = new ArrayList();
            while (myEnumerator.MoveNext())
            {
                string strKey = (string)myEnumerator.Key;
                string[] strMessageArray = strKey.Split(new char[] { '|' });
                // Same filter as the add request: first field 3 and second field equal to the
                // requested instrument type.
                if (3 == Convert.ToInt32(strMessageArray[0])
                    && f_nInstrumentType == Convert.ToInt32(strMessageArray[1]))
                {
                    objArryInstrumentType.Add(Convert.ToInt32(strMessageArray[1]));
                }
            }

            //Check User Privilege
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(f_nSegmentId, f_nInstrumentType))
            {
                return 0;
            }

            TickerPlant_BSE.tagInfoFeedBSEAnnouncementCntrlBCastReqMsg objInfoFeedCntrlBCastReqMsg = new TickerPlant_BSE.tagInfoFeedBSEAnnouncementCntrlBCastReqMsg();
            objInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader = new TickerPlant_Common.tagInfoFeedMsgHeader();
            objInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = f_nSegmentId;
            objInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = f_nInstrumentType;
            // Message code 10247 marks this as the delete counterpart of the 10246 add request;
            // otherwise the message is built the same way.
            objInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = 10247;

            objInfoFeedCntrlBCastReqMsg.BSEAnnouncementProfileReq = new TickerPlant_BSE.tagInfoFeedBSEAnnouncementProfileReq[50];

            for (int nIndex = 0; nIndex < objArryInstrumentType.Count; nIndex++)
            {
                //Check User Privilege
                if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(f_nSegmentId,
                    Convert.ToInt32(objArryInstrumentType[nIndex])))
                {
                    // A per-entry privilege denial returns 0 before anything is converted or sent.
                    return 0;
                }
                objInfoFeedCntrlBCastReqMsg.BSEAnnouncementProfileReq[nIndex].RequestedSegmentId = f_nSegmentId;
                objInfoFeedCntrlBCastReqMsg.BSEAnnouncementProfileReq[nIndex].RequestedInstrumentType = Convert.ToInt32(objArryInstrumentType[nIndex]);
            }
            objInfoFeedCntrlBCastReqMsg.NoOfRecords = objArryInstrumentType.Count;
            // The length is trimmed to the NoOfRecords used entries, as in the add request.
            objInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new TickerPlant_BSE.tagInfoFeedBSEAnnouncementCntrlBCastReqMsg())
                                                    - (50 * Marshal.SizeOf(new TickerPlant_BSE.tagInfoFeedBSEAnnouncementProfileReq()))
                                                    + (objInfoFeedCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new TickerPlant_BSE.tagInfoFeedBSEAnnouncementProfileReq()));
            byte[] bytInfoFeedCntrlBCastReqMsg = new byte[objInfoFeedCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];

            //Convert Host byte order to Network byte order
            if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objInfoFeedCntrlBCastReqMsg, ref bytInfoFeedCntrlBCastReqMsg))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEAnnouncementsDelCntrlBCast()",
                    "ConvertHostMsgToNetworkMsg() Failed.", 1);

                return -1;
            }


            int nSocketHandle = 100;
            // The delete goes out only while the connection reports open. Otherwise the method
            // returns 0 without sending.
            if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
            {
                if (-1 == SendMessageToCommCliInterface(nSocketHandle, bytInfoFeedCntrlBCastReqMsg,
                                                        bytInfoFeedCntrlBCastReqMsg.Length))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEAnnouncementsDelCntrlBCast()",
                        "SendMessageToCommCliInterface() Failed.", 1);
                    return -1;
                }
            }
            return 0;
        }

        #endregion BSE Network News Requests
    }  // End of Class
}  // End of Namespace
