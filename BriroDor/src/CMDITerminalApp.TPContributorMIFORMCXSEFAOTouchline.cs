/*
 * Builds and sends subscribe and unsubscribe control broadcasts for FOREX MIFOR contributor
 * scrips, and turns one MCXSE scrip into a touchline message for a window. Both broadcast methods
 * pack accepted records into a fixed 50-slot request, flush every 20 records or at the end of the
 * list, trim the message length to the slots used, convert it to network form and send it on the
 * broadcast port. Both methods share the instance counters m_nBCastProcessedItems,
 * m_nBCastSentItems, m_nBCastSentForMarketWatch and m_nBCastTotalItemsToBeProcess, and use
 * m_objControlBCastMonitor to decide per key whether a record is included. The MCXSE method checks
 * privilege and expiry first. It then fills a touchline from stored scrip data and hands it to the
 * matching window, or to ProcessOtherWindowMessages when no window is given.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections;
using System.Windows;
using System.Windows.Forms;
using System.Threading;


using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_MCX_SE;
using TickerPlant_MCX;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_COMEX;
using TickerPlant_GBOT;
using TickerPlant_ICEX;
using TickerPlant_NYMEX;
using TickerPlant_GlobalIndices;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_FIMMDA;
using TickerPlant_ICE;
using TickerPlant_DGCX;
using TickerPlant_Insurance;
using TickerPlant_Global;
using TickerPlant_SGX;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LME;
using TickerPlant_MutualFund;
using VelviNor;
using NorviNor;
using TickerPlant_TPContributors;
using TickerPlant_ECOIND;
using TickerPlant_LIFFE;
using TickerPlant_CSE;
using TickerPlant_SMX;
using TickerPlant_AgriWatch;
using TickerPlant_USE;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using SelveLor;
using DalvaRix;
using TorveZo;
using TordaVia;




namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// ProcessTPContributorFOREXMIFORCntrlBCast()
        /// </summary>
        private short ProcessTPContributorFOREXMIFORCntrlBCast(ArrayList f_objTPContributorFOREXMIFORTouchlineProfileData, short f_nControlBCastType)
        {

            // A user without the FOREX MIFOR contributor privilege gets SUCCESS and nothing is
            // subscribed, so callers cannot tell a skipped list from a sent one.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CGlobalVariables.TP_CONTRIBUTORS, CGlobalVariables.FOREXMIFOR_INSTRUMENT) == CGlobalVariables.FALSE) return CGlobalVariables.SUCCESS;

            // nTotalNoOfRecord counts every input item, nNoOfRecord counts only items packed into
            // the current batch, and nTotalRcords is the end marker used to force the last flush.
            int nTotalNoOfRecord = 0;
            int nNoOfRecord = 0;
            int nTotalRcords = f_objTPContributorFOREXMIFORTouchlineProfileData.Count;
            short nRetStatus = CGlobalVariables.FALSE;

            // One request object is reused for every batch; its header and slot array are rebuilt
            // whenever a new batch starts.
            tagInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg objControlBCastReqMsg = new tagInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg();

            foreach (Object objTPContributorFOREXMIFORTouchlineProfile in f_objTPContributorFOREXMIFORTouchlineProfileData)
            {
                // Counted before any check, so items that are skipped or later fail still advance
                // the shared processed count used by the throttle below.
                m_nBCastProcessedItems = m_nBCastProcessedItems + 1;
                // Unboxing the element throws InvalidCastException if the list holds anything
                // other than this profile struct.
                tagInfoFeedTPContributorsFOREXMIFORProfileReq objTPContributorsFOREXMIFORProfile = (tagInfoFeedTPContributorsFOREXMIFORProfileReq)objTPContributorFOREXMIFORTouchlineProfile;

                // nNoOfRecord is 0 on the first item and again after each flush, so every batch
                // starts with a fresh header and a zero-initialised 50-slot array instead of stale
                // entries from the previous batch.
                if (nNoOfRecord == 0)
                {
                    objControlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objControlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = CGlobalVariables.FOREXMIFOR_INSTRUMENT;
                    objControlBCastReqMsg.InfoFeedMsgHeader.SegmentId = ConstTP_Contributors.TP_CONTRIBUTOR_FOREXMIFOR_SEGMENT;
                    objControlBCastReqMsg.InfoFeedMsgHeader.MsgCode = ConstTP_Contributors.TP_CONTRIBUTORS_FOREXMIFOR_CONTROL_REQ;
                    objControlBCastReqMsg.TPContributorsFOREXMIFORProfileReq = new tagInfoFeedTPContributorsFOREXMIFORProfileReq[50];
                }


                string strKey = "";
                // The monitor key is built from the segment, instrument, FTCode and composite
                // symbol; a failure here aborts the whole list, and batches already sent stay
                // sent.
                if (CTPContributorFOREXMIFORTouchlineDetail.CreateKey(ConstTP_Contributors.TP_CONTRIBUTOR_FOREXMIFOR_SEGMENT,
                    CGlobalVariables.FOREXMIFOR_INSTRUMENT, objTPContributorsFOREXMIFORProfile.FTCode, objTPContributorsFOREXMIFORProfile.CompositeSymbol, ref strKey) == CGlobalVariables.FAILURE)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXMIFORCntrlBCast()", "CTPContributorFOREXMIFORTouchlineDetail.CreateKey() Failed.", CGlobalVariables.LOG_TO_FILE);
                    nRetStatus = CGlobalVariables.FAILURE;
                    return nRetStatus;
                }

                // This runs before CheckAndAddScripInstances, so it sees the monitor as it was
                // before this item; a fixed-scrip key not yet registered raises the market watch
                // count by one.
                if (f_nControlBCastType == ConstBroadCastParams.BCAST_FIXED_SCRIPS && m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey.Trim()) == CGlobalVariables.FALSE)
                {
                    m_nBCastSentForMarketWatch++;
                }

                short nSendIt = CGlobalVariables.FALSE;
                // The trimmed key and the broadcast type are passed with ADD; the monitor reports
                // through nSendIt whether this record goes into the message.
                if (CGlobalVariables.FAILURE == m_objControlBCastMonitor.CheckAndAddScripInstances(strKey.Trim(), (short)f_nControlBCastType, (short)CGlobalVariables.ADD, ref nSendIt))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXMIFORCntrlBCast()", "CheckAndAddScripInstances() Failed.", CGlobalVariables.LOG_TO_FILE);
                    nRetStatus = CGlobalVariables.FAILURE;
                    return nRetStatus;
                }
                // A record is packed only when the monitor leaves nSendIt at FALSE; a TRUE result
                // skips the record but still counts it toward the end of the list.
                if (nSendIt == CGlobalVariables.FALSE)
                {
                    // The slot gets its own buffer of COMPOSITE_SYMBOL + 1 bytes; BlockCopy then
                    // copies the whole source symbol and throws ArgumentException if the source is
                    // longer than that buffer.
                    objControlBCastReqMsg.TPContributorsFOREXMIFORProfileReq[nNoOfRecord].CompositeSymbol = new byte[CTPContributorFOREXMIFORTouchlineDetail.COMPOSITE_SYMBOL + 1];
                    objControlBCastReqMsg.TPContributorsFOREXMIFORProfileReq[nNoOfRecord].FTCode = objTPContributorsFOREXMIFORProfile.FTCode;
                    Buffer.BlockCopy(objTPContributorsFOREXMIFORProfile.CompositeSymbol, 0, objControlBCastReqMsg.TPContributorsFOREXMIFORProfileReq[nNoOfRecord].CompositeSymbol, 0, objTPContributorsFOREXMIFORProfile.CompositeSymbol.Length);
                    nNoOfRecord++;
                    m_nBCastSentItems++;
                }
                // This counts every item, packed or not, so the last item in the list always
                // reaches the flush check even if it was skipped.
                nTotalNoOfRecord++;

                // Only 20 of the 50 slots are filled per message. For example, 45 items that are
                // all packed go out as messages of 20, 20 and 5.
                if (nNoOfRecord >= 20 || nTotalNoOfRecord >= nTotalRcords)
                {
                    // A final stretch in which every item was skipped leaves nNoOfRecord at 0, and
                    // no empty message is sent.
                    if (nNoOfRecord > 0)
                    {
                        objControlBCastReqMsg.NoOfRecords = nNoOfRecord;
                        // Length is the full marshalled size less all 50 slots plus the used
                        // slots. For example, if a slot marshals to 24 bytes and the whole message
                        // to 1232, then 7 records give 1232 - 1200 + 168 = 200 bytes.
                        objControlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new tagInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg()) -
                            (50 * Marshal.SizeOf(new tagInfoFeedTPContributorsFOREXMIFORProfileReq())) +
                            (objControlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedTPContributorsFOREXMIFORProfileReq()));
                        // The buffer is sized from the trimmed length, so
                        // ConvertHostMsgToNetworkMsg only has room for the header, the count and
                        // the used slots.
                        byte[] byNetworkMsg = new byte[objControlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objControlBCastReqMsg, ref byNetworkMsg))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXMIFORCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", CGlobalVariables.LOG_TO_FILE);
                            nRetStatus = CGlobalVariables.FAILURE;
                            return nRetStatus;
                        }
                        int nSeqId = ConstIntlSocketPortNo.PORT_BROADCAST;
                        // When the connection is closed the send is not attempted and the batch is
                        // dropped without error; the monitor and counters already record its items
                        // as sent.
                        if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == CGlobalVariables.TRUE && -1 == SendMessageToCommCliInterface(nSeqId, byNetworkMsg, byNetworkMsg.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXMIFORCntrlBCast()", "SendMessageToCommCliInterface() Failed.", CGlobalVariables.LOG_TO_FILE);
                            nRetStatus = CGlobalVariables.FAILURE;
                            return nRetStatus;
                        }
                    }
                    // Resetting here, inside the flush branch, makes the next item start a new
                    // batch even when the batch was empty or not sent.
                    nNoOfRecord = 0;
                }
                // After 20 sent items the thread sleeps, but only while the overall broadcast
                // still has unprocessed items, so there is no pause after the final item;
                // m_nBCastSentItems carries over between calls until this reset.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(ConstBroadCastParams.BCAST_DEFAULT_SLEEP);
                    m_nBCastSentItems = 0;
                }
            }
            return nRetStatus;

        }
        /// <summary>
        /// ProcessTPContributorFOREXMIFORDelBCast()
        /// </summary>
        private short ProcessTPContributorFOREXMIFORDelBCast(ArrayList f_objTPContributorFOREXMIFORArrayList, short f_nControlBCastType)
        {
            // The null check comes before the privilege check, so a null list is reported as
            // FAILURE even for a user without the privilege.
            if (f_objTPContributorFOREXMIFORArrayList == null)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXMIFORDelBCast()", "ArrayList Evaluation Failed.", CGlobalVariables.LOG_TO_FILE);
                return CGlobalVariables.FAILURE;
            }

            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CGlobalVariables.TP_CONTRIBUTORS, CGlobalVariables.FOREXMIFOR_INSTRUMENT) == CGlobalVariables.FALSE) return CGlobalVariables.SUCCESS;

            int nGridBCastRecord = 0;
            int nNoOfRecord = 0;
            int nTempCount = 0;

            // Each element is expected to be a '|'-separated string in which field 2 is the FTCode
            // and field 3 is the composite symbol.
            int nTotalRcords = f_objTPContributorFOREXMIFORArrayList.Count;

            tagInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg objControlBCastReqMsg = new tagInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg();

            // nTempCount drives the loop while nGridBCastRecord indexes the list; both advance
            // once per pass, so they stay equal.
            for (nTempCount = 0; nTempCount < nTotalRcords; nTempCount++)
            {
                // The whole unsplit record string is the key passed to the monitor below, while
                // the split fields are used only to build the request slot.
                string strRecord = f_objTPContributorFOREXMIFORArrayList[nGridBCastRecord].ToString();
                string[] strGridBCastRecord = strRecord.Split('|');
                m_nBCastProcessedItems = m_nBCastProcessedItems + 1;

                if (nNoOfRecord == 0)
                {
                    objControlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    objControlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = CGlobalVariables.FOREXMIFOR_INSTRUMENT;
                    objControlBCastReqMsg.InfoFeedMsgHeader.SegmentId = ConstTP_Contributors.TP_CONTRIBUTOR_FOREXMIFOR_SEGMENT;
                    // The request differs from the subscribe path only in this unsubscribe message
                    // code; batching and length rules are the same.
                    objControlBCastReqMsg.InfoFeedMsgHeader.MsgCode = ConstTP_Contributors.TP_CONTRIBUTORS_UNSUBSCRIBE_FOREXMIFOR_CONTORL_REQ;
                    objControlBCastReqMsg.TPContributorsFOREXMIFORProfileReq = new tagInfoFeedTPContributorsFOREXMIFORProfileReq[50];
                }
                // Checked before CheckAndDeleteScripInstances, so the monitor still holds this
                // instance; when it is the last fixed-scrip instance, the market watch count drops
                // by one.
                if (f_nControlBCastType == ConstBroadCastParams.BCAST_FIXED_SCRIPS && m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strRecord) == CGlobalVariables.TRUE)
                {
                    m_nBCastSentForMarketWatch--;
                }

                short nDeleteIt = CGlobalVariables.FALSE;


                // Any monitor failure aborts the list; earlier batches are already sent and their
                // cached records already deleted.
                if (CGlobalVariables.FAILURE == m_objControlBCastMonitor.CheckAndDeleteScripInstances(strRecord, f_nControlBCastType, ref nDeleteIt))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXMIFORDelBCast()", " CheckAndDeleteScripInstances() Failed.", CGlobalVariables.LOG_TO_FILE);
                    return CGlobalVariables.FAILURE;
                }
                // Here the polarity is the reverse of the subscribe path: a record is packed only
                // when the monitor sets nDeleteIt to TRUE.
                if (nDeleteIt == CGlobalVariables.TRUE)
                {

                    // Convert.ToInt32 throws FormatException on a non-numeric field, and a record
                    // with fewer than four fields throws IndexOutOfRangeException.
                    int nFTCode = Convert.ToInt32(strGridBCastRecord[2]);
                    // ASCII encoding turns any non-ASCII character into '?', so the symbol sent
                    // and deleted can differ from the text in the record.
                    Byte[] byCompositeSymbol = System.Text.Encoding.ASCII.GetBytes(strGridBCastRecord[3]);
                    objControlBCastReqMsg.TPContributorsFOREXMIFORProfileReq[nNoOfRecord].FTCode = nFTCode;
                    objControlBCastReqMsg.TPContributorsFOREXMIFORProfileReq[nNoOfRecord].CompositeSymbol = new byte[CTPContributorFOREXMIFORTouchlineDetail.COMPOSITE_SYMBOL + 1];
                    Buffer.BlockCopy(byCompositeSymbol, 0, objControlBCastReqMsg.TPContributorsFOREXMIFORProfileReq[nNoOfRecord].CompositeSymbol, 0, byCompositeSymbol.Length);
                    // The cached touchline is removed as soon as the record is packed, before the
                    // batch is sent, so a later send failure does not restore it.
                    m_objTPContributorsDataInfo.DeleteTPContributorFOREXMIFORTouchlineRecord(nFTCode, byCompositeSymbol);
                    nNoOfRecord++;
                    m_nBCastSentItems++;
                }
                // Advancing this index after packing makes the flush check below see the final
                // record, so the tail batch is always flushed.
                nGridBCastRecord++;

                // As in the subscribe path, a message carries at most 20 records, and an empty
                // tail batch is not sent.
                if (nNoOfRecord >= 20 || nGridBCastRecord >= nTotalRcords)
                {
                    if (nNoOfRecord > 0)
                    {
                        objControlBCastReqMsg.NoOfRecords = nNoOfRecord;
                        // Same trimmed-length rule as the subscribe path: full struct size minus
                        // the 50 slots plus NoOfRecords slots.
                        objControlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new tagInfoFeedTPContributorsFOREXMIFORCntrlBCastReqMsg()) -
                            (50 * Marshal.SizeOf(new tagInfoFeedTPContributorsFOREXMIFORProfileReq())) +
                            (objControlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedTPContributorsFOREXMIFORProfileReq()));
                        byte[] byNetworkMsg = new byte[objControlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(objControlBCastReqMsg, ref byNetworkMsg))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXMIFORDelBCast()", "ConvertHostMsgToNetworkMsg() Failed.", CGlobalVariables.LOG_TO_FILE);
                            return CGlobalVariables.FAILURE;
                        }
                        int nSeqId = ConstIntlSocketPortNo.PORT_BROADCAST;
                        // A closed connection skips the send without error, so the records are
                        // already removed from the monitor and the cache but never unsubscribed on
                        // the wire.
                        if (m_objCommCliInterfaceInfo.GetConnectionOpenStatus() == CGlobalVariables.TRUE && -1 == SendMessageToCommCliInterface(nSeqId, byNetworkMsg, byNetworkMsg.Length))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessTPContributorFOREXMIFORDelBCast()", "SendMessageToCommCliInterface() Failed.", CGlobalVariables.LOG_TO_FILE);
                            return CGlobalVariables.FAILURE;
                        }
                    }
                    nNoOfRecord = 0;
                }
                // This shares the throttle counters with the subscribe path, so sends from both
                // paths count toward the same 20-item pause.
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    Thread.Sleep(ConstBroadCastParams.BCAST_DEFAULT_SLEEP);
                    m_nBCastSentItems = 0;
                }
            }
            return CGlobalVariables.SUCCESS;
        }

        /// <summary>
        /// ProcessMCXSEFAOTouchlineScrip()
        /// </summary>
        public short ProcessMCXSEFAOTouchlineScrip(IGeneralUIWindow f_objGeneralUIWindow, int f_nFTCode, int f_nIdentifierOfTheUnderLying, int f_nExpiryDate, int f_nStrikePrice, Byte[] f_btOptionType, int f_nContractType, int f_nInstrumentTYpe)
        {

            // Privilege is checked per MCXSE instrument type; a user who is not allowed gets
            // SUCCESS with no window update.
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CGlobalVariables.MCXSE, f_nInstrumentTYpe) == CGlobalVariables.FALSE) return CGlobalVariables.SUCCESS;

            short nValidContract = CGlobalVariables.TRUE;
            // CheckForExpiry returns -1 only on failure; an expired contract comes back through
            // nValidContract instead.
            if (-1 == CCommonFunctions.CheckForExpiry(CGlobalVariables.MCXSE, m_nTimeStamp, f_nExpiryDate, ref nValidContract))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip()", "CCommonFunctions.CheckForExpiry() Failed.", CGlobalVariables.LOG_TO_FILE);
                return CGlobalVariables.FAILURE;
            }
            // Expired contracts are dropped silently with SUCCESS, so every code below runs only
            // for a valid contract.
            if (nValidContract == CGlobalVariables.FALSE) return CGlobalVariables.SUCCESS;

            // Only the MCXSEEQD and MCXSEIRD cases assign objGeneralInfo; any other instrument
            // type leaves it null and passes null on to the windows.
            CGeneralMessage objGeneralInfo = null;
            CTickerPlantMCXSEScripInfo objMCXSEDetail = new CTickerPlantMCXSEScripInfo();
            switch (f_nInstrumentTYpe)
            {
                case CGlobalVariables.MCXSEEQD:
                    CTickerPlantMCXSETouchline objMCXSETouchline = new CTickerPlantMCXSETouchline();
                    // Static scrip data must exist for the key; without it nothing can be filled
                    // in, so the method fails.
                    if (-1 == m_objMCXSEDataInfo.GetMCXSEScripInfo(CGlobalVariables.MCXSEEQD, f_nFTCode, f_nIdentifierOfTheUnderLying, f_btOptionType, f_nExpiryDate, f_nStrikePrice, ref objMCXSEDetail))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip()", " GetMCXSEFAOScripInfo() Failed.", CGlobalVariables.LOG_TO_FILE);
                        return CGlobalVariables.FAILURE;
                    }

                    // A -1 here means no stored touchline for this scrip. In that case the header
                    // and identity fields are seeded from the scrip detail; when a touchline is
                    // found, its own stored values are kept.
                    if (-1 == m_objMCXSEDataInfo.GetMCXSETouchlineInfo(f_nFTCode, f_nIdentifierOfTheUnderLying, f_btOptionType, f_nExpiryDate, f_nStrikePrice, objMCXSETouchline))
                    {
                        objMCXSETouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objMCXSEDetail.m_objTickerPlantMsgHeader.m_nSegmentId;
                        objMCXSETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objMCXSEDetail.m_objTickerPlantMsgHeader.m_nInstrumentType;
                        objMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgCode = ConstMCXSE.MCXSE_TOUCHLINE;
                        objMCXSETouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objMCXSEDetail.m_objTickerPlantMsgHeader.m_nMsgLength;
                        objMCXSETouchline.m_nFTCode = objMCXSEDetail.m_objTickerPlantScripDetail.m_nFTCode;
                        objMCXSETouchline.m_nIdentifierOfTheUnderlying = objMCXSEDetail.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying;
                        objMCXSETouchline.m_nMCXSEStrikePrice = objMCXSEDetail.m_objTickerPlantScripDetail.m_nStrikePrice;
                        objMCXSETouchline.m_nMCXSEContractExpiry = objMCXSEDetail.m_objTickerPlantScripDetail.m_nOriginalExpiryDate;
                        objMCXSETouchline.m_nMCXSETickSize = objMCXSEDetail.m_objTickerPlantScripDetail.m_nTickSize;

                        // Fixed byte counts of 3 for the option type and 11 for the symbol;
                        // BlockCopy throws if either the source or the target array is shorter.
                        Buffer.BlockCopy(objMCXSEDetail.m_objTickerPlantScripDetail.m_btOptionType, 0, objMCXSETouchline.m_btMCXSEOptionType, 0, 3);
                        Buffer.BlockCopy(objMCXSEDetail.m_objTickerPlantScripDetail.m_btInstrumentCode, 0, objMCXSETouchline.m_btMCXSESymbol, 0, 11);


                    }
                    // These fields are written whether or not a stored touchline was found, and
                    // quotation size and market lot both take the lot size.
                    objMCXSETouchline.m_nMCXSEQuotationSize = objMCXSEDetail.m_objTickerPlantScripDetail.m_nLotSize;
                    // Fixed widths of 21 bytes for the display symbol and 7 bytes for the
                    // instrument name; a shorter source or target array makes BlockCopy throw.
                    Buffer.BlockCopy(objMCXSEDetail.m_objTickerPlantScripDetail.m_btMCXSEDisplaySymbol, 0, objMCXSETouchline.m_btMCXSEDisplaySymbol, 0, 21);
                    Buffer.BlockCopy(objMCXSEDetail.m_objTickerPlantScripDetail.m_btInstrumentName, 0, objMCXSETouchline.m_btInstrumentName, 0, 7);
                    objMCXSETouchline.m_nMCXSEMarketLot = objMCXSEDetail.m_objTickerPlantScripDetail.m_nLotSize;
                    objMCXSETouchline.m_nContractType = f_nContractType;
                    objGeneralInfo = objMCXSETouchline;
                    break;
                case CGlobalVariables.MCXSEIRD:
                    CTickerPlantMCXSEIRDTouchline objMCXSEIRDTouchline = new CTickerPlantMCXSEIRDTouchline();
                    if (-1 == m_objMCXSEDataInfo.GetMCXSEScripInfo(CGlobalVariables.MCXSEIRD, f_nFTCode, f_nIdentifierOfTheUnderLying, f_btOptionType, f_nExpiryDate, f_nStrikePrice, ref objMCXSEDetail))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip()", " GetMCXSEIRDScripInfo() Failed.", CGlobalVariables.LOG_TO_FILE);
                        return CGlobalVariables.FAILURE;
                    }

                    // This is the same fill pattern as the equity case, but the interest-rate
                    // touchline takes no tick size.
                    if (-1 == m_objMCXSEDataInfo.GetMCXSEIRDTouchlineInfo(f_nFTCode, f_nIdentifierOfTheUnderLying, f_btOptionType, f_nExpiryDate, f_nStrikePrice, objMCXSEIRDTouchline))
                    {
                        objMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = objMCXSEDetail.m_objTickerPlantMsgHeader.m_nSegmentId;
                        objMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = objMCXSEDetail.m_objTickerPlantMsgHeader.m_nInstrumentType;
                        objMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = ConstMCXSE.MCXSE_TOUCHLINE;
                        objMCXSEIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = objMCXSEDetail.m_objTickerPlantMsgHeader.m_nMsgLength;
                        objMCXSEIRDTouchline.m_nFTCode = objMCXSEDetail.m_objTickerPlantScripDetail.m_nFTCode;
                        objMCXSEIRDTouchline.m_nIdentifierOfTheUnderlying = objMCXSEDetail.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying;
                        objMCXSEIRDTouchline.m_nMCXSEStrikePrice = objMCXSEDetail.m_objTickerPlantScripDetail.m_nStrikePrice;
                        objMCXSEIRDTouchline.m_nMCXSEContractExpiry = objMCXSEDetail.m_objTickerPlantScripDetail.m_nOriginalExpiryDate;
                        Buffer.BlockCopy(objMCXSEDetail.m_objTickerPlantScripDetail.m_btOptionType, 0, objMCXSEIRDTouchline.m_btMCXSEOptionType, 0, 3);
                        Buffer.BlockCopy(objMCXSEDetail.m_objTickerPlantScripDetail.m_btInstrumentCode, 0, objMCXSEIRDTouchline.m_btMCXSESymbol, 0, 11);
                    }
                    // This case copies only 11 bytes of display symbol and sets no market lot or
                    // instrument name.
                    Buffer.BlockCopy(objMCXSEDetail.m_objTickerPlantScripDetail.m_btMCXSEDisplaySymbol, 0, objMCXSEIRDTouchline.m_btMCXSEDisplaySymbol, 0, 11);
                    objMCXSEIRDTouchline.m_nMCXSEQuotationSize = objMCXSEDetail.m_objTickerPlantScripDetail.m_nLotSize;
                    objMCXSEIRDTouchline.m_nContractType = f_nContractType;
                    objGeneralInfo = objMCXSEIRDTouchline;
                    break;

            }
            // With a target window, the message goes only to the form whose name matches; without
            // one, it is fanned out through ProcessOtherWindowMessages.
            if (f_objGeneralUIWindow != null)
            {
                // Each window check is a separate if and not an else-if; any ProcessMessage
                // failure returns FAILURE at once.
                if (f_objGeneralUIWindow.GetWindowName() == CfrmArbitrageWatch.GetArbitrageWatchString())
                {
                    CfrmArbitrageWatch objFrmArbitrageWatch = (CfrmArbitrageWatch)f_objGeneralUIWindow;
                    if (-1 == objFrmArbitrageWatch.ProcessMessage(objGeneralInfo, CGlobalVariables.BOTH))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip()", "  ProcessMessage() for Arbitrage Watch Failed.", CGlobalVariables.LOG_TO_FILE);
                        return CGlobalVariables.FAILURE;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmMarketDepth.GetMarketDepthString())
                {
                    CFrmMarketDepth objFrmMarketDepth = (CFrmMarketDepth)f_objGeneralUIWindow;
                    if (-1 == objFrmMarketDepth.ProcessMessage(objGeneralInfo, CGlobalVariables.BOTH))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip()", "ProcessMessage() for Market Depth Failed.", CGlobalVariables.LOG_TO_FILE);
                        return CGlobalVariables.FAILURE;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CfrmMarketWatch.GetMarketWatchString())
                {
                    CfrmMarketWatch objFrmMarketWatch = (CfrmMarketWatch)f_objGeneralUIWindow;
                    if (-1 == objFrmMarketWatch.ProcessMessage(objGeneralInfo, CGlobalVariables.BOTH))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip()", "ProcessMessage() for Market Watch Failed.", CGlobalVariables.LOG_TO_FILE);
                        return CGlobalVariables.FAILURE;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmGetQuotes.GetGetQuoteString())
                {
                    CFrmGetQuotes objFrmGetQuote = (CFrmGetQuotes)f_objGeneralUIWindow;
                    if (-1 == objFrmGetQuote.ProcessMessage(objGeneralInfo, CGlobalVariables.BOTH))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip()", "ProcessMessage() for Get Quote Failed.", CGlobalVariables.LOG_TO_FILE);
                        return CGlobalVariables.FAILURE;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmSelectChart.GetSelectChartString())
                {
                    CFrmSelectChart objFrmSelectChart = (CFrmSelectChart)f_objGeneralUIWindow;
                    if (-1 == objFrmSelectChart.ProcessMessage(objGeneralInfo, CGlobalVariables.BOTH))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip()", " ProcessMessage() for Normal Chart Failed.", CGlobalVariables.LOG_TO_FILE);
                        return CGlobalVariables.FAILURE;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPerformanceChart.GetPerformanceChartString())
                {
                    CFrmPerformanceChart objFrmSelectChart = (CFrmPerformanceChart)f_objGeneralUIWindow;
                    if (-1 == objFrmSelectChart.ProcessMessage(objGeneralInfo, CGlobalVariables.BOTH))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip", " ProcessMessage() for Performance Chart Failed.", CGlobalVariables.LOG_TO_FILE);
                        return CGlobalVariables.FAILURE;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmCustomIndexChart.GetCustomChartString())
                {
                    CFrmCustomIndexChart objFrmCustomIndexChart = (CFrmCustomIndexChart)f_objGeneralUIWindow;
                    if (-1 == objFrmCustomIndexChart.ProcessMessage(objGeneralInfo, CGlobalVariables.BOTH))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip", " ProcessMessage() for Custom Index Chart Failed.", CGlobalVariables.LOG_TO_FILE);
                        return CGlobalVariables.FAILURE;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmTimeSales.GetTimeSalesString())
                {
                    CFrmTimeSales objFrmTimeSales = (CFrmTimeSales)f_objGeneralUIWindow;
                    if (-1 == objFrmTimeSales.ProcessMessage(objGeneralInfo, CGlobalVariables.BOTH))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip", " ProcessMessage() for TimeSales Failed.", CGlobalVariables.LOG_TO_FILE);
                        return CGlobalVariables.FAILURE;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmPivotPointCalculator.GetPivotPointCalculatorString())
                {
                    CFrmPivotPointCalculator objFrmPivotPointCalc = (CFrmPivotPointCalculator)f_objGeneralUIWindow;
                    if (-1 == objFrmPivotPointCalc.ProcessMessage(objGeneralInfo, CGlobalVariables.BOTH))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip", " ProcessMessage() for Pivot Point Calculator Failed.", CGlobalVariables.LOG_TO_FILE);
                        return CGlobalVariables.FAILURE;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmParityCalculator.GetParityCalculatorString())
                {
                    CFrmParityCalculator objFrmParityCalc = (CFrmParityCalculator)f_objGeneralUIWindow;
                    // The parity calculator's ProcessMessage takes only the message, without the
                    // BOTH flag that every other window receives.
                    if (-1 == objFrmParityCalc.ProcessMessage(objGeneralInfo))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip()", " ProcessMessage() for Parity Calculator Failed.", CGlobalVariables.LOG_TO_FILE);
                        return CGlobalVariables.FAILURE;
                    }
                }
                if (f_objGeneralUIWindow.GetWindowName() == CFrmOptionCalculator.GetOptionCalculatorString())
                {
                    CFrmOptionCalculator objFrmOptionCalc = (CFrmOptionCalculator)f_objGeneralUIWindow;
                    if (-1 == objFrmOptionCalc.ProcessMessage(objGeneralInfo, CGlobalVariables.BOTH))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSXFAOTouchlineScrip", " ProcessMessage() for TimeSales Failed.", CGlobalVariables.LOG_TO_FILE);
                        return CGlobalVariables.FAILURE;
                    }
                }
                if (nValidContract == CGlobalVariables.TRUE)
                {
                    // The tick watch window receives the message like the other windows, through
                    // ProcessMessage with the BOTH flag.
                    if (f_objGeneralUIWindow.GetWindowName() == CFrmScripWatch.GetTickWatchString())
                    {
                        CFrmScripWatch objFrmTickWatch = (CFrmScripWatch)f_objGeneralUIWindow;
                        if (-1 == objFrmTickWatch.ProcessMessage(objGeneralInfo, CGlobalVariables.BOTH))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProceMCXSEFAOTouchlineScrip", " ProcessMessage() for Tick Watch Failed.", CGlobalVariables.LOG_TO_FILE);
                            return CGlobalVariables.FAILURE;
                        }
                    }
                }
            }
            else
            {
                // With no target window, the touchline is passed to ProcessOtherWindowMessages
                // with the BOTH flag, and a -1 result is logged and returned as FAILURE.
                if (-1 == ProcessOtherWindowMessages(objGeneralInfo, CGlobalVariables.BOTH))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessMCXSEFAOTouchlineScrip()", "ProcessOtherWindowMessages() Failed.", CGlobalVariables.LOG_TO_FILE);
                    return CGlobalVariables.FAILURE;
                }
            }
            return CGlobalVariables.SUCCESS;
        }
    }
}
