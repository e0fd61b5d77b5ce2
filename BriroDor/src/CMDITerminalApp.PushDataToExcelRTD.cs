/*
 * Routes one market message to this form's update helpers by switching on its segment id,
 * instrument type and message code. Each handled branch casts the message to its concrete class,
 * builds a key with that class's CreateKey helper and fills a fresh CMarketWatchDataInfo with
 * CopyFrom. It then calls UpdateExcelData, UpdateExcelMinuteData, the OPRC helpers or
 * UpdateExcelOpenInterest, often only when the key is found in m_objExcelRequestCollection,
 * m_objDailyMinuteHashTable or an OPRC table and m_objControlBCastMonitor confirms it. Several
 * branches first swap one key field for N1, N2 or N3, chosen by the contract type. Open-interest
 * branches write caches that touchline branches of the same exchange read back.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Configuration.Install;
using System.Net.Sockets;
using TickerPlant_Common;
using System.Data.OleDb;
using System.Collections.Generic;
using Microsoft.Win32;
using TickerPlant_UI;
using TickerPlant_ICEX;
using TickerPlant_NCX;
using TickerPlant_Tullett;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;

namespace BriroDor
    {
    public partial class CMDITerminalApp : System.Windows.Forms.Form
        {

        /// <summary>
        /// Returns 0 when the message is handled or matches no branch, and -1 as soon as a key
        /// builder reports failure; after a -1 nothing else in that branch runs and no table is
        /// touched. f_nContractType is copied into nContType; in the branches that build a label
        /// key, 1, 2 and 3 pick N1, N2 and N3. f_objArrayList is only passed on to UpdateExcelData
        /// and UpdateExcelOpenInterest. f_nOnlineFlag is passed to every helper and also decides
        /// whether the open-interest branches write the tick open-interest table.
        /// </summary>
        public short PushDataToExcelRTD(CGeneralMessage f_objGeneralMessage, int f_nContractType, List<IntPtr> f_objArrayList, short f_nOnlineFlag)
            {
            // The three header values pick the branch: segment id selects the outer case,
            // instrument type the middle one and message code the inner one. A combination with no
            // matching case falls through the defaults, and the method returns 0 without calling
            // any helper or changing any table.
            int nSegmentId = f_objGeneralMessage.GetSegmentId();
            int nInstrumentType = f_objGeneralMessage.GetInstrumentType();
            int nMsgCode = f_objGeneralMessage.GetMsgCode();
            // In the branches that build a label key, nContType decides which of N1, N2 or N3
            // replaces the chosen key field. Any value other than 1, 2 or 3 leaves that key equal
            // to the raw exchange key, so lookups then use the unmodified key. Most futures
            // branches also copy this value into m_nContractType after CopyFrom.
            int nContType = f_nContractType;
            // Declared once for the whole method and given a fresh instance in each handled
            // branch, so no field set for one message can leak into the record built for another.
            CMarketWatchDataInfo objMarketWatchDataInfo;
            // Each outer case ends in a break or returns early, so at most one branch body runs
            // for a message. Segment constants come from several classes (CExchSegment, CNCX,
            // CNMCE, CBSEINX, CGeneralFeed and the spread-symbol and custom-index classes), so
            // every value must differ from all the others for the switch to compile.
            switch (nSegmentId)
                {

                #region ICEX
                // ICEX handles only FUTIDX and FUTCOM touchlines. Both cast to
                // CTickerPlantICEXTouchline and pass the same eight inputs to CreateKey, but
                // FUTIDX uses the FAO detail class and FUTCOM the Spot detail class, so the two
                // instrument types can yield differently shaped keys.
                case CExchSegment.ICEX:
                    switch (nInstrumentType)
                        {
                        #region FUTIDX
                        // In ICEX, only FUTIDX touchlines substitute a contract label into the
                        // key. Any other FUTIDX message code reaches the default and is ignored.
                        case CInstrument.FUTIDX:
                            switch (nMsgCode)
                                {
                                case CICEXMsgCode.TOUCHLINE:
                                    // The record is created before the inner braces. Those braces
                                    // only scope the locals of this case, so its names do not
                                    // clash with the same names used by other cases of the switch
                                    // block.
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                        {
                                        // The explicit cast throws InvalidCastException if a
                                        // message with these header values is not actually a
                                        // CTickerPlantICEXTouchline. Nothing in this method
                                        // catches it, so the exception leaves PushDataToExcelRTD.
                                        TickerPlant_ICEX.CTickerPlantICEXTouchline objICEXTouchline = (TickerPlant_ICEX.CTickerPlantICEXTouchline)f_objGeneralMessage;
                                        string strKey = "";
                                        // CreateKey returns the key through the ref argument and
                                        // signals failure with -1. The method then returns -1 at
                                        // once, so a message with a bad key updates no table and
                                        // reaches no helper.
                                        if (-1 == TickerPlant_ICEX.CICEXFAOTouchlineDetail.CreateKey(objICEXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objICEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objICEXTouchline.m_nFTCode, objICEXTouchline.m_btUniqueIdentifier, objICEXTouchline.m_btSymbol, objICEXTouchline.m_nExpiryDate, objICEXTouchline.m_nStrikePrice, objICEXTouchline.m_btOptionType, ref strKey))
                                            { return (-1); }

                                        // The key is split on '|' and field 5 is the one swapped
                                        // for a contract label, so the key must hold at least six
                                        // fields or the index throws IndexOutOfRangeException.
                                        // Example: key A|B|C|D|E|F with nContType 2 gives
                                        // strToActualField F and strKeys A|B|C|D|E|N2.
                                        String[] arFieldsArray = strKey.Split(new Char[] { '|' });
                                        String strToActualField = arFieldsArray[5];
                                        String strKeys = strKey;

                                        // Replace swaps every occurrence of the field's text
                                        // anywhere in the key, not just the copy in field 5; if
                                        // the same text also appears in an earlier field, that
                                        // text changes too. With nContType outside 1 to 3, strKeys
                                        // stays equal to strKey.
                                        if (nContType == 1)
                                            {
                                                strKeys = strKey.Replace(strToActualField, "N1");
                                            }
                                        else if (nContType == 2)
                                            {
                                                strKeys = strKey.Replace(strToActualField, "N2");
                                            }
                                        else if (nContType == 3)
                                            {
                                                strKeys = strKey.Replace(strToActualField, "N3");
                                            }
                                        // CopyFrom fills the record from the touchline first;
                                        // m_nContractType is set afterwards, so the contract type
                                        // passed in overrides whatever CopyFrom put there.
                                        objMarketWatchDataInfo.CopyFrom(objICEXTouchline);
                                        objMarketWatchDataInfo.m_nContractType = nContType;
                                        // Minute data is pushed only if the label key is in
                                        // m_objDailyMinuteHashTable and the monitor returns 1 for
                                        // the raw key. Because the two checks use different keys,
                                        // both forms must be registered for the minute update to
                                        // run.
                                        if (m_objDailyMinuteHashTable.ContainsKey(strKeys) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                            {
                                                UpdateExcelMinuteData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag); // for minute 
                                            }

                                        // The request table is checked with the label key, but
                                        // UpdateExcelData receives the raw key. No monitor check
                                        // guards this call, so a requested key is updated even
                                        // when the minute path is skipped.
                                        if (m_objExcelRequestCollection.ContainsKey(strKeys))
                                            {
                                            UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                            }
                                        break;
                                        }
                                default:
                                    break;
                                } // end of switch over msgcode
                            break;
                        #endregion
                        #region FUTCOM
                        // FUTCOM touchlines use the Spot key builder and do no label substitution.
                        // The raw key serves for the minute table, the monitor and the request
                        // table alike, and m_nContractType is left as CopyFrom set it.
                        case CInstrument.FUTCOM:
                            switch (nMsgCode)
                                {
                                case CICEXMsgCode.TOUCHLINE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    TickerPlant_ICEX.CTickerPlantICEXTouchline objICEXTouchline = (TickerPlant_ICEX.CTickerPlantICEXTouchline)f_objGeneralMessage;
                                    string strKey = "";
                                    // The inputs are the same eight as the FUTIDX builder, read
                                    // from the same touchline class; only the detail class that
                                    // formats the key differs.
                                    if (-1 == TickerPlant_ICEX.CICEXSpotTouchlineDetail.CreateKey(objICEXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objICEXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objICEXTouchline.m_nFTCode, objICEXTouchline.m_btUniqueIdentifier, objICEXTouchline.m_btSymbol, objICEXTouchline.m_nExpiryDate, objICEXTouchline.m_nStrikePrice, objICEXTouchline.m_btOptionType, ref strKey))
                                        { return (-1); }
                                        objMarketWatchDataInfo.CopyFrom(objICEXTouchline);
                                        // Minute update and request update are independent: a key
                                        // registered in both tables gets both helpers for one
                                        // tick, minute first.
                                        if (m_objDailyMinuteHashTable.ContainsKey(strKey) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                            {
                                                UpdateExcelMinuteData(objMarketWatchDataInfo, strKey, f_nOnlineFlag); // for minute 
                                            }

                                        // Without label substitution, this request check matches
                                        // only when the request table holds the exact raw key.
                                        if (m_objExcelRequestCollection.ContainsKey(strKey))
                                            {
                                            UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                            }
                                        break;
                                    }
                                default:
                                    break;
                                } // end of switch over msgcode
                            break;
                        #endregion
                        default:
                            break;
                        } // end of inner switch
                    break;
                #endregion
                #region BSE
                // BSE FUTIDX handles two codes. MARKET_PICTURE takes its code from the nested
                // market-picture detail, and INDICES takes it from the nested indices reply.
                // Neither does label substitution, and neither sets m_nContractType.
                case CExchSegment.BSE:
                    {
                        switch (nInstrumentType)
                            {
                            #region FUTIDX
                            case CInstrument.FUTIDX:
                                switch (nMsgCode)
                                    {
                                    case CBSEEQIndicesMsgCode.MARKET_PICTURE:
                                        {
                                        objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                        var strKey = "";
                                        // The cast targets CTickerPlantBSEEQMarketPictureInfo. A
                                        // wrong message class throws InvalidCastException before
                                        // any key is built.
                                        var objLorvaDexBSEEQMarketPictureInfo = (TickerPlant_BSE.CTickerPlantBSEEQMarketPictureInfo)f_objGeneralMessage;
                                        // Segment and instrument type come from the message
                                        // header, while the code comes from the nested
                                        // m_objTickerPlantBSEEQMarketPictureDetail. If that nested
                                        // object is null, the property access throws
                                        // NullReferenceException before CreateKey runs.
                                        if (-1 == TickerPlant_BSE.CBSEEQMarketPictureInfo.CreateKey(objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nSegmentId, objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, objLorvaDexBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode, ref strKey))
                                            { return (-1); }

                                        objMarketWatchDataInfo.CopyFrom(objLorvaDexBSEEQMarketPictureInfo);
                                        // Same two-step pattern as the other plain touchlines:
                                        // minute update when the key is in the minute table and
                                        // the monitor returns 1, then an independent request
                                        // check.
                                        if (m_objDailyMinuteHashTable.ContainsKey(strKey) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                            {
                                                UpdateExcelMinuteData(objMarketWatchDataInfo, strKey, f_nOnlineFlag); // for minute 
                                            }

                                        if (m_objExcelRequestCollection.ContainsKey(strKey))
                                            {
                                            UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                            }
                                        break;
                                        }

                                    // On key failure, INDICES writes an error entry through
                                    // CErrorLog before returning -1; MARKET_PICTURE returns -1
                                    // without logging.
                                    case CBSEEQIndicesMsgCode.INDICES:
                                        {
                                        objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                        var objTerminalBSEEQIndicesInfo = (TickerPlant_BSE.CTerminalBSEEQIndicesInfo)f_objGeneralMessage;
                                        var strKey = "";
                                        // The code used for the key comes from the nested
                                        // m_objTerminalBSEEQIndicesInfoReply, not from the message
                                        // itself.
                                        if (-1 == TickerPlant_BSE.CBSEEQIndicesInfo.CreateKey(objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nSegmentId, objTerminalBSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, objTerminalBSEEQIndicesInfo.m_objTerminalBSEEQIndicesInfoReply.m_nFTCode, ref strKey))
                                            {
                                            CErrorLog.WriteLog("Excel RTD", "ProcessMessage()", "CBSEEQIndicesInfo.CreateKey() Failed.", CErrorLog.ERROR);
                                            return (-1);
                                            }
                                        objMarketWatchDataInfo.CopyFrom(objTerminalBSEEQIndicesInfo);
                                        // Here the minute table decides the route. A key found
                                        // there gets only the minute update, and only if the
                                        // monitor returns 1. A key not found there goes straight
                                        // to UpdateExcelData, without consulting
                                        // m_objExcelRequestCollection. So an index key registered
                                        // for minute data never reaches UpdateExcelData from this
                                        // branch.
                                        if (m_objDailyMinuteHashTable.ContainsKey(strKey))
                                            {
                                            if (m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                                {
                                                    UpdateExcelMinuteData(objMarketWatchDataInfo, strKey, f_nOnlineFlag); // for minute 
                                                }
                                            }
                                        else
                                            {
                                            UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                            }

                                        break;
                                        }
                                    default:
                                        break;
                                    }
                                break;
                            #endregion
                            default:
                                break;
                            }
                        break;
                    }
                #endregion

                #region NSE
                // The NSE branch covers INDEX (equity touchlines and multiple-index broadcasts),
                // FUTSTK (touchline and OI), FUTIVX (spread market picture), STO, CORPORATE_BOND
                // and DEBT. Only FUTSTK and FUTIVX substitute a contract label into the key.
                case CExchSegment.NSE:
                    switch (nInstrumentType)
                        {
                        #region IDX
                        case CInstrument.INDEX:         //EQ & Idices Msg
                            switch (nMsgCode)
                                {
                                // The equity key is built from the code, series and market type.
                                // There is no label substitution, and m_nContractType is left as
                                // CopyFrom set it.
                                case CNSEEQIndicesMsgCode.EQ:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objNSEEQTouchline = (TickerPlant_NSE.CTickerPlantNSEEQTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    // Failure returns -1 without a log entry, unlike the
                                    // multiple-indices case below.
                                    if (-1 == TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(objNSEEQTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objNSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objNSEEQTouchline.m_nFTCode, objNSEEQTouchline.m_btSeries, objNSEEQTouchline.m_btMarketType, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objNSEEQTouchline);
                                    // Minute update needs the raw key both in
                                    // m_objDailyMinuteHashTable and reported as 1 by the monitor.
                                    if (m_objDailyMinuteHashTable.ContainsKey(strKey) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                            UpdateExcelMinuteData(objMarketWatchDataInfo, strKey, f_nOnlineFlag); // for minute 
                                        }

                                    // A key in m_objOPRCEQHashTable also drives
                                    // UpdateEqOPRCExcelData. It runs after the minute update and
                                    // before the request update. Each of the three checks is
                                    // independent, so one tick can reach all three helpers.
                                    if (m_objOPRCEQHashTable.ContainsKey(strKey) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                            UpdateEqOPRCExcelData(objMarketWatchDataInfo, strKey, f_nOnlineFlag);
                                        }

                                    // The request check needs no monitor confirmation, unlike the
                                    // minute and OPRC checks above it.
                                    if (m_objExcelRequestCollection.ContainsKey(strKey))
                                        {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }
                                    break;
                                    }
                                // Same three-step fan-out as the EQ case. The key is built by the
                                // indices builder from the header values and the code alone. Here
                                // the cast comes before the record is created, but a wrong class
                                // still throws before any update.
                                case CNSEEQIndicesMsgCode.MULTIPLE_INDICES_BCAST:
                                    {
                                    var objNSEEQMultipleIndicesBcast = (TickerPlant_NSE.CTickerPlantNSEEQMultipleIndicesBcast)f_objGeneralMessage;
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var strKey = "";
                                    if (-1 == TickerPlant_NSE.CNSEEQIndicesInfo.CreateKey(objNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nSegmentId, objNSEEQMultipleIndicesBcast.m_objTickerPlantMsgHeader.m_nInstrumentType, objNSEEQMultipleIndicesBcast.m_nFTCode, ref strKey))
                                        {
                                        // A failed index key is logged with an ExcelRTD source tag
                                        // before returning -1, so failures in this branch leave a
                                        // trace where equity key failures do not.
                                        CErrorLog.WriteLog("ExcelRTD", "ProcessMessage()", "CNSEEQIndicesInfo.CreateKey() Failed.", CErrorLog.ERROR);
                                        return (-1);
                                        }
                                    objMarketWatchDataInfo.CopyFrom(objNSEEQMultipleIndicesBcast);
                                    // The minute, OPRC equity and request checks all use the raw
                                    // key here, because index keys take no label substitution.
                                    if (m_objDailyMinuteHashTable.ContainsKey(strKey) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        UpdateExcelMinuteData(objMarketWatchDataInfo, strKey, f_nOnlineFlag); // for minute 
                                        }

                                        if (m_objOPRCEQHashTable.ContainsKey(strKey) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                            UpdateEqOPRCExcelData(objMarketWatchDataInfo, strKey, f_nOnlineFlag);
                                        }

                                        if (m_objExcelRequestCollection.ContainsKey(strKey))
                                        {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }
                                    break;
                                    }
                                default:
                                    break;
                                }
                            break;
                        #endregion
                        #region FUT
                        // Only instrument type FUTSTK reaches here. TOUCHLINE and OI both build
                        // their key with CNSEFAOTouchlineDetail.CreateKey from the same seven
                        // inputs, so an OI message and a touchline for the same contract produce
                        // the same raw key and the same label key. That match is what lets the OI
                        // caches filled below feed later touchlines.
                        case CInstrument.FUTSTK:        // All FAO
                            switch (nMsgCode)
                                {
                                case CNSEFAOMsgCode.TOUCHLINE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    // The cast expects CTickerPlantNSEFAOTouchline. An OI object
                                    // arriving under the TOUCHLINE code would throw
                                    // InvalidCastException here.
                                    var objNSEFAOTouchline = (TickerPlant_NSE.CTickerPlantNSEFAOTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey(objNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objNSEFAOTouchline.m_nFTCode, objNSEFAOTouchline.m_btInstrument, objNSEFAOTouchline.m_nExpiryDate, objNSEFAOTouchline.m_nStrikePrice, objNSEFAOTouchline.m_btOptionType, ref strKey))
                                        { return (-1); }
                                    // CopyFrom comes before the contract type is assigned, so the
                                    // passed-in contract type wins. Substitution further down
                                    // changes only the key strings, never the record.
                                    objMarketWatchDataInfo.CopyFrom(objNSEFAOTouchline);
                                    objMarketWatchDataInfo.m_nContractType = nContType;

                                    // Field 4 is swapped here, so the key needs at least five
                                    // fields. Example: key P|Q|R|S|T|U with nContType 3 gives
                                    // strToActualField T and strKeys P|Q|R|S|N3|U.
                                    String[] arFieldsArray = strKey.Split(new Char[] { '|' });
                                    String strToActualField = arFieldsArray[4];
                                    String strKeys = strKey;

                                    // Each branch rebuilds strKeys from strKey, so exactly one
                                    // label is applied. A contract type of 0 leaves strKeys equal
                                    // to strKey.
                                    if (nContType == 1)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N1");
                                        }
                                    else if (nContType == 2)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N2");
                                        }
                                    else if (nContType == 3)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N3");
                                        }

                                    // The OI snapshot cached by the OI case under the label key is
                                    // applied first, so the minute and OPRC helpers below see it
                                    // in m_nOpenInterest. Without a snapshot, the value from
                                    // CopyFrom stays. Convert.ToInt64 turns the stored object back
                                    // into a long.
                                    if (m_objExcelOIPictureHash.ContainsKey(strKeys))
                                        {
                                            objMarketWatchDataInfo.m_nOpenInterest = Convert.ToInt64(m_objExcelOIPictureHash[strKeys]);  // OPEN INTEREST
                                        }

                                    // The minute check uses the label key and the monitor check
                                    // the raw key. With contract type 1, for instance,
                                    // m_objDailyMinuteHashTable must hold the N1 form.
                                    if (m_objDailyMinuteHashTable.ContainsKey(strKeys) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                                UpdateExcelMinuteData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag); // for minute
                                        }

                                    // OPRC updates need the label key in m_objOPRCHashTable and
                                    // the monitor to return 1 for the raw key. The raw key's text
                                    // then picks the pair of helpers: a key containing FUTIDX or
                                    // FUTSTK goes to the FAO or indices pair, whose option-chain
                                    // helper also receives the original message; any other key
                                    // goes to the equity pair.
                                    if (m_objOPRCHashTable.ContainsKey(strKeys) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1) 
                                        {
                                        if (strKey.Contains("FUTIDX") || strKey.Contains("FUTSTK"))
                                            {
                                            UpdateFAOOrIndicseOPRCExcelData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag);
                                            UpdateFAOOrIndicseOPRCExcelDataOptionChain(objMarketWatchDataInfo, strKeys, f_nOnlineFlag,f_objGeneralMessage);
                                            }
                                        else
                                            {
                                            UpdateEqOPRCExcelData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag);
                                            UpdateEqOPRCExcelDataOptionChain(objMarketWatchDataInfo, strKeys, f_nOnlineFlag);
                                            }
                                        }

                                    // After the OPRC helpers, the OI cached under the raw key
                                    // replaces m_nOpenInterest. UpdateExcelData can therefore see
                                    // a different value from the one the minute and OPRC helpers
                                    // saw. Example: with 500 cached under the label key and 480
                                    // under the raw key, the minute helper gets 500 and
                                    // UpdateExcelData gets 480. This can happen because several
                                    // raw keys can map to one label key.
                                    if (m_objExcelOpenInterestHash.ContainsKey(strKey))
                                        {
                                        objMarketWatchDataInfo.m_nOpenInterest = Convert.ToInt64(m_objExcelOpenInterestHash[strKey]);  // OPEN INTEREST
                                        }

                                    // The request table is checked with the label key, but
                                    // UpdateExcelData receives the raw key.
                                    if (m_objExcelRequestCollection.ContainsKey(strKeys))
                                        {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }
                                    break;
                                    }
                                // OI messages attach OI history to the record and then update
                                // three caches. Unlike the touchline case, they call neither
                                // UpdateExcelMinuteData nor the price OPRC helpers.
                                case CNSEFAOMsgCode.OI:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    // The cast expects CTickerPlantNSEFAOOpenInterestInfo. Its key
                                    // inputs mirror those of the touchline class, so the same
                                    // CreateKey serves both.
                                    var objNSEFAOOpenInterestInfo = (TickerPlant_NSE.CTickerPlantNSEFAOOpenInterestInfo)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_NSE.CNSEFAOTouchlineDetail.CreateKey(objNSEFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId, objNSEFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, objNSEFAOOpenInterestInfo.m_nFTCode, objNSEFAOOpenInterestInfo.m_btInstrument, objNSEFAOOpenInterestInfo.m_nExpiryDate, objNSEFAOOpenInterestInfo.m_nStrikePrice, objNSEFAOOpenInterestInfo.m_btOptionType, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objNSEFAOOpenInterestInfo);
                                    objMarketWatchDataInfo.m_nContractType = nContType;
                                    // Every open-interest branch in this method sets m_nMsgType to
                                    // 1 after CopyFrom, while touchline branches leave it as
                                    // CopyFrom set it.
                                    objMarketWatchDataInfo.m_nMsgType = 1;
                                    // Previous, last-30-minute and last-hour OI come from
                                    // m_objNSEDataInfo. They are looked up by code, instrument,
                                    // expiry, strike and option type: the same fields the key was
                                    // built from, minus the two header values.
                                    objMarketWatchDataInfo.m_nPreviousOpenInterest = m_objNSEDataInfo.GetPreviousInterest(objNSEFAOOpenInterestInfo.m_nFTCode,
                                                                                  objNSEFAOOpenInterestInfo.m_btInstrument, objNSEFAOOpenInterestInfo.m_nExpiryDate,
                                                                                  objNSEFAOOpenInterestInfo.m_nStrikePrice, objNSEFAOOpenInterestInfo.m_btOptionType); // m_objPreviousOI

                                    objMarketWatchDataInfo.m_nLast30MinOI = m_objNSEDataInfo.GetLast30MinInterest(objNSEFAOOpenInterestInfo.m_nFTCode,
                                                                                  objNSEFAOOpenInterestInfo.m_btInstrument, objNSEFAOOpenInterestInfo.m_nExpiryDate,
                                                                                  objNSEFAOOpenInterestInfo.m_nStrikePrice, objNSEFAOOpenInterestInfo.m_btOptionType); // m_objLast30Min

                                    objMarketWatchDataInfo.m_nLastOneHourOI = m_objNSEDataInfo.GetLast1HrInterest(objNSEFAOOpenInterestInfo.m_nFTCode,
                                                                                  objNSEFAOOpenInterestInfo.m_btInstrument, objNSEFAOOpenInterestInfo.m_nExpiryDate,
                                                                                  objNSEFAOOpenInterestInfo.m_nStrikePrice, objNSEFAOOpenInterestInfo.m_btOptionType); // m_objLastOneHour



                                    // Field 4 is swapped exactly as in the touchline case, which
                                    // keeps the label keys of the two cases identical for a given
                                    // contract and contract type.
                                    String[] arFieldsArray = strKey.Split(new Char[] { '|' });
                                    String strToActualField = arFieldsArray[4];
                                    String strKeys = strKey;

                                    if (nContType == 1)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N1");
                                        }
                                    else if (nContType == 2)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N2");
                                        }
                                    else if (nContType == 3)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N3");
                                        }

                            // The tick OI table is written only for online messages (flag 1) whose
                            // label key is in the minute table. Writing by key keeps one entry per
                            // label key, so when several contracts map to one label, the last OI
                            // message wins.
                            if (m_objDailyMinuteHashTable.ContainsKey(strKeys) && f_nOnlineFlag == 1)
                                {
                                if (m_objTickDataOpenInterestHashTable.ContainsKey(strKeys))
                                {
                                    m_objTickDataOpenInterestHashTable[strKeys] = objMarketWatchDataInfo.m_nOpenInterest;
                                }
                                else
                                {
                                    m_objTickDataOpenInterestHashTable.Add(strKeys, objMarketWatchDataInfo.m_nOpenInterest);
                                }
                                }

                            // m_objExcelOIPictureHash is written for every OI message under the
                            // label key, whatever the online flag. The FUTSTK and FUTIVX touchline
                            // cases read it back before their minute and OPRC updates.
                            if (m_objExcelOIPictureHash.ContainsKey(strKeys))
                                {
                                m_objExcelOIPictureHash[strKeys] = objMarketWatchDataInfo.m_nOpenInterest;
                                }
                            else
                                {
                                m_objExcelOIPictureHash.Add(strKeys, objMarketWatchDataInfo.m_nOpenInterest); 
                                }

                                    // OI goes to UpdateExcelOpenInterest, not UpdateExcelData. The
                                    // check uses the label key while the helper gets the raw one.
                                    // It runs before m_objExcelOpenInterestHash is refreshed, so
                                    // during this call that hash still holds the previous OI for
                                    // the raw key.
                                    if (m_objExcelRequestCollection.ContainsKey(strKeys))
                                        {
                                        UpdateExcelOpenInterest(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }

                                    // Cache keyed by the raw key. The NSE touchline cases read it
                                    // just before UpdateExcelData, so the latest OI shows on the
                                    // next touchline for the same contract.
                                    if (!m_objExcelOpenInterestHash.ContainsKey(strKey))
                                        {
                                        m_objExcelOpenInterestHash.Add(strKey, objMarketWatchDataInfo.m_nOpenInterest);
                                        }
                                    else
                                        {
                                        m_objExcelOpenInterestHash[strKey] = objMarketWatchDataInfo.m_nOpenInterest;
                                        }

                                    // This test uses the raw key, while the touchline case tests
                                    // m_objOPRCHashTable with the label key. The option-chain OI
                                    // helper therefore runs only when the raw key itself is in the
                                    // table, yet it receives the label key. No monitor check
                                    // applies here.
                                    if (m_objOPRCHashTable.Contains(strKey))
                                        {
                                        UpdateFAOOrIndicseOPRCExcelDataOptionChainOpenInterest(objMarketWatchDataInfo, strKeys, f_nOnlineFlag,f_objGeneralMessage);
                                        }

                                    break;
                                    }
                                default:
                                    break;
                                }
                            break;

                        #endregion
                        // FUTIVX handles only spread market pictures. The key builder takes both
                        // legs' code, instrument, expiry, strike and option type, and field 4 of
                        // the result is swapped exactly as in the FUTSTK touchline case.
                        case CInstrument.FUTIVX:
                            switch(nMsgCode)
                                {
                                case CNSEFAOMsgCode.MARKET_PICTURE_SPREAD:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    // The cast expects CTickerPlantNSEFAOSpreadTouchline, the
                                    // class carrying the two sets of leg fields passed below.
                                    var objNSEFAOSpreadTouchline = (TickerPlant_NSE.CTickerPlantNSEFAOSpreadTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_NSE.CNSEFAOSpreadTouchlineDetail.CreateKey(objNSEFAOSpreadTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objNSEFAOSpreadTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objNSEFAOSpreadTouchline.m_nFTCode1, objNSEFAOSpreadTouchline.m_btInstrument1, objNSEFAOSpreadTouchline.m_nExpiryDate1, objNSEFAOSpreadTouchline.m_nStrikePrice1, objNSEFAOSpreadTouchline.m_btOptionType1, objNSEFAOSpreadTouchline.m_nFTCode2, objNSEFAOSpreadTouchline.m_btInstrument2, objNSEFAOSpreadTouchline.m_nExpiryDate2, objNSEFAOSpreadTouchline.m_nStrikePrice2, objNSEFAOSpreadTouchline.m_btOptionType2, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objNSEFAOSpreadTouchline);
                                    objMarketWatchDataInfo.m_nContractType = nContType;

                                    // Field 4 of the spread key is swapped. Example: key
                                    // A|B|C|D|E|F|G with nContType 1 gives strToActualField E and
                                    // strKeys A|B|C|D|N1|F|G.
                                    String[] arFieldsArray = strKey.Split(new Char[] { '|' });
                                    String strToActualField = arFieldsArray[4];
                                    String strKeys = strKey;

                                    if (nContType == 1)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N1");
                                        }
                                    else if (nContType == 2)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N2");
                                        }
                                    else if (nContType == 3)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N3");
                                        }

                                    // A snapshot is read from m_objExcelOIPictureHash under the
                                    // label key before the minute and OPRC helpers, in the same
                                    // order as the FUTSTK touchline.
                                    if (m_objExcelOIPictureHash.ContainsKey(strKeys))
                                        {
                                            objMarketWatchDataInfo.m_nOpenInterest = Convert.ToInt64(m_objExcelOIPictureHash[strKeys]);  // OPEN INTEREST
                                        }

                                    // Minute update requires the label key in the minute table and
                                    // the monitor to return 1 for the raw spread key.
                                    if (m_objDailyMinuteHashTable.ContainsKey(strKeys) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                            UpdateExcelMinuteData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag); // for minute
                                        }

                                    // The same text test as FUTSTK picks the helper pair: a raw
                                    // key containing FUTIDX or FUTSTK goes to the FAO or indices
                                    // pair, anything else to the equity pair. Both pairs include
                                    // an option-chain call.
                                    if (m_objOPRCHashTable.ContainsKey(strKeys) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        if (strKey.Contains("FUTIDX") || strKey.Contains("FUTSTK"))
                                            {
                                            UpdateFAOOrIndicseOPRCExcelData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag);
                                            UpdateFAOOrIndicseOPRCExcelDataOptionChain(objMarketWatchDataInfo, strKeys, f_nOnlineFlag,f_objGeneralMessage);
                                            }
                                        else
                                            {
                                            UpdateEqOPRCExcelData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag);
                                            UpdateEqOPRCExcelDataOptionChain(objMarketWatchDataInfo, strKeys, f_nOnlineFlag);
                                            }
                                        }

                                    // The OI cached under the raw key, if any, overrides the
                                    // snapshot just before UpdateExcelData, so the two helpers may
                                    // see different OI values.
                                    if (m_objExcelOpenInterestHash.ContainsKey(strKey))
                                        {
                                        objMarketWatchDataInfo.m_nOpenInterest = Convert.ToInt64(m_objExcelOpenInterestHash[strKey]);  // OPEN INTEREST
                                        }


                                    // The request table is checked with the label key;
                                    // UpdateExcelData receives the raw key.
                                    if (m_objExcelRequestCollection.ContainsKey(strKeys))
                                        {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }
                                    break;
                                    }
                                default:
                                    break;
                                }
                               break;
                        #region STO WDM
                        // STO touchlines skip every check. UpdateExcelData runs for each message
                        // whose key builds, with no minute, OPRC or request-table test and no
                        // monitor confirmation.
                        case CInstrument.STO:
                            switch (nMsgCode)
                                {
                                case CNSEWDMMsgCode.TOUCHLINE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objNSEWDMTouchline = (TickerPlant_NSE.CTickerPlantNSEWDMTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    // The key comes from the header values, the code and the
                                    // symbol bytes; failure returns -1 without logging.
                                    if (-1 == TickerPlant_NSE.CNSEWDMTouchlineDetail.CreateKey(objNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objNSEWDMTouchline.m_nFTCode, objNSEWDMTouchline.m_btSymbol, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objNSEWDMTouchline);
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }
                                default:
                                    break;
                                }
                            break;
                        #endregion

                        #region NSE CORPORATE BOND
                        // Corporate bond touchlines are keyed by code and symbol bytes and, like
                        // STO, go straight to UpdateExcelData with no table or monitor checks.
                        case CInstrument.CORPORATE_BOND:
                            switch (nMsgCode)
                                {
                                case CNSECorporateBondMsgCode.TOUCHLINE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objNSECORPBONDTouchline = (TickerPlant_NSE.CTickerPlantNSECORPBONDTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_NSE.CNSECORPBONDTouchlineDetail.CreateKey(objNSECORPBONDTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objNSECORPBONDTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objNSECORPBONDTouchline.m_nFTCode, objNSECORPBONDTouchline.m_btFIMSymbol, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objNSECORPBONDTouchline);
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }
                                default:
                                    break;
                                }
                            break;
                        #endregion

                        #region NSE DEBT MARKET DEBT
                        // Debt touchlines add instrument and maturity date to the key inputs, then
                        // go to UpdateExcelData unconditionally.
                        case CInstrument.DEBT:
                            switch (nMsgCode)
                                {
                                case CNSEDebtMsgCode.TOUCHLINE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objNSEDEBTTouchline = (TickerPlant_NSE.CTickerPlantNSEDEBTTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_NSE.CNSEDEBTTouchlineDetail.CreateKey(objNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objNSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objNSEDEBTTouchline.m_nFTCode, objNSEDEBTTouchline.m_btInstrument, objNSEDEBTTouchline.m_btSymbol, objNSEDEBTTouchline.m_nMaturityDate, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objNSEDEBTTouchline);
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }
                                default:
                                    break;
                                }
                            break;
                        #endregion

                        default:
                            break;
                        }
                    break;
                #endregion

                #region MCX
                // MCX FUTIDX handles touchline and INDICES messages; FUTCOM handles a touchline
                // keyed by the Spot builder, plus INDICES. Only the FUTIDX touchline substitutes a
                // contract label.
                case CExchSegment.MCX:
                    switch (nInstrumentType)
                        {
                        #region FUT
                        case CInstrument.FUTIDX:                // All FAO
                            switch (nMsgCode)
                                {
                                case CMCX.MCXMsgCode.TOUCHLINE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objMCXFAOTouchline = (TickerPlant_MCX.CTickerPlantMCXTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    // The key inputs are the code, the underlying identifier,
                                    // contract expiry, strike and option type.
                                    if (-1 == TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(objMCXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objMCXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objMCXFAOTouchline.m_nFTCode, objMCXFAOTouchline.m_nIdentifierOfTheUnderlying, objMCXFAOTouchline.m_nMCXContractExpiry, objMCXFAOTouchline.m_nMCXStrikePrice, objMCXFAOTouchline.m_btMCXOptionType, ref strKey))
                                        { return (-1); }

                                    // Field 4 is swapped for the label. Example: key M|N|O|P|Q|R
                                    // with nContType 2 gives strToActualField Q and strKeys
                                    // M|N|O|P|N2|R. The key must have at least five fields.
                                    String[] arFieldsArray = strKey.Split(new Char[] { '|' });
                                    String strToActualField = arFieldsArray[4];
                                    String strKeys = strKey;

                                    if (nContType == 1)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N1");
                                        }
                                    else if (nContType == 2)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N2");
                                        }
                                    else if (nContType == 3)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N3");
                                        }
                                    // CopyFrom runs after the substitution here, but the order
                                    // does not matter because substitution only changes strKeys.
                                    objMarketWatchDataInfo.CopyFrom(objMCXFAOTouchline);
                                    objMarketWatchDataInfo.m_nContractType = nContType;
                                    // Minute update uses the label key; confirmation uses the raw
                                    // key.
                                    if (m_objDailyMinuteHashTable.ContainsKey(strKeys) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                                UpdateExcelMinuteData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag); // for minute 
                                        }

                                    // When the label key is in m_objOPRCHashTable and the raw key
                                    // is confirmed, a raw key containing XX goes to the FAO or
                                    // indices OPRC helper and any other to the equity one. This
                                    // branch makes no option-chain call.
                                    if (m_objOPRCHashTable.ContainsKey(strKeys) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1) 
                                        {
                                        if (strKey.Contains("XX"))
                                            {
                                            UpdateFAOOrIndicseOPRCExcelData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag);
                                            }
                                        else
                                            {
                                            UpdateEqOPRCExcelData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag);
                                            }
                                        }

                                    // A second, independent check against m_objOPRCEQHashTable
                                    // uses the same XX rule. A label key present in both OPRC
                                    // tables therefore gets the chosen helper called twice for one
                                    // tick.
                                    if (m_objOPRCEQHashTable.Contains(strKeys) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        if (strKey.Contains("XX"))
                                            {
                                            UpdateFAOOrIndicseOPRCExcelData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag);
                                            }
                                        else
                                            {
                                            UpdateEqOPRCExcelData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag);
                                            }
                                        }

                                    // The request check uses the label key; UpdateExcelData gets
                                    // the raw key.
                                    if (m_objExcelRequestCollection.ContainsKey(strKeys))
                                        {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }
                                    break;
                                    }
                                // MCX index messages are keyed by header values and code only and
                                // go to UpdateExcelData with no checks.
                                case CMCX.MCXMsgCode.INDICES:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objMCXIndex = (TickerPlant_MCX.CTickerPlantMCXIndex)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_MCX.CMCXIndexInfo.CreateKey(objMCXIndex.m_objTickerPlantMsgHeader.m_nSegmentId, objMCXIndex.m_objTickerPlantMsgHeader.m_nInstrumentType, objMCXIndex.m_nFTCode, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objMCXIndex);
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }

                                default:
                                    break;

                                } // end of switch over msgcode
                            break;
                        #endregion
                        #region FUTCOM
                        // FUTCOM also handles INDICES, with the same body as under FUTIDX.
                        case CInstrument.FUTCOM:
                            switch (nMsgCode)
                                {
                                case CMCX.MCXMsgCode.TOUCHLINE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objMCXFAOTouchline = (TickerPlant_MCX.CTickerPlantMCXTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    // The Spot builder takes the code and m_nInstrumentIdentifier,
                                    // in place of the expiry and strike fields used by the FUTIDX
                                    // builder, and no field is swapped afterwards.
                                    if (-1 == TickerPlant_MCX.CMCXSpotTouchlineDetail.CreateKey(objMCXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objMCXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objMCXFAOTouchline.m_nFTCode, objMCXFAOTouchline.m_nInstrumentIdentifier, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objMCXFAOTouchline);
                                    // Both the minute check and the request check use the raw key.
                                    if (m_objDailyMinuteHashTable.ContainsKey(strKey) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        UpdateExcelMinuteData(objMarketWatchDataInfo, strKey, f_nOnlineFlag); // for Minute
                                        }

                                    if (m_objExcelRequestCollection.ContainsKey(strKey))
                                        {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }
                                    break;
                                    }
                                case CMCX.MCXMsgCode.INDICES:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objMCXIndex = (TickerPlant_MCX.CTickerPlantMCXIndex)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_MCX.CMCXIndexInfo.CreateKey(objMCXIndex.m_objTickerPlantMsgHeader.m_nSegmentId, objMCXIndex.m_objTickerPlantMsgHeader.m_nInstrumentType, objMCXIndex.m_nFTCode, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objMCXIndex);
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }
                                default:
                                    break;
                                } // end of switch over msgcode
                            break;
                        #endregion


                        default:
                            break;
                        } // end of inner switch
                    break;
                #endregion

                #region COMEX
                // COMEX keys are treated as paths. A label key is formed by keeping the key up to
                // its last backslash and appending N1, N2 or N3, instead of splitting on '|'.
                case CExchSegment.COMEX:
                    switch (nInstrumentType)
                        {
                        #region FUT
                        case CInstrument.FUTIDX:
                            switch (nMsgCode)
                                {

                                case CCOMEX.COMEXMsgCode.TOUCHLINE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objCOMEXFAOTouchline = (TickerPlant_COMEX.CTickerPlantCOMEXTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    // The key comes from the header values, the code and the
                                    // exchange symbol bytes.
                                    if (-1 == TickerPlant_COMEX.CCOMEXFAOTouchlineDetail.CreateKey(objCOMEXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objCOMEXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objCOMEXFAOTouchline.m_nFTCode, objCOMEXFAOTouchline.m_btExchangeSymbol, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objCOMEXFAOTouchline);
                                    objMarketWatchDataInfo.m_nContractType = nContType;
                                    // The sorted expiry list is looked up by raw key and cast to
                                    // SortedList. When nContType is 1, 2 or 3, GetKey is called on
                                    // it below, so the entry must then exist and be a SortedList;
                                    // a value of another type fails at the cast.
                                    var expiryDateSortedList = (SortedList)m_objHashForExpiryDatesExcel[strKey];
                                    string strOneOrTwo = strKey;
                                    // path keeps everything up to and including the last
                                    // backslash. Example: key X\Y\Z with nContType 2 gives path
                                    // X\Y\ and strOneOrTwo X\Y\N2. A key with no backslash makes
                                    // LastIndexOf return -1, so path is empty and strOneOrTwo is
                                    // just N2.
                                    String path = strKey.Substring(0, strKey.LastIndexOf("\\") + 1);
                                    if (nContType == 1)
                                        {
                                        // GetKey throws ArgumentOutOfRangeException when the index
                                        // is not below the list's count. Contract type 1 therefore
                                        // needs at least one expiry entry, 2 at least two and 3 at
                                        // least three.
                                        expiryDateSortedList.GetKey(0).ToString();
                                        strOneOrTwo = path + "N1";
                                        }
                                    else if (nContType == 2)
                                        {
                                        expiryDateSortedList.GetKey(1).ToString();
                                        strOneOrTwo = path + "N2";
                                        }
                                    else if (nContType == 3)
                                        {
                                        expiryDateSortedList.GetKey(2).ToString();
                                        strOneOrTwo = path + "N3";
                                        }
                                    // The minute update is keyed by the path-style label key;
                                    // confirmation still uses the raw key.
                                    if (m_objDailyMinuteHashTable.ContainsKey(strOneOrTwo) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        UpdateExcelMinuteData(objMarketWatchDataInfo, strOneOrTwo, f_nOnlineFlag);
                                        }

                                    // The request check uses the label key, while UpdateExcelData
                                    // gets the raw key.
                                    if (m_objExcelRequestCollection.ContainsKey(strOneOrTwo))
                                        {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }
                                    break;
                                    }
                                default:
                                    break;
                                } // end of switch over msgcode
                            break;
                        #endregion
                        default:
                            break;
                        }

                        break;
                #endregion
                #region NCDEX
                // NCDEX FUTIDX handles touchline, INDICES and OI; FUTCOM handles a spot touchline
                // and INDICES. Touchline and OI use the same FAO builder with nine inputs,
                // including market type and symbol, so their raw keys and label keys line up.
                case CExchSegment.NCDEX:
                    switch (nInstrumentType)
                        {
                        #region FUT
                        case CInstrument.FUTIDX:             // All FAO
                            switch (nMsgCode)
                                {
                                case CNCDEXMsgCode.TOUCHLINE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objNCDEXFAOTouchline = (TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    // Nine key inputs: the header values, code, instrument,
                                    // expiry, strike, option type, market type and symbol.
                                    if (-1 == TickerPlant_NCDEX.CNCDEXFAOTouchlineDetail.CreateKey(objNCDEXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objNCDEXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objNCDEXFAOTouchline.m_nFTCode, objNCDEXFAOTouchline.m_btInstrument, objNCDEXFAOTouchline.m_nExpiryDate, objNCDEXFAOTouchline.m_nStrikePrice, objNCDEXFAOTouchline.m_btOptionType,objNCDEXFAOTouchline.m_btMarketType,objNCDEXFAOTouchline.m_btSymbol, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objNCDEXFAOTouchline);
                                    objMarketWatchDataInfo.m_nContractType = nContType;

                                    // Field 4 is swapped. Example: key A|B|C|D|E|F|G|H with
                                    // nContType 3 gives strKeys A|B|C|D|N3|F|G|H.
                                    String[] arFieldsArray = strKey.Split(new Char[] { '|' });
                                    String strToActualField = arFieldsArray[4];
                                    String strKeys = strKey;

                                    if (nContType == 1)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N1");
                                        }
                                    else if (nContType == 2)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N2");
                                        }
                                    else if (nContType == 3)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N3");
                                        }


                                    // Minute update with the label key and monitor confirmation of
                                    // the raw key.
                                    if (m_objDailyMinuteHashTable.ContainsKey(strKeys) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                            UpdateExcelMinuteData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag); // for minute 
                                        }

                                    // When the label key is in m_objOPRCHashTable and confirmed, a
                                    // raw key containing XX goes to the FAO or indices helper and
                                    // any other key to the equity helper.
                                    if (m_objOPRCHashTable.ContainsKey(strKeys) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        if (strKey.Contains("XX"))
                                            {
                                            UpdateFAOOrIndicseOPRCExcelData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag);
                                            }
                                        else
                                            {
                                            UpdateEqOPRCExcelData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag);
                                            }
                                        }

                                    // An independent second test against m_objOPRCEQHashTable
                                    // applies the same XX rule, so a key in both tables triggers
                                    // the chosen helper twice.
                                    if (m_objOPRCEQHashTable.Contains(strKeys) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        if (strKey.Contains("XX"))
                                            {
                                            UpdateFAOOrIndicseOPRCExcelData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag);
                                            }
                                        else
                                            {
                                            UpdateEqOPRCExcelData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag);
                                            }
                                        }

                                    // OI cached under the raw key by the NCDEX OI case is applied
                                    // only just before UpdateExcelData. There is no label-key
                                    // snapshot as in NSE, so the minute and OPRC helpers see the
                                    // OI that CopyFrom copied.
                                    if (m_objExcelOpenInterestHash.ContainsKey(strKey))
                                        {
                                        objMarketWatchDataInfo.m_nOpenInterest = Convert.ToInt64(m_objExcelOpenInterestHash[strKey]);  // OPEN INTEREST
                                        }

                                    if (m_objExcelRequestCollection.ContainsKey(strKeys))
                                        {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }

                                        break;
                                    }

                                // NCDEX index messages are keyed by code only and go to
                                // UpdateExcelData unconditionally.
                                case CNCDEXMsgCode.INDICES:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objNCDEXIndex = (TickerPlant_NCDEX.CTickerPlantNCDEXIndex)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_NCDEX.CNCDEXIndexInfo.CreateKey(objNCDEXIndex.m_objTickerPlantMsgHeader.m_nSegmentId, objNCDEXIndex.m_objTickerPlantMsgHeader.m_nInstrumentType, objNCDEXIndex.m_nFTCode, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objNCDEXIndex);
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }
                                // NCDEX OI takes only previous OI from m_objNCDEXDataInfo, with no
                                // 30-minute or hourly values. Its lookup passes the header segment
                                // and instrument type along with the key fields.
                                case CNCDEXMsgCode.OI:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objNCDEXOpenInterest = (TickerPlant_NCDEX.CTickerPlantNCDEXOpenInterest)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_NCDEX.CNCDEXFAOTouchlineDetail.CreateKey(objNCDEXOpenInterest.m_objTickerPlantMsgHeader.m_nSegmentId, objNCDEXOpenInterest.m_objTickerPlantMsgHeader.m_nInstrumentType, objNCDEXOpenInterest.m_nFTCode, objNCDEXOpenInterest.m_btInstrument, objNCDEXOpenInterest.m_nExpiryDate, objNCDEXOpenInterest.m_nStrikePrice, objNCDEXOpenInterest.m_btOptionType, objNCDEXOpenInterest.m_btMarketType, objNCDEXOpenInterest.m_btSymbol, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objNCDEXOpenInterest);
                                    objMarketWatchDataInfo.m_nContractType = nContType;
                                    // The previous-OI lookup receives the same nine values the key
                                    // builder got, in the same order.
                                    objMarketWatchDataInfo.m_nPreviousOpenInterest = m_objNCDEXDataInfo.GetPreviousOpenInterest(objNCDEXOpenInterest.m_objTickerPlantMsgHeader.m_nSegmentId, objNCDEXOpenInterest.m_objTickerPlantMsgHeader.m_nInstrumentType, objNCDEXOpenInterest.m_nFTCode, objNCDEXOpenInterest.m_btInstrument, objNCDEXOpenInterest.m_nExpiryDate, objNCDEXOpenInterest.m_nStrikePrice, objNCDEXOpenInterest.m_btOptionType, objNCDEXOpenInterest.m_btMarketType, objNCDEXOpenInterest.m_btSymbol); // m_objPreviousOI
                                    objMarketWatchDataInfo.m_nMsgType = 1;

                                    // Field 4 is swapped, matching the NCDEX touchline, so the
                                    // same contract yields the same label key in both cases.
                                    String[] arFieldsArray = strKey.Split(new Char[] { '|' });
                                    String strToActualField = arFieldsArray[4];
                                    String strKeys = strKey;

                                    if (nContType == 1)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N1");
                                        }
                                    else if (nContType == 2)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N2");
                                        }
                                    else if (nContType == 3)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N3");
                                        }

                                    // The tick OI table is written only when the message is online
                                    // (flag 1) and the label key is in the minute table; an
                                    // existing entry is overwritten, a missing one added.
                                    if (m_objDailyMinuteHashTable.ContainsKey(strKeys) && f_nOnlineFlag == 1)
                                        {
                                        if (m_objTickDataOpenInterestHashTable.ContainsKey(strKeys))
                                        {
                                            m_objTickDataOpenInterestHashTable[strKeys] = objMarketWatchDataInfo.m_nOpenInterest;
                                        }
                                        else
                                        {
                                            m_objTickDataOpenInterestHashTable.Add(strKeys, objMarketWatchDataInfo.m_nOpenInterest);
                                        }
                                        }

                                    // The raw-key cache is updated before UpdateExcelOpenInterest
                                    // runs, the reverse of the NSE OI order, so the hash already
                                    // holds the new value during that call. NCDEX OI does not
                                    // write m_objExcelOIPictureHash.
                                    if (!m_objExcelOpenInterestHash.ContainsKey(strKey))
                                        {
                                        m_objExcelOpenInterestHash.Add(strKey, objMarketWatchDataInfo.m_nOpenInterest);
                                        }
                                    else
                                        {
                                        m_objExcelOpenInterestHash[strKey] = objMarketWatchDataInfo.m_nOpenInterest;
                                        }

                                    // The request check uses the label key;
                                    // UpdateExcelOpenInterest receives the raw key.
                                    if (m_objExcelRequestCollection.ContainsKey(strKeys))
                                        {
                                        UpdateExcelOpenInterest(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }

                                    break;
                                    }
                                default:
                                    break;
                                } // end of switch over msgcode
                            break;
                        #endregion
                        #region FUTCOM
                        // FUTCOM touchlines use the Spot class and builder, keyed by code and
                        // symbol, and go to UpdateExcelData without any checks.
                        case CInstrument.FUTCOM:
                            switch (nMsgCode)
                                {
                                case CNCDEXMsgCode.TOUCHLINE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objNCDEXSpotTouchline = (TickerPlant_NCDEX.CTickerPlantNCDEXSpotTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_NCDEX.CNCDEXSpotTouchlineDetail.CreateKey(objNCDEXSpotTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objNCDEXSpotTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objNCDEXSpotTouchline.m_nFTCode, objNCDEXSpotTouchline.m_btSymbol, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objNCDEXSpotTouchline);
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }

                                // Same unconditional index handling as under FUTIDX.
                                case CNCDEXMsgCode.INDICES:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objNCDEXIndex = (TickerPlant_NCDEX.CTickerPlantNCDEXIndex)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_NCDEX.CNCDEXIndexInfo.CreateKey(objNCDEXIndex.m_objTickerPlantMsgHeader.m_nSegmentId, objNCDEXIndex.m_objTickerPlantMsgHeader.m_nInstrumentType, objNCDEXIndex.m_nFTCode, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objNCDEXIndex);
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }
                                default:
                                    break;
                                } // end of switch over msgcode
                            break;
                        #endregion
                        default:
                            break;
                        }

                    break;

                #endregion

                #region LME
                // LME handles metal, plastic and steel touchlines. All three cast to
                // CTickerPlantLMETouchline but use different key builders, and only metal checks
                // the minute and request tables and fills in a missing symbol.
                case CExchSegment.LME:
                    switch (nInstrumentType)
                        {

                        #region MET
                        case CInstrument.MET:
                            switch (nMsgCode)
                                {
                                case CLME.LMEMsgCode.METAL_TOUCHLINE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objLMETouchline = (TickerPlant_LME.CTickerPlantLMETouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_LME.CLMEMetalTouchlineDetail.CreateKey(objLMETouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objLMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objLMETouchline.m_nFTCode, objLMETouchline.m_btExchangeSymbol, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objLMETouchline);

                                    // When the symbol bytes trim to nothing after trailing nulls
                                    // are removed, the detail bytes are copied over them.
                                    // BlockCopy copies m_btSymbolDetailInfo.Length bytes, so
                                    // m_btSymbolInfo must be at least that long or
                                    // ArgumentException is thrown.
                                    if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objMarketWatchDataInfo.m_btSymbolInfo) == "")
                                    {
                                        Buffer.BlockCopy(objMarketWatchDataInfo.m_btSymbolDetailInfo, 0, objMarketWatchDataInfo.m_btSymbolInfo, 0, objMarketWatchDataInfo.m_btSymbolDetailInfo.Length);
                                    }

                                    // The patched symbol is in place before the minute and request
                                    // helpers run, so both see it.
                                    if (m_objDailyMinuteHashTable.ContainsKey(strKey) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        UpdateExcelMinuteData(objMarketWatchDataInfo, strKey, f_nOnlineFlag);
                                        }
                                    if (m_objExcelRequestCollection.ContainsKey(strKey))
                                        {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }

                                    break;
                                    }
                                default:
                                    break;
                                }
                            break;
                        #endregion
                        #region PLS
                        // Plastic touchlines skip the symbol patch and all table checks and go
                        // straight to UpdateExcelData.
                        case CInstrument.PLS:
                            switch (nMsgCode)
                                {
                                case CLME.LMEMsgCode.PLASTIC_TOUCHLINE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objLMETouchline = (TickerPlant_LME.CTickerPlantLMETouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_LME.CLMEPlasticTouchlineDetail.CreateKey(objLMETouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objLMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objLMETouchline.m_nFTCode, objLMETouchline.m_btExchangeSymbol, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objLMETouchline);
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }
                                default:
                                    break;
                                }
                            break;
                        #endregion
                        #region STI
                        // Steel touchlines take the same unconditional path as plastic, with the
                        // steel key builder.
                        case CInstrument.STI:
                            switch (nMsgCode)
                                {
                                case CLME.LMEMsgCode.STEEL_TOUCHLINE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objLMETouchline = (TickerPlant_LME.CTickerPlantLMETouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_LME.CLMESteelTouchlineDetail.CreateKey(objLMETouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objLMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objLMETouchline.m_nFTCode, objLMETouchline.m_btExchangeSymbol, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objLMETouchline);
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }
                                default:
                                    break;
                                }
                            break;
                        #endregion

                        default:
                            break;
                        }
                    break;
                #endregion

            #region MCXSX SEC DEFINITION
            // This segment handles FUTCUR, IRD, EQ, DERV and DEBT. Each has one touchline code
            // except EQ, which also takes index messages. FUTCUR and DERV substitute field 5 of
            // the key.
            case CExchSegment.MCXSX_SEC:
                {
                switch (nInstrumentType)
                    {
                    case CInstrument.FUTCUR:
                        {
                        switch (nMsgCode)                                                                 
                            {
                            case CMCXSE_Terminal.CMCXSETerminalMsgCode.TERMINAL_CURRENCY_FUT_TOUCHLINE:
                                {
                                objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                var objMCXFAOTouchline = (TickerPlant_MCX_SE.CTickerPlantMCXSETouchline)f_objGeneralMessage;
                                var strKey = "";
                                // In this builder the option type comes before expiry and strike,
                                // unlike the NSE F&O builder.
                                if (-1 == TickerPlant_MCX_SE.CMCXSEFAOTouchlineDetail.CreateKey(objMCXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objMCXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objMCXFAOTouchline.m_nFTCode, objMCXFAOTouchline.m_nIdentifierOfTheUnderlying, objMCXFAOTouchline.m_btMCXSEOptionType, objMCXFAOTouchline.m_nMCXSEContractExpiry, objMCXFAOTouchline.m_nMCXSEStrikePrice, ref strKey))
                                    { return (-1); }

                                    // Field 5 is swapped. Example: key A|B|C|D|E|F|G with
                                    // nContType 1 gives strToActualField F and strKeys
                                    // A|B|C|D|E|N1|G.
                                    String[] arFieldsArray = strKey.Split(new Char[] { '|' });
                                    String strToActualField = arFieldsArray[5];
                                    String strKeys = strKey;

                                    if (nContType == 1)
                                        {
                                        strKeys = strKey.Replace(strToActualField, "N1");
                                        }
                                    else if (nContType == 2)
                                        {
                                        strKeys = strKey.Replace(strToActualField, "N2");
                                        }
                                    else if (nContType == 3)
                                        {
                                        strKeys = strKey.Replace(strToActualField, "N3");
                                        }

                                    objMarketWatchDataInfo.CopyFrom(objMCXFAOTouchline);
                                    objMarketWatchDataInfo.m_nContractType = nContType;

                                    // Minute update with the label key, confirmation with the raw
                                    // key.
                                    if (m_objDailyMinuteHashTable.ContainsKey(strKeys) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        UpdateExcelMinuteData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag); // for minute 
                                        }

                                    // There is no text test here: a label key in
                                    // m_objOPRCHashTable with a confirmed raw key always goes to
                                    // the FAO or indices helper, with no option-chain call.
                                    if (m_objOPRCHashTable.ContainsKey(strKeys) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        UpdateFAOOrIndicseOPRCExcelData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag);
                                        }

                                    // Request check by label key; UpdateExcelData receives the raw
                                    // key.
                                    if (m_objExcelRequestCollection.ContainsKey(strKeys))
                                        {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }
                                    break;
                                    }

                            default:
                                break;

                            } // end of switch over msgcode
                        break;
                        }
                    // IRD touchlines get their contract type set but no label substitution and no
                    // checks, going straight to UpdateExcelData.
                    case CInstrument.IRD:
                        {
                        switch (nMsgCode)
                            {
                            case CMCXSE_Terminal.CMCXSETerminalMsgCode.TERMINAL_CURRENCY_IRD_TOUCHLINE:
                                {
                                objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                var objMCXSEFAOTouchline = (TickerPlant_MCX_SE.CTickerPlantMCXSEIRDTouchline)f_objGeneralMessage;
                                var strKey = "";
                                // The IRD builder takes the same seven inputs, in the same order,
                                // as the FUTCUR builder.
                                if (-1 == TickerPlant_MCX_SE.CMCXSEIRDTouchlineDetail.CreateKey(objMCXSEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objMCXSEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objMCXSEFAOTouchline.m_nFTCode, objMCXSEFAOTouchline.m_nIdentifierOfTheUnderlying, objMCXSEFAOTouchline.m_btMCXSEOptionType, objMCXSEFAOTouchline.m_nMCXSEContractExpiry, objMCXSEFAOTouchline.m_nMCXSEStrikePrice, ref strKey))
                                    {
                                    return (-1);
                                    }

                                objMarketWatchDataInfo.CopyFrom(objMCXSEFAOTouchline);
                                objMarketWatchDataInfo.m_nContractType = nContType;

                                UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);

                                break;
                                }

                            default:
                                break;

                            } // end of switch over msgcode
                        break;
                        }
                    // EQ handles touchlines and index messages. Touchlines follow the minute, OPRC
                    // equity, request order with the raw key throughout.
                    case CInstrument.EQ:
                        {
                        switch (nMsgCode)
                            {
                            case CMCXSE_Terminal.CMCXSETerminalMsgCode.TERMINAL_EQUITY_EQ_TOUCHLINE:
                                {
                                objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                var objMCXSEEQTouchline = (TickerPlant_MCX_SE.CTickerPlantMCXSEEQTouchline)f_objGeneralMessage;
                                var strKey = "";
                                // The equity key is built from the code, series and m_nMarketType.
                                if (-1 == TickerPlant_MCX_SE.CMCXSEEQTouchlineDetail.CreateKey(objMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objMCXSEEQTouchline.m_nFTCode, objMCXSEEQTouchline.m_btSeries, objMCXSEEQTouchline.m_nMarketType, ref strKey))
                                    { return (-1); }
                                objMarketWatchDataInfo.CopyFrom(objMCXSEEQTouchline);

                                if (m_objDailyMinuteHashTable.ContainsKey(strKey) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                    {
                                    UpdateExcelMinuteData(objMarketWatchDataInfo, strKey, f_nOnlineFlag); // for minute 
                                    }

                                // UpdateEqOPRCExcelData runs after the minute update, when the raw
                                // key is in the OPRC equity table and confirmed.
                                if (m_objOPRCEQHashTable.ContainsKey(strKey) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                    {
                                        UpdateEqOPRCExcelData(objMarketWatchDataInfo, strKey, f_nOnlineFlag);
                                    }

                                if (m_objExcelRequestCollection.ContainsKey(strKey))
                                    {
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    }
                                break;
                                }
                            // The index key is built by the NSE equity indices builder from this
                            // message's header values and code. On failure an error entry is
                            // logged before returning -1.
                            case CMCXSE_Terminal.CMCXSETerminalMsgCode.TERMINAL_EQUITY_IDX:
                                {
                                var objMCXSEIndex = (TickerPlant_MCX_SE.CTickerPlantMCXSEIndex)f_objGeneralMessage;
                                objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                var strKey = "";
                                if (-1 == TickerPlant_NSE.CNSEEQIndicesInfo.CreateKey(objMCXSEIndex.m_objTickerPlantMsgHeader.m_nSegmentId, objMCXSEIndex.m_objTickerPlantMsgHeader.m_nInstrumentType, objMCXSEIndex.m_nFTCode, ref strKey))
                                    {
                                    CErrorLog.WriteLog("ExcelRTD", "ProcessMessage()", "CMCXSEEQIndicesInfo.CreateKey() Failed.", CErrorLog.ERROR);
                                    return (-1);
                                    }
                                

                                objMarketWatchDataInfo.CopyFrom(objMCXSEIndex);

                                // Here UpdateExcelData runs before the OPRC equity helper, the
                                // reverse of the EQ touchline order. The two checks are
                                // independent, so either can run alone.
                                if (m_objExcelRequestCollection.ContainsKey(strKey))
                                    {
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    }


                                if (m_objOPRCEQHashTable.ContainsKey(strKey) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                    {
                                        UpdateEqOPRCExcelData(objMarketWatchDataInfo, strKey, f_nOnlineFlag);
                                    }
                                break;
                                }
                            default:
                                break;
                            }
                        break;
                        }
                    // DERV touchlines keep their split and substitution locals inside an extra
                    // block; the break after that block ends the case.
                    case CInstrument.DERV:
                        {
                        switch (nMsgCode)
                            {
                            case CMCXSE_Terminal.CMCXSETerminalMsgCode.TERMINAL_EQUITY_DERV_TOUCHLINE:
                                {
                                objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                TickerPlant_MCX_SE.CTickerPlantMCXSEDERVTouchline objMCXSEDERVTouchline = (TickerPlant_MCX_SE.CTickerPlantMCXSEDERVTouchline)f_objGeneralMessage;
                                string strKey = "";
                                    {
                                    // The underlying identifier, then option type, expiry and
                                    // strike, feed the key.
                                    if (-1 == TickerPlant_MCX_SE.CMCXSEDERVTouchlineDetail.CreateKey(objMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objMCXSEDERVTouchline.m_nFTCode, objMCXSEDERVTouchline.m_nUnderlyingUniqueIdentifier, objMCXSEDERVTouchline.m_btOptionType, objMCXSEDERVTouchline.m_nExpiryDate, objMCXSEDERVTouchline.m_nStrikePrice, ref strKey))
                                        { return (-1); }

                                    // Field 5 is swapped. Example: key A|B|C|D|E|F with nContType
                                    // 3 gives strKeys A|B|C|D|E|N3.
                                    String[] arFieldsArray = strKey.Split(new Char[] { '|' });
                                    String strToActualField = arFieldsArray[5];
                                    String strKeys = strKey;

                                    if (nContType == 1)
                                        {
                                        strKeys = strKey.Replace(strToActualField, "N1");
                                        }
                                    else if (nContType == 2)
                                        {
                                        strKeys = strKey.Replace(strToActualField, "N2");
                                        }
                                    else if (nContType == 3)
                                        {
                                        strKeys = strKey.Replace(strToActualField, "N3");
                                        }
                                    objMarketWatchDataInfo.CopyFrom(objMCXSEDERVTouchline);
                                    objMarketWatchDataInfo.m_nContractType = nContType;

                                    // Minute update by label key with raw-key confirmation, first
                                    // of the three updates.
                                    if (m_objDailyMinuteHashTable.ContainsKey(strKeys) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        UpdateExcelMinuteData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag); // for minute 
                                        }

                                    // The request update runs before the OPRC update here, the
                                    // opposite order to most other FAO touchlines; each has its
                                    // own condition.
                                    if (m_objExcelRequestCollection.ContainsKey(strKeys))
                                        {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }

                                    // The OPRC update always uses the FAO or indices helper, with
                                    // no text test and no option-chain call.
                                    if (m_objOPRCHashTable.ContainsKey(strKeys) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        UpdateFAOOrIndicseOPRCExcelData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag);
                                        }
                                    }
                                break;
                                }
                            default:
                                break;
                            } // end of switch over msgcode
                        break;
                        }
                    // DEBT touchlines are keyed by code and unique instrument identifier and are
                    // checked only against the request table; no minute or OPRC update occurs.
                    case CInstrument.DEBT:
                        {
                        switch (nMsgCode)
                            {
                            case CMCXSE_Terminal.CMCXSETerminalMsgCode.TERMINAL_EQUITY_DEBT_TOUCHLINE:
                                {
                                objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                var objMCXSEDEBTTouchline = (TickerPlant_MCX_SE.CTickerPlantMCXSEDEBTTouchline)f_objGeneralMessage;
                                var strKey = "";
                                if (-1 == TickerPlant_MCX_SE.CMCXSEDEBTTouchlineInfo.CreateKey(objMCXSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objMCXSEDEBTTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objMCXSEDEBTTouchline.m_nFTCode, objMCXSEDEBTTouchline.m_nUniqueInstrumentIdentifier, ref strKey))
                                    { return (-1); }

                                objMarketWatchDataInfo.CopyFrom(objMCXSEDEBTTouchline);
    
                                if (m_objExcelRequestCollection.ContainsKey(strKey))
                                    {
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    }

                                break;
                                }
                            default:
                                break;
                            } // end of switch over msgcode
                        break;
                        }

                    default:
                        break;
                    } // end of inner switch
                break;
                }
            #endregion

                #region BSECOM
                // BSECOM FUTIDX handles market picture and open interest. Both build their keys
                // with CBSECOMMarketPictureDetail.CreateKey from the same nine fields, and field 6
                // is the one swapped.
                case CExchSegment.BSECOM:
                    switch (nInstrumentType)
                        {
                        #region FUT
                        case CInstrument.FUTIDX:                // All FAO
                            switch (nMsgCode)
                                {
                                case CBSECOM_Terminal.CBSECOMTerminalMsgCode.TERMINAL_MARKET_PICTURE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objBSECOMMarketPictureDetail = (TickerPlant_BSECOM.CTickerPlantBSECOMMarketPictureDetail)f_objGeneralMessage;
                                    var strKey = "";
                                    // Nine key inputs: the header values, code, scrip code,
                                    // instrument type, symbol, expiry, strike and option type.
                                    if (-1 == TickerPlant_BSECOM.CBSECOMMarketPictureDetail.CreateKey(objBSECOMMarketPictureDetail.m_objTickerPlantMsgHeader.m_nSegmentId, objBSECOMMarketPictureDetail.m_objTickerPlantMsgHeader.m_nInstrumentType, objBSECOMMarketPictureDetail.m_nFTCode, objBSECOMMarketPictureDetail.m_nScripCode, objBSECOMMarketPictureDetail.m_btInstrumentType, objBSECOMMarketPictureDetail.m_btSymbol, objBSECOMMarketPictureDetail.m_nExpiryDate, objBSECOMMarketPictureDetail.m_nStrikePrice, objBSECOMMarketPictureDetail.m_btOptionType, ref strKey))
                                        { return (-1); }

                                    // Field 6 is swapped, so the key needs at least seven fields.
                                    // Example: key A|B|C|D|E|F|G|H with nContType 1 gives
                                    // strToActualField G and strKeys A|B|C|D|E|F|N1|H.
                                    String[] arFieldsArray = strKey.Split(new Char[] { '|' });
                                    String strToActualField = arFieldsArray[6];
                                    String strKeys = strKey;

                                    if (nContType == 1)
                                        {
                                                strKeys = strKey.Replace(strToActualField, "N1");
                                        }
                                    else if (nContType == 2)
                                        {
                                                strKeys = strKey.Replace(strToActualField, "N2");
                                        }
                                    else if (nContType == 3)
                                        {
                                                strKeys = strKey.Replace(strToActualField, "N3");
                                        }

                                    objMarketWatchDataInfo.CopyFrom(objBSECOMMarketPictureDetail);
                                    objMarketWatchDataInfo.m_nContractType = nContType;

                                    // Minute update by label key, confirmed by raw key.
                                    if (m_objDailyMinuteHashTable.ContainsKey(strKeys) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        UpdateExcelMinuteData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag); // for minute 
                                        }

                                    // A raw key containing FUTCOM goes to the equity OPRC helper
                                    // and any other to the FAO or indices helper. The option-chain
                                    // helper is called in both cases, with the original message.
                                    if (m_objOPRCHashTable.ContainsKey(strKeys) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        if (strKey.Contains("FUTCOM"))
                                            {
                                            UpdateEqOPRCExcelData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag);
                                            }
                                        else
                                            {
                                            UpdateFAOOrIndicseOPRCExcelData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag);
                                            }
                                        UpdateFAOOrIndicseOPRCExcelDataOptionChain(objMarketWatchDataInfo, strKeys, f_nOnlineFlag,f_objGeneralMessage);
                                        }

                                    // OI cached under the raw key by the BSECOM OI case overrides
                                    // m_nOpenInterest after the OPRC helpers and before
                                    // UpdateExcelData.
                                    if (m_objExcelOpenInterestHash.ContainsKey(strKey))
                                        {
                                        objMarketWatchDataInfo.m_nOpenInterest = Convert.ToInt64(m_objExcelOpenInterestHash[strKey]);  // OPEN INTEREST
                                        }

                                    if (m_objExcelRequestCollection.ContainsKey(strKeys))
                                        {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }
                                    break;
                                    }
                                // BSECOM OI gets previous OI from m_objBSECOMDataInfo using the
                                // same nine values as the key, then follows the tick-cache, helper
                                // and raw-cache steps.
                                case CBSECOM_Terminal.CBSECOMTerminalMsgCode.TERMINAL_OPEN_INTEREST:
                                    {

                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objBSECOMOpenInterestDetail = (TickerPlant_BSECOM.CTickerPlantBSECOMOpenInterestDetail)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_BSECOM.CBSECOMMarketPictureDetail.CreateKey(objBSECOMOpenInterestDetail.m_objTickerPlantMsgHeader.m_nSegmentId, objBSECOMOpenInterestDetail.m_objTickerPlantMsgHeader.m_nInstrumentType, objBSECOMOpenInterestDetail.m_nFTCode, objBSECOMOpenInterestDetail.m_nScripCode, objBSECOMOpenInterestDetail.m_btInstrumentType, objBSECOMOpenInterestDetail.m_btSymbol, objBSECOMOpenInterestDetail.m_nExpiryDate, objBSECOMOpenInterestDetail.m_nStrikePrice, objBSECOMOpenInterestDetail.m_btOptionType, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objBSECOMOpenInterestDetail);
                                    objMarketWatchDataInfo.m_nContractType = nContType;
                                    objMarketWatchDataInfo.m_nPreviousOpenInterest = m_objBSECOMDataInfo.GetPreviousOpenInterest(objBSECOMOpenInterestDetail.m_objTickerPlantMsgHeader.m_nSegmentId, objBSECOMOpenInterestDetail.m_objTickerPlantMsgHeader.m_nInstrumentType, objBSECOMOpenInterestDetail.m_nFTCode, objBSECOMOpenInterestDetail.m_nScripCode, objBSECOMOpenInterestDetail.m_btInstrumentType, objBSECOMOpenInterestDetail.m_btSymbol, objBSECOMOpenInterestDetail.m_nExpiryDate, objBSECOMOpenInterestDetail.m_nStrikePrice, objBSECOMOpenInterestDetail.m_btOptionType); // m_objPreviousOI

                                    objMarketWatchDataInfo.m_nMsgType = 1;

                                    // Field 6 is swapped as in the market picture case, so both
                                    // cases agree on the label key for a contract.
                                    String[] arFieldsArray = strKey.Split(new Char[] { '|' });
                                    String strToActualField = arFieldsArray[6];
                                    String strKeys = strKey;

                                    if (nContType == 1)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N1");
                                        }
                                    else if (nContType == 2)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N2");
                                        }
                                    else if (nContType == 3)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N3");
                                        }

                                    // Tick OI is stored only for online messages whose label key
                                    // is in the minute table.
                                    if (m_objDailyMinuteHashTable.ContainsKey(strKeys) && f_nOnlineFlag == 1)
                                        {
                                        if (m_objTickDataOpenInterestHashTable.ContainsKey(strKeys))
                                        {
                                            m_objTickDataOpenInterestHashTable[strKeys] = objMarketWatchDataInfo.m_nOpenInterest;
                                        }
                                        else
                                        {
                                            m_objTickDataOpenInterestHashTable.Add(strKeys, objMarketWatchDataInfo.m_nOpenInterest);
                                        }
                                        }

                                    // UpdateExcelOpenInterest runs before the raw-key cache is
                                    // refreshed, the same order as NSE OI.
                                    if (m_objExcelRequestCollection.ContainsKey(strKeys))
                                        {
                                        UpdateExcelOpenInterest(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }

                                    // The raw-key OI cache is read by the BSECOM market picture
                                    // case before UpdateExcelData. This branch does not write
                                    // m_objExcelOIPictureHash.
                                    if (!m_objExcelOpenInterestHash.ContainsKey(strKey))
                                        {
                                        m_objExcelOpenInterestHash.Add(strKey, objMarketWatchDataInfo.m_nOpenInterest);
                                        }
                                    else
                                        {
                                        m_objExcelOpenInterestHash[strKey] = objMarketWatchDataInfo.m_nOpenInterest;
                                        }

                                    break;
                                    }
                                default:
                                    break;
                                } // end of switch over msgcode
                            break;
                        #endregion
                        default:
                            break;
                        }

                    break;
                #endregion

                #region NSECOM
                // NSECOM FUTIDX handles touchline and open interest, with field 5 of the key
                // swapped in both.
                case CExchSegment.NSECOM:
                    switch (nInstrumentType)
                        {
                        #region FUT
                        case CInstrument.FUTIDX:
                            switch (nMsgCode)
                                {
                                // The case label is a nested constant path. Touchline and
                                // OPEN_INTEREST use the same FAO key builder and swap the same
                                // field.
                                case CNSECOMMainBoard.NSECOM_TX_MESSAGE.TRADING.TERMINAL.TOUCHLINE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objNSECOMFAOTouchline = (TickerPlant_NSECOM.CTickerPlantNSECOMFAOTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    // Key inputs: the header values, code, instrument, symbol,
                                    // expiry, strike and option type.
                                    if (-1 == TickerPlant_NSECOM.CNSECOMFAOTouchlineDetail.CreateKey(objNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objNSECOMFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objNSECOMFAOTouchline.m_nFTCode, objNSECOMFAOTouchline.m_btInstrument, objNSECOMFAOTouchline.m_btSymbol, objNSECOMFAOTouchline.m_nExpiryDate, objNSECOMFAOTouchline.m_nStrikePrice, objNSECOMFAOTouchline.m_btOptionType, ref strKey))
                                        { return (-1); }

                                    // Field 5 is swapped. Example: key A|B|C|D|E|F|G|H with
                                    // nContType 2 gives strKeys A|B|C|D|E|N2|G|H.
                                    String[] arFieldsArray = strKey.Split(new Char[] { '|' });
                                    String strToActualField = arFieldsArray[5];
                                    String strKeys = strKey;

                                    if (nContType == 1)
                                        {
                                        strKeys = strKey.Replace(strToActualField, "N1");
                                        }
                                    else if (nContType == 2)
                                        {
                                        strKeys = strKey.Replace(strToActualField, "N2");
                                        }
                                    else if (nContType == 3)
                                        {
                                        strKeys = strKey.Replace(strToActualField, "N3");
                                        }


                                    objMarketWatchDataInfo.CopyFrom(objNSECOMFAOTouchline);
                                    objMarketWatchDataInfo.m_nContractType = nContType;

                                    // Minute update by label key with raw-key confirmation.
                                    if (m_objDailyMinuteHashTable.ContainsKey(strKeys) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        UpdateExcelMinuteData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag); // for minute 
                                        }

                                    // A raw key containing FUTCOM picks the equity OPRC helper,
                                    // otherwise the FAO or indices helper; the option-chain helper
                                    // always follows.
                                    if (m_objOPRCHashTable.ContainsKey(strKeys) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        if (strKey.Contains("FUTCOM"))
                                            {
                                            UpdateEqOPRCExcelData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag);
                                            }
                                        else
                                            {
                                            UpdateFAOOrIndicseOPRCExcelData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag);
                                            }
                                        UpdateFAOOrIndicseOPRCExcelDataOptionChain(objMarketWatchDataInfo, strKeys, f_nOnlineFlag,f_objGeneralMessage);
                                        }
                                    // OI cached under the raw key replaces m_nOpenInterest just
                                    // before UpdateExcelData.
                                    if (m_objExcelOpenInterestHash.ContainsKey(strKey))
                                        {
                                        objMarketWatchDataInfo.m_nOpenInterest = Convert.ToInt64(m_objExcelOpenInterestHash[strKey]);  // OPEN INTEREST
                                        }

                                    if (m_objExcelRequestCollection.ContainsKey(strKeys))
                                        {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }
                                    break;
                                    }
                                // NSECOM OI also passes the market type to the previous-OI lookup,
                                // although the key builder does not take it, so the lookup can
                                // tell apart entries that share one key.
                                case CNSECOMMainBoard.NSECOM_TX_MESSAGE.TRADING.TERMINAL.OPEN_INTEREST:
                                    {

                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objNSECOMFAOOpenInterestInfo = (TickerPlant_NSECOM.CTickerPlantNSECOMFAOOpenInterestInfo)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_NSECOM.CNSECOMFAOTouchlineDetail.CreateKey(objNSECOMFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId, objNSECOMFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, objNSECOMFAOOpenInterestInfo.m_nFTCode, objNSECOMFAOOpenInterestInfo.m_btInstrument, objNSECOMFAOOpenInterestInfo.m_btSymbol, objNSECOMFAOOpenInterestInfo.m_nExpiryDate, objNSECOMFAOOpenInterestInfo.m_nStrikePrice, objNSECOMFAOOpenInterestInfo.m_btOptionType, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objNSECOMFAOOpenInterestInfo);
                                    objMarketWatchDataInfo.m_nContractType = nContType;
                                    objMarketWatchDataInfo.m_nPreviousOpenInterest = m_objNSECOMDataInfo.GetPreviousOpenInterest(objNSECOMFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                                                               objNSECOMFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, objNSECOMFAOOpenInterestInfo.m_nFTCode, objNSECOMFAOOpenInterestInfo.m_btInstrument,
                                                                                                                objNSECOMFAOOpenInterestInfo.m_btSymbol, objNSECOMFAOOpenInterestInfo.m_nExpiryDate, objNSECOMFAOOpenInterestInfo.m_nStrikePrice,
                                                                                                                objNSECOMFAOOpenInterestInfo.m_btOptionType, objNSECOMFAOOpenInterestInfo.m_btMarketType); // m_objPreviousOI

                                    objMarketWatchDataInfo.m_nMsgType = 1;

                                    // Field 5 is swapped, matching the touchline case.
                                    String[] arFieldsArray = strKey.Split(new Char[] { '|' });
                                    String strToActualField = arFieldsArray[5];
                                    String strKeys = strKey;

                                    if (nContType == 1)
                                        {
                                        strKeys = strKey.Replace(strToActualField, "N1");
                                        }
                                    else if (nContType == 2)
                                        {
                                        strKeys = strKey.Replace(strToActualField, "N2");
                                        }
                                    else if (nContType == 3)
                                        {
                                        strKeys = strKey.Replace(strToActualField, "N3");
                                        }


                                    // Tick OI is written by label key only for online messages
                                    // registered in the minute table.
                                    if (m_objDailyMinuteHashTable.ContainsKey(strKeys) && f_nOnlineFlag == 1)
                                        {
                                        if (m_objTickDataOpenInterestHashTable.ContainsKey(strKeys))
                                        {
                                            m_objTickDataOpenInterestHashTable[strKeys] = objMarketWatchDataInfo.m_nOpenInterest;
                                        }
                                        else
                                        {
                                            m_objTickDataOpenInterestHashTable.Add(strKeys, objMarketWatchDataInfo.m_nOpenInterest);
                                        }
                                        }

                                    // UpdateExcelOpenInterest runs before the raw-key cache is
                                    // updated.
                                    if (m_objExcelRequestCollection.ContainsKey(strKeys))
                                        {
                                        UpdateExcelOpenInterest(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }

                                    if (!m_objExcelOpenInterestHash.ContainsKey(strKey))
                                        {
                                        m_objExcelOpenInterestHash.Add(strKey, objMarketWatchDataInfo.m_nOpenInterest);
                                        }
                                    else
                                        {
                                        m_objExcelOpenInterestHash[strKey] = objMarketWatchDataInfo.m_nOpenInterest;
                                        }

                                    break;
                                    }

                                default:
                                    break;
                                } // end of switch over msgcode
                            break;
                        #endregion
                        default:
                            break;
                        } // end of inner switch

                    break;
                #endregion

                #region NCX
                // The case value comes from CNCX.ExchSegment, not CExchSegment. FUTCUR handles
                // touchline and OI with field-4 substitution; IRD handles touchline and OI with no
                // substitution and no membership checks.
                case CNCX.ExchSegment:
                    switch (nInstrumentType)
                        {
                        case CNCX.InstrumentType.FUTCUR:
                            {
                            switch (nMsgCode)
                                {
                                #region Touchline
                                case CNCX.MsgCode.TOUCHLINE:
                                    {
                                    var objNCXFAOTouchline = (TickerPlant_NCX.CTickerPlantNCXFAOTouchline)f_objGeneralMessage;
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var strKey = "";

                                    // Seven key inputs: the header values, code, instrument,
                                    // expiry, strike and option type.
                                    if (-1 == TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey(objNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objNCXFAOTouchline.m_nFTCode, objNCXFAOTouchline.m_btInstrument, objNCXFAOTouchline.m_nExpiryDate, objNCXFAOTouchline.m_nStrikePrice, objNCXFAOTouchline.m_btOptionType, ref strKey))
                                        {
                                        return -1;
                                        }

                                    // Field 4 is swapped. Example: key A|B|C|D|E|F with nContType
                                    // 1 gives strKeys A|B|C|D|N1|F.
                                    string[] arFieldsArray = strKey.Split(new Char[] { '|' });
                                    string strToActualField = arFieldsArray[4];
                                    string strKeys = strKey;

                                    if (nContType == 1)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N1");
                                        }
                                    else if (nContType == 2)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N2");
                                        }
                                    else if (nContType == 3)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N3");
                                        }

                                    objMarketWatchDataInfo.CopyFrom(objNCXFAOTouchline);
                                    objMarketWatchDataInfo.m_nContractType = nContType;

                                    // Minute update by label key with raw-key confirmation.
                                    if (m_objDailyMinuteHashTable.ContainsKey(strKeys) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        UpdateExcelMinuteData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag);
                                        }

                                    // A raw key containing FUTCUR picks the equity OPRC helper,
                                    // otherwise the FAO or indices helper; the option-chain helper
                                    // with the original message always follows.
                                    if (m_objOPRCHashTable.ContainsKey(strKeys) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        if (strKey.Contains("FUTCUR"))
                                            {
                                            UpdateEqOPRCExcelData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag);
                                            }
                                        else
                                            {
                                            UpdateFAOOrIndicseOPRCExcelData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag);
                                            }
                                        UpdateFAOOrIndicseOPRCExcelDataOptionChain(objMarketWatchDataInfo, strKeys, f_nOnlineFlag, f_objGeneralMessage);                                    
                                        
                                        }

                                    // OI cached under the raw key is applied just before
                                    // UpdateExcelData.
                                    if (m_objExcelOpenInterestHash.ContainsKey(strKey))
                                        {
                                        objMarketWatchDataInfo.m_nOpenInterest = Convert.ToInt64(m_objExcelOpenInterestHash[strKey]);
                                        }

                                    if (m_objExcelRequestCollection.ContainsKey(strKeys))
                                        {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }
                                    break;
                                    }

                                #endregion
                                #region Open Interest
                                // NCX OI gets previous, 30-minute and hourly OI from
                                // m_objNCXDataInfo, each looked up with the header values plus the
                                // five contract fields.
                                case CNCX.MsgCode.OI:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objNCXFAOOpenInterestInfo = (TickerPlant_NCX.CTickerPlantNCXFAOOpenInterestInfo)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_NCX.CNCXFAOTouchlineDetail.CreateKey(objNCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId, objNCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, objNCXFAOOpenInterestInfo.m_nFTCode, objNCXFAOOpenInterestInfo.m_btInstrument, objNCXFAOOpenInterestInfo.m_nExpiryDate, objNCXFAOOpenInterestInfo.m_nStrikePrice, objNCXFAOOpenInterestInfo.m_btOptionType, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objNCXFAOOpenInterestInfo);
                                    objMarketWatchDataInfo.m_nContractType = nContType;
                                    objMarketWatchDataInfo.m_nPreviousOpenInterest = m_objNCXDataInfo.GetPreviousOpenInterest(objNCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId, objNCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, objNCXFAOOpenInterestInfo.m_nFTCode, objNCXFAOOpenInterestInfo.m_btInstrument, objNCXFAOOpenInterestInfo.m_nExpiryDate, objNCXFAOOpenInterestInfo.m_nStrikePrice, objNCXFAOOpenInterestInfo.m_btOptionType); // m_objPreviousOI
                                    objMarketWatchDataInfo.m_nLast30MinOI = m_objNCXDataInfo.GetLast30MinOpenInterest(objNCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId, objNCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, objNCXFAOOpenInterestInfo.m_nFTCode, objNCXFAOOpenInterestInfo.m_btInstrument, objNCXFAOOpenInterestInfo.m_nExpiryDate, objNCXFAOOpenInterestInfo.m_nStrikePrice, objNCXFAOOpenInterestInfo.m_btOptionType); // m_objLast30Min
                                    objMarketWatchDataInfo.m_nLastOneHourOI = m_objNCXDataInfo.GetLast1HrOpenInterest(objNCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId, objNCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, objNCXFAOOpenInterestInfo.m_nFTCode, objNCXFAOOpenInterestInfo.m_btInstrument, objNCXFAOOpenInterestInfo.m_nExpiryDate, objNCXFAOOpenInterestInfo.m_nStrikePrice, objNCXFAOOpenInterestInfo.m_btOptionType);

                                    // Field 4 is swapped, matching the touchline case.
                                    String[] arFieldsArray = strKey.Split(new Char[] { '|' });
                                    String strToActualField = arFieldsArray[4];
                                    String strKeys = strKey;

                                    if (nContType == 1)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N1");
                                        }
                                    else if (nContType == 2)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N2");
                                        }
                                    else if (nContType == 3)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N3");
                                        }

                                    // Tick OI is stored only for online messages whose label key
                                    // is in the minute table.
                                    if (m_objDailyMinuteHashTable.ContainsKey(strKeys) && f_nOnlineFlag == 1)
                                        {
                                        if (m_objTickDataOpenInterestHashTable.ContainsKey(strKeys))
                                        {
                                            m_objTickDataOpenInterestHashTable[strKeys] = objMarketWatchDataInfo.m_nOpenInterest;
                                        }
                                        else
                                        {
                                            m_objTickDataOpenInterestHashTable.Add(strKeys, objMarketWatchDataInfo.m_nOpenInterest);
                                        }
                                        }

                                    // UpdateExcelOpenInterest runs before the raw-key cache is
                                    // updated, so during that call the cache holds the previous
                                    // OI.
                                    if (m_objExcelRequestCollection.ContainsKey(strKeys))
                                        {
                                        UpdateExcelOpenInterest(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }

                                    if (!m_objExcelOpenInterestHash.ContainsKey(strKey))
                                        {
                                        m_objExcelOpenInterestHash.Add(strKey, objMarketWatchDataInfo.m_nOpenInterest);   //Excel OI HAsh Update
                                        }
                                    else
                                        {
                                        m_objExcelOpenInterestHash[strKey] = objMarketWatchDataInfo.m_nOpenInterest;
                                        }

                                    // As in NSE OI, this test uses the raw key, while the
                                    // option-chain OI helper receives the label key.
                                    if (m_objOPRCHashTable.Contains(strKey))
                                        {
                                        UpdateFAOOrIndicseOPRCExcelDataOptionChainOpenInterest(objMarketWatchDataInfo, strKeys, f_nOnlineFlag, f_objGeneralMessage);
                                        }
                                    break;
                                    }

                                #endregion
                                default:
                                    break;

                                }
                            break;
                            }

                        #region IRD
                        // IRD touchlines use the same CTickerPlantNCXFAOTouchline class as FUTCUR
                        // but the CNCXIRDTouchlineDetail builder, and go to UpdateExcelData with
                        // no table checks.
                        case CNCX.InstrumentType.IRD:
                            {
                            switch (nMsgCode)
                                {
                                #region TOUCHLINE IT = IRD
                                case CNCX.MsgCode.TOUCHLINE:
                                    {
                                    var objNCXIRDTouchline = (TickerPlant_NCX.CTickerPlantNCXFAOTouchline)f_objGeneralMessage;
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var strKey = "";
                                    if (-1 == CNCXIRDTouchlineDetail.CreateKey(objNCXIRDTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objNCXIRDTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objNCXIRDTouchline.m_nFTCode, objNCXIRDTouchline.m_btInstrument, objNCXIRDTouchline.m_nExpiryDate, objNCXIRDTouchline.m_nStrikePrice, objNCXIRDTouchline.m_btOptionType, ref strKey))
                                        {
                                        return -1;
                                        }

                                    objMarketWatchDataInfo.CopyFrom(objNCXIRDTouchline);
                                    objMarketWatchDataInfo.m_nContractType = nContType;
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);

                                    break;
                                    }

                                #endregion
                                #region OPEN INTEREST IT =IRD
                                // IRD OI updates no cache and checks no table. Previous OI comes
                                // from GetNCXIRDPreviousOpenInterest, then UpdateExcelOpenInterest
                                // is called with the raw key.
                                case CNCX.MsgCode.OI:
                                    {
                                    var objNCXIRDOpenInterestInfo = (TickerPlant_NCX.CTickerPlantNCXFAOOpenInterestInfo)f_objGeneralMessage;
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var strKey = "";
                                    if (-1 == CNCXIRDTouchlineDetail.CreateKey(objNCXIRDOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId, objNCXIRDOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, objNCXIRDOpenInterestInfo.m_nFTCode, objNCXIRDOpenInterestInfo.m_btInstrument, objNCXIRDOpenInterestInfo.m_nExpiryDate, objNCXIRDOpenInterestInfo.m_nStrikePrice, objNCXIRDOpenInterestInfo.m_btOptionType, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objNCXIRDOpenInterestInfo);
                                    objMarketWatchDataInfo.m_nContractType = nContType;
                                    objMarketWatchDataInfo.m_nPreviousOpenInterest = m_objNCXDataInfo.GetNCXIRDPreviousOpenInterest(objNCXIRDOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId, objNCXIRDOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, objNCXIRDOpenInterestInfo.m_nFTCode, objNCXIRDOpenInterestInfo.m_btInstrument, objNCXIRDOpenInterestInfo.m_nExpiryDate, objNCXIRDOpenInterestInfo.m_nStrikePrice, objNCXIRDOpenInterestInfo.m_btOptionType); // m_objPreviousOI
                                    objMarketWatchDataInfo.m_nMsgType = 1;
                                    UpdateExcelOpenInterest(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);

                                    break;
                                    }
                                #endregion
                                default:
                                    break;

                                }

                            break;
                            }
                        #endregion

                        default:
                            break;
                        }
                    break;
                #endregion

                #region INTL_FOREX
                // INTL_FOREX handles forward and spot messages. Both cast to
                // CTickerPlantIntlFOREXTouchline with different key builders, and both use the raw
                // key for the minute and request checks.
                case CExchSegment.INTL_FOREX:
                    switch (nInstrumentType)
                        {
                        #region FWD
                        case CInstrument.FWD:
                            switch (nMsgCode)
                                {
                                case CINTL_FOREX.MsgCode.FOREX_FORWARD:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objINTLFOREXTouchline = (TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    // The key comes from the header values, code and exchange
                                    // symbol.
                                    if (-1 == TickerPlant_INTL_FOREX.CINTL_FOREXFwdTouchlineDetail.CreateKey(objINTLFOREXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objINTLFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objINTLFOREXTouchline.m_nFTCode, objINTLFOREXTouchline.m_btExchangeSymbol, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objINTLFOREXTouchline);

                                    // Minute update when the raw key is in the minute table and
                                    // confirmed.
                                    if(m_objDailyMinuteHashTable.ContainsKey(strKey) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        UpdateExcelMinuteData(objMarketWatchDataInfo, strKey, f_nOnlineFlag); // for minute 
                                        }

                                    if (m_objExcelRequestCollection.ContainsKey(strKey))
                                        {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }
                                    break;
                                    }
                                default:
                                    break;
                                }
                            break;
                        #endregion
                        #region SPOT
                        // Spot follows the same two-check path as forward, with the spot builder.
                        case CInstrument.SPOT:
                            switch (nMsgCode)
                                {
                                case CINTL_FOREX.MsgCode.FOREX_SPOT:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objINTLFOREXTouchline = (TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_INTL_FOREX.CINTL_FOREXSpotTouchlineDetail.CreateKey(objINTLFOREXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objINTLFOREXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objINTLFOREXTouchline.m_nFTCode, objINTLFOREXTouchline.m_btExchangeSymbol, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objINTLFOREXTouchline);

                                    if (m_objDailyMinuteHashTable.ContainsKey(strKey) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        UpdateExcelMinuteData(objMarketWatchDataInfo, strKey, f_nOnlineFlag); // for minute 
                                        }

                                    if (m_objExcelRequestCollection.ContainsKey(strKey))
                                        {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }
                                    break;
                                    }
                                default:
                                    break;
                                }
                            break;
                        #endregion
                        default:
                            break;
                        }
                    break;
                #endregion       
                #region TPCONTRIBUTOR
                // Contributor messages read segment and instrument type from
                // m_objLorvaDexMsgHeader instead of m_objTickerPlantMsgHeader. Six instrument
                // types share one message class and differ in key builder and in the tables they
                // check.
                case CExchSegment.TPCONTRIBUTOR:
                    switch (nInstrumentType)
                        {
                        #region TP FRW
                        case CInstrument.TP_FRW:
                            switch (nMsgCode)
                                {
                                case CTPContributor.MsgCode.FOREX_MRRATE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objTPCONTRIBUTORSFOREXTouchline = (TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    // The forward key comes from the header values, code and
                                    // composite symbol.
                                    if (-1 == TickerPlant_TPContributors.CTPContributorFWDTouchlineDetail.CreateKey(objTPCONTRIBUTORSFOREXTouchline.m_objLorvaDexMsgHeader.m_nSegmentId, objTPCONTRIBUTORSFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType, objTPCONTRIBUTORSFOREXTouchline.m_nFTCode, objTPCONTRIBUTORSFOREXTouchline.m_btCompositeSymbol, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objTPCONTRIBUTORSFOREXTouchline);

                                    // Forward messages use the raw key for the minute and request
                                    // checks.
                                    if (m_objDailyMinuteHashTable.ContainsKey(strKey) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        UpdateExcelMinuteData(objMarketWatchDataInfo, strKey, f_nOnlineFlag); // for minute 
                                        }

                                    if (m_objExcelRequestCollection.ContainsKey(strKey))
                                        {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }
                                    break;
                                    }

                                default:
                                    break;
                                }
                            break;
                        #endregion
                        #region TP SPOT
                        // Spot contributor messages also feed the OPRC equity helper when the raw
                        // key is in m_objOPRCEQHashTable and confirmed, between the minute and
                        // request updates.
                        case CInstrument.TP_SPOT:
                            switch (nMsgCode)
                                {
                                case CTPContributor.MsgCode.FOREX_BCAST:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objTPCONTRIBUTORSFOREXTouchline = (TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_TPContributors.CTPContributorSpotTouchlineDetail.CreateKey(objTPCONTRIBUTORSFOREXTouchline.m_objLorvaDexMsgHeader.m_nSegmentId, objTPCONTRIBUTORSFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType, objTPCONTRIBUTORSFOREXTouchline.m_nFTCode, objTPCONTRIBUTORSFOREXTouchline.m_btCompositeSymbol, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objTPCONTRIBUTORSFOREXTouchline);

                                    if (m_objDailyMinuteHashTable.ContainsKey(strKey) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        UpdateExcelMinuteData(objMarketWatchDataInfo, strKey, f_nOnlineFlag); // for minute 
                                        }

                                    if (m_objOPRCEQHashTable.ContainsKey(strKey) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        UpdateEqOPRCExcelData(objMarketWatchDataInfo, strKey, f_nOnlineFlag);
                                        }

                                    if (m_objExcelRequestCollection.ContainsKey(strKey))
                                        {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }
                                    break;
                                    }
                                default:
                                    break;
                                }
                            break;
                        #endregion

                        #region TP IRD
                        // TP_IRD uses the same FOREX_MRRATE code as TP_FRW, so only the instrument
                        // type decides between the cross-currency builder here and the forward
                        // builder.
                        case CInstrument.TP_IRD:
                            switch (nMsgCode)
                                {
                                case CTPContributor.MsgCode.FOREX_MRRATE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objTPCONTRIBUTORSFOREXTouchline = (TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_TPContributors.CTPContributorCrossCurrencyTouchlineDetail.CreateKey(objTPCONTRIBUTORSFOREXTouchline.m_objLorvaDexMsgHeader.m_nSegmentId, objTPCONTRIBUTORSFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType, objTPCONTRIBUTORSFOREXTouchline.m_nFTCode, objTPCONTRIBUTORSFOREXTouchline.m_btCompositeSymbol, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objTPCONTRIBUTORSFOREXTouchline);

                                    if (m_objDailyMinuteHashTable.ContainsKey(strKey) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        UpdateExcelMinuteData(objMarketWatchDataInfo, strKey, f_nOnlineFlag); // for minute 
                                        }

                                    if (m_objExcelRequestCollection.ContainsKey(strKey))
                                        {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }
                                    break;
                                    }
                                default:
                                    break;
                                }
                            break;
                        #endregion

                        #region TP FOREIGIN MIS
                        // FOREIGN_MIS messages skip all checks and go straight to UpdateExcelData.
                        case CInstrument.FOREIGN_MIS:
                            switch (nMsgCode)
                                {
                                case CTPContributor.MsgCode.FOREIGN_MIS_BROADCAST:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objTPCONTRIBUTORSFOREXTouchline = (TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_TPContributors.CTPContributorFOREXMIOISTouchlineDetail.CreateKey(objTPCONTRIBUTORSFOREXTouchline.m_objLorvaDexMsgHeader.m_nSegmentId, objTPCONTRIBUTORSFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType, objTPCONTRIBUTORSFOREXTouchline.m_nFTCode, objTPCONTRIBUTORSFOREXTouchline.m_btCompositeSymbol, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objTPCONTRIBUTORSFOREXTouchline);
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);

                                    break;
                                    }
                                default:
                                    break;
                                }
                            break;
                        #endregion

                        #region TP FOREIGN MIFOR
                        // FOREIGN_MIFOR messages are also unconditional.
                        case CInstrument.FOREIGN_MIFOR:
                            switch (nMsgCode)
                                {
                                case CTPContributor.MsgCode.FOREIGN_MIFOR_BROADCAST:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objTPCONTRIBUTORSFOREXTouchline = (TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_TPContributors.CTPContributorFOREXMIFORTouchlineDetail.CreateKey(objTPCONTRIBUTORSFOREXTouchline.m_objLorvaDexMsgHeader.m_nSegmentId, objTPCONTRIBUTORSFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType, objTPCONTRIBUTORSFOREXTouchline.m_nFTCode, objTPCONTRIBUTORSFOREXTouchline.m_btCompositeSymbol, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objTPCONTRIBUTORSFOREXTouchline);
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }
                                default:
                                    break;
                                }
                            break;
                        #endregion

                        #region FOREIGN TDR
                        // FOREIGN_TDR messages use the raw key for the minute and request checks,
                        // like forward.
                        case CInstrument.FOREIGN_TDR:
                            switch (nMsgCode)
                                {
                                case CTPContributor.MsgCode.FOREIGN_TDR_BROADCAST:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objTPCONTRIBUTORSFOREXTouchline = (TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_TPContributors.CTPContributorFOREXTDRTouchlineDetail.CreateKey(objTPCONTRIBUTORSFOREXTouchline.m_objLorvaDexMsgHeader.m_nSegmentId, objTPCONTRIBUTORSFOREXTouchline.m_objLorvaDexMsgHeader.m_nInstrumentType, objTPCONTRIBUTORSFOREXTouchline.m_nFTCode, objTPCONTRIBUTORSFOREXTouchline.m_btCompositeSymbol, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objTPCONTRIBUTORSFOREXTouchline);

                                    if (m_objDailyMinuteHashTable.ContainsKey(strKey) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        UpdateExcelMinuteData(objMarketWatchDataInfo, strKey, f_nOnlineFlag); // for minute 
                                        }

                                    if (m_objExcelRequestCollection.ContainsKey(strKey))
                                        {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }

                                    break;
                                    }
                                default:
                                    break;
                                }
                            break;
                        #endregion

                        default:
                            break;
                        }
                    break;
                    #endregion

                #region CCIL
                // Several CCIL cases list two codes for one body. RBI appears under three
                // instrument types, so for that code the instrument type alone selects the message
                // class and the key builder.
                case CExchSegment.CCIL:
                {
                    switch (nInstrumentType)
                    {
                        #region RBI NDS OM
                        case CInstrument.RBI_NDS_OM:
                            {
                                switch (nMsgCode)
                                {
                                    case CCCIL.MsgCode.RBI:
                                    case CCCIL.MsgCode.OM:
                                    {
                                        objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                        var objCCILRBINDSOMTouchline = (TickerPlant_CCIL.CTickerPlantCCILRBINDSOMTouchline)f_objGeneralMessage;
                                        var strKey = "";
                                        // The NDS OM key uses ten inputs, including ISIN,
                                        // settlement indicator, short description, market type,
                                        // book indicator and symbol type.
                                        if (-1 == TickerPlant_CCIL.CCCILRBINDSOMTouchlineInfo.CreateKey(objCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objCCILRBINDSOMTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objCCILRBINDSOMTouchline.m_nFTCode, objCCILRBINDSOMTouchline.m_btISIN, objCCILRBINDSOMTouchline.m_btInstrument, objCCILRBINDSOMTouchline.m_btSettlementIndicator, objCCILRBINDSOMTouchline.m_btInstrumentShortDescription, objCCILRBINDSOMTouchline.m_btMarketType, objCCILRBINDSOMTouchline.m_btBookIndicator, objCCILRBINDSOMTouchline.m_btSymbolType, ref strKey))
                                        { return (-1); }
                                        objMarketWatchDataInfo.CopyFrom(objCCILRBINDSOMTouchline);
                                        // NDS OM is the only CCIL case that checks the minute and
                                        // request tables.
                                        if (m_objDailyMinuteHashTable.ContainsKey(strKey) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                            UpdateExcelMinuteData(objMarketWatchDataInfo, strKey, f_nOnlineFlag); // for minute 
                                        }

                                        if (m_objExcelRequestCollection.ContainsKey(strKey))
                                        {
                                            UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }
                                        break;
                                    }
                                    default:
                                        break;
                                }
                                break;
                            }
                        #endregion
                        #region RBI CALL MONEY
                        // Call money messages go to UpdateExcelData unconditionally once the key
                        // builds.
                        case CInstrument.RBI_CALLMONEY:
                            switch (nMsgCode)
                                {
                                case CCCIL.MsgCode.RBI:
                                case CCCIL.MsgCode.CALLMONEY:
                                {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objCCILRBINDSCOLLMONEYTouchline = (TickerPlant_CCIL.CTickerPlantCCILRBINDSCALLMONEYTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    // The key comes from instrument identity, instrument indicator
                                    // and settlement indicator.
                                    if (-1 == TickerPlant_CCIL.CCCILRBINDSCALLMONEYTouchlineInfo.CreateKey(objCCILRBINDSCOLLMONEYTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objCCILRBINDSCOLLMONEYTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objCCILRBINDSCOLLMONEYTouchline.m_nFTCode, objCCILRBINDSCOLLMONEYTouchline.m_btInstrumentIdentity, objCCILRBINDSCOLLMONEYTouchline.m_btInstrumentIndicator, objCCILRBINDSCOLLMONEYTouchline.m_btSettlementIndicator, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objCCILRBINDSCOLLMONEYTouchline);

                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }
                                default:
                                    break;
                                }
                            break;
                        #endregion
                        #region CBLO
                        // CBLO messages are keyed by CBLO id and settlement indicator and are
                        // pushed unconditionally.
                        case CInstrument.RBI_CBLO:
                            switch (nMsgCode)
                                {
                                case CCCIL.MsgCode.RBI:
                                case CCCIL.MsgCode.CBLO:
                                {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objCCILCBLOTouchline = (TickerPlant_CCIL.CTickerPlantCCILCBLOTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_CCIL.CCILCBLOTouchlineInfo.CreateKey(objCCILCBLOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objCCILCBLOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objCCILCBLOTouchline.m_nFTCode, objCCILCBLOTouchline.m_btCBLOID, objCCILCBLOTouchline.m_btSettlementIndicator, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objCCILCBLOTouchline);

                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }
                                default:
                                    break;
                                }
                            break;
                        #endregion
                        #region TOADAY ONLY 
                        // TODAYONLY and REPO share this body, cast to the repo touchline class.
                        case CInstrument.TODAY_ONLY:
                            switch (nMsgCode)
                                {
                                case CCCIL.MsgCode.TODAYONLY:
                                case CCCIL.MsgCode.REPO:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objCCILREPOTouchline = (TickerPlant_CCIL.CTickerPlantCCILREPOTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_CCIL.CCCILREPOTouchlineInfo.CreateKey(objCCILREPOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objCCILREPOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objCCILREPOTouchline.m_nFTCode, objCCILREPOTouchline.m_btCCILSymbol, ref strKey))
                                        { return (-1); }

                                    objMarketWatchDataInfo.CopyFrom(objCCILREPOTouchline);

                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }
                                default:
                                    break;
                                }
                            break;
                        #endregion

                        #region FOREX
                        // FOREX and SPOT codes share one body, keyed by composite symbol and
                        // pushed unconditionally.
                        case CInstrument.FOREX:
                            switch (nMsgCode)
                                {
                                case CCCIL.MsgCode.FOREX:
                                case CCCIL.MsgCode.SPOT:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objCCILFOREXSpotTouchline = (TickerPlant_CCIL.CTickerPlantCCILFOREXSpotTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_CCIL.CCCILFOREXSpotTouchlineInfo.CreateKey(objCCILFOREXSpotTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objCCILFOREXSpotTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objCCILFOREXSpotTouchline.m_nFTCode, objCCILFOREXSpotTouchline.m_btCompositeSymbol, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objCCILFOREXSpotTouchline);

                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }
                                default:
                                    break;
                                }
                            break;
                        #endregion

                        #region CALL
                        // CALL_ messages are keyed by CCIL symbol and pushed unconditionally.
                        case CInstrument.CALL:
                            switch (nMsgCode)
                                {
                                case CCCIL.MsgCode.CALL_:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objCCILCALLTouchline = (TickerPlant_CCIL.CTickerPlantCCILCALLTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_CCIL.CCCILCALLTouchlineInfo.CreateKey(objCCILCALLTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objCCILCALLTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objCCILCALLTouchline.m_nFTCode, objCCILCALLTouchline.m_btCCILSymbol, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objCCILCALLTouchline);

                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }
                                default:
                                    break;
                                }
                            break;
                        #endregion

                        #region CROMS
                        // CROMS keys use four CCIL fields and are pushed unconditionally.
                        case CInstrument.CROMS:
                            switch (nMsgCode)
                                {
                                case CCCIL.MsgCode.CROMS:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objCCILCROMSTouchline = (TickerPlant_CCIL.CTickerPlantCCILCROMSTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_CCIL.CCCILCROMSTouchlineInfo.CreateKey(objCCILCROMSTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objCCILCROMSTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objCCILCROMSTouchline.m_nFTCode, objCCILCROMSTouchline.m_btInstrumentIdentifier, objCCILCROMSTouchline.m_btREPOIndicator, objCCILCROMSTouchline.m_btSettlementIndicator, objCCILCROMSTouchline.m_btInstrumentIndicator, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objCCILCROMSTouchline);

                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }
                                default:
                                    break;
                                }
                            break;
                        #endregion

                        default:
                            break;
                    }
                    break;
                }        
                #endregion

                #region PRECIOUSMETAL
                // PRECIOUSMETAL handles only MET touchlines and pushes each one unconditionally.
                case CExchSegment.PRECIOUSMETAL:
                switch (nInstrumentType)
                    {                  
                    #region PRECIOUSMETAL MET
                    case CInstrument.MET:
                    switch (nMsgCode)
                        {
                        case CPRECIOUSMETAL.PRECIOUSMETALMsgCode.PRECIOUSMETAL_TOUCHLINE:
                            {
                            objMarketWatchDataInfo = new CMarketWatchDataInfo();
                            TickerPlant_PRECIOUSMETAL.CTickerPlantPreciousMetalTouchline objPRECIOUSMETALTouchline = (TickerPlant_PRECIOUSMETAL.CTickerPlantPreciousMetalTouchline)f_objGeneralMessage;
                            string strKey = "";
                            // Failure returns -1 without logging.
                            if (-1 == TickerPlant_PRECIOUSMETAL.CTickerPlantPreciousMetalDetail.CreateKey(objPRECIOUSMETALTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objPRECIOUSMETALTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objPRECIOUSMETALTouchline.m_nFTCode, objPRECIOUSMETALTouchline.m_btExchangeSymbol, ref strKey))
                                {
                                    return (-1);
                                }
                            objMarketWatchDataInfo.CopyFrom(objPRECIOUSMETALTouchline);

                            UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);

                            break;
                            }
                        default:
                            break;

                        } // end of switch over msgcode
                    break;
                #endregion

                    default:
                        break;
                    } // end of inner switch
                break;
                #endregion

            #region GLOBAL_INDICES
            // An if stands in for the inner switches: only a GBI touchline is handled, and any
            // other combination reaches break and returns 0.
            case CExchSegment.GLOBAL_INDICES:
                {
                if (nInstrumentType == CInstrument.GBI && nMsgCode == CGlobalIndices.MsgCode.GBI_TOUCHLINE)
                    {
                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                    var objGlobalIndicesTouchline = (TickerPlant_GlobalIndices.CTickerPlantGlobalIndicesTouchline)f_objGeneralMessage;
                    var strKey = "";
                    // The key comes from the header values, code and index code.
                    if (-1 == TickerPlant_GlobalIndices.CGlobalIndicesTouchlineDetail.CreateKey(objGlobalIndicesTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objGlobalIndicesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objGlobalIndicesTouchline.m_nFTCode, objGlobalIndicesTouchline.m_nIndexCode, ref strKey))
                        { return (-1); }
                    objMarketWatchDataInfo.CopyFrom(objGlobalIndicesTouchline);
                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                        }
                    break;
                }
            #endregion
            #region FIMMDA
            // FIMMDA handles SIBOR benchmark touchlines only. The case body has no braces, so its
            // locals are scoped to this inner switch block.
            case CExchSegment.FIMMDA:
                switch (nInstrumentType)
                    {
                    case CInstrument.SIBOR:
                        switch (nMsgCode)
                            {
                            case CFIMMDA.MsgCode.FIMMDA_BENCHMARK_TOUCHLINE:
                                objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                TickerPlant_FIMMDA.CTickerPlantFIMMDATouchline objFIMMDATouchline = (TickerPlant_FIMMDA.CTickerPlantFIMMDATouchline)f_objGeneralMessage;
                                string strKey = "";
                                if (-1 == TickerPlant_FIMMDA.CFIMMDABenchmarkIndexTouchlineDetail.CreateKey(objFIMMDATouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objFIMMDATouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objFIMMDATouchline.m_nFTCode, objFIMMDATouchline.m_btSymbol, ref strKey))
                                    { return (-1); }
                                objMarketWatchDataInfo.CopyFrom(objFIMMDATouchline);
                                UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                break;
                            default:
                                break;
                            }
                        break;
                    default:
                        break;
                    }

                break;
            #endregion

            #region FBIL
            // FBIL handles only CIBIL touchlines, keyed by symbol and pushed unconditionally.
            case CExchSegment.FBIL:
                switch (nInstrumentType)
                    {
                        case CInstrument.FBIL_CIBIL:
                            switch (nMsgCode)
                            {
                                case CFBIL.MsgCode.FBIL_CIBIL_TOUCHLINE:
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    TickerPlant_FBIL.CTickerPlantFBILTouchline objFIMMDATouchline = (TickerPlant_FBIL.CTickerPlantFBILTouchline)f_objGeneralMessage;
                                    string strKey = "";
                                    if (-1 == TickerPlant_FBIL.CFBILBenchmarkIndexTouchlineDetail.CreateKey(objFIMMDATouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objFIMMDATouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objFIMMDATouchline.m_nFTCode, objFIMMDATouchline.m_btSymbol, ref strKey))
                                    { return (-1); }
                                        objMarketWatchDataInfo.CopyFrom(objFIMMDATouchline);
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                default:
                                    break;
                            }
                        break;
                    default:
                        break;
                    }
                break;
            #endregion

            #region TULLET
            // TULLET has five instrument types, each pushed unconditionally. FI, MM and FX_OPTION
            // each accept two codes for one body.
            case CExchSegment.TULLET:

                switch (nInstrumentType)
                    {
                    case CInstrument.FI:
                        switch (nMsgCode)
                            {
                            // BOND and TREASURY_BILL share the bond class and builder.
                            case CTullett.MsgCode.BOND:
                            case CTullett.MsgCode.TREASURY_BILL:
                                objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                TickerPlant_Tullett.CTickerPlantTullettBondTouchline objBondTouchline = (TickerPlant_Tullett.CTickerPlantTullettBondTouchline)f_objGeneralMessage;
                                string strKey = "";
                                if (-1 == TickerPlant_Tullett.CTulletBondTouchlineDetail.CreateKey(objBondTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objBondTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objBondTouchline.m_nFTCode, objBondTouchline.m_btExchangeSymbol, ref strKey))
                                    { return (-1); }
                                objMarketWatchDataInfo.CopyFrom(objBondTouchline);
                                UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                break;
                            default:
                                break;
                            }
                        break;
                    // Forward and spot share CTickerPlantTullettFOREXTouchline but use different
                    // key builders.
                    case CInstrument.FWD:
                        switch (nMsgCode)
                            {
                            case CTullett.MsgCode.FOREX_FORWARD:
                                objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                TickerPlant_Tullett.CTickerPlantTullettFOREXTouchline objTullettFOREXFwdTouchline = (TickerPlant_Tullett.CTickerPlantTullettFOREXTouchline)f_objGeneralMessage;
                                string strKey = "";
                                if (-1 == TickerPlant_Tullett.CTulletFOREXFwdTouchlineDetail.CreateKey(objTullettFOREXFwdTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objTullettFOREXFwdTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objTullettFOREXFwdTouchline.m_nFTCode, objTullettFOREXFwdTouchline.m_btExchangeSymbol, ref strKey))
                                    { return (-1); }
                                objMarketWatchDataInfo.CopyFrom(objTullettFOREXFwdTouchline);
                                UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                break;
                            default:
                                break;
                            }
                        break;
                    case CInstrument.SPOT:
                        switch (nMsgCode)
                            {
                            case CTullett.MsgCode.FOREX_SPOT:
                                objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                TickerPlant_Tullett.CTickerPlantTullettFOREXTouchline objTullettFOREXSpotTouchline = (TickerPlant_Tullett.CTickerPlantTullettFOREXTouchline)f_objGeneralMessage;
                                string strKey = "";
                                if (-1 == TickerPlant_Tullett.CTulletFOREXSpotTouchlineDetail.CreateKey(objTullettFOREXSpotTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objTullettFOREXSpotTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objTullettFOREXSpotTouchline.m_nFTCode, objTullettFOREXSpotTouchline.m_btExchangeSymbol, ref strKey))
                                    { return (-1); }
                                objMarketWatchDataInfo.CopyFrom(objTullettFOREXSpotTouchline);
                                UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                break;
                            default:
                                break;
                            }
                        break;
                    // MM_BOND and INTER_BANK share the money-market class and builder.
                    case CInstrument.MM:
                        switch (nMsgCode)
                            {
                            case CTullett.MsgCode.MM_BOND:
                            case CTullett.MsgCode.INTER_BANK:
                                objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                TickerPlant_Tullett.CTickerPlantTullettMMTouchline objMMTouchline = (TickerPlant_Tullett.CTickerPlantTullettMMTouchline)f_objGeneralMessage;
                                string strKey = "";
                                if (-1 == TickerPlant_Tullett.CTullettMMTouchlineDetail.CreateKey(objMMTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objMMTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objMMTouchline.m_nFTCode, objMMTouchline.m_btExchangeSymbol, ref strKey))
                                    { return (-1); }
                                objMarketWatchDataInfo.CopyFrom(objMMTouchline);
                                UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                break;
                            default:
                                break;
                            }
                        break;
                    // FX_OPTION and FX_SWAP share one class and builder.
                    case CInstrument.FX_OPTION:
                        switch (nMsgCode)
                            {
                            case CTullett.MsgCode.FX_OPTION:
                            case CTullett.MsgCode.FX_SWAP:
                                objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                TickerPlant_Tullett.CTickerPlantTullettFXOptionTouchline objFXOptionTouchline = (TickerPlant_Tullett.CTickerPlantTullettFXOptionTouchline)f_objGeneralMessage;
                                string strKey = "";
                                if (-1 == TickerPlant_Tullett.CTullettFXOptionTouchlineDetail.CreateKey(objFXOptionTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objFXOptionTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objFXOptionTouchline.m_nFTCode, objFXOptionTouchline.m_btExchangeSymbol, ref strKey))
                                    { return (-1); }
                                objMarketWatchDataInfo.CopyFrom(objFXOptionTouchline);
                                UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                break;
                            default:
                                break;
                            }
                        break;
                    default:
                        break;
                    }

                break;
            #endregion

            #region MONEY_MARKET
            // MONEY_MARKET handles only MM interbank touchlines, pushed unconditionally.
            case CExchSegment.MONEY_MARKET:
                switch (nInstrumentType)
                    {
                    case CInstrument.MM:
                        switch (nMsgCode)
                            {
                            case CMoneyMarket.MsgCode.MM_INTERBANK:
                                objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                TickerPlant_MoneyMarket.CTickerPlantMoneyMarketTouchline objMoneyMarketTouchline = (TickerPlant_MoneyMarket.CTickerPlantMoneyMarketTouchline)f_objGeneralMessage;
                                string strKey = "";
                                if (-1 == TickerPlant_MoneyMarket.CMoneyMarketScripInfo.CreateKey(objMoneyMarketTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objMoneyMarketTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objMoneyMarketTouchline.m_nFTCode, objMoneyMarketTouchline.m_btExchangeSymbol, ref strKey))
                                    { return (-1); }
                                objMarketWatchDataInfo.CopyFrom(objMoneyMarketTouchline);
                                UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                break;
                            default:
                                break;
                            }
                        break;
                    default:
                        break;
                    }

                break;
            #endregion

                #region SGX
                // SGX FUTIDX touchlines get their contract type set but no label substitution and
                // no checks.
                case CExchSegment.SGX:
                    switch (nInstrumentType)
                        {
                        #region FUT
                        case CInstrument.FUTIDX:             // All FAO
                            switch (nMsgCode)
                                {
                                case CSGXMsgCode.TOUCHLINE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objSGXFAOTouchline = (TickerPlant_SGX.CTickerPlantSGXTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_SGX.CSGXFAOTouchlineDetail.CreateKey(objSGXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objSGXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objSGXFAOTouchline.m_nFTCode, objSGXFAOTouchline.m_btExchangeSymbol, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objSGXFAOTouchline);
                                    objMarketWatchDataInfo.m_nContractType = nContType;
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }
                                default:
                                    break;
                                } // end of switch over msgcode
                            break;
                        #endregion
                        default:
                            break;
                        } // end of inner switch
                    break;

                #endregion SGX

                #region GENERAL FEED
                // MF, FUND and NEWS_SECTOR instrument types share this body; only NEWS_UPDATE
                // messages are handled.
                case CGeneralFeed.ExchSegment:

                switch (nInstrumentType)
                    {
                    case CInstrument.MF:
                    case CInstrument.FUND:
                    case CInstrument.NEWS_SECTOR:
                        switch (nMsgCode)
                            {
                            case CMsgCode.NEWS_UPDATE:
                                objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                var objGeneralFeedTouchline = (TickerPlant_GeneralFeed.CTickerPlantGeneralFeedTouchline)f_objGeneralMessage;
                                var strKey = "";
                                if (-1 == TickerPlant_GeneralFeed.CGeneralFeedTouchlineDetail.CreateKey(objGeneralFeedTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objGeneralFeedTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objGeneralFeedTouchline.m_nFTCode, objGeneralFeedTouchline.m_btSymbol, ref strKey))
                                    { return (-1); }
                                objMarketWatchDataInfo.CopyFrom(objGeneralFeedTouchline);
                                UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                break;
                            default:
                                break;
                            }
                        break;

                    default:
                        break;
                    }
                
                break;
            #endregion
                #region ICE
                // ICE has four instrument types. All cast to CTickerPlantICEFuturesTouchline, each
                // uses its own key builder, and all push unconditionally with the contract type
                // set.
                case CExchSegment.ICE:
                switch (nInstrumentType)
                    {                  
                    #region FUT
                    case CInstrument.FUTIDX:
                            switch (nMsgCode)
                                {
                                case CICE.ICEMsgCode.ICE_FUTURES_TOUCHLINE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    TickerPlant_ICE.CTickerPlantICEFuturesTouchline _objICETouchline = (TickerPlant_ICE.CTickerPlantICEFuturesTouchline)f_objGeneralMessage;
                                    string strKey = "";
                                    if (-1 == TickerPlant_ICE.CICEFAOTouchlineDetail.CreateKey(_objICETouchline.m_objTickerPlantMsgHeader.m_nSegmentId, _objICETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, _objICETouchline.m_nFTCode, _objICETouchline.m_btExchangeSymbol, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(_objICETouchline);
                                    objMarketWatchDataInfo.m_nContractType = nContType;
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }
                                default:
                                    break;
                                } // end of switch over msgcode
                    break;
                    #endregion

                    #region FUTCOM
                    case CInstrument.FUTCOM:
                        switch (nMsgCode)
                            {
                            // Spot messages under FUTCOM still cast to the futures touchline
                            // class.
                            case CICE.ICEMsgCode.ICE_SPOT_TOUCHLINE:
                                {
                                objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                TickerPlant_ICE.CTickerPlantICEFuturesTouchline _objICETouchline = (TickerPlant_ICE.CTickerPlantICEFuturesTouchline)f_objGeneralMessage;
                                string strKey = "";
                                if (-1 == TickerPlant_ICE.CICECommodityTouchlineDetail.CreateKey(_objICETouchline.m_objTickerPlantMsgHeader.m_nSegmentId, _objICETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, _objICETouchline.m_nFTCode, _objICETouchline.m_btExchangeSymbol, ref strKey))
                                    { return (-1); }
                                objMarketWatchDataInfo.CopyFrom(_objICETouchline);
                                objMarketWatchDataInfo.m_nContractType = nContType;
                                UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                break;
                                }
                            default:
                                break;
                            } // end of switch over msgcode
                    break;
                    #endregion
                
                    #region CUR
                    case CInstrument.CUR:
                    switch (nMsgCode)
                        {
                        case CICE.ICEMsgCode.ICE_EUROPE_FUT_TOUCHLINE:
                            {
                            objMarketWatchDataInfo = new CMarketWatchDataInfo();
                            TickerPlant_ICE.CTickerPlantICEFuturesTouchline _objICETouchline = (TickerPlant_ICE.CTickerPlantICEFuturesTouchline)f_objGeneralMessage;
                            string strKey = "";
                            if (-1 == TickerPlant_ICE.CICEEUROPEFAOTouchlineDetail.CreateKey(_objICETouchline.m_objTickerPlantMsgHeader.m_nSegmentId, _objICETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, _objICETouchline.m_nFTCode, _objICETouchline.m_btExchangeSymbol, ref strKey))
                                { return (-1); }
                            objMarketWatchDataInfo.CopyFrom(_objICETouchline);
                            objMarketWatchDataInfo.m_nContractType = nContType; 
                            UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);                            
                            break;
                            }
                        default:
                            break;
                        } // end of switch over msgcode
                    break;
                    #endregion

                    #region COM
                    case CInstrument.COM:
                    switch (nMsgCode)
                        {
                        case CICE.ICEMsgCode.ICE_EUROPE_COM_TOUCHLINE:
                            {
                            objMarketWatchDataInfo = new CMarketWatchDataInfo();
                            TickerPlant_ICE.CTickerPlantICEFuturesTouchline _objICETouchline = (TickerPlant_ICE.CTickerPlantICEFuturesTouchline)f_objGeneralMessage;
                            string strKey = "";
                            if (-1 == TickerPlant_ICE.CICEEUROPECommodityTouchlineDetail.CreateKey(_objICETouchline.m_objTickerPlantMsgHeader.m_nSegmentId, _objICETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, _objICETouchline.m_nFTCode, _objICETouchline.m_btExchangeSymbol, ref strKey))
                                { return (-1); }
                            objMarketWatchDataInfo.CopyFrom(_objICETouchline);
                            objMarketWatchDataInfo.m_nContractType = nContType; 
                            UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                            break;
                            }
                        default:
                            break;
                        } // end of switch over msgcode
                    break;
                    #endregion

                    default:
                    break;
                    } // end of inner switch
                break;
                #endregion

                #region NMCE

                // NMCE handles FUTOPT touchlines keyed by ten inputs, pushed unconditionally with
                // the contract type set.
                case CNMCE.ExchSegment:                                
                                switch (nInstrumentType)
                                    {                
                                  #region FUTOPT

                                    case CInstrument.FUTOPT:
                                    switch (nMsgCode)
                                   {
                                        case CNMCE.MsgCode.TOUCHLINE:
                                          {                                    
                                            objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                             var objNMCEFAOTouchline = (TickerPlant_NMCE.CTickerPlantNMCETouchline)f_objGeneralMessage;
                                                var strKey = "";
                                                // Key inputs include instrument identifier,
                                                // underlying identifier, symbol, expiry, strike,
                                                // option type and market type.
                                                if (-1 == TickerPlant_NMCE.CNMCEFAOTouchlineDetail.CreateKey(objNMCEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objNMCEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objNMCEFAOTouchline.m_nFTCode, objNMCEFAOTouchline.m_nInstrumentIdentifier, objNMCEFAOTouchline.m_nIdentifierOfTheUnderlying, objNMCEFAOTouchline.m_btSymbol, objNMCEFAOTouchline.m_nContractExpiry, objNMCEFAOTouchline.m_nStrikePrice, objNMCEFAOTouchline.m_btOptionType, objNMCEFAOTouchline.m_btMarketType, ref strKey))
                                                { return (-1); }
                                                objMarketWatchDataInfo.CopyFrom(objNMCEFAOTouchline);
                                                objMarketWatchDataInfo.m_nContractType = nContType;
                                                UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                                break;
                                                }
                                               default:
                                               break;
                                             } // end of switch over msgcode
                                            break;
                                    #endregion
                                    }
                                break;

                                #endregion

                #region CBOT

                // CBOT uses path-style label keys like COMEX, for both FUTIDX and CURIDX.
                case CExchSegment.CBOT:

                    switch (nInstrumentType)
                    {
                        #region CBOT FUT

                        case CInstrument.FUTIDX:
                            switch (nMsgCode)
                            {
                                case CCBOT.MsgCode.TOUCHLINE:
                                {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objCBOTFAOTouchline = (TickerPlant_CBOT.CTickerPlantCBOTTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_CBOT.CCBOTFXIDXTouchlineDetail.CreateKey(objCBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objCBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objCBOTFAOTouchline.m_nFTCode, objCBOTFAOTouchline.m_btExchangeSymbol, ref strKey))
                                    { return (-1); }
                                    string[] arFieldsArray = strKey.Split(new Char[] { '|' });
                                    // The expiry list must exist as a SortedList whenever
                                    // nContType is 1 to 3, because GetKey is called on it below.
                                    var expiryDateSorteList = (System.Collections.SortedList)m_objHashForExpiryDatesExcel[strKey];
                                    string strOneOrTwo = strKey;
                                    // Everything up to the last backslash is kept. Example: key
                                    // R\S with nContType 3 gives path R\ and strOneOrTwo R\N3.
                                    String path = strKey.Substring(0, strKey.LastIndexOf("\\") + 1);
                                    if (nContType == 1)
                                    {
                                        // GetKey(0) throws ArgumentOutOfRangeException on an empty
                                        // list; GetKey(1) and GetKey(2) need two and three
                                        // entries.
                                        expiryDateSorteList.GetKey(0).ToString();
                                        strOneOrTwo = path + "N1";
                                    }
                                    else if (nContType == 2)
                                    {
                                        expiryDateSorteList.GetKey(1).ToString();
                                        strOneOrTwo = path + "N2";
                                    }
                                    else if (nContType == 3)
                                    {
                                        expiryDateSorteList.GetKey(2).ToString();
                                        strOneOrTwo = path + "N3";
                                    }

                                    objMarketWatchDataInfo.CopyFrom(objCBOTFAOTouchline);
                                    objMarketWatchDataInfo.m_nContractType = nContType;

                                    // The minute and request checks use the path-style label key;
                                    // the monitor and UpdateExcelData use the raw key.
                                    if (m_objDailyMinuteHashTable.ContainsKey(strOneOrTwo) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                    {
                                        UpdateExcelMinuteData(objMarketWatchDataInfo, strOneOrTwo, f_nOnlineFlag);
                                    }

                                    if (m_objExcelRequestCollection.ContainsKey(strOneOrTwo))
                                    {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    }
                                    break;
                                }

                                default:
                                break;
                            } // end of switch over msgcode
                        break;
                        #endregion

                        #region CURIDX CBOT
                        // CURIDX repeats the FUTIDX logic with the commodity key builder.
                        case CInstrument.CURIDX:
                            switch (nMsgCode)
                            {
                                case CCBOT.MsgCode.TOUCHLINE:
                                {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objCBOTFAOTouchline = (TickerPlant_CBOT.CTickerPlantCBOTTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_CBOT.CCBOTCommodityTouchlineDetail.CreateKey(objCBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objCBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objCBOTFAOTouchline.m_nFTCode, objCBOTFAOTouchline.m_btExchangeSymbol, ref strKey))
                                    { return (-1); }

                                    var expiryDateSorteList = (System.Collections.SortedList)m_objHashForExpiryDatesExcel[strKey];
                                    string strOneOrTwo = strKey;
                                    String path = strKey.Substring(0, strKey.LastIndexOf("\\") + 1);
                                    // The same index-size rule applies: contract type 3 needs at
                                    // least three expiry entries.
                                    if (nContType == 1)
                                    {
                                        expiryDateSorteList.GetKey(0).ToString();
                                        strOneOrTwo = path + "N1";
                                    }
                                    else if (nContType == 2)
                                    {
                                        expiryDateSorteList.GetKey(1).ToString();
                                        strOneOrTwo = path + "N2";
                                    }
                                    else if (nContType == 3)
                                    {
                                        expiryDateSorteList.GetKey(2).ToString();
                                        strOneOrTwo = path + "N3";
                                    }

                                    objMarketWatchDataInfo.CopyFrom(objCBOTFAOTouchline);
                                    objMarketWatchDataInfo.m_nContractType = nContType;
                                    if (m_objDailyMinuteHashTable.ContainsKey(strOneOrTwo) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                    {
                                        UpdateExcelMinuteData(objMarketWatchDataInfo, strOneOrTwo, f_nOnlineFlag);
                                    }

                                    if (m_objExcelRequestCollection.ContainsKey(strOneOrTwo))
                                    {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    }
                                    break;
                                }
                                default:
                                    break;
                            } // end of switch over msgcode
                            break;
                        #endregion
                        
                        default:
                            break;
                    }

                    break;

                #endregion

                #region BURSAMALAYSIA COMMODITY FAO
                // BURSAMALAYSIA has four instrument types, all cast to one touchline class, each
                // with its own builder, and each using the raw key for minute and request checks.
                case CExchSegment.BURSAMALAYSIA:
                    switch (nInstrumentType)
                    {
                        #region COMMODITY
                        case CInstrument.COMMODITY:
                            switch (nMsgCode)
                            {
                                case CBURSAMALAYSIA.MsgCode.TOUCHLINE:
                                {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objBURSAINDICESTouchline = (TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIATouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_BURSAMALAYSIA.CBURSAMALAYSIACOMMODITYFAOTouchlineDetail.CreateKey(objBURSAINDICESTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objBURSAINDICESTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objBURSAINDICESTouchline.m_nFTCode, objBURSAINDICESTouchline.m_btExchangeSymbol, ref strKey))
                                    { return (-1); }

                                    objMarketWatchDataInfo.CopyFrom(objBURSAINDICESTouchline);
                                    objMarketWatchDataInfo.m_nContractType = nContType;

                                    if (m_objDailyMinuteHashTable.ContainsKey(strKey) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                    {
                                        UpdateExcelMinuteData(objMarketWatchDataInfo, strKey, f_nOnlineFlag);
                                    }

                                    if (m_objExcelRequestCollection.ContainsKey(strKey))
                                    {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    }
                                    break;
                                }
                                default:
                                    break;
                            } // end of switch over msgcode
                            break;
                        #endregion
                        // SPREAD uses the commodity spread builder.
                        case CInstrument.SPREAD:
                            switch (nMsgCode)
                            {
                                case CBURSAMALAYSIA.MsgCode.TOUCHLINE:
                                    {
                                        objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                        var objBURSAINDICESTouchline = (TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIATouchline)f_objGeneralMessage;
                                        var strKey = "";
                                        if (-1 == TickerPlant_BURSAMALAYSIA.CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail.CreateKey(objBURSAINDICESTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objBURSAINDICESTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objBURSAINDICESTouchline.m_nFTCode, objBURSAINDICESTouchline.m_btExchangeSymbol, ref strKey))
                                        { return (-1); }

                                        objMarketWatchDataInfo.CopyFrom(objBURSAINDICESTouchline);
                                        objMarketWatchDataInfo.m_nContractType = nContType;

                                        if (m_objDailyMinuteHashTable.ContainsKey(strKey) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                            UpdateExcelMinuteData(objMarketWatchDataInfo, strKey, f_nOnlineFlag);
                                        }

                                        if (m_objExcelRequestCollection.ContainsKey(strKey))
                                        {
                                            UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }
                                        break;
                                    }
                                default:
                                    break;
                            }
                            break;
                        // FINANCIAL uses the financial FAO builder.
                        case CInstrument.FINANCIAL:
                            switch (nMsgCode)
                            {
                                case CBURSAMALAYSIA.MsgCode.TOUCHLINE:
                                    {
                                        objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                        var objBURSAINDICESTouchline = (TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIATouchline)f_objGeneralMessage;
                                        var strKey = "";
                                        if (-1 == TickerPlant_BURSAMALAYSIA.CBURSAMALYSIAFINANCIALFAOTouchlineDetail.CreateKey(objBURSAINDICESTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objBURSAINDICESTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objBURSAINDICESTouchline.m_nFTCode, objBURSAINDICESTouchline.m_btExchangeSymbol, ref strKey))
                                        { return (-1); }

                                        objMarketWatchDataInfo.CopyFrom(objBURSAINDICESTouchline);
                                        objMarketWatchDataInfo.m_nContractType = nContType;

                                        if (m_objDailyMinuteHashTable.ContainsKey(strKey) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                            UpdateExcelMinuteData(objMarketWatchDataInfo, strKey, f_nOnlineFlag);
                                        }

                                        if (m_objExcelRequestCollection.ContainsKey(strKey))
                                        {
                                            UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }
                                        break;
                                    }
                                default:
                                    break;
                            }
                            break;

                        // FSPREAD uses the financial spread builder.
                        case CInstrument.FSPREAD:
                            switch (nMsgCode)
                                {
                                case CBURSAMALAYSIA.MsgCode.TOUCHLINE:
                                    {
                                        objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                        var objBURSAINDICESTouchline = (TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIATouchline)f_objGeneralMessage;
                                        var strKey = "";
                                        if (-1 == TickerPlant_BURSAMALAYSIA.CBURSAMALYSIAFINANCIALSPREADTouchlineDetail.CreateKey(objBURSAINDICESTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objBURSAINDICESTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objBURSAINDICESTouchline.m_nFTCode, objBURSAINDICESTouchline.m_btExchangeSymbol, ref strKey))
                                        { return (-1); }

                                        objMarketWatchDataInfo.CopyFrom(objBURSAINDICESTouchline);
                                        objMarketWatchDataInfo.m_nContractType = nContType;

                                        if (m_objDailyMinuteHashTable.ContainsKey(strKey) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                            UpdateExcelMinuteData(objMarketWatchDataInfo, strKey, f_nOnlineFlag);
                                        }

                                        if (m_objExcelRequestCollection.ContainsKey(strKey))
                                        {
                                            UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }
                                        break;
                                    }
                                default:
                                    break;
                            }
                            break;
                        default:
                            break;
                    }

                    break;

                #endregion

                #region CME
                // CME FUTCUR and IRD use path-style label keys with the sorted expiry list.
                case CExchSegment.CME:
                    switch (nInstrumentType)
                    {
                        #region CME CUR FAO
                        case CInstrument.FUTCUR:
                            switch (nMsgCode)
                            {
                                case CCME.MsgCode.TOUCHLINE:
                                {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objCMETouchline = (TickerPlant_CME.CTickerPlantCMETouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_CME.CCMECURFAOTouchlineDetail.CreateKey(objCMETouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objCMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objCMETouchline.m_nFTCode, objCMETouchline.m_btExchangeSymbol, ref strKey))
                                    { return (-1); }

                                    // The expiry list entry must be a SortedList with enough keys
                                    // for the requested contract type.
                                    var expiryDateSortedList = (SortedList)m_objHashForExpiryDatesExcel[strKey];
                                    string strOneOrTwo = strKey;
                                    String path = strKey.Substring(0, strKey.LastIndexOf("\\") + 1);
                                    // Example: key K\L\M with nContType 1 gives strOneOrTwo
                                    // K\L\N1.
                                    if (nContType == 1)
                                    {
                                        expiryDateSortedList.GetKey(0).ToString();
                                        strOneOrTwo = path + "N1";
                                    }
                                    else if (nContType == 2)
                                    {
                                        expiryDateSortedList.GetKey(1).ToString();
                                        strOneOrTwo = path + "N2";
                                    }
                                    else if (nContType == 3)
                                    {
                                        expiryDateSortedList.GetKey(2).ToString();
                                        strOneOrTwo = path + "N3";
                                    }

                                    objMarketWatchDataInfo.CopyFrom(objCMETouchline);
                                    objMarketWatchDataInfo.m_nContractType = nContType;

                                    if (m_objDailyMinuteHashTable.ContainsKey(strOneOrTwo) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                    {
                                        UpdateExcelMinuteData(objMarketWatchDataInfo, strOneOrTwo, f_nOnlineFlag);
                                    }

                                    if (m_objExcelRequestCollection.ContainsKey(strOneOrTwo))
                                    {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    }
                                    break;
                                }
                                default:
                                    break;
                            } // end of switch over msgcode
                            break;
                        #endregion

                        #region CME CUR IRD
                        // IRD uses the same logic with the IRD key builder.
                        case CInstrument.IRD:
                            switch (nMsgCode)
                            {
                                case CCME.MsgCode.TOUCHLINE:
                                {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objCMETouchline = (TickerPlant_CME.CTickerPlantCMETouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_CME.CCMECURIRDTouchlineDetail.CreateKey(objCMETouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objCMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objCMETouchline.m_nFTCode, objCMETouchline.m_btExchangeSymbol, ref strKey))
                                    { return (-1); }

                                    var expiryDateSortedList = (SortedList)m_objHashForExpiryDatesExcel[strKey];
                                    string strOneOrTwo = strKey;
                                    String path = strKey.Substring(0, strKey.LastIndexOf("\\") + 1);
                                    if (nContType == 1)
                                    {
                                        expiryDateSortedList.GetKey(0).ToString();
                                        strOneOrTwo = path + "N1";
                                    }
                                    else if (nContType == 2)
                                    {
                                        expiryDateSortedList.GetKey(1).ToString();
                                        strOneOrTwo = path + "N2";
                                    }
                                    else if (nContType == 3)
                                    {
                                        expiryDateSortedList.GetKey(2).ToString();
                                        strOneOrTwo = path + "N3";
                                    }

                                    objMarketWatchDataInfo.CopyFrom(objCMETouchline);
                                    objMarketWatchDataInfo.m_nContractType = nContType;

                                    if (m_objDailyMinuteHashTable.ContainsKey(strOneOrTwo) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                    {
                                        UpdateExcelMinuteData(objMarketWatchDataInfo, strOneOrTwo, f_nOnlineFlag);
                                    }

                                    if (m_objExcelRequestCollection.ContainsKey(strOneOrTwo))
                                    {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    }
                                    break;
                                }
                                default:
                                    break;
                            } // end of switch over msgcode
                            break;
                        #endregion

                        default:
                            break;
                    }

                    break;

                #endregion

                #region NYMEX
                // NYMEX FUTIDX follows the COMEX path-label pattern.
                case CExchSegment.NYMEX:
                    switch (nInstrumentType)
                        {
                        #region FUT
                        case CInstrument.FUTIDX:
                            switch (nMsgCode)
                                {
                                case CNYMEX.MsgCode.TOUCHLINE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objNYMEXFAOTouchline = (TickerPlant_NYMEX.CTickerPlantNYMEXTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_NYMEX.CNYMEXFAOTouchlineDetail.CreateKey(objNYMEXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objNYMEXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objNYMEXFAOTouchline.m_nFTCode, objNYMEXFAOTouchline.m_btExchangeSymbol, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objNYMEXFAOTouchline);
                                    objMarketWatchDataInfo.m_nContractType = nContType;
                                    // GetKey on this list needs at least nContType entries when
                                    // nContType is 1 to 3.
                                    var expiryDateSortedList = (SortedList)m_objHashForExpiryDatesExcel[strKey];
                                    string strOneOrTwo = strKey;
                                    String path = strKey.Substring(0, strKey.LastIndexOf("\\") + 1);
                                    if (nContType == 1)
                                        {
                                        expiryDateSortedList.GetKey(0).ToString();
                                        strOneOrTwo = path + "N1";
                                        }
                                    else if (nContType == 2)
                                        {
                                        expiryDateSortedList.GetKey(1).ToString();
                                        strOneOrTwo = path + "N2";
                                        }
                                    else if (nContType == 3)
                                        {
                                        expiryDateSortedList.GetKey(2).ToString();
                                        strOneOrTwo = path + "N3";
                                        }


                                    if (m_objDailyMinuteHashTable.ContainsKey(strOneOrTwo) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        UpdateExcelMinuteData(objMarketWatchDataInfo, strOneOrTwo, f_nOnlineFlag);
                                        }

                                    if (m_objExcelRequestCollection.ContainsKey(strOneOrTwo))
                                        {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }
                                    break;
                                    }
                                default:
                                    break;
                                } // end of switch over msgcode
                            break;
                        #endregion
                        default:
                            break;
                        } // end of inner switch
                    break;

                #endregion

                #region SMX FAO
                // SMX touchlines get their contract type set but no substitution and no checks.
                case CExchSegment.SMX:
                    switch (nInstrumentType)
                        {
                        #region FUT
                        case CInstrument.FUTIDX:             // SMX FAO
                            switch (nMsgCode)
                                {
                                case CSMX.MsgCode.TOUCHLINE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objMCXFAOTouchline = (TickerPlant_SMX.CTickerPlantSMXFAOTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_SMX.CSMXFAOTouchlineDetail.CreateKey(objMCXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objMCXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objMCXFAOTouchline.m_nFTCode, objMCXFAOTouchline.m_nIdentifierOfTheUnderlying, objMCXFAOTouchline.m_nExpiryDate, objMCXFAOTouchline.m_nStrikePrice, objMCXFAOTouchline.m_btOptionType, ref strKey))
                                        { return (-1); }

                                    objMarketWatchDataInfo.CopyFrom(objMCXFAOTouchline);
                                    objMarketWatchDataInfo.m_nContractType = nContType;
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);


                                    break;
                                    }
                                default:
                                    break;
                                } // end of switch over msgcode
                            break;
                        #endregion
                        default:
                            break;
                        } // end of inner switch
                    break;

                #endregion

                #region LIFFE
                // LIFFE touchlines are keyed with the COMEX FAO builder from the LIFFE message's
                // fields, then pushed unconditionally.
                case CExchSegment.LIFFE:
                    switch (nInstrumentType)
                        {
                        #region FUT
                        case CInstrument.FUTIDX:
                            switch (nMsgCode)
                                {
                                case CLIFFE.MsgCode.TOUCHLINE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    TickerPlant_LIFFE.CTickerPlantLIFFETouchline objLIFFEFAOTouchline = (TickerPlant_LIFFE.CTickerPlantLIFFETouchline)f_objGeneralMessage;
                                    string strKey = "";
                                    if (-1 == TickerPlant_COMEX.CCOMEXFAOTouchlineDetail.CreateKey(objLIFFEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objLIFFEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objLIFFEFAOTouchline.m_nFTCode, objLIFFEFAOTouchline.m_btExchangeSymbol, ref strKey))
                                        { return (-1); }
                            
                                    objMarketWatchDataInfo.CopyFrom(objLIFFEFAOTouchline);
                                    objMarketWatchDataInfo.m_nContractType = nContType;
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);

                                    break;
                                    }
                                default:
                                    break;
                                } // end of switch over msgcode
                            break;
                        #endregion
                        default:
                            break;
                        } // end of inner switch
                    break;

                #endregion

                #region DGCX
                // DGCX FUTIDX pushes unconditionally; FND substitutes a label for the unique
                // identifier.
                case CExchSegment.DGCX:
                    switch (nInstrumentType)
                        {
                        #region FUT
                        case CInstrument.FUTIDX:
                            switch (nMsgCode)
                                {
                                case CDGCX.MsgCode.TOUCHLINE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objDGCXFAOTouchline = (TickerPlant_DGCX.CTickerPlantDGCXTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_DGCX.CDGCXFAOTouchlineDetail.CreateKey(objDGCXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objDGCXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objDGCXFAOTouchline.m_nFTCode, objDGCXFAOTouchline.m_nIdentifierOfTheUnderlying, objDGCXFAOTouchline.m_nExpiryDate, objDGCXFAOTouchline.m_nStrikePrice, objDGCXFAOTouchline.m_btOptionType, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objDGCXFAOTouchline);
                                    objMarketWatchDataInfo.m_nContractType = nContType;
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }
                                default:
                                    break;
                                } // end of switch over msgcode
                            break;
                        #endregion

                        #region FND
                        case CInstrument.FND:
                            switch (nMsgCode)
                                {
                                case CDGCX.MsgCode.TOUCHLINE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objDGCXFNOTouchline = (TickerPlant_DGCX.CTickerPlantDGCXFNOTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_DGCX.CDGCXFNOTouchlineDetail.CreateKey(objDGCXFNOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objDGCXFNOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objDGCXFNOTouchline.m_nFTCode, objDGCXFNOTouchline.m_btUniqueIdentifier, objDGCXFNOTouchline.m_btSymbol, ref strKey))
                                        { return (-1); }

                                    String strKeys = strKey;
                                    // Instead of splitting, the text to swap is the unique
                                    // identifier with trailing nulls removed, and Replace swaps
                                    // every occurrence. Example: identifier K7 with nContType 1
                                    // turns each K7 in the key into N1. If the text does not occur
                                    // in the key, strKeys equals strKey.
                                    string strToActualField = CCommonFunctions.RemoveTrailingNullChar(objDGCXFNOTouchline.m_btUniqueIdentifier);

                                    if (nContType == 1)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N1");
                                        }
                                    else if (nContType == 2)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N2");
                                        }
                                    else if (nContType == 3)
                                        {
                                            strKeys = strKey.Replace(strToActualField, "N3");
                                        }

                                    objMarketWatchDataInfo.CopyFrom(objDGCXFNOTouchline);
                                    objMarketWatchDataInfo.m_nContractType = nContType;

                                    // Minute update by label key, confirmed by raw key.
                                    if (m_objDailyMinuteHashTable.ContainsKey(strKeys) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                        UpdateExcelMinuteData(objMarketWatchDataInfo, strKeys, f_nOnlineFlag); // for minute 
                                        }

                                    if (m_objExcelRequestCollection.ContainsKey(strKeys))
                                        {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }
                                    break;
                                    }
                                default:
                                    break;
                                } // end of switch over msgcode
                            break;
                        #endregion
                        default:
                            break;
                        } // end of inner switch
                    break;
                #endregion
                #region INSURANCE
                // INSURANCE NAV messages are keyed by policy code and pushed unconditionally.
                case CExchSegment.INSURANCE:
                    switch (nInstrumentType)
                        {
                        #region INSURANCE
                        case CInstrument.INS:
                            switch (nMsgCode)
                                {
                                case CINSURANCE.MsgCode.INSURENCE_NAV:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objInsuranceTouchline = (TickerPlant_Insurance.CTickerPlantINSURANCETouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_Insurance.CInsuranceTouchlineDetail.CreateKey(objInsuranceTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objInsuranceTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objInsuranceTouchline.m_nFTCode, objInsuranceTouchline.m_btPolicyCode, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objInsuranceTouchline);
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }
                                default:
                                    break;
                                }
                            break;
                        default:
                            break;
                            #endregion
                        } // end of inner switch
                    break;
                #endregion

            #region MUTUAL FUND

            // MUTUAL_FUND holding messages are keyed by scheme code and pushed unconditionally.
            case CExchSegment.MUTUAL_FUND:
                switch (nInstrumentType)
                    {
                        case CInstrument.MF:
                            {
                            switch (nMsgCode)                                                                 
                                {
                                case CUIMutualFund.CMsgCode.MUTUAL_FUND_HOLDING:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objLorvaDexMFTouchline = (TickerPlant_MutualFund.CTickerPlantMFTouchline)f_objGeneralMessage;
                                    string strKey = "";
                                    if (-1 == TickerPlant_MutualFund.CMFTouchlineDetail.CreateKey(objLorvaDexMFTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objLorvaDexMFTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objLorvaDexMFTouchline.m_nFTCode, objLorvaDexMFTouchline.m_btTPSchemeCode, ref strKey))
                                        { return (-1); }
                                        objMarketWatchDataInfo.CopyFrom(objLorvaDexMFTouchline);

                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);

                                        break;
                                    }
       
                                    default:
                                        break;

                                    } // end of switch over msgcode
                                break;
                                }
                    default:
                        break;
                    } // end of inner switch
                break;

                #endregion MUTUAL FUND

            #region GBOT
            // GBOT FUTIDX handles touchline and INDICES, both pushed unconditionally.
            case CExchSegment.GBOT:
                {  
                  switch (nInstrumentType)
                    {
                        case CInstrument.FUTIDX:
                            {
                            switch (nMsgCode)                                                                 
                            {
                                case CGBOT.MsgCode.TOUCHLINE:
                                {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objGBOTFAOTouchline = (TickerPlant_GBOT.CTickerPlantGBOTFAOTouchline)f_objGeneralMessage;
                                    string strKey = "";
                                    if (-1 == TickerPlant_GBOT.CGBOTFAOTouchlineDetail.CreateKey(objGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objGBOTFAOTouchline.m_nFTCode, objGBOTFAOTouchline.m_nIdentifierOfTheUnderlying, objGBOTFAOTouchline.m_nExpiryDate, objGBOTFAOTouchline.m_nStrikePrice, objGBOTFAOTouchline.m_btOptionType, ref strKey))
                                        {
                                        return (-1);
                                        }

                                    objMarketWatchDataInfo.CopyFrom(objGBOTFAOTouchline);
                                    objMarketWatchDataInfo.m_nContractType = nContType;
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                }

                                case CGBOT.MsgCode.INDICES:
                                {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    TickerPlant_GBOT.CTickerPlantGBOTIndex objBFXIndex = (TickerPlant_GBOT.CTickerPlantGBOTIndex)f_objGeneralMessage;
                                    string strKey = "";
                                    if (-1 == TickerPlant_GBOT.CGBOTIndexInfo.CreateKey(objBFXIndex.m_objTickerPlantMsgHeader.m_nSegmentId, objBFXIndex.m_objTickerPlantMsgHeader.m_nInstrumentType, objBFXIndex.m_nFTCode, ref strKey))
                                        { return (-1); }

                                    objMarketWatchDataInfo.CopyFrom(objBFXIndex);
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                }
                
                                default:
                                    break;

                                } // end of switch over msgcode
                            break;
                            }
                    default:
                        break;
                    } // end of inner switch
                break;
             }
                #endregion GBOT

            #region BFX
            // BFX FUTOPT handles touchline and INDICES, both pushed unconditionally.
            case CExchSegment.BFX:
                {  
                  switch (nInstrumentType)
                    {
                        case CInstrument.FUTOPT:
                            {
                            switch (nMsgCode)                                                                 
                            {
                                case CBFX.MsgCode.TOUCHLINE:
                                {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objBFXFAOTouchline = (TickerPlant_BFX.CTickerPlantBFXFAOTouchline)f_objGeneralMessage;
                                    string strKey = "";
                                    if (-1 == TickerPlant_BFX.CBFXFAOTouchlineDetail.CreateKey(objBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objBFXFAOTouchline.m_nFTCode, objBFXFAOTouchline.m_nIdentifierOfTheUnderlying, objBFXFAOTouchline.m_nExpiryDate, objBFXFAOTouchline.m_nStrikePrice, objBFXFAOTouchline.m_btOptionType, ref strKey))
                                        {
                                        return (-1);
                                        }

                                    objMarketWatchDataInfo.CopyFrom(objBFXFAOTouchline);
                                    objMarketWatchDataInfo.m_nContractType = nContType;
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                }

                                case CBFX.MsgCode.INDICES:
                                {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    TickerPlant_BFX.CTickerPlantBFXIndex objBFXIndex = (TickerPlant_BFX.CTickerPlantBFXIndex)f_objGeneralMessage;
                                    string strKey = "";
                                    if (-1 == TickerPlant_BFX.CBFXIndexInfo.CreateKey(objBFXIndex.m_objTickerPlantMsgHeader.m_nSegmentId, objBFXIndex.m_objTickerPlantMsgHeader.m_nInstrumentType, objBFXIndex.m_nFTCode, ref strKey))
                                        { return (-1); }

                                    objMarketWatchDataInfo.CopyFrom(objBFXIndex);
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                }
                
                                default:
                                    break;

                                } // end of switch over msgcode
                            break;
                            }
                    default:
                        break;
                    } // end of inner switch
                break;
             }
                #endregion BFX


            #region USE
            // USE FUTPKG handles market picture and OI, both built with
            // CBCXFAOMarketPictureDetail.CreateKey.
            case CExchSegment.USE:
                {  
                  switch (nInstrumentType)
                    {
                        case CInstrument.FUTPKG:
                            {
                            switch (nMsgCode)                                                                 
                            {
                                case CUSE.USEMsgCode.MARKETPICTURE:
                                {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objBCXFAOMarketPictureInfo = (TickerPlant_USE.CTickerPlantBCXFAOMarketPictureInfo)f_objGeneralMessage;

                                    string strKey = "";
                                    // The market picture reads its key fields from the nested
                                    // detail object.
                                    if (-1 == TickerPlant_USE.CBCXFAOMarketPictureDetail.CreateKey(objBCXFAOMarketPictureInfo.m_objTickerPlantMsgHeader.m_nSegmentId, objBCXFAOMarketPictureInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, objBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nFTCode, objBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nAssetToken, objBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btOptionType , objBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btInstrumentTypeName, objBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btSymbol, objBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nExpiryDate, objBCXFAOMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nStrikePrice, ref strKey))
                                        {
                                        return (-1);
                                        }

                                    objMarketWatchDataInfo.CopyFrom(objBCXFAOMarketPictureInfo);
                                    objMarketWatchDataInfo.m_nContractType = nContType;
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                }
                
                                case CUSE.USEMsgCode.OI:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objBCXFAOOpenInterestInfo = (TickerPlant_USE.CTickerPlantBCXFAOOpenInterestInfo)f_objGeneralMessage;
                                    var strKey = "";

                                    // The OI message carries the same fields flat on the message
                                    // itself.
                                    if (-1 == TickerPlant_USE.CBCXFAOMarketPictureDetail.CreateKey(objBCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId, objBCXFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, objBCXFAOOpenInterestInfo.m_nFTCode, objBCXFAOOpenInterestInfo.m_nAssetToken, objBCXFAOOpenInterestInfo.m_btOptionType  , objBCXFAOOpenInterestInfo.m_btInstrumentTypeName, objBCXFAOOpenInterestInfo.m_btSymbol, objBCXFAOOpenInterestInfo.m_nExpiryDate, objBCXFAOOpenInterestInfo.m_nStrikePrice, ref strKey))
                                        { return (-1); }

                                    objMarketWatchDataInfo.CopyFrom(objBCXFAOOpenInterestInfo);
                                    objMarketWatchDataInfo.m_nContractType = nContType;
                                    objMarketWatchDataInfo.m_nMsgType = 1;
                                    // Previous OI is looked up by the same seven contract fields
                                    // used in the key.
                                    objMarketWatchDataInfo.m_nPreviousOpenInterest = m_objBCXFAODataInfo.GetPreviousInterest(objBCXFAOOpenInterestInfo.m_nFTCode, objBCXFAOOpenInterestInfo.m_nAssetToken, objBCXFAOOpenInterestInfo.m_btOptionType, objBCXFAOOpenInterestInfo.m_btInstrumentTypeName, objBCXFAOOpenInterestInfo.m_btSymbol,  objBCXFAOOpenInterestInfo.m_nExpiryDate, objBCXFAOOpenInterestInfo.m_nStrikePrice);

                                    // OI is pushed unconditionally, with no caches written.
                                    UpdateExcelOpenInterest(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }
                    
                                default:
                                    break;

                                } // end of switch over msgcode
                            break;
                            }
                    default:
                        break;
                    } // end of inner switch
                break;
             }
                #endregion

            #region ECOIND
            // ECOIND handles ECON and ECONIND, each with its own class and key builder, both
            // pushed unconditionally.
            case CExchSegment.ECOIND:
                switch (nInstrumentType)
                    {
                        case CInstrument.ECON:
                            switch (nMsgCode)
                                {
                                case CECOIND.MsgCode.ECOIND_TOUCHLINE_WORLD:
                                {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    TickerPlant_ECOIND.CTickerPlantECONDayTouchline objEconomyIndicatorTouchline = (TickerPlant_ECOIND.CTickerPlantECONDayTouchline)f_objGeneralMessage;
                                    string strKey = "";
                                    // The world key uses event header id, country name and
                                    // frequency name.
                                    if (-1 == TickerPlant_ECOIND.CECOINDWorldTouchlineDetail.CreateKey(objEconomyIndicatorTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objEconomyIndicatorTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objEconomyIndicatorTouchline.m_nFTCode, objEconomyIndicatorTouchline.m_nEventHeaderId, objEconomyIndicatorTouchline.m_btEventCountryName, objEconomyIndicatorTouchline.m_btEventFrequencyName, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objEconomyIndicatorTouchline);
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                }
                                default:
                                    break;
                            }
                            break;
                        case CInstrument.ECONIND:
                            switch (nMsgCode)
                            {
                                case CECOIND.MsgCode.ECOIND_TOUCHLINE:
                                {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    TickerPlant_ECOIND.CTickerPlantECONDayIndianTouchline objEconomyIndicatorTouchline = (TickerPlant_ECOIND.CTickerPlantECONDayIndianTouchline)f_objGeneralMessage;
                                    string strKey = "";
                                    if (-1 == TickerPlant_ECOIND.CECOINDIndianTouchlineDetail.CreateKey(objEconomyIndicatorTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objEconomyIndicatorTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objEconomyIndicatorTouchline.m_nFTCode, objEconomyIndicatorTouchline.m_btSymbol, ref strKey))
                                    { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objEconomyIndicatorTouchline);
                                UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                break;
                                }
                                default:
                                    break;
                            }
                            break;

                        default:
                            break;
                    }
                break;

            #endregion

            #region DCE
            // DCE FUTCOM touchlines are pushed unconditionally with the contract type set.
            case CExchSegment.DCE:                
                switch (nInstrumentType)
                    {
                        #region FUTCOM
                        case CInstrument.FUTCOM:
                            switch (nMsgCode)
                                {
                                case CDCE.DCEMsgCode.TOUCHLINE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    TickerPlant_DCE.CTickerPlantDCETouchline objDCEFAOTouchline = (TickerPlant_DCE.CTickerPlantDCETouchline)f_objGeneralMessage;
                                    string strKey = "";
                                    if (-1 == TickerPlant_DCE.CDCEFAOTouchlineDetail.CreateKey(objDCEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objDCEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objDCEFAOTouchline.m_nFTCode, objDCEFAOTouchline.m_btExchangeSymbol, ref strKey))
                                        { return (-1); }

                                    objMarketWatchDataInfo.CopyFrom(objDCEFAOTouchline);
                                    objMarketWatchDataInfo.m_nContractType = nContType;
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);

                                    break;
                                    }
                                default:
                                    break;
                                } // end of switch over msgcode
                            break;
                        #endregion
                        default:
                            break;
                        } // end of inner switch
                    break;
            #endregion

            #region  LorvaDexSpreadSymbol
            // Spread-symbol messages are keyed only by the spread symbol bytes, with no header
            // values.
            case CTickerPlantSpreadSymbol.LorvaDexSpreadSymbolSegmentId:
                switch (nInstrumentType)
                    {
                        #region SPREADSYMBOL
                        case CTickerPlantSpreadSymbol.SpreadSymbolInstrumentType:
                            switch (nMsgCode)
                                {
                                case CSpreadSymbol.SpreadSymbolMessageCode:
                            {
                                objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                string strKey = "";
                                var objSpreadSymbolTouchline = (Tickerplant_SpreadSymbol.CTickerPlantTickerSpreadInfo)f_objGeneralMessage;
                                if (-1 == Tickerplant_SpreadSymbol.CSpreadSymbolTouchlineInfo.SpreadSymbolCreateKey(objSpreadSymbolTouchline.m_objTickerPlantTickerSpreadDetail.m_btSpreadSymbol, ref strKey))
                                {
                                    return -1;
                                }

                                objMarketWatchDataInfo.CopyFrom(objSpreadSymbolTouchline);

                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                            
                                break;
                            }
                    
                                              default:
                                    break;
                                } // end of switch over msgcode
                            break;
                        #endregion
                        default:
                            break;
                        } // end of inner switch
                    break;
                    #endregion
            #region LorvaDexCustomIndex
            // Custom-index messages are keyed only by the index name bytes.
            case CTickerPlantCustomIndex.LorvaDexCustomIndexSegmentId:
                switch (nInstrumentType)
                    {
                        #region CUSTOMINDEX
                        case CTickerPlantCustomIndex.CustomIndexInstrumentType:
                            switch (nMsgCode)
                                {
                                case CCustomIndex.CustomIndexMessageCode:
                            {
                                objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                string strKey = "";
                                var objCustomIndexTouchline = (Tickerplant_CustomIndex.CTickerPlantTickerCustomIndexInfo)f_objGeneralMessage;
                                if (-1 == Tickerplant_CustomIndex.CCustomIndexTouchlineInfo.CustomIndexCreateKey(objCustomIndexTouchline.m_objTickerPlantTickerCustomIndexDetail.m_btIndexName, ref strKey))
                                {
                                    return -1;
                                }

                                objMarketWatchDataInfo.CopyFrom(objCustomIndexTouchline);
                                UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                            
                                break;
                            }
                                              default:
                                    break;
                                } // end of switch over msgcode
                            break;
                        #endregion
                        default:
                            break;
                        } // end of inner switch
                    break;
                    #endregion
               
                #region CSE
            // CSE EQ handles touchlines and index messages, both pushed unconditionally.
            case CExchSegment.CSE:
                switch (nInstrumentType)
                    {
                        case CInstrument.EQ:
                            switch (nMsgCode)
                                {
                                case CCSE.MsgCode.TOUCHLINE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objCSEEQTouchline = (TickerPlant_CSE.CTickerPlantCSETouchlineInfo)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_CSE.CCSEEQTouchlineDetail.CreateKey(objCSEEQTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objCSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objCSEEQTouchline.m_nFTCode, objCSEEQTouchline.m_btSymbol, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objCSEEQTouchline);
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }
                                case CCSE.MsgCode.IDX:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objCSEEQIndicesInfo = (TickerPlant_CSE.CTickerPlantCSEEQIndexInformation)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_CSE.CCSEEQIndexInfo.CreateKey(objCSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nSegmentId, objCSEEQIndicesInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, objCSEEQIndicesInfo.m_nFTCode, ref strKey))
                                        {
                                        // A failed index key is logged before returning -1.
                                        CErrorLog.WriteLog("ExcelRTD", "ProcessMessage()", "CSEEQIndicesInfo.CreateKey() Failed.", CErrorLog.ERROR);
                                        return (-1);
                                        }
                                    objMarketWatchDataInfo.CopyFrom(objCSEEQIndicesInfo);
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }
                                default:
                                    break;
                                } // end of switch over msgcode
                            break;                            
                        default:
                            break;
                        } // end of inner switch
                    break;
                    #endregion

                #region ACE
            // ACE FUTCUR touchlines are keyed by unique identifier and symbol; the break inside
            // the inner block ends the case.
            case CExchSegment.ACE:
                switch (nInstrumentType)
                    {
                        case CInstrument.FUTCUR:
                            switch (nMsgCode)
                                {
                                case CACEMsgCode.TOUCHLINE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                        {
                                        TickerPlant_ACE.CTickerPlantACETouchline objACETouchline = (TickerPlant_ACE.CTickerPlantACETouchline)f_objGeneralMessage;
                                        string strKey = "";
                                        if (-1 == TickerPlant_ACE.CACEFAOTouchlineDetail.CreateKey(objACETouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objACETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objACETouchline.m_nFTCode, objACETouchline.m_btUniqueIdentifier, objACETouchline.m_btACESymbol, ref strKey))
                                            { return (-1); }

                                        objMarketWatchDataInfo.CopyFrom(objACETouchline);
                                        objMarketWatchDataInfo.m_nContractType = nContType;
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);

                                        break;
                                        }
                                    }
                                default:
                                    break;
                                } // end of switch over msgcode
                            break;
                        default:
                            break;
                        } // end of inner switch
                    break;
                #endregion

                #region NSEL
                // NSEL SPOT touchlines use the raw key for the minute and request checks.
                case CExchSegment.NSEL:
                    switch (nInstrumentType)
                        { 
                        case CInstrument.SPOT:
                            switch (nMsgCode)
                                {
                                case CNSEL.MsgCode.TOUCHLINE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objNSELTouchline = (TickerPlant_NSEL.CTickerPlantNSELTouchline)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_NSEL.CNSELSPOTTouchlineDetail.CreateKey(objNSELTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objNSELTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objNSELTouchline.m_nFTCode, objNSELTouchline.m_nInstrumentIdentifier, objNSELTouchline.m_btSymbol, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objNSELTouchline);
                                    if (m_objDailyMinuteHashTable.ContainsKey(strKey) && m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 1)
                                        {
                                            UpdateExcelMinuteData(objMarketWatchDataInfo, strKey, f_nOnlineFlag); // for minute 
                                        }

                                    if (m_objExcelRequestCollection.ContainsKey(strKey))
                                        {
                                        UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                        }
                                    break;
                                    }
                                default:
                                    break;
                                }
                            break;
                        default:
                            break;

                        } // end of inner switch
                    break;
                #endregion

                #region BSEINX
                // BSEINX FUTIDX handles market picture and OI. Segment and instrument type come
                // from the message accessors rather than header fields.
                case CBSEINX.ExchSegment:
                    switch (nInstrumentType)
                        {
                        case CInstrument.FUTIDX:
                            switch (nMsgCode)
                                {
                                case CBSEINX.MsgCode.MARKETPICTURE:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objBSEINXMarketPictureInfo = (TickerPlant_BSEINX.CTickerPlantBSEINXMarketPictureInfo)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_BSEINX.CBSEINXMarketPictureDetail.CreateKey(f_objGeneralMessage.GetSegmentId(), f_objGeneralMessage.GetInstrumentType(), objBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nContractTokenNo, objBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nAssetCode, objBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol, objBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nFTCode, objBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btInstrumentName, objBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nExpiaryDate, objBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nStrikePrice, objBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btOptionType, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objBSEINXMarketPictureInfo);
                                    objMarketWatchDataInfo.m_nContractType = nContType;
                                    UpdateExcelData(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }
                                case CBSEINX.MsgCode.OI:
                                    {
                                    objMarketWatchDataInfo = new CMarketWatchDataInfo();
                                    var objBSEINXOpenInterestInfo = (TickerPlant_BSEINX.CTickerPlantBSEINXOpenInterestInfo)f_objGeneralMessage;
                                    var strKey = "";
                                    if (-1 == TickerPlant_BSEINX.CBSEINXMarketPictureDetail.CreateKey(f_objGeneralMessage.GetSegmentId(), f_objGeneralMessage.GetInstrumentType(), objBSEINXOpenInterestInfo.m_nContractTokenNo, objBSEINXOpenInterestInfo.m_nAssetCode, objBSEINXOpenInterestInfo.m_btAssetSymbol, objBSEINXOpenInterestInfo.m_nFTCode, objBSEINXOpenInterestInfo.m_btInstrumentName, objBSEINXOpenInterestInfo.m_nExpiryDate, objBSEINXOpenInterestInfo.m_nStrikePrice, objBSEINXOpenInterestInfo.m_btOptionType, ref strKey))
                                        { return (-1); }
                                    objMarketWatchDataInfo.CopyFrom(objBSEINXOpenInterestInfo);
                                    objMarketWatchDataInfo.m_nContractType = nContType;
                                    objMarketWatchDataInfo.m_nMsgType = 1;
                                    // Previous OI comes from m_objBSEINXDataInfo, looked up by the
                                    // contract fields.
                                    objMarketWatchDataInfo.m_nPreviousOpenInterest = m_objBSEINXDataInfo.GetPreviousInterest(objBSEINXOpenInterestInfo.m_nContractTokenNo, objBSEINXOpenInterestInfo.m_nAssetCode, objBSEINXOpenInterestInfo.m_btAssetSymbol, objBSEINXOpenInterestInfo.m_nFTCode, objBSEINXOpenInterestInfo.m_btInstrumentName, objBSEINXOpenInterestInfo.m_nExpiryDate, objBSEINXOpenInterestInfo.m_nStrikePrice, objBSEINXOpenInterestInfo.m_btOptionType);
                                    // OI is pushed unconditionally, with no caches.
                                    UpdateExcelOpenInterest(objMarketWatchDataInfo, strKey, f_objArrayList, f_nOnlineFlag);
                                    break;
                                    }
                                default:
                                    break;
                                } // end of switch over msgcode
                            break;
                        default:
                            break;
                        } // end of inner switch
                    break;

                    #endregion
                }
                // Every path that does not return -1 ends here, including messages that matched no
                // case.
                return 0;
            }
        }
}
