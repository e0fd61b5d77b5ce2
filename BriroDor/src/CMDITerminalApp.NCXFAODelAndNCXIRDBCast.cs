/*
 * Turns lists of NCX scrip keys or IRD profile requests into batched control-broadcast messages
 * and sends them to the comm client interface with data type 100. The FAO and IRD lists produce
 * delete messages, and the IRD profile list produces subscribe messages. Each method checks the
 * user's NCX privilege for its market type. It then asks m_objControlBCastMonitor, item by item,
 * whether a record is needed, packs up to 20 records into a 50-slot array, converts the message to
 * network form and sends it when the connection is open. The delete methods also remove the stored
 * rows for each scrip through m_objNCXDataInfo. The IRD subscribe and delete methods call each
 * other, using the shared m_bIsMDAddSent flag to steer the delete onto its direct path, and all
 * three share the counters that drive the 100 ms throttle and market-watch bookkeeping.
 */
using System;
using System.Data;
using System.Net.Sockets;
using System.Text;
using System.Threading; 
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections;
using System.Security.Cryptography;
using System.Configuration.Install;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;

using TickerPlant_BSEINX;          // New Additions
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
using DalvaRix;


namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        #region "NCX FAO Delete Broadcast Section"

        /// <summary>
        /// Sends delete control broadcasts for NCX FAO scrips. Each list item is a '|' separated
        /// key whose fields 2 to 6 are read as FT code, instrument, expiry date, strike price and
        /// option type. Per the code's own comments, f_nControlBCastType is 1 for market watch, 2
        /// for broker and 3 for IRD fixed. Type 3 selects the profile delete message code and the
        /// others the touchline delete code. Returns -1 on a null list or on any monitor,
        /// conversion or send failure, and 0 otherwise.
        /// </summary>
        private short ProcessNCXFAODelBCastRequest(System.Collections.ArrayList f_objNCXFAOArrayList, short f_nControlBCastType)
        {
            // The null check comes before the privilege check, so a null list yields -1 even for a
            // user who would otherwise get 0.
            if (null == f_objNCXFAOArrayList)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCXFAODelBCastRequest()", "ArrayList Evaluation Failed.", 1);
                return -1;
            }
 
            // Without the NCX FAO privilege nothing is deleted or sent, and 0 is returned just as
            // for a completed run.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)eMarketSegment.NCX, (short)eMarketType.MT_FAO))
                return 0;

            // nIterationCount drives the loop, nSelectCount indexes the list and signals the last
            // item to the flush check, and nRecordsCount counts records packed into the current
            // batch.
            int nIterationCount = 0;
            int nSelectCount = 0;
            int nRecordsCount = 0;
            int nArrayCount = f_objNCXFAOArrayList.Count;

            // One message struct is reused for every batch; its header fields and record array are
            // rebuilt whenever a batch starts, that is whenever nRecordsCount is 0.
            tagInfoFeedNCXFAOCntrlBCastReqMsg stInfoFeedNCXFAOCntrlBCastReqMsg = new tagInfoFeedNCXFAOCntrlBCastReqMsg();
            for (nIterationCount = 0; nIterationCount < nArrayCount; nIterationCount++)
            {
                // The item's text form must split into at least 7 fields, since indexes 2 to 6 are
                // read later; Convert.ToInt32 throws on non-numeric FT code, expiry or strike
                // fields.
                string strNCXFAOInfo = f_objNCXFAOArrayList[nSelectCount].ToString();
                string[] strArrNCXFAOInfo = strNCXFAOInfo.Split(new Char[] { '|' });

                // Counted for every item whether or not a record is sent, so the throttle at the
                // end of the loop can tell whether more work remains overall.
                m_nBCastProcessedItems ++;
                if (nRecordsCount == 0)
                {
                    // The FAO delete message is marked non-tradable, while both IRD methods mark
                    // theirs IT_TRADABLE.
                    stInfoFeedNCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (int)eInstrumentType.IT_NONTRADABLE;
                    stInfoFeedNCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (int)eMarketSegment.NCX;
                    if (f_nControlBCastType == 3) //IRD
                        stInfoFeedNCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)eInfoFeedMsgCode.FICN_MESSAGE_NCX_FAO_PROFILE_DELBCAST;
                    else
                        stInfoFeedNCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)eInfoFeedMsgCode.FICN_MESSAGE_NCX_FAO_TOUCHLINE_DELBCAST;
                    // A fresh 50-slot array is allocated for each batch; because batches are
                    // flushed at 20 records, only slots 0 to 19 are ever written, and MsgLength
                    // excludes the unused tail.
                    stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq = new tagInfoFeedNCXFAOProfileReq[50];
                }

                //for speed control
                if (f_nControlBCastType == 1 || f_nControlBCastType == 3) //MarketWatch
                {
                    // When the monitor reports this key as the last instance of a fixed broadcast,
                    // the shared market-watch count is lowered by one.
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strNCXFAOInfo))
                        m_nBCastSentForMarketWatch --;
                }

                // The monitor sets nSendBCast to 1 when a delete record must go out for this item;
                // the check after the branches packs the record and deletes the rows.
                short nSendBCast = 0;
                if (f_nControlBCastType == 1 || f_nControlBCastType == 2)  //MarketWatch & Broker
                {
                    // m_bIsMDAddSent is false on normal calls. When a caller raises it, the
                    // monitor is skipped and the record is packed and the rows deleted straight
                    // away.
                    if (false == m_objControlBCastMonitor.m_bIsMDAddSent)
                    {
                        // The monitor drops this caller's instance of the scrip and reports
                        // through nSendBCast whether a delete must be sent. A failure aborts the
                        // whole call, and records packed but not yet flushed are never sent.
                        if (-1 == (m_objControlBCastMonitor.CheckAndDeleteScripInstances(strNCXFAOInfo, f_nControlBCastType, ref nSendBCast)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCXFAODelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", 1);
                            return (short)-1;
                        }
                    }
                    else 
                    {
                        //arrange broadcast message and send it to server
                        int nFTCode = Convert.ToInt32(strArrNCXFAOInfo[2]);
                        // The ASCII text is copied into 7-byte and 3-byte fields below, so an
                        // instrument longer than 7 characters or an option type longer than 3
                        // makes Buffer.BlockCopy throw.
                        byte[] charTemp_Instrument = System.Text.Encoding.ASCII.GetBytes(strArrNCXFAOInfo[3]);
                        int nExpiryDate = Convert.ToInt32(strArrNCXFAOInfo[4]);
                        int nStrikePrice = Convert.ToInt32(strArrNCXFAOInfo[5]);
                        byte[] charTempOptionType = System.Text.Encoding.ASCII.GetBytes(strArrNCXFAOInfo[6]);
                        // Market type is set to the byte value of the character N on every path in
                        // this code.
                        byte bTempMarketType = Convert.ToByte('N');

                        // Each slot needs its own byte arrays, because a newly allocated record
                        // array holds null references in these fields.
                        stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[nRecordsCount].OptionType = new byte[3];
                        stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[nRecordsCount].Instrument = new byte[7];

                        stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[nRecordsCount].MarketType = bTempMarketType;
                        stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[nRecordsCount].FTCode = nFTCode;                        
                        stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[nRecordsCount].ExpiryDate = nExpiryDate;
                        stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[nRecordsCount].StrikePrice = nStrikePrice;

                        System.Buffer.BlockCopy(charTempOptionType, 0, stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[nRecordsCount].OptionType, 0, charTempOptionType.Length);
                        System.Buffer.BlockCopy(charTemp_Instrument, 0, stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[nRecordsCount].Instrument, 0, charTemp_Instrument.Length);

                        int nRetCode = -1;

                        //delete the record from main table as well as archive table 
                        nRetCode = m_objNCXDataInfo.DeleteNCXFAOTouchlineRecord(nFTCode, charTemp_Instrument, nExpiryDate, nStrikePrice, charTempOptionType);
                        // This direct path removes only the touchline and additional rows; the
                        // nSendBCast path further down also removes the open-interest row.
                        nRetCode = m_objNCXDataInfo.DeleteNCXFAOAdditionalRecord(nFTCode, charTemp_Instrument, nExpiryDate, nStrikePrice, charTempOptionType);
                        
                        // The record joins the current batch and goes out at the next flush.
                        // nSendBCast stays 0 here, so the later block does not pack the same scrip
                        // a second time.
                        nRecordsCount ++;
                        m_nBCastSentItems ++;
                    }
                }
                else if (f_nControlBCastType == 3)
                {
                    // For IRD fixed deletes the monitor is consulted only when it already tracks
                    // this key; otherwise nSendBCast stays 0 and the item only counts toward the
                    // processed total.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strNCXFAOInfo) == true)
                    {
                        if (-1 == (m_objControlBCastMonitor.CheckAndDeleteScripInstances(strNCXFAOInfo, f_nControlBCastType, ref nSendBCast)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCXFAODelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", 1);
                            return (short)-1;
                        }

                        // The detail is read after CheckAndDeleteScripInstances, so its instance
                        // counts reflect the state after this instance was dropped.
                        CControlBCastDetail objFixedBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strNCXFAOInfo];
                        int nCount = 0;
                        // When the delete goes ahead and the detail still exists, the remaining
                        // subscribers are re-added. Fixed instances are tried first and non-fixed
                        // instances second.
                        if (nSendBCast == 1 && objFixedBCastDetail != null)
                        {
                            int nMarketDepthInstancesCount = 0;
                            int nProfileTouchLineinstancesCount = 0;

                            objFixedBCastDetail.GetFixedInstancesCount(ref nCount);
                            // Fixed instances remain, so the scrip is re-added through
                            // ProcessNCXFAOCntrlBCast as market watch (type 1), and the
                            // market-watch count is then lowered by one.
                            if (nCount > 0)
                            {
                                // A one-item list is built because ProcessNCXFAOCntrlBCast takes a
                                // list of profile request structs rather than a key string.
                                System.Collections.ArrayList objNCXDelBCastArrayList = new System.Collections.ArrayList();

                                //arrange broadcast message and send it to server
                                tagInfoFeedNCXFAOProfileReq stInfoFeedNCXFAOProfileReq = new tagInfoFeedNCXFAOProfileReq();
                                // The key is split again here into its own array; the fields are
                                // the same ones the loop already split into strArrNCXFAOInfo.
                                string[] strNCXFAO_DelBCastReq = strNCXFAOInfo.Split(new Char[] { '|' });
                                int nFTCode = Convert.ToInt32(strNCXFAO_DelBCastReq[2]);
                                byte[] charTemp_Instrument = System.Text.Encoding.ASCII.GetBytes(strNCXFAO_DelBCastReq[3]);
                                int nExpiryDate = Convert.ToInt32(strNCXFAO_DelBCastReq[4]);
                                int nStrikePrice = Convert.ToInt32(strNCXFAO_DelBCastReq[5]);
                                byte[] charTempOptionType = System.Text.Encoding.ASCII.GetBytes(strNCXFAO_DelBCastReq[6]);
                                byte bTempMarketType = Convert.ToByte('N');

                                stInfoFeedNCXFAOProfileReq.OptionType = new byte[3];
                                stInfoFeedNCXFAOProfileReq.Instrument = new byte[7];

                                stInfoFeedNCXFAOProfileReq.MarketType = bTempMarketType;
                                stInfoFeedNCXFAOProfileReq.FTCode = nFTCode;
                                stInfoFeedNCXFAOProfileReq.ExpiryDate = nExpiryDate;
                                stInfoFeedNCXFAOProfileReq.StrikePrice = nStrikePrice;

                                System.Buffer.BlockCopy(charTempOptionType, 0, stInfoFeedNCXFAOProfileReq.OptionType, 0, charTempOptionType.Length);
                                System.Buffer.BlockCopy(charTemp_Instrument, 0, stInfoFeedNCXFAOProfileReq.Instrument, 0, charTemp_Instrument.Length);

                                objNCXDelBCastArrayList.Add(stInfoFeedNCXFAOProfileReq);

                                //for speed control - count before sending bcast
                                m_objControlBCastMonitor.GetInstanceCount(strNCXFAOInfo, ref nMarketDepthInstancesCount, ref nProfileTouchLineinstancesCount);

                                // The instance counts are read before this call and written back
                                // right after it, so any change the re-add makes to those counts
                                // in the monitor is overwritten with the saved values.
                                ProcessNCXFAOCntrlBCast(objNCXDelBCastArrayList, 1);
                                m_nBCastSentForMarketWatch --;

                                //for speed control - count after sending bcast
                                m_objControlBCastMonitor.UpdateInstanceCount(strNCXFAOInfo, nMarketDepthInstancesCount, nProfileTouchLineinstancesCount);
                            }
                            else
                            {
                                // With no fixed instances left, non-fixed instances are re-added
                                // as a broker broadcast, and the market-watch count is left
                                // unchanged.
                                objFixedBCastDetail.GetNonFixedInstancesCount(ref nCount);
                                if (nCount > 0)
                                {
                                    System.Collections.ArrayList objNCXAddBCastArrayList = new System.Collections.ArrayList();

                                    //arrange broadcast message and send it to server
                                    tagInfoFeedNCXFAOProfileReq stInfoFeedNCXFAOProfileReq = new tagInfoFeedNCXFAOProfileReq();
                                    string[] strNCXFAO_DelBCastReq = strNCXFAOInfo.Split(new Char[] { '|' });
                                    int nFTCode = Convert.ToInt32(strNCXFAO_DelBCastReq[2]);
                                    byte[] charTemp_Instrument = System.Text.Encoding.ASCII.GetBytes(strNCXFAO_DelBCastReq[3]);
                                    int nExpiryDate = Convert.ToInt32(strNCXFAO_DelBCastReq[4]);
                                    int nStrikePrice = Convert.ToInt32(strNCXFAO_DelBCastReq[5]);
                                    byte[] charTempOptionType = System.Text.Encoding.ASCII.GetBytes(strNCXFAO_DelBCastReq[6]);
                                    byte bTempMarketType = Convert.ToByte('N');

                                    stInfoFeedNCXFAOProfileReq.OptionType = new byte[3];
                                    stInfoFeedNCXFAOProfileReq.Instrument = new byte[7];

                                    stInfoFeedNCXFAOProfileReq.MarketType = bTempMarketType;
                                    stInfoFeedNCXFAOProfileReq.FTCode = nFTCode;
                                    stInfoFeedNCXFAOProfileReq.ExpiryDate = nExpiryDate;
                                    stInfoFeedNCXFAOProfileReq.StrikePrice = nStrikePrice;

                                    System.Buffer.BlockCopy(charTempOptionType, 0, stInfoFeedNCXFAOProfileReq.OptionType, 0, charTempOptionType.Length);
                                    System.Buffer.BlockCopy(charTemp_Instrument, 0, stInfoFeedNCXFAOProfileReq.Instrument, 0, charTemp_Instrument.Length);

                                    objNCXAddBCastArrayList.Add(stInfoFeedNCXFAOProfileReq);

                                    //for speed control - count before sending bcast
                                    m_objControlBCastMonitor.GetInstanceCount(strNCXFAOInfo, ref nMarketDepthInstancesCount, ref nProfileTouchLineinstancesCount);

                                    // The same save-and-restore of the monitor's instance counts
                                    // is applied around this broker re-add.
                                    ProcessNCXFAOCntrlBCast(objNCXAddBCastArrayList, (int)eControlBCastType.CT_BROKER);

                                    //for speed control - count after sending bcast
                                    m_objControlBCastMonitor.UpdateInstanceCount(strNCXFAOInfo, nMarketDepthInstancesCount, nProfileTouchLineinstancesCount);
                                }
                            }
                        }
                    }
                }

                if (nSendBCast == 1)
                {
                    //arrange broadcast message and send it to server
                    int nFTCode = Convert.ToInt32(strArrNCXFAOInfo[2]);
                    // Reached from either monitor branch when nSendBCast is 1. The record is
                    // packed into the batch, and the scrip's touchline, additional and
                    // open-interest rows are removed.
                    byte[] charTemp_Instrument = System.Text.Encoding.ASCII.GetBytes(strArrNCXFAOInfo[3]);
                    int nExpiryDate = Convert.ToInt32(strArrNCXFAOInfo[4]);
                    int nStrikePrice = Convert.ToInt32(strArrNCXFAOInfo[5]);
                    byte[] charTempOptionType = System.Text.Encoding.ASCII.GetBytes(strArrNCXFAOInfo[6]);
                    byte bTempMarketType = Convert.ToByte('N');

                    stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[nRecordsCount].OptionType = new byte[3];
                    stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[nRecordsCount].Instrument = new byte[7];

                    stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[nRecordsCount].MarketType = bTempMarketType;
                    stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[nRecordsCount].FTCode = nFTCode;
                    stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[nRecordsCount].ExpiryDate = nExpiryDate;
                    stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[nRecordsCount].StrikePrice = nStrikePrice;

                    System.Buffer.BlockCopy(charTempOptionType, 0, stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[nRecordsCount].OptionType, 0, charTempOptionType.Length);
                    System.Buffer.BlockCopy(charTemp_Instrument, 0, stInfoFeedNCXFAOCntrlBCastReqMsg.NCXFAOProfileReq[nRecordsCount].Instrument, 0, charTemp_Instrument.Length);

                    int nRetCode = -1;

                    //delete the record from main table as well as archive table 
                    nRetCode = m_objNCXDataInfo.DeleteNCXFAOTouchlineRecord(nFTCode, charTemp_Instrument, nExpiryDate, nStrikePrice, charTempOptionType);
                    nRetCode = m_objNCXDataInfo.DeleteNCXFAOAdditionalRecord(nFTCode, charTemp_Instrument, nExpiryDate, nStrikePrice, charTempOptionType);
                    // The open-interest delete is the only one that also takes the market type
                    // byte.
                    nRetCode = m_objNCXDataInfo.DeleteNCXFAOOpenInterestRecord(nFTCode, charTemp_Instrument, nExpiryDate, nStrikePrice, charTempOptionType, bTempMarketType);

                    nRecordsCount ++;
                    m_nBCastSentItems ++;
                }

                // Advanced for every item, so that on the last item the check below flushes
                // whatever is pending.
                nSelectCount ++;

                // A batch is flushed at 20 records or at the end of the list. For example, 45
                // items that all need records go out as 20, 20 and then 5.
                if (nRecordsCount >= 20 || nSelectCount >= nArrayCount)
                {
                    // An empty batch is not sent. This happens when no item in the stretch since
                    // the last flush needed a record.
                    if (nRecordsCount > 0)
                    {
                        stInfoFeedNCXFAOCntrlBCastReqMsg.NoOfRecords = nRecordsCount;
                        // MsgLength drops the unused slots: the full struct size, minus 50 record
                        // sizes, plus NoOfRecords record sizes. With 5 records this equals the
                        // full size minus 45 record sizes.
                        stInfoFeedNCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new tagInfoFeedNCXFAOCntrlBCastReqMsg()) - (Marshal.SizeOf(new tagInfoFeedNCXFAOProfileReq()) * 50) + (stInfoFeedNCXFAOCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedNCXFAOProfileReq()));

                        // The buffer is sized to MsgLength, so only the header, the count and the
                        // filled records are carried into the network message.
                        byte[] bNetworkBytes = new byte[stInfoFeedNCXFAOCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        int nRetCode = m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(stInfoFeedNCXFAOCntrlBCastReqMsg, ref bNetworkBytes);
                        if (-1 == nRetCode)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCXFAODelBCastRequest()", " ConvertHostMsgToNetworkMsg() Failed.", 1);
                            return (short)-1;
                        }

                        int nDataType = 100; //broadcast
                        // When the connection status is not 1, the converted batch is discarded
                        // without logging, and processing continues toward a return of 0.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(nDataType, bNetworkBytes, bNetworkBytes.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCXFAODelBCastRequest()", " SendMessageToCommCliInterface() Failed.", 1);
                                return (short)-1;
                            }
                        }
                    }

                    // Reset even when nothing was sent, so the next item starts a new batch with a
                    // rebuilt header and array.
                    nRecordsCount = 0;
                }
                
                // for speed control
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    // This is the throttle. When 20 records have been packed since the last pause
                    // and the shared processed count is still below m_nBCastTotalItemsToBeProcess,
                    // the thread sleeps 100 ms. m_nBCastSentItems is reset only here, so it
                    // carries across batches and calls.
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            return 0;
        }

        #endregion

        #region "NCX IRD Control Broadcast Section"

        /// <summary>
        /// Subscribes NCX IRD scrips from a list of tagInfoFeedNCXIRDProfileReq structs. Each scrip
        /// is registered with the control-broadcast monitor, and a subscribe record is packed only
        /// when nSendBCast ends the item at 0. Type 3 (IRD fixed) uses the profile subscribe code
        /// and first tears down existing instances; types 1 and 2 use the touchline code. Returns
        /// -1 if key creation, the monitor, conversion or sending fails, and 0 otherwise.
        /// </summary>
        private short ProcessNCXIRDCntrlBCast(System.Collections.ArrayList f_objNCXIRDTouchlineProfileData, short f_nControlBCastType)
        {
            // Without the NCX IRD privilege nothing is registered or sent, and 0 is returned.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)eMarketSegment.NCX, (short)eMarketType.MT_IRD))
                return 0;
            int nIterationCount = 0;
            int nRecordCount = 0;
            // foreach gives no index, so nArrayCount and the manually advanced nIterationCount are
            // used to detect the final item for the flush.
            int nArrayCount = f_objNCXIRDTouchlineProfileData.Count;
            tagInfoFeedNCXIRDCntrlBCastReqMsg stInfoFeedNCXIRDCntrlBCastReqMsg = new tagInfoFeedNCXIRDCntrlBCastReqMsg();
            short nSendBCast = 0;
            // Every element must be a tagInfoFeedNCXIRDProfileReq, because the cast below throws
            // on any other type.
            foreach (object obj in f_objNCXIRDTouchlineProfileData)
            {
                m_nBCastProcessedItems ++;

                tagInfoFeedNCXIRDProfileReq objNCXIRDProfileReq = (tagInfoFeedNCXIRDProfileReq)obj;
                if (nRecordCount == 0)
                {
                    // Unlike in the delete methods, the header struct itself is recreated at the
                    // start of each batch, together with a new 50-slot record array.
                    stInfoFeedNCXIRDCntrlBCastReqMsg.InfoFeedMsgHeader = new tagInfoFeedMsgHeader();
                    stInfoFeedNCXIRDCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (int)eInstrumentType.IT_TRADABLE;
                    stInfoFeedNCXIRDCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (int)eMarketSegment.NCX;
                    if (f_nControlBCastType == 3) // IRD FIXED
                        stInfoFeedNCXIRDCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)eInfoFeedMsgCode.FICN_MESSAGE_NCX_IRD_PROFILE_SUBBCAST_REQ;
                    else
                        stInfoFeedNCXIRDCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)eInfoFeedMsgCode.FICN_MESSAGE_NCX_IRD_TOUCHLINE_SUBBCAST_REQ;
                    stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq = new tagInfoFeedNCXIRDProfileReq[50];
                }

                string strNCXTouchlineKey = "";
                // The key built from segment, market type and the profile fields identifies the
                // scrip in the monitor's hash table. If it cannot be built, the call returns -1
                // and any records packed but not flushed are not sent.
                if (-1 == CNCXFAOTouchlineDetail.CreateKey((short)eMarketSegment.NCX, (short)eMarketType.MT_IRD, objNCXIRDProfileReq.FTCode, 
                                objNCXIRDProfileReq.Instrument, objNCXIRDProfileReq.ExpiryDate, objNCXIRDProfileReq.StrikePrice, 
                                        objNCXIRDProfileReq.OptionType, ref strNCXTouchlineKey))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCXIRDCntrlBCast()", "CNCXIRDTouchlineDetail.CreateKey() Failed", 1);
                    return -1;
                }

                //for speed
                if (f_nControlBCastType == 1 || f_nControlBCastType == 3) //MarketWatch...also in case of IRD FIXED
                {
                    // A market-watch or fixed subscribe for a key with no fixed broadcast yet
                    // raises the shared market-watch count by one.
                    if (0 == m_objControlBCastMonitor.IsKeyExistForFixedBCast(strNCXTouchlineKey.Trim()))
                        m_nBCastSentForMarketWatch ++;
                }

                // nSendBCast is declared outside the loop, so it is reset here to keep one item's
                // result from leaking into the next.
                nSendBCast = 0;
                // For IRD fixed, an existing subscription with no market-depth instances is
                // deleted first and the fixed instance is then registered.
                if (f_nControlBCastType == 3) //if IRD FIXED then delete non fixed instance
                {
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strNCXTouchlineKey.Trim()) == true)
                    {
                        CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strNCXTouchlineKey];
                        int nCount = 0;
                        objControlBCastDetail.GetMarketDepthInstancesCount(ref nCount);

                        // Instances are torn down only when the scrip has no market-depth
                        // instances.
                        if (nCount == 0 && objControlBCastDetail != null)
                        {
                            objControlBCastDetail.GetFixedInstancesCount(ref nCount);
                            if (nCount > 0)
                            {
                                System.Collections.ArrayList objNCXDelBCastArrayList = new System.Collections.ArrayList();
                                objNCXDelBCastArrayList.Add(strNCXTouchlineKey);

                                //for unsubscribing of marketdepth in NCXIRD FIXED significance for speed
                                m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                // Raising m_bIsMDAddSent makes ProcessNCXIRDDelBCastRequest pack
                                // and delete the record directly instead of asking the monitor to
                                // drop an instance. The flag is lowered right afterward, so later
                                // deletes take the normal path. Fixed instances are deleted as
                                // market watch (type 1).
                                ProcessNCXIRDDelBCastRequest(objNCXDelBCastArrayList, 1);

                                // When exactly one fixed instance was found, the market-watch
                                // count is raised by one after the delete call.
                                if (nCount == 1)
                                    m_nBCastSentForMarketWatch ++;

                                m_objControlBCastMonitor.m_bIsMDAddSent = false;
                            }
                            else
                            {
                                objControlBCastDetail.GetNonFixedInstancesCount(ref nCount);
                                if (nCount > 0)
                                {
                                    System.Collections.ArrayList objNCXDelBCastArrayList = new System.Collections.ArrayList();
                                    objNCXDelBCastArrayList.Add(strNCXTouchlineKey);

                                    //for unsubscribing of marketdepth in NCXIRD FIXED significance for speed
                                    m_objControlBCastMonitor.m_bIsMDAddSent = true;
                                    // Non-fixed instances are deleted as broker (type 2), with the
                                    // same raise-and-lower of m_bIsMDAddSent around the call.
                                    ProcessNCXIRDDelBCastRequest(objNCXDelBCastArrayList, 2);
                                    m_objControlBCastMonitor.m_bIsMDAddSent = false;
                                }
                            }
                        }
                    }

                    // Registers the fixed instance as a touchline column. The monitor's nSendBCast
                    // result decides whether a record is packed below, where only 0 packs one.
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strNCXTouchlineKey.Trim(), f_nControlBCastType, (short)eRecordWiseColumns.RW_TOUCHLINE, ref nSendBCast))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCXIRDCntrlBCast()", "CheckAndAddScripInstances() Failed.", 1);
                        return (short)-1;
                    }
                }

                if (f_nControlBCastType == 1 || f_nControlBCastType == 2) //Marketwatch & Broker
                {
                    // Market-watch and broker requests register their instance the same way,
                    // before the market-depth check below.
                    if (-1 == m_objControlBCastMonitor.CheckAndAddScripInstances(strNCXTouchlineKey.Trim(), f_nControlBCastType, (short)eRecordWiseColumns.RW_TOUCHLINE, ref nSendBCast))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCXIRDCntrlBCast()", " CheckAndAddScripInstances() Failed.", 1);
                        return (short)-1;
                    }

                    //for speed
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strNCXTouchlineKey.Trim()) == true)
                    {
                        // A scrip that already has market-depth instances gets no touchline
                        // subscribe record, so nSendBCast is forced to 1.
                        CControlBCastDetail objControlBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strNCXTouchlineKey.Trim()];
                        int nCount = 0;
                        objControlBCastDetail.GetMarketDepthInstancesCount(ref nCount);

                        if (nCount > 0)
                        {
                            // The continue skips the shared increment and the throttle further
                            // down, so the counter is advanced here. On the last item the code
                            // falls through instead, so the pending batch is still flushed. For
                            // example, with 3 items and market depth on the third, the counter
                            // reaches 3 here, no record is packed, the later increment makes it 4,
                            // and items one and two are flushed.
                            nIterationCount ++;
                            nSendBCast = 1;
                            if (nIterationCount < nArrayCount)
                                continue;
                        }
                    }
                }

                // A record is packed only when no monitor step or market-depth check set
                // nSendBCast.
                if (nSendBCast == 0)
                {
                    // arrange control broadcast message
                    stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[nRecordCount].FTCode = objNCXIRDProfileReq.FTCode;
                    // Instrument and option type are copied from the caller's struct into fresh
                    // 7-byte and 3-byte arrays, so longer source arrays make BlockCopy throw.
                    // Market type is fixed to N, whatever the caller supplied.
                    stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[nRecordCount].Instrument = new byte[7];
                    stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[nRecordCount].MarketType = Convert.ToByte('N');
                    stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[nRecordCount].OptionType = new byte[3];

                    stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[nRecordCount].StrikePrice = objNCXIRDProfileReq.StrikePrice;
					stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[nRecordCount].ExpiryDate = objNCXIRDProfileReq.ExpiryDate;

                    System.Buffer.BlockCopy(objNCXIRDProfileReq.OptionType, 0, stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[nRecordCount].OptionType, 0, objNCXIRDProfileReq.OptionType.Length);
                    System.Buffer.BlockCopy(objNCXIRDProfileReq.Instrument, 0, stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[nRecordCount].Instrument, 0, objNCXIRDProfileReq.Instrument.Length);

                    nRecordCount ++;
                    m_nBCastSentItems ++;
                }

                nIterationCount ++;
                // A batch is flushed at 20 records or once every item is counted. For example, 25
                // packable items go out as 20 and then 5.
                if (nRecordCount >= 20 || nIterationCount >= nArrayCount)
                {
                    if (nRecordCount > 0)
                    {
                        stInfoFeedNCXIRDCntrlBCastReqMsg.NoOfRecords = nRecordCount;
                        // This uses the same length rule as the deletes: the full struct size,
                        // minus 50 record sizes, plus NoOfRecords record sizes.
                        stInfoFeedNCXIRDCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new tagInfoFeedNCXIRDCntrlBCastReqMsg()) - (Marshal.SizeOf(new tagInfoFeedNCXIRDProfileReq()) * 50) + (stInfoFeedNCXIRDCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedNCXIRDProfileReq()));

                        byte[] bNetworkBytes = new byte[stInfoFeedNCXIRDCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        if (-1 == m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(stInfoFeedNCXIRDCntrlBCastReqMsg, ref bNetworkBytes))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCXIRDCntrlBCast()", "ConvertHostMsgToNetworkMsg() Failed.", 1);
                            return -1;
                        }

                        int nDataType = 100; //broadcast
                        // When the connection status is not 1, the batch is discarded and 0 can
                        // still be returned.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(nDataType, bNetworkBytes, bNetworkBytes.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCXIRDCntrlBCast()", "SendMessageToCommCliInterface() Failed.", 1);
                                return -1;
                            }
                        }
                    }
                    
                    // Reset so that the next item rebuilds the header and the record array.
                    nRecordCount = 0;
                }

                // for speed control
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    // This throttle shares its counters with the delete methods: a 100 ms pause
                    // after 20 packed records while processed items are still below the total.
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }

            return 0;
        }
        #endregion

        #region "NCX IRD Delete Broadcast Section"

        /// <summary>
        /// Sends delete control broadcasts for NCX IRD scrips, using the same key layout, batching,
        /// row deletion and throttle as the FAO delete. These messages are marked tradable, and
        /// surviving subscribers are re-added through ProcessNCXIRDCntrlBCast.
        /// ProcessNCXIRDCntrlBCast itself calls this method with m_bIsMDAddSent raised, so that
        /// types 1 and 2 skip the monitor and pack each key directly.
        /// </summary>
        private short ProcessNCXIRDDelBCastRequest(System.Collections.ArrayList f_objNCXIRDArrayList, short f_nControlBCastType)
        {
            // A null list is logged and yields -1 before privileges are checked.
            if (null == f_objNCXIRDArrayList)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCXIRDDelBCastRequest()", "ArrayList Evaluation Failed.", 1);
                return -1;
            }
 
            // Without the NCX IRD privilege nothing is deleted or sent, and 0 is returned.
            if (0 == m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((short)eMarketSegment.NCX, (short)eMarketType.MT_IRD))
                return 0;

            int nIterationCount = 0;
            int nSelectCount = 0;
            int nRecordsCount = 0;
            int nArrayCount = f_objNCXIRDArrayList.Count;

            tagInfoFeedNCXIRDCntrlBCastReqMsg stInfoFeedNCXIRDCntrlBCastReqMsg = new tagInfoFeedNCXIRDCntrlBCastReqMsg();
            for (nIterationCount = 0; nIterationCount < nArrayCount; nIterationCount ++)
            {
                // Keys passed in by ProcessNCXIRDCntrlBCast are the strings built by
                // CNCXFAOTouchlineDetail.CreateKey. Any item must split into at least 7 fields,
                // with numeric fields 2, 4 and 5.
                string strNCXIRDInfo = f_objNCXIRDArrayList[nSelectCount].ToString();
                string[] strArrNCXIRDInfo = strNCXIRDInfo.Split(new Char[] { '|' });

                m_nBCastProcessedItems ++;

                if (nRecordsCount == 0)
                {
                    // Header fields are rewritten, and a new record array allocated, at the start
                    // of each batch.
                    stInfoFeedNCXIRDCntrlBCastReqMsg.InfoFeedMsgHeader.InstrumentType = (int)eInstrumentType.IT_TRADABLE;
                    stInfoFeedNCXIRDCntrlBCastReqMsg.InfoFeedMsgHeader.SegmentId = (int)eMarketSegment.NCX;
                    if (f_nControlBCastType == 3) //IRD FIXED
                        stInfoFeedNCXIRDCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)eInfoFeedMsgCode.FICN_MESSAGE_NCX_IRD_PROFILE_DELBCAST;
                    else
                        stInfoFeedNCXIRDCntrlBCastReqMsg.InfoFeedMsgHeader.MsgCode = (int)eInfoFeedMsgCode.FICN_MESSAGE_NCX_IRD_TOUCHLINE_DELBCAST;
                    stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq = new tagInfoFeedNCXIRDProfileReq[50];
                }

                //for speed control
                if (f_nControlBCastType == 1 || f_nControlBCastType == 3) //for Market Watch and IRD Fixed
                {
                    // When the monitor reports the last fixed instance, the shared market-watch
                    // count is lowered by one.
                    if (1 == m_objControlBCastMonitor.IsLastInstancesForFixedBCast(strNCXIRDInfo))
                        m_nBCastSentForMarketWatch --;
                }

                short nSendBCast = 0;
                if (f_nControlBCastType == 1 || f_nControlBCastType == 2) //for Market Watch and Broker
                {
                    // Under the flag raised by ProcessNCXIRDCntrlBCast,
                    // CheckAndDeleteScripInstances is not called, and the record is packed and the
                    // rows deleted straight away.
                    if (false == m_objControlBCastMonitor.m_bIsMDAddSent)
                    {
                        // The monitor drops this instance and sets nSendBCast. A failure returns
                        // -1, and records not yet flushed are never sent.
                        if (-1 == (m_objControlBCastMonitor.CheckAndDeleteScripInstances(strNCXIRDInfo, f_nControlBCastType, ref nSendBCast)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCXIRDDelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", 1);
                            return (short)-1;
                        }
                    }
                    else 
                    {
                        //arrange broadcast message and send it to server
                        int nFTCode = Convert.ToInt32(strArrNCXIRDInfo[2]);
                        // The ASCII text must fit the 7-byte instrument and 3-byte option type
                        // fields, or BlockCopy throws.
                        byte[] charTemp_Instrument = System.Text.Encoding.ASCII.GetBytes(strArrNCXIRDInfo[3]);
                        int nExpiryDate = Convert.ToInt32(strArrNCXIRDInfo[4]);
                        int nStrikePrice = Convert.ToInt32(strArrNCXIRDInfo[5]);
                        byte[] charTempOptionType = System.Text.Encoding.ASCII.GetBytes(strArrNCXIRDInfo[6]);
                        byte bTempMarketType = Convert.ToByte('N');

                        stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[nRecordsCount].OptionType = new byte[3];
                        stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[nRecordsCount].Instrument = new byte[7];

                        stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[nRecordsCount].MarketType = bTempMarketType;
                        stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[nRecordsCount].FTCode = nFTCode;                        
                        stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[nRecordsCount].ExpiryDate = nExpiryDate;
                        stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[nRecordsCount].StrikePrice = nStrikePrice;

                        System.Buffer.BlockCopy(charTempOptionType, 0, stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[nRecordsCount].OptionType, 0, charTempOptionType.Length);
                        System.Buffer.BlockCopy(charTemp_Instrument, 0, stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[nRecordsCount].Instrument, 0, charTemp_Instrument.Length);

                        int nRetCode = -1;

                        //delete the record from main table as well as archive table 
                        nRetCode = m_objNCXDataInfo.DeleteNCXIRDTouchlineRecord(nFTCode, charTemp_Instrument, nExpiryDate, nStrikePrice, charTempOptionType);
                        // This direct path removes the touchline and additional rows but not the
                        // open-interest row.
                        nRetCode = m_objNCXDataInfo.DeleteNCXIRDAdditionalRecord(nFTCode, charTemp_Instrument, nExpiryDate, nStrikePrice, charTempOptionType);

                        // nSendBCast stays 0 on this path, so the later block does not pack the
                        // scrip again.
                        nRecordsCount ++;
                        m_nBCastSentItems ++;
                    }
                }
                else if (f_nControlBCastType == 3) //IRD fixed
                {
                    // A fixed delete reaches the monitor only for keys it already tracks; other
                    // keys are counted as processed and skipped.
                    if (m_objControlBCastMonitor.m_objHashControlBCastMonitor.ContainsKey(strNCXIRDInfo) == true)
                    {
                        if (-1 == (m_objControlBCastMonitor.CheckAndDeleteScripInstances(strNCXIRDInfo, f_nControlBCastType, ref nSendBCast)))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCXIRDDelBCastRequest()", " CheckAndDeleteScripInstances() Failed.", 1);
                            return (short)-1;
                        }

                        // The detail is read after the monitor dropped this instance, so its
                        // counts show what remains.
                        CControlBCastDetail objFixedBCastDetail = (CControlBCastDetail)m_objControlBCastMonitor.m_objHashControlBCastMonitor[strNCXIRDInfo];
                        int nCount = 0;
                        if (nSendBCast == 1 && objFixedBCastDetail != null)
                        {
                            int nMarketDepthInstancesCount = 0;
                            int nProfileTouchLineinstancesCount = 0;

                            objFixedBCastDetail.GetFixedInstancesCount(ref nCount);
                            // Remaining fixed instances are re-subscribed as market watch. The
                            // monitor's instance counts are saved before the call and written back
                            // after it.
                            if (nCount > 0)
                            {
                                System.Collections.ArrayList objNCXDelBCastArrayList = new System.Collections.ArrayList();

                                //arrange broadcast message and send it to server
                                tagInfoFeedNCXIRDProfileReq stInfoFeedNCXIRDProfileReq = new tagInfoFeedNCXIRDProfileReq();
                                string[] strNCXIRD_DelBCastReq = strNCXIRDInfo.Split(new Char[] { '|' });
                                int nFTCode = Convert.ToInt32(strNCXIRD_DelBCastReq[2]);
                                byte[] charTemp_Instrument = System.Text.Encoding.ASCII.GetBytes(strNCXIRD_DelBCastReq[3]);
                                int nExpiryDate = Convert.ToInt32(strNCXIRD_DelBCastReq[4]);
                                int nStrikePrice = Convert.ToInt32(strNCXIRD_DelBCastReq[5]);
                                byte[] charTempOptionType = System.Text.Encoding.ASCII.GetBytes(strNCXIRD_DelBCastReq[6]);
                                byte bTempMarketType = Convert.ToByte('N');

                                stInfoFeedNCXIRDProfileReq.OptionType = new byte[3];
                                stInfoFeedNCXIRDProfileReq.Instrument = new byte[7];

                                stInfoFeedNCXIRDProfileReq.MarketType = bTempMarketType;
                                stInfoFeedNCXIRDProfileReq.FTCode = nFTCode;
                                stInfoFeedNCXIRDProfileReq.ExpiryDate = nExpiryDate;
                                stInfoFeedNCXIRDProfileReq.StrikePrice = nStrikePrice;

                                System.Buffer.BlockCopy(charTempOptionType, 0, stInfoFeedNCXIRDProfileReq.OptionType, 0, charTempOptionType.Length);
                                System.Buffer.BlockCopy(charTemp_Instrument, 0, stInfoFeedNCXIRDProfileReq.Instrument, 0, charTemp_Instrument.Length);

                                objNCXDelBCastArrayList.Add(stInfoFeedNCXIRDProfileReq);

                                //for speed control - count before sending bcast
                                m_objControlBCastMonitor.GetInstanceCount(strNCXIRDInfo, ref nMarketDepthInstancesCount, ref nProfileTouchLineinstancesCount);

                                // Lowered after the re-add, since ProcessNCXIRDCntrlBCast raises
                                // this counter for type 1 when the key has no fixed broadcast.
                                ProcessNCXIRDCntrlBCast(objNCXDelBCastArrayList, 1);
                                m_nBCastSentForMarketWatch--;

                                //for speed control - count after sending bcast
                                m_objControlBCastMonitor.UpdateInstanceCount(strNCXIRDInfo, nMarketDepthInstancesCount, nProfileTouchLineinstancesCount);
                            }
                            else
                            {
                                // With no fixed instances left, non-fixed instances are re-added
                                // as broker, and the market-watch count is untouched.
                                objFixedBCastDetail.GetNonFixedInstancesCount(ref nCount);
                                if (nCount > 0)
                                {
                                    System.Collections.ArrayList objNCXAddBCastArrayList = new System.Collections.ArrayList();

                                    //arrange broadcast message and send it to server
                                    tagInfoFeedNCXIRDProfileReq stInfoFeedNCXIRDProfileReq = new tagInfoFeedNCXIRDProfileReq();
                                    string[] strNCXIRD_DelBCastReq = strNCXIRDInfo.Split(new Char[] { '|' });
                                    int nFTCode = Convert.ToInt32(strNCXIRD_DelBCastReq[2]);
                                    byte[] charTemp_Instrument = System.Text.Encoding.ASCII.GetBytes(strNCXIRD_DelBCastReq[3]);
                                    int nExpiryDate = Convert.ToInt32(strNCXIRD_DelBCastReq[4]);
                                    int nStrikePrice = Convert.ToInt32(strNCXIRD_DelBCastReq[5]);
                                    byte[] charTempOptionType = System.Text.Encoding.ASCII.GetBytes(strNCXIRD_DelBCastReq[6]);
                                    byte bTempMarketType = Convert.ToByte('N');

                                    stInfoFeedNCXIRDProfileReq.OptionType = new byte[3];
                                    stInfoFeedNCXIRDProfileReq.Instrument = new byte[7];

                                    stInfoFeedNCXIRDProfileReq.MarketType = bTempMarketType;
                                    stInfoFeedNCXIRDProfileReq.FTCode = nFTCode;
                                    stInfoFeedNCXIRDProfileReq.ExpiryDate = nExpiryDate;
                                    stInfoFeedNCXIRDProfileReq.StrikePrice = nStrikePrice;

                                    System.Buffer.BlockCopy(charTempOptionType, 0, stInfoFeedNCXIRDProfileReq.OptionType, 0, charTempOptionType.Length);
                                    System.Buffer.BlockCopy(charTemp_Instrument, 0, stInfoFeedNCXIRDProfileReq.Instrument, 0, charTemp_Instrument.Length);

                                    objNCXAddBCastArrayList.Add(stInfoFeedNCXIRDProfileReq);

                                    //for speed control - count before sending bcast
                                    m_objControlBCastMonitor.GetInstanceCount(strNCXIRDInfo, ref nMarketDepthInstancesCount, ref nProfileTouchLineinstancesCount);

                                    // The monitor's instance counts saved just before this call
                                    // are written back right after it.
                                    ProcessNCXIRDCntrlBCast(objNCXAddBCastArrayList, (int)eControlBCastType.CT_BROKER);

                                    //for speed control - count after sending bcast
                                    m_objControlBCastMonitor.UpdateInstanceCount(strNCXIRDInfo, nMarketDepthInstancesCount, nProfileTouchLineinstancesCount);
                                }
                            }
                        }
                    }
                }

                if (nSendBCast == 1)
                {
                    //arrange broadcast message and send it to server
                    int nFTCode = Convert.ToInt32(strArrNCXIRDInfo[2]);
                    // When nSendBCast is 1, the record is packed and the scrip's touchline,
                    // additional and open-interest rows are removed.
                    byte[] charTemp_Instrument = System.Text.Encoding.ASCII.GetBytes(strArrNCXIRDInfo[3]);
                    int nExpiryDate = Convert.ToInt32(strArrNCXIRDInfo[4]);
                    int nStrikePrice = Convert.ToInt32(strArrNCXIRDInfo[5]);
                    byte[] charTempOptionType = System.Text.Encoding.ASCII.GetBytes(strArrNCXIRDInfo[6]);
                    byte bTempMarketType = Convert.ToByte('N');

                    stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[nRecordsCount].OptionType = new byte[3];
                    stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[nRecordsCount].Instrument = new byte[7];

                    stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[nRecordsCount].MarketType = bTempMarketType;
                    stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[nRecordsCount].FTCode = nFTCode;
                    stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[nRecordsCount].ExpiryDate = nExpiryDate;
                    stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[nRecordsCount].StrikePrice = nStrikePrice;

                    System.Buffer.BlockCopy(charTempOptionType, 0, stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[nRecordsCount].OptionType, 0, charTempOptionType.Length);
                    System.Buffer.BlockCopy(charTemp_Instrument, 0, stInfoFeedNCXIRDCntrlBCastReqMsg.NCXIRDProfileReq[nRecordsCount].Instrument, 0, charTemp_Instrument.Length);

                    int nRetCode = -1;

                    //delete the record from main table as well as archive table 
                    nRetCode = m_objNCXDataInfo.DeleteNCXIRDTouchlineRecord(nFTCode, charTemp_Instrument, nExpiryDate, nStrikePrice, charTempOptionType);
                    nRetCode = m_objNCXDataInfo.DeleteNCXIRDAdditionalRecord(nFTCode, charTemp_Instrument, nExpiryDate, nStrikePrice, charTempOptionType);
                    // The open-interest delete is the only one that also takes the market type
                    // byte, which is N here.
                    nRetCode = m_objNCXDataInfo.DeleteNCXIRDOpenInterestRecord(nFTCode, charTemp_Instrument, nExpiryDate, nStrikePrice, charTempOptionType, bTempMarketType);

                    nRecordsCount++;
                    m_nBCastSentItems ++;
                }

                nSelectCount ++;

                // A batch is flushed at 20 records or at the last item. For example, 41 packable
                // keys go out as 20, 20 and then 1.
                if (nRecordsCount >= 20 || nSelectCount >= nArrayCount)
                {
                    if (nRecordsCount > 0)
                    {
                        stInfoFeedNCXIRDCntrlBCastReqMsg.NoOfRecords = nRecordsCount;
                        // MsgLength equals the full struct size, minus 50 record sizes, plus
                        // NoOfRecords record sizes.
                        stInfoFeedNCXIRDCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength = Marshal.SizeOf(new tagInfoFeedNCXIRDCntrlBCastReqMsg()) - (Marshal.SizeOf(new tagInfoFeedNCXIRDProfileReq()) * 50) + (stInfoFeedNCXIRDCntrlBCastReqMsg.NoOfRecords * Marshal.SizeOf(new tagInfoFeedNCXIRDProfileReq()));

                        byte[] bNetworkBytes = new byte[stInfoFeedNCXIRDCntrlBCastReqMsg.InfoFeedMsgHeader.MsgLength];
                        int nRetCode = m_objHostToNetworkConversion.ConvertHostMsgToNetworkMsg(stInfoFeedNCXIRDCntrlBCastReqMsg, ref bNetworkBytes);
                        if (-1 == nRetCode)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCXIRDDelBCastRequest()", " ConvertHostMsgToNetworkMsg() Failed.", 1);
                            return (short)-1;
                        }

                        int nDataType = 100; //broadcast
                        // A batch converted while the connection status is not 1 is discarded
                        // without error.
                        if (1 == m_objCommCliInterfaceInfo.GetConnectionOpenStatus())
                        {
                            if (-1 == SendMessageToCommCliInterface(nDataType, bNetworkBytes, bNetworkBytes.Length))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessNCXIRDDelBCastRequest()", " SendMessageToCommCliInterface() Failed.", 1);
                                return (short)-1;
                            }
                        }
                    }

                    // The counter is reset whether or not a batch was sent, so the next item
                    // starts a fresh message.
                    nRecordsCount = 0;
                }

                // for speed control
                if (m_nBCastTotalItemsToBeProcess > m_nBCastProcessedItems && m_nBCastSentItems >= 20)
                {
                    // This is the shared throttle: after 20 packed records, and while processed
                    // items remain below the total, the thread sleeps 100 ms and the sent count
                    // restarts.
                    System.Threading.Thread.Sleep(100);
                    m_nBCastSentItems = 0;
                }
            }
            return 0;
        }
        #endregion
    }
}
