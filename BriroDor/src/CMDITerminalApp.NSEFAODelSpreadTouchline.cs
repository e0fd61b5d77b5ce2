/*
 * Builds and sends batched NSE F&O broadcast delete requests, and builds and relays spread
 * touchline data to terminal windows. The delete path reads pipe-separated contract keys and lets
 * the control broadcast monitor decide which keys need deleting. It packs up to 20 contract
 * records into each request message, converts it to network form and sends it through the CommCli
 * interface. While doing so it removes cached data for each contract, and it re-adds keys that
 * other instances still hold through ProcessNSEFAOCntrlBCast. The spread path checks privileges
 * and expiry, and merges the stored spread touchline record with master scrip details into one
 * message. It then passes that message to whichever window asked for it, or to
 * ProcessOtherWindowMessages when no window is given.
 */
using System;
using TickerPlant_Common;
using TickerPlant_NSE;
using System.Data;
using System.Collections;
using System.Text;
using System.Threading;
using TickerPlant_UI;
using VelviNor;
using System.Runtime.InteropServices;
using TickerPlant_Global;
using TickerPlant_ICEX;
namespace BriroDor
{
    #region For CMDI Terminal
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns -1 on a null list or on any monitor, conversion or send failure, and returns 0
        /// otherwise. Batches already sent before a failure stay sent. The per-item counters
        /// m_nBCastProcessedItems and m_nBCastSentItems are fields, so their values carry over
        /// between calls and are also read by the throttle below.
        /// </summary>
        private short ProcessNSEFAODelBCastRequest(System.Collections.ArrayList f_objNSEFAOArrayList, short f_nControlBCastType)
        {
            // A null list is rejected before any counter or monitor state is touched.
            if (f_objNSEFAOArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAODelBCastRequest()", "ArrayList Evaluation Failed.", 1);
                return -1;
            }
            //Check for Privileges.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)e_PrivelegeType.PRIVILEGES_REALTIME, (short)e_Segment.NSE) == enumBool.FALSE)
            {
                // A user without the realtime NSE privilege gets 0, not an error, and nothing is
                // deleted or counted.
                return 0;
            }
            // Holds at most one re-add request, for the current item only. It is cleared after
            // each item has been handled.
            ArrayList l_objTmpArrayList = new ArrayList();
            // Chooses how the queued re-add is sent. 1 means fixed instances remain and 2 means
            // non-fixed instances remain. The value is only read while the temporary list holds a
            // request.
            short l_nRequestInitiated = 0;
            int j = 0;
            // Counts the records in the batch being built and is also the next free slot in
            // NSEFAOProfileReq.
            int nRecordsInEachRequest = 0;
            // Advances once per item in step with j, so it indexes the same element. It also
            // detects the last item, which forces a flush.
            int l_nNoOfRecords = 0;
            int l_nFAOCount = f_objNSEFAOArrayList.Count;
            tagInfoFeedNSEFAOCntrlBCastReqMsg l_objNSEFAOControlBCastReqMsg;
            // One message object serves every batch. Only its header and record array are renewed
            // when a batch starts.
            l_objNSEFAOControlBCastReqMsg = new tagInfoFeedNSEFAOCntrlBCastReqMsg();
            j = 0;
            for (; j < l_nFAOCount; j++)
            {
                string l_szFAOArrayListValue = "";

                //Separating values 
                l_szFAOArrayListValue = f_objNSEFAOArrayList[l_nNoOfRecords].ToString();
                // The whole unsplit string is the key used for every monitor and hash lookup.
                // After splitting on '|', only fields 2 to 6 are read: FTCode, instrument, expiry,
                // strike and option type. A key with fewer than seven fields throws
                // IndexOutOfRangeException. Non-numeric text in fields 2, 4 or 5 makes
                // Convert.ToInt32 throw.
                string l_szKey = l_szFAOArrayListValue;
                string[] arrColSelected = l_szFAOArrayListValue.Split('|');

                // Counted for every item, including items that add no record, so the throttle can
                // tell whether more work remains.
                m_nBCastProcessedItems++;
                // The batch is empty here either at the very start or just after a flush. A fresh
                // 50-slot array means records from the previous batch cannot leak into this one.
                // Items that add nothing leave the count at zero, so the array may be replaced
                // again on the next item.
                if (nRecordsInEachRequest == 0)
                {
                    l_objNSEFAOControlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (short)e_InstrumentType.FUTURE_OPTION;
                    l_objNSEFAOControlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (int)e_Segment.NSEFAO;
                    // A profile delete uses its own message code. Add and delete requests share
                    // the other code.
                    if (f_nControlBCastType == (short)e_ControlMessageCode.CONTROL_PROFILE_DEL)
                        l_objNSEFAOControlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (short)e_MessageCode.CONTROL_DEL_XRBCAST_MDTCNCL;
                    else
                        l_objNSEFAOControlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (short)e_MessageCode.CONTROL_DEL_XRBCAST;
                    l_objNSEFAOControlBCastReqMsg.NSEFAOProfileReq = new tagInfoFeedNSEFAOProfileReq[50];
                }

                // When an add request hits the last fixed instance of the key, the market watch
                // sent counter is decremented.
                if (f_nControlBCastType == (short)e_ControlMessageCode.CONTROL_ADD && 1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(l_szFAOArrayListValue))
                    m_nBCastSentForMarketWatch--;

                // Deleting Control BCast for Non Fixed Scrips 
                short l_nISDeleteControlBCast = 0;
                if (f_nControlBCastType == (short)e_ControlMessageCode.CONTROL_ADD || f_nControlBCastType == (short)e_ControlMessageCode.CONTROL_DELETE)
                {
                    // Before the MD add has been sent, the monitor decides whether the last
                    // instance of this key is gone. It reports that by setting
                    // l_nISDeleteControlBCast to 1, and the delete-flag block further down then
                    // adds the record.
                    if (m_objControlBCastMonitor.m_bIsMDAddSent == false)
                    {
                        // A monitor failure aborts the whole call. Records already placed in the
                        // unsent batch are dropped.
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_szKey, f_nControlBCastType, ref l_nISDeleteControlBCast))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAODelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", 1);
                            return -1;
                        }
                    }
                    else
                    {
                        // Once the MD add has been sent, the record is added without asking the
                        // monitor. The delete flag stays 0 here, so the delete-flag block below
                        // does not add the same contract a second time.
                        int l_nFTCode, l_nExpiryDate, l_nStrikePrice;
                        byte[] l_btOptionType, l_btInstrument;
                        byte l_btMarketType;

                        l_nFTCode = Convert.ToInt32(arrColSelected[2]);
                        l_btInstrument = Encoding.ASCII.GetBytes(arrColSelected[3]);
                        l_nExpiryDate = Convert.ToInt32(arrColSelected[4]);
                        l_nStrikePrice = Convert.ToInt32(arrColSelected[5]);
                        l_btOptionType = Encoding.ASCII.GetBytes(arrColSelected[6]);
                        // The market type is always the ASCII byte 'N'.
                        l_btMarketType = Convert.ToByte('N');

                        // These are fresh fixed-size buffers for each slot. Instrument text must
                        // be at most 7 ASCII bytes and option type at most 3, or the BlockCopy
                        // below throws ArgumentException. Shorter text leaves trailing zero bytes.
                        l_objNSEFAOControlBCastReqMsg.NSEFAOProfileReq[nRecordsInEachRequest].OptionType = new byte[3];
                        l_objNSEFAOControlBCastReqMsg.NSEFAOProfileReq[nRecordsInEachRequest].Instrument = new byte[7];

                        l_objNSEFAOControlBCastReqMsg.NSEFAOProfileReq[nRecordsInEachRequest].MarketType = l_btMarketType;
                        l_objNSEFAOControlBCastReqMsg.NSEFAOProfileReq[nRecordsInEachRequest].FTCode = l_nFTCode;
                        l_objNSEFAOControlBCastReqMsg.NSEFAOProfileReq[nRecordsInEachRequest].ExpiryDate = l_nExpiryDate;
                        l_objNSEFAOControlBCastReqMsg.NSEFAOProfileReq[nRecordsInEachRequest].StrikePrice = l_nStrikePrice;

                        System.Buffer.BlockCopy(l_btOptionType, 0, l_objNSEFAOControlBCastReqMsg.NSEFAOProfileReq[nRecordsInEachRequest].OptionType, 0, l_btOptionType.Length);
                        System.Buffer.BlockCopy(l_btInstrument, 0, l_objNSEFAOControlBCastReqMsg.NSEFAOProfileReq[nRecordsInEachRequest].Instrument, 0, l_btInstrument.Length);

                        // This path clears the cached touchline, additional info and open interest
                        // data for the contract. The delete-flag path below clears only the
                        // touchline record.
                        m_objNSEDataInfo.DeleteNSEFAOTouchlineRecord(l_nFTCode, l_btInstrument, l_nExpiryDate, l_nStrikePrice, l_btOptionType);

                        m_objNSEDataInfo.DeleteNSEFAOAdditionalInfo(l_nFTCode, l_btInstrument, l_nExpiryDate, l_nStrikePrice, l_btOptionType);

                        m_objNSEDataInfo.DeleteNSEFAOOpenInterestRecord(l_nFTCode, l_btInstrument, l_nExpiryDate, l_nStrikePrice, l_btOptionType, l_btMarketType);

                        nRecordsInEachRequest++;
                        // Feeds the throttle, which sleeps after every 20 records sent.
                        m_nBCastSentItems++;
                    }

                }
                else if (f_nControlBCastType == (short)e_ControlMessageCode.CONTROL_PROFILE_DEL)
                {
                    // Profile deletes act only on keys the monitor tracks. Any other key is
                    // skipped and adds no record.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(l_szKey))
                    {
                        if (-1 == m_objControlBCastMonitor.CheckAndDeleteScripInstances(l_szKey, f_nControlBCastType, ref l_nISDeleteControlBCast))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAODelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", 1);
                            return -1;
                        }
                        // The detail is read after CheckAndDeleteScripInstances has run, and a
                        // null detail skips the re-add.
                        CControlBCastDetail l_objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[l_szKey];
                        int l_nInstanceCount = 0;
                        // After the delete, any instances that other windows still hold must be
                        // subscribed again. Fixed and non-fixed instances are both re-added with
                        // the full contract key.
                        if (l_nISDeleteControlBCast == 1 && l_objControlBCastDetail != null)
                        {
                            // Fixed instances take precedence. Non-fixed instances are checked
                            // only when the fixed count is zero, so at most one re-add request is
                            // queued per item.
                            l_objControlBCastDetail.GetFixedInstancesCount(ref l_nInstanceCount);
                            if (l_nInstanceCount > 0)
                            {
                                // The request is built from l_szKey, which is the same string
                                // already split into arrColSelected, so the same field positions
                                // and length limits apply.
                                tagInfoFeedNSEFAOProfileReq l_objNSEFAOReq = new tagInfoFeedNSEFAOProfileReq();

                                string ls = l_szKey;
                                char[] lse = new char[1];
                                lse[0] = '|';
                                string[] l_szCols = ls.Split(lse);

                                int l_nFTCode = Convert.ToInt32(l_szCols[2]);
                                byte[] l_btInstrument = Encoding.ASCII.GetBytes(l_szCols[3]);
                                int l_nExpiryDate = Convert.ToInt32(l_szCols[4]);
                                int l_nStrikePrice = Convert.ToInt32(l_szCols[5]);
                                byte[] l_btOptionType = Encoding.ASCII.GetBytes(l_szCols[6]);
                                byte l_btMarketType = Convert.ToByte('N');

                                l_objNSEFAOReq.FTCode = l_nFTCode;
                                l_objNSEFAOReq.OptionType = new byte[3];
                                l_objNSEFAOReq.Instrument = new byte[7];

                                l_objNSEFAOReq.MarketType = l_btMarketType;
                                l_objNSEFAOReq.ExpiryDate = l_nExpiryDate;
                                l_objNSEFAOReq.StrikePrice = l_nStrikePrice;

                                System.Buffer.BlockCopy(l_btOptionType, 0, l_objNSEFAOReq.OptionType, 0, l_btOptionType.Length);
                                System.Buffer.BlockCopy(l_btInstrument, 0, l_objNSEFAOReq.Instrument, 0, l_btInstrument.Length);

                                // The request is queued here and sent only after this item's
                                // delete record has been batched and possibly flushed. This way
                                // the delete goes out before the re-add.
                                l_objTmpArrayList.Add(l_objNSEFAOReq);
                                l_nRequestInitiated = 1;
                                // The guard keeps the key from being added twice to the set of
                                // applied broadcast keys.
                                if (!m_objHashAppliedBCastKeys.ContainsKey(l_szKey))
                                {
                                    m_objHashAppliedBCastKeys.Add(l_szKey, l_szKey);
                                }
                            }
                            else
                            {
                                l_objControlBCastDetail.GetNonFixedInstancesCount(ref l_nInstanceCount);
                                if (l_nInstanceCount > 0)
                                {
                                    tagInfoFeedNSEFAOProfileReq l_objNSEFAOReq = new tagInfoFeedNSEFAOProfileReq();

                                    string ls1 = l_szKey;
                                    char[] lse1 = new char[1];
                                    lse1[0] = '|';
                                    string[] l_szCols1 = ls1.Split(lse1);

                                    int l_nFTCode = Convert.ToInt32(l_szCols1[2]);
                                    byte[] l_btInstrument = Encoding.ASCII.GetBytes(l_szCols1[3]);
                                    // Unlike the fixed case, MarketType is not assigned, so it
                                    // keeps the field's default value.
                                    byte[] l_btOptionType = Encoding.ASCII.GetBytes(l_szCols1[6]);

                                    l_objNSEFAOReq.FTCode = l_nFTCode;
                                    l_objNSEFAOReq.OptionType = new byte[3];
                                    l_objNSEFAOReq.Instrument = new byte[7];
                                    l_objNSEFAOReq.ExpiryDate = Convert.ToInt32(l_szCols1[4]);
                                    l_objNSEFAOReq.StrikePrice = Convert.ToInt32(l_szCols1[5]);
                                    System.Buffer.BlockCopy(l_btOptionType, 0, l_objNSEFAOReq.OptionType, 0, l_btOptionType.Length);
                                    System.Buffer.BlockCopy(l_btInstrument, 0, l_objNSEFAOReq.Instrument, 0, l_btInstrument.Length);

                                    l_objTmpArrayList.Add(l_objNSEFAOReq);

                                    // Mode 2 tells ProcessNSEFAOCntrlBCast that this is a non-fixed
                                    // re-add. The contract fields are filled in from the key, as in
                                    // the fixed case, so that it builds the same key.
                                    l_nRequestInitiated = 2;
                                    if (!m_objHashAppliedBCastKeys.ContainsKey(l_szKey))
                                    {
                                        m_objHashAppliedBCastKeys.Add(l_szKey, l_szKey);
                                    }

                                }
                            }
                        }
                    }
                }

                // Either CheckAndDeleteScripInstances call can set this flag. When it is set, the
                // contract goes into the delete batch and only its cached touchline record is
                // removed.
                if (l_nISDeleteControlBCast == 1)
                {
                    // The fields are parsed again from the same split key, so the same format
                    // rules hold.
                    int l_nFTCode = Convert.ToInt32(arrColSelected[2]);
                    byte[] l_btInstrument = Encoding.ASCII.GetBytes(arrColSelected[3]);
                    int l_nExpiryDate = Convert.ToInt32(arrColSelected[4]);
                    int l_nStrikePrice = Convert.ToInt32(arrColSelected[5]);
                    byte[] l_btOptionType = Encoding.ASCII.GetBytes(arrColSelected[6]);
                    byte l_btMarketType = Convert.ToByte('N');

                    l_objNSEFAOControlBCastReqMsg.NSEFAOProfileReq[nRecordsInEachRequest].FTCode = l_nFTCode;
                    l_objNSEFAOControlBCastReqMsg.NSEFAOProfileReq[nRecordsInEachRequest].OptionType = new byte[3];
                    l_objNSEFAOControlBCastReqMsg.NSEFAOProfileReq[nRecordsInEachRequest].Instrument = new byte[7];
                    l_objNSEFAOControlBCastReqMsg.NSEFAOProfileReq[nRecordsInEachRequest].MarketType = l_btMarketType;
                    l_objNSEFAOControlBCastReqMsg.NSEFAOProfileReq[nRecordsInEachRequest].ExpiryDate = l_nExpiryDate;
                    l_objNSEFAOControlBCastReqMsg.NSEFAOProfileReq[nRecordsInEachRequest].StrikePrice = l_nStrikePrice;

                    System.Buffer.BlockCopy(l_btOptionType, 0, l_objNSEFAOControlBCastReqMsg.NSEFAOProfileReq[nRecordsInEachRequest].OptionType, 0, l_btOptionType.Length);
                    System.Buffer.BlockCopy(l_btInstrument, 0, l_objNSEFAOControlBCastReqMsg.NSEFAOProfileReq[nRecordsInEachRequest].Instrument, 0, l_btInstrument.Length);

                    m_objNSEDataInfo.DeleteNSEFAOTouchlineRecord(l_nFTCode, l_btInstrument, l_nExpiryDate, l_nStrikePrice, l_btOptionType);

                    // At most one record is added per item on any path, which bounds the slot
                    // index; see the flush condition below.
                    nRecordsInEachRequest++;
                    m_nBCastSentItems++;
                }

                l_nNoOfRecords++;
                // Flushes on the 20th record or on the last item. For example, 45 items that each
                // add a record are sent as batches of 20, 20 and 5. With the cap at 20 and one
                // record per item, the slot index stays between 0 and 19, inside the 50 slots.
                if (nRecordsInEachRequest >= 20 || l_nNoOfRecords >= l_nFAOCount)
                {
                    // If the final flush finds an empty batch, nothing is sent, but the count is
                    // still reset.
                    if (nRecordsInEachRequest > 0)
                    {
                        l_objNSEFAOControlBCastReqMsg.NoOfRecords = nRecordsInEachRequest;
                        // Starts from the marshalled size of the full message with all 50 record
                        // slots, then removes the unused slots. With 5 records, 45 record sizes
                        // are taken off, so only the filled records go on the wire.
                        l_objNSEFAOControlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new tagInfoFeedNSEFAOCntrlBCastReqMsg()) - 50 * Marshal.SizeOf(new tagInfoFeedNSEFAOProfileReq()) + l_objNSEFAOControlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedNSEFAOProfileReq());
                        byte[] l_btDeleteBCastReqMessageToCommCli = new byte[l_objNSEFAOControlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(l_objNSEFAOControlBCastReqMsg, ref l_btDeleteBCastReqMessageToCommCli))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAODelBCastRequest()", " ConvertHostMsgToNetworkMsg() Failed.", 1);
                            return -1;
                        }
                        // The destination id 100 is passed to SendMessageToCommCliInterface as it
                        // stands.
                        int l_nDestinationClientId = 100;
                        // If the CommCli connection is closed, the batch is dropped without an
                        // error, and the method can still return 0.
                        if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == enumBool.TRUE)
                        {
                            if (-1 == SendMessageToCommCliInterface(l_nDestinationClientId, l_btDeleteBCastReqMessageToCommCli, l_btDeleteBCastReqMessageToCommCli.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAODelBCastRequest()", " SendMessageToCommCliInterface() Failed.", 1);
                                return -1;
                            }
                        }
                    }
                    // Reset whether or not anything was sent, so the next item starts a new batch.
                    nRecordsInEachRequest = 0;
                }
                //code for added time delay
                if ((m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems))
                {
                    if (m_nBCastSentItems >= 20)
                    {
                        System.Threading.Thread.Sleep(100);
                        m_nBCastSentItems = 0;
                    }
                }
                // code for added time delay ends...

                if (l_objTmpArrayList.Count > 0)
                {
                    int currValue = 0;
                    int maxValue = 0;
                    if (l_nRequestInitiated == 1)
                    {
                        // The instance counts are read before the call and written back after it.
                        // Whatever ProcessNSEFAOCntrlBCast does to the counts for this key is
                        // therefore replaced by the values held before the re-add.
                        m_objControlBCastMonitor.GetInstanceCount(l_szKey, ref currValue, ref maxValue);
                        ProcessNSEFAOCntrlBCast(l_objTmpArrayList, 1);
                        // Only a fixed re-add decrements the market watch sent counter.
                        m_nBCastSentForMarketWatch--;
                        m_objControlBCastMonitor.UpdateInstanceCount(l_szKey, currValue, maxValue);
                    }
                    else if (l_nRequestInitiated == 2)
                    {
                        m_objControlBCastMonitor.GetInstanceCount(l_szKey, ref currValue, ref maxValue);
                        ProcessNSEFAOCntrlBCast(l_objTmpArrayList, 2);
                        m_objControlBCastMonitor.UpdateInstanceCount(l_szKey, currValue, maxValue);
                    }
                    // Cleared so that the next item cannot resend this request.
                    l_objTmpArrayList.Clear();
                }
            }
            // Reached after every item has been handled, even if some batches were not sent
            // because the connection was closed.
            return 0;
        }

        /// <summary>
        /// Returns 0 when the user lacks the privilege or the contract is past expiry, and -1 when
        /// the company name, master scrip lookup or a window's ProcessMessage fails. The message
        /// carries both legs and the caller's contract type.
        /// </summary>
        public short ProcessNSEFAOSpreadTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode1, byte[] l_btInstrument1, int f_nExpiryDate1, int f_nStrikePrice1, byte[] f_btOptionType1, int f_nFTCode2, byte[] l_btInstrument2, int f_nExpiryDate2, int f_nStrikePrice2, byte[] f_btOptionType2, int f_nContractType)
        {
            //Check for Privileges.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)e_PrivelegeType.PRIVILEGES_REALTIME, (short)e_Segment.NSE) == enumBool.FALSE)
            {
                // Without the realtime NSE privilege, nothing is built or sent and 0 is returned.
                return 0;
            }

            //Checking expiry
            short l_nISBroadCastAllowed = 1;
            // Only the first leg's expiry is checked against m_nTimeStamp, and the second leg's
            // expiry is not looked at. A failed check aborts with -1.
            if (-1 == CCommonFunctions.CheckForExpiry((short)e_Segment.NSEFAO, m_nTimeStamp, f_nExpiryDate1, ref l_nISBroadCastAllowed))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip()", " CCommonFunctions.CheckForExpiry() Failed.", 1);
                return -1;
            }
            //if broadcast is not allowed return
            if (l_nISBroadCastAllowed == 0)
                return 0;

            // get Detail for Spread scrip
            CTickerPlantNSEFAOASpreadScripInfo l_objTickerPlantNSEFAOSpreadScripInfo = new CTickerPlantNSEFAOASpreadScripInfo();
            // This object is filled by the touchline lookups and the master details, and is what
            // gets relayed to the windows.
            CTickerPlantNSEFAOSpreadTouchline l_objTickerPlantNSEFAOSpreadTouchline = new CTickerPlantNSEFAOSpreadTouchline();
            String l_szCompanyName = "";
            String l_szSectorName = "";
            int l_nSectorCode = 0;

            // A missing touchline record does not abort. It only clears the flag. Because an
            // expired contract has already returned, the flag is 0 at the tick watch check only
            // when this lookup failed.
            if (-1 == m_objNSEDataInfo.GetNSEFAOSpreadTouchlineRecord(f_nFTCode1, l_btInstrument1, f_nExpiryDate1, f_nStrikePrice1, f_btOptionType1, f_nFTCode2, l_btInstrument2, f_nExpiryDate2, f_nStrikePrice2, f_btOptionType2, l_objTickerPlantNSEFAOSpreadTouchline))
                l_nISBroadCastAllowed = 0;

            // The company name is looked up by the first leg's FTCode, and a failed lookup aborts
            // with -1. An empty name is accepted except for the arbitrage watch, which is checked
            // below.
            if (-1 == m_objGlobalDataInfo.GetCompanyName(f_nFTCode1, ref l_szCompanyName))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip()", "  GetCompanyName() Failed.", 1);
                return -1;
            }
            // Sector lookups only log on failure. The sector name lookup still runs, with whatever
            // code the first lookup left, which starts at 0.
            if (-1 == m_objGlobalDataInfo.GetSectorCode(f_nFTCode1, ref l_nSectorCode))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQTouchlineScrip()", "  GetSectorCode() Failed.", 1);
            }
            if (-1 == m_objGlobalDataInfo.GetSectorName(l_nSectorCode, ref l_szSectorName))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEEQTouchlineScrip()", "  GetSectorCode() Failed.", 1);
            }
            if (f_objGeneralUIWindow != null)
            {
                // The arbitrage watch needs a company name. Other windows accept an empty one.
                if ((l_szCompanyName == "") && (f_objGeneralUIWindow.GetWindowName() == CfrmArbitrageWatch.GetArbitrageWatchString()))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEEQTouchlineScrip()", "  GetCompanyName() Failed. Company Name not present Company Master table.", 1);
                    return -1;
                }
            }

            // The master spread scrip details are required, and a failure here aborts before any
            // window receives a message.
            if (-1 == m_objNSEDataInfo.GetNSEFAOSpreadScrip(f_nFTCode1, l_btInstrument1, f_nExpiryDate1, f_nStrikePrice1, f_btOptionType1, f_nFTCode2, l_btInstrument2, f_nExpiryDate2, f_nStrikePrice2, f_btOptionType2, ref l_objTickerPlantNSEFAOSpreadScripInfo))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip()", " GetNSEFAOScrip() Failed.", 1);
                return -1;
            }

            // A second lookup into the same object. If it fails, the header and both legs'
            // identity fields are taken from the master scrip details.
            if (-1 == m_objNSEDataInfo.GetNSEFAOSpreadTouchlineRecord(f_nFTCode1, l_btInstrument1, f_nExpiryDate1, f_nStrikePrice1, f_btOptionType1, f_nFTCode2, l_btInstrument2, f_nExpiryDate2, f_nStrikePrice2, f_btOptionType2, l_objTickerPlantNSEFAOSpreadTouchline))
            {
                l_objTickerPlantNSEFAOSpreadTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = l_objTickerPlantNSEFAOSpreadScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                l_objTickerPlantNSEFAOSpreadTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objTickerPlantNSEFAOSpreadScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

                // The message code is always set to 1.
                l_objTickerPlantNSEFAOSpreadTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                l_objTickerPlantNSEFAOSpreadTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = l_objTickerPlantNSEFAOSpreadScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
                l_objTickerPlantNSEFAOSpreadTouchline.m_nFTCode1 = l_objTickerPlantNSEFAOSpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_nFTCode1;
                l_objTickerPlantNSEFAOSpreadTouchline.m_nExpiryDate1 = l_objTickerPlantNSEFAOSpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_nExpiryDate1;
                l_objTickerPlantNSEFAOSpreadTouchline.m_nStrikePrice1 = l_objTickerPlantNSEFAOSpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_nStrikePrice1;
                l_objTickerPlantNSEFAOSpreadTouchline.m_nFTCode2 = l_objTickerPlantNSEFAOSpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_nFTCode2;
                l_objTickerPlantNSEFAOSpreadTouchline.m_nExpiryDate2 = l_objTickerPlantNSEFAOSpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_nExpiryDate2;
                l_objTickerPlantNSEFAOSpreadTouchline.m_nStrikePrice2 = l_objTickerPlantNSEFAOSpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_nStrikePrice2;
                l_objTickerPlantNSEFAOSpreadTouchline.m_nStrikePrice2 = l_objTickerPlantNSEFAOSpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_nStrikePrice2;

                // Option types are copied as 3 bytes, so both source and target arrays must hold
                // at least 3.
                Buffer.BlockCopy(l_objTickerPlantNSEFAOSpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_btOptionType1, 0, l_objTickerPlantNSEFAOSpreadTouchline.m_btOptionType1, 0, 3);
                Buffer.BlockCopy(l_objTickerPlantNSEFAOSpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_btOptionType2, 0, l_objTickerPlantNSEFAOSpreadTouchline.m_btOptionType2, 0, 3);
            }
            // This runs whatever the touchline lookup returned. Symbols (11 bytes) and instrument
            // names (7 bytes) for both legs are copied, and the header and leg fields are set
            // again from the master details. So these identity fields always match the master, and
            // other fields keep what the lookup left.
            Buffer.BlockCopy(l_objTickerPlantNSEFAOSpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_btSymbol1, 0, l_objTickerPlantNSEFAOSpreadTouchline.m_btSymbol1, 0, 11);
            Buffer.BlockCopy(l_objTickerPlantNSEFAOSpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_btInstrumentName1, 0, l_objTickerPlantNSEFAOSpreadTouchline.m_btInstrument1, 0, 7);
            Buffer.BlockCopy(l_objTickerPlantNSEFAOSpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_btSymbol2, 0, l_objTickerPlantNSEFAOSpreadTouchline.m_btSymbol2, 0, 11);
            Buffer.BlockCopy(l_objTickerPlantNSEFAOSpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_btInstrumentName2, 0, l_objTickerPlantNSEFAOSpreadTouchline.m_btInstrument2, 0, 7);
            l_objTickerPlantNSEFAOSpreadTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = l_objTickerPlantNSEFAOSpreadScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            l_objTickerPlantNSEFAOSpreadTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = l_objTickerPlantNSEFAOSpreadScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

            l_objTickerPlantNSEFAOSpreadTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            l_objTickerPlantNSEFAOSpreadTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = l_objTickerPlantNSEFAOSpreadScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            l_objTickerPlantNSEFAOSpreadTouchline.m_nFTCode1 = l_objTickerPlantNSEFAOSpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_nFTCode1;
            l_objTickerPlantNSEFAOSpreadTouchline.m_nExpiryDate1 = l_objTickerPlantNSEFAOSpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_nExpiryDate1;
            l_objTickerPlantNSEFAOSpreadTouchline.m_nStrikePrice1 = l_objTickerPlantNSEFAOSpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_nStrikePrice1;
            l_objTickerPlantNSEFAOSpreadTouchline.m_nFTCode2 = l_objTickerPlantNSEFAOSpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_nFTCode2;
            l_objTickerPlantNSEFAOSpreadTouchline.m_nExpiryDate2 = l_objTickerPlantNSEFAOSpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_nExpiryDate2;
            l_objTickerPlantNSEFAOSpreadTouchline.m_nStrikePrice2 = l_objTickerPlantNSEFAOSpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_nStrikePrice2;
            l_objTickerPlantNSEFAOSpreadTouchline.m_nStrikePrice2 = l_objTickerPlantNSEFAOSpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_nStrikePrice2;

            Buffer.BlockCopy(l_objTickerPlantNSEFAOSpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_btOptionType1, 0, l_objTickerPlantNSEFAOSpreadTouchline.m_btOptionType1, 0, 3);
            Buffer.BlockCopy(l_objTickerPlantNSEFAOSpreadScripInfo.m_objNSEFAOSpreadScripDetail.m_btOptionType2, 0, l_objTickerPlantNSEFAOSpreadTouchline.m_btOptionType2, 0, 3);
            // The contract type comes from the caller, not from any lookup.
            l_objTickerPlantNSEFAOSpreadTouchline.m_nContractType = f_nContractType;

            // Overwrites the first leg's instrument, just copied from the master name, with the
            // caller's bytes. The caller's array must be no longer than m_btInstrument1, or
            // BlockCopy throws.
            Buffer.BlockCopy(l_btInstrument1, 0, l_objTickerPlantNSEFAOSpreadTouchline.m_btInstrument1, 0, l_btInstrument1.Length);
            CGeneralMessage l_objCGeneralMessage;
            // Every window receives the same object through its base message type, with mode 0.
            l_objCGeneralMessage = (CGeneralMessage)l_objTickerPlantNSEFAOSpreadTouchline;

            // Relaying Data to Windows

            if (f_objGeneralUIWindow != null)
            {
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth l_objMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == l_objMarketDepth.ProcessMessage(l_objCGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip()", "  ProcessMessage() for Market Depth Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch l_objCfrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == l_objCfrmMarketWatch.ProcessMessage(l_objCGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip()", "  ProcessMessage() for Market Watch Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CfrmArbitrageWatch.GetArbitrageWatchString())
                {
                    CfrmArbitrageWatch l_objTickWatch = (CfrmArbitrageWatch)f_objGeneralUIWindow;
                    if (-1 == l_objTickWatch.ProcessMessage(l_objCGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip()", "  ProcessMessage() for Arbitrage Watch Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes l_objCFrmGetQuotes = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == l_objCFrmGetQuotes.ProcessMessage(l_objCGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessBSEEQMarketPictureScrip", " ProcessMessage() for Get Quote Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmSelectChart.GetSelectChartString())
                {
                    VelviNor.CFrmSelectChart l_objSelectChart = (VelviNor.CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == l_objSelectChart.ProcessMessage(l_objCGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
                {
                    VelviNor.CFrmPerformanceChart l_objPerformanceChart = (VelviNor.CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == l_objPerformanceChart.ProcessMessage(l_objCGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    VelviNor.CFrmCustomIndexChart l_objCustomIndexChart = (VelviNor.CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == l_objCustomIndexChart.ProcessMessage(l_objCGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == TickerPlant_UI.CFrmTimeSales.GetTimeSalesString())
                {
                    TickerPlant_UI.CFrmTimeSales l_objCFrmTimeSales = (TickerPlant_UI.CFrmTimeSales)f_objGeneralUIWindow;
                    if (-1 == l_objCFrmTimeSales.ProcessMessage(l_objCGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for TimeAndSales Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                {
                    TickerPlant_UI.CFrmPivotPointCalculator l_objCFrmTimeSales = (TickerPlant_UI.CFrmPivotPointCalculator)f_objGeneralUIWindow;
                    if (-1 == l_objCFrmTimeSales.ProcessMessage(l_objCGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for Pivot Point Calculator Failed.", 1);
                        return -1;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionCalculator.GetOptionCalculatorString())
                {
                    TickerPlant_UI.CFrmOptionCalculator l_objCFrmTimeSales = (TickerPlant_UI.CFrmOptionCalculator)f_objGeneralUIWindow;
                    if (-1 == l_objCFrmTimeSales.ProcessMessage(l_objCGeneralMessage, 0))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for TimeAndSales Failed.", 1);
                        return -1;
                    }
                }
                // The scrip watch gets the message only when the touchline record was found. The
                // other windows above get it either way.
                if (l_nISBroadCastAllowed == 1)
                {
                    if (f_objGeneralUIWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString())
                    {
                        CFrmScripWatch l_objCFrmScripWatch = (CFrmScripWatch)f_objGeneralUIWindow;
                        if (-1 == l_objCFrmScripWatch.ProcessMessage(l_objCGeneralMessage, 0))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip", " ProcessMessage() for Tick Watch Failed.", 1);
                            return -1;
                        }
                    }
                }
            }
            else
            {
                // With no target window, the message goes to ProcessOtherWindowMessages. The
                // touchline-found flag is not consulted on this path.
                if (-1 == ProcessOtherWindowMessages(l_objCGeneralMessage, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNSEFAOTouchlineScrip()", "  ProcessOtherWindowMessages() Failed.", 1);
                    return -1;
                }
            }
            // Reached only when every window that was called accepted the message.
            return 0;
        }
    }
    #endregion
}
