/*
 * Refreshes the open-interest columns of an option-chain sheet that is pushed to spreadsheet
 * clients, whenever an open-interest tick arrives for message type 4 (NSE F&O) or 35 (NSE
 * currency). The first field of the pipe-separated key selects which message class to cast to. The
 * option type then picks a put or call table of baseline open interest by strike, and the net and
 * percentage change from that baseline are computed. A rebuilt key, with the code from GetMsgCode
 * inserted after the symbol, finds each subscriber's cached DataRow through m_objOPRCHashTable and
 * m_objExcelOPRCCollectionHash. The row's OI fields are overwritten, and the row is sent to the
 * client handles in m_objExcelRequestCollection via SendOPRCDataToExcelOptionChain.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_ICEX;
using TickerPlant_BSE;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_NCDEX;
using TickerPlant_MCX;
using TickerPlant_CCIL;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MCX_SE;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_NMCE;
using System.Collections.Generic;
using System.Data;
using TickerPlant_BFX;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using Microsoft.SqlServer.Server;
using TickerPlant_USE;
using DalvaRix;
using SelveLor;
using VelviNor;
using NorviNor;

namespace BriroDor
{
    public partial class CMDITerminalApp
    {
        /// <summary>
        /// Handles one open-interest tick and returns nothing; its effects are edits to cached rows
        /// and pushes to clients. f_strKeyInfo is '|'-separated: field 0 is a numeric message type
        /// (only 4 and 35 do anything), field 1 a symbol, and any later fields are carried into the
        /// rebuilt key. f_objGeneralMessage must be the open-interest class matching that type, or
        /// the cast throws and the tick is dropped by the catch below.
        /// </summary>
        private void UpdateFAOOrIndicseOPRCExcelDataOptionChainOpenInterest(CMarketWatchDataInfo f_objMarketWatchDataInfo, string f_strKeyInfo, short f_nOnlineFlag, CGeneralMessage f_objGeneralMessage)
        {
            // Every exception in the body ends up in the empty catch. A failing tick therefore
            // stops partway: requests earlier in the loop may already be updated and sent while
            // later ones are not, and no error is reported.
            try
            {
                // Split only to read the message type; each branch splits the same key again to
                // rebuild it.
                string[] l_strArrSplitValue = (f_strKeyInfo).Split('|');
                // A non-numeric first field makes Convert.ToInt32 throw, which the catch absorbs,
                // so the tick is ignored.
                int l_nMsgType = Convert.ToInt32(l_strArrSplitValue[0]);
                // Set inside a branch to the rebuilt key used to find cached rows.
                string l_strOPRCKey = "";

                //***************************** FOR NSE FAO MESSAGE(4) ********************************************
                if (l_nMsgType == 4)
                {
                    // Type 4 ticks must carry the NSE F&O open-interest class; any other class
                    // throws InvalidCastException here.
                    CTickerPlantNSEFAOOpenInterestInfo l_objNSEFAOOpenInterst = (CTickerPlantNSEFAOOpenInterestInfo)f_objGeneralMessage;
                    // Strings start empty because the rebuild loop appends to l_strExpiryDate;
                    // only one branch runs per call, so it never accumulates twice.
                    double l_dOpenInterest = 0.0;
                    string l_strExpiryDate = "";
                    string l_strInstrumentName = "";
                    string l_strSymboleName = "";
                    string l_strOPRCKeyInfo = f_strKeyInfo;
                    // The field order of this split drives the rebuild loop: index 0 instrument,
                    // index 1 symbol, the rest the tail.
                    string[] l_strArrSplitResult = (l_strOPRCKeyInfo).Split('|');

                    // Open interest and strike are widened to double so the change arithmetic
                    // below is floating-point and a zero baseline yields NaN rather than a
                    // divide-by-zero exception.
                    l_dOpenInterest = Convert.ToDouble(l_objNSEFAOOpenInterst.m_nOpenInterest);
                    double l_dStrikePrice = Convert.ToDouble(l_objNSEFAOOpenInterst.m_nStrikePrice);
                    string l_objStrikePrice = Convert.ToString(l_objNSEFAOOpenInterst.m_nStrikePrice);
                    // Trailing null characters are stripped from the fixed-width option-type bytes
                    // so the text can equal "PE". Any other value, including "CE", takes the call
                    // branch.
                    string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objNSEFAOOpenInterst.m_btOptionType);
                    int l_nExpTypeErrorCode = 0;
                    int l_nExpTypeUpdateCode = 0;
                    // The market-watch message type is handed to GetMsgCode, which writes its
                    // result into l_nExpTypeErrorCode through the ref argument.
                    l_nExpTypeUpdateCode = Convert.ToInt32(f_objMarketWatchDataInfo.m_nMsgType);

                    if (l_strOptionType == "PE")
                    {
                        // Only strikes found in the put baseline table are processed; for any
                        // other strike the tick changes nothing.
                        if (m_objPUTPreOIKeyValueEXCEL.ContainsKey(l_dStrikePrice.ToString()))
                        {
                            double l_dPreOIvalue = Convert.ToDouble(m_objPUTPreOIKeyValueEXCEL[l_objStrikePrice.ToString()]);
                            double l_dOIPRChange = 0.0;
                            double l_dActualOIChange = 0.0;
                            // Net change is current minus baseline, e.g. 2500 - 2000 = 500. With a
                            // zero baseline it equals the whole current open interest and is still
                            // written to NetchgOI.
                            double l_dNetChgOI = l_dOpenInterest - l_dPreOIvalue;
                            // With a zero baseline the numerator stays 0, so the later division is
                            // 0/0 and gives NaN instead of infinity.
                            if (l_dPreOIvalue != 0)
                            {
                                l_dActualOIChange = l_dNetChgOI / 100;
                            }
                            // The two divisions by 100 cancel, so the result is net / |baseline| *
                            // 100. Example: baseline 2000, OI 2500 gives 500/100 = 5 and 2000/100
                            // = 20, then 5/20*100 = 25. Math.Abs makes the sign follow the net
                            // change.
                            double l_dOIpercentage = Convert.ToDouble(Math.Abs(l_dPreOIvalue) / 100);
                            l_dOIPRChange = l_dActualOIChange / l_dOIpercentage * 100;
                            // Rounded to two decimals, e.g. 12.3456 becomes 12.35.
                            l_dOIPRChange = Math.Round(l_dOIPRChange, 2);
                            // This string form is compared with "NaN" below to detect the
                            // zero-baseline case.
                            string l_strOIPRChange = Convert.ToString(l_dOIPRChange);

                            // Segment and instrument type come from the message header. The code
                            // returned here becomes the third field of the rebuilt key, so rows
                            // cached under a different code are never matched.
                            GetMsgCode(f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId, f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType, l_nExpTypeUpdateCode, ref l_nExpTypeErrorCode);

                            // Copies field 0 to the instrument, field 1 to the symbol, and appends
                            // every later field with a leading '|'. Example: "4|SYM|A|B" gives
                            // instrument "4", symbol "SYM" and tail "|A|B".
                            for (int i = 0; i < l_strArrSplitResult.Length; i++)
                            {
                                if (i == 0)
                                {
                                    l_strInstrumentName = l_strArrSplitResult[i];
                                }
                                else if (i == 1)
                                {
                                    l_strSymboleName = l_strArrSplitResult[i];

                                }
                                else
                                {
                                    l_strExpiryDate += "|" + l_strArrSplitResult[i];
                                }

                            }
                            // Continuing the example, the key becomes "4|SYM|" + code + "|A|B". A
                            // two-field key has an empty tail, so the key ends with the code.
                            l_strOPRCKey = l_strInstrumentName + "|" + l_strSymboleName + "|" + Convert.ToString(l_nExpTypeErrorCode) + l_strExpiryDate;
                            // m_objOPRCHashTable maps the raw incoming key to the list of request
                            // ids subscribed to it; with no entry, nothing is updated or sent.
                            if (m_objOPRCHashTable.ContainsKey(f_strKeyInfo))
                            {
                                ArrayList l_objOPRCRequestList = new ArrayList();
                                // The freshly created ArrayList is replaced at once by the stored
                                // list; its entries are converted to strings one by one.
                                l_objOPRCRequestList = (ArrayList)m_objOPRCHashTable[f_strKeyInfo];

                                for (int i = 0; i < l_objOPRCRequestList.Count; i++)
                                {
                                    string l_strOPRCKeyString = Convert.ToString(l_objOPRCRequestList[i]);

                                    // Cached rows are keyed "OPRC|" + request id + "|" + rebuilt
                                    // key; a request with no cached row is skipped.
                                    if (m_objExcelOPRCCollectionHash.ContainsKey("OPRC" + "|" + l_strOPRCKeyString + "|" + l_strOPRCKey))
                                    {
                                        DataRow l_objGetOPRCExcelCollection = (DataRow)m_objExcelOPRCCollectionHash["OPRC" + "|" + l_strOPRCKeyString + "|" + l_strOPRCKey];
                                        // Only rows whose table has an OI column get the three
                                        // fields set. Such tables must also have "% Chg in OI" and
                                        // "NetchgOI", or the indexer throws into the catch. Rows
                                        // without OI are still stored back and sent unchanged.
                                        if (l_objGetOPRCExcelCollection.Table.Columns.Contains("OI"))
                                        {
                                            // A NaN percentage (zero baseline) is shown as 0;
                                            // otherwise the rounded value is stored as text.
                                            if (l_strOIPRChange == "NaN")
                                            {
                                                l_objGetOPRCExcelCollection["% Chg in OI"] = 0;
                                            }
                                            else
                                                l_objGetOPRCExcelCollection["% Chg in OI"] = l_strOIPRChange;

                                            // Open interest and net change are stored as text
                                            // using default double formatting.
                                            l_objGetOPRCExcelCollection["OI"] = l_dOpenInterest.ToString();
                                            l_objGetOPRCExcelCollection["NetchgOI"] = l_dNetChgOI.ToString();
                                        }
                                        // Stores the same DataRow reference back, so the edits
                                        // above are already visible to any other holder of the
                                        // row.
                                        m_objExcelOPRCCollectionHash["OPRC" + "|" + l_strOPRCKeyString + "|" + l_strOPRCKey] = l_objGetOPRCExcelCollection;

                                        string excelFinalColumnStr1 = l_strOPRCKeyString + "|" + l_strOPRCKey;
                                        // Builds the client-side column id from the request id and
                                        // rebuilt key, with every '|' replaced by '#'. Example:
                                        // "R1|4|SYM|7|A" becomes "R1#4#SYM#7#A".
                                        excelFinalColumnStr1 = excelFinalColumnStr1.Replace('|', '#');

                                        // The client lookup uses the raw incoming key, not the
                                        // rebuilt one. When no entry exists, the cached row stays
                                        // updated but no client is told.
                                        if (m_objExcelRequestCollection.Contains("OPRC" + "|" + l_strOPRCKeyString + "|" + f_strKeyInfo))
                                        {
                                            // The handles of the clients that receive this row;
                                            // the row goes to all of them in one call.
                                            List<IntPtr> l_objClientData = (List<IntPtr>)m_objExcelRequestCollection["OPRC" + "|" + l_strOPRCKeyString + "|" + f_strKeyInfo];

                                            SendOPRCDataToExcelOptionChain(excelFinalColumnStr1, l_objGetOPRCExcelCollection, l_objClientData, 1);
                                        }
                                    }
                                }
                            }

                        }
                    }
                    else
                        if (m_objCallPreOIKeyValueEXCEL.ContainsKey(l_dStrikePrice.ToString()))
                        {
                            double l_dPreOIvalue = Convert.ToDouble(m_objCallPreOIKeyValueEXCEL[l_objStrikePrice.ToString()]);
                            double l_dOIPRChange = 0.0;
                            double l_dActualOIChange = 0.0;
                            // Net change from the call baseline; with a zero baseline it equals
                            // the full current open interest.
                            double l_dNetChgOI = l_dOpenInterest - l_dPreOIvalue;

                            // A zero baseline leaves the numerator at 0, so the percentage becomes
                            // NaN and is later written as 0.
                            if (l_dPreOIvalue != 0)
                            {
                                l_dActualOIChange = l_dNetChgOI / 100;
                            }
                            double l_dOIpercentage = Convert.ToDouble(Math.Abs(l_dPreOIvalue) / 100);
                            // Equivalent to net / |baseline| * 100; e.g. baseline 400, OI 300
                            // gives -100/4 = -25.
                            l_dOIPRChange = l_dActualOIChange / l_dOIpercentage * 100;
                            l_dOIPRChange = Math.Round(l_dOIPRChange, 2);
                            string l_strOIPRChange = Convert.ToString(l_dOIPRChange);
                            // The returned code forms the third field of the rebuilt key, exactly
                            // as on the put side.
                            GetMsgCode(f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId, f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType, l_nExpTypeUpdateCode, ref l_nExpTypeErrorCode);
                            for (int i = 0; i < l_strArrSplitResult.Length; i++)
                            {
                                if (i == 0)
                                {
                                    l_strInstrumentName = l_strArrSplitResult[i];
                                }
                                else if (i == 1)
                                {
                                    l_strSymboleName = l_strArrSplitResult[i];
                                }
                                else
                                {
                                    l_strExpiryDate += "|" + l_strArrSplitResult[i];
                                }
                            }
                            // Same key layout as the put side: instrument, symbol, code, then the
                            // remaining original fields.
                            l_strOPRCKey = l_strInstrumentName + "|" + l_strSymboleName + "|" + Convert.ToString(l_nExpTypeErrorCode) + l_strExpiryDate;

                            // Request ids subscribed to the raw key; with no entry, nothing
                            // happens for this tick.
                            if (m_objOPRCHashTable.ContainsKey(f_strKeyInfo))
                            {
                                ArrayList l_objOPRCRequestList = new ArrayList();
                                l_objOPRCRequestList = (ArrayList)m_objOPRCHashTable[f_strKeyInfo];

                                for (int i = 0; i < l_objOPRCRequestList.Count; i++)
                                {
                                    string l_strOPRCKeyString = Convert.ToString(l_objOPRCRequestList[i]);

                                    // Rows are matched by request id plus rebuilt key; absent rows
                                    // are skipped.
                                    if (m_objExcelOPRCCollectionHash.ContainsKey("OPRC" + "|" + l_strOPRCKeyString + "|" + l_strOPRCKey))
                                    {
                                        DataRow l_objGetOPRCExcelCollection = (DataRow)m_objExcelOPRCCollectionHash["OPRC" + "|" + l_strOPRCKeyString + "|" + l_strOPRCKey];
                                        if (l_objGetOPRCExcelCollection.Table.Columns.Contains("OI"))
                                        {
                                            // The zero-baseline NaN is written as 0 instead of the
                                            // text "NaN".
                                            if (l_strOIPRChange == "NaN")
                                            {
                                                l_objGetOPRCExcelCollection["% Chg in OI"] = 0;
                                            }
                                            else
                                                l_objGetOPRCExcelCollection["% Chg in OI"] = l_strOIPRChange;
                                            l_objGetOPRCExcelCollection["OI"] = l_dOpenInterest.ToString();
                                            l_objGetOPRCExcelCollection["NetchgOI"] = l_dNetChgOI.ToString();
                                        }
                                        // Writes back the same row reference already edited.
                                        m_objExcelOPRCCollectionHash["OPRC" + "|" + l_strOPRCKeyString + "|" + l_strOPRCKey] = l_objGetOPRCExcelCollection;

                                        string excelFinalColumnStr1 = l_strOPRCKeyString + "|" + l_strOPRCKey;
                                        excelFinalColumnStr1 = excelFinalColumnStr1.Replace('|', '#');
                                        // Delivery is keyed on the raw incoming key, so a missing
                                        // subscription leaves the row updated but unsent.
                                        if (m_objExcelRequestCollection.Contains("OPRC" + "|" + l_strOPRCKeyString + "|" + f_strKeyInfo))
                                        {
                                            List<IntPtr> l_objClientData = (List<IntPtr>)m_objExcelRequestCollection["OPRC" + "|" + l_strOPRCKeyString + "|" + f_strKeyInfo];
                                            SendOPRCDataToExcelOptionChain(excelFinalColumnStr1, l_objGetOPRCExcelCollection, l_objClientData, 1);

                                        }
                                    }
                                }
                            }
                        }
                }
                //************************ FOR NSE CURRENCY MESSAGE (35) ********************************
                else if (l_nMsgType == 35)
                {
                    // Type 35 ticks use the NCX open-interest message class and the NSECUR
                    // baseline tables; the rest of the flow matches type 4.
                    CTickerPlantNCXFAOOpenInterestInfo l_objNSECUROpenInterst = (CTickerPlantNCXFAOOpenInterestInfo)f_objGeneralMessage;
                    double l_dOpenInterest = 0.0;
                    string l_strExpiryDate = "";
                    string l_strInstrumentName = "";
                    string l_strSymboleName = "";
                    string l_strOPRCKeyInfo = f_strKeyInfo;
                    string[] l_strArrSplitResult = (l_strOPRCKeyInfo).Split('|');

                    // Open interest and strike are converted to double so a zero baseline produces
                    // NaN, not an exception.
                    l_dOpenInterest = Convert.ToDouble(l_objNSECUROpenInterst.m_nOpenInterest);
                    double l_dStrikePrice = Convert.ToDouble(l_objNSECUROpenInterst.m_nStrikePrice);
                    string l_objStrikePrice = Convert.ToString(l_objNSECUROpenInterst.m_nStrikePrice);
                    // Null padding is removed from the option type; anything other than exactly
                    // "PE" goes to the call table.
                    string l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objNSECUROpenInterst.m_btOptionType);
                    int l_nExpTypeErrorCode = 0;
                    int l_nExpTypeUpdateCode = 0;
                    l_nExpTypeUpdateCode = Convert.ToInt32(f_objMarketWatchDataInfo.m_nMsgType);

                    if (l_strOptionType == "PE")
                    {
                        // Put baseline for currency options; strikes not in this table leave the
                        // tick unprocessed.
                        if (m_objPUTPreOIKeyValueNSECUREXCEL.ContainsKey(l_dStrikePrice.ToString()))
                        {

                            double l_dPreOIvalue = Convert.ToDouble(m_objPUTPreOIKeyValueNSECUREXCEL[l_objStrikePrice.ToString()]);
                            double l_dOIPRChange = 0.0;
                            double l_dActualOIChange = 0.0;
                            // Net change against the currency put baseline, also written to
                            // NetchgOI.
                            double l_dNetChgOI = l_dOpenInterest - l_dPreOIvalue;
                            if (l_dPreOIvalue != 0)
                            {
                                l_dActualOIChange = l_dNetChgOI / 100;
                            }
                            // With the previous division this reduces to net / |baseline| * 100;
                            // e.g. baseline 1000, OI 1100 gives 10%.
                            double l_dOIpercentage = Convert.ToDouble(Math.Abs(l_dPreOIvalue) / 100);
                            l_dOIPRChange = l_dActualOIChange / l_dOIpercentage * 100;
                            l_dOIPRChange = Math.Round(l_dOIPRChange, 2);
                            string l_strOIPRChange = Convert.ToString(l_dOIPRChange);

                            // Supplies the code inserted as the third key field; rows cached under
                            // another code are not matched.
                            GetMsgCode(f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId, f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType, l_nExpTypeUpdateCode, ref l_nExpTypeErrorCode);

                            // Same rebuild as type 4: index 0 instrument, index 1 symbol, later
                            // fields appended with a leading '|'.
                            for (int i = 0; i < l_strArrSplitResult.Length; i++)
                            {
                                if (i == 0)
                                {
                                    l_strInstrumentName = l_strArrSplitResult[i];
                                }
                                else if (i == 1)
                                {
                                    l_strSymboleName = l_strArrSplitResult[i];

                                }
                                else
                                {
                                    l_strExpiryDate += "|" + l_strArrSplitResult[i];
                                }

                            }
                            l_strOPRCKey = l_strInstrumentName + "|" + l_strSymboleName + "|" + Convert.ToString(l_nExpTypeErrorCode) + l_strExpiryDate;
                            // Subscribed request ids for the raw key; no entry means no update.
                            if (m_objOPRCHashTable.ContainsKey(f_strKeyInfo))
                            {
                                ArrayList l_objOPRCRequestList = new ArrayList();
                                l_objOPRCRequestList = (ArrayList)m_objOPRCHashTable[f_strKeyInfo];

                                for (int i = 0; i < l_objOPRCRequestList.Count; i++)
                                {
                                    string l_strOPRCKeyString = Convert.ToString(l_objOPRCRequestList[i]);

                                    if (m_objExcelOPRCCollectionHash.ContainsKey("OPRC" + "|" + l_strOPRCKeyString + "|" + l_strOPRCKey))
                                    {
                                        DataRow l_objGetOPRCExcelCollection = (DataRow)m_objExcelOPRCCollectionHash["OPRC" + "|" + l_strOPRCKeyString + "|" + l_strOPRCKey];
                                        // Only tables with an OI column are edited; they also need
                                        // the "% Chg in OI" and "NetchgOI" columns, or the catch
                                        // ends processing.
                                        if (l_objGetOPRCExcelCollection.Table.Columns.Contains("OI"))
                                        {
                                            if (l_strOIPRChange == "NaN")
                                            {
                                                l_objGetOPRCExcelCollection["% Chg in OI"] = 0;
                                            }
                                            else
                                                l_objGetOPRCExcelCollection["% Chg in OI"] = l_strOIPRChange;
                                            l_objGetOPRCExcelCollection["OI"] = l_dOpenInterest.ToString();
                                            l_objGetOPRCExcelCollection["NetchgOI"] = l_dNetChgOI.ToString();
                                        }
                                        m_objExcelOPRCCollectionHash["OPRC" + "|" + l_strOPRCKeyString + "|" + l_strOPRCKey] = l_objGetOPRCExcelCollection;

                                        string excelFinalColumnStr1 = l_strOPRCKeyString + "|" + l_strOPRCKey;
                                        // The client-side id uses '#' where the cache key used
                                        // '|'.
                                        excelFinalColumnStr1 = excelFinalColumnStr1.Replace('|', '#');

                                        // Clients are found under the raw key; rows without
                                        // subscribers are updated but not pushed.
                                        if (m_objExcelRequestCollection.Contains("OPRC" + "|" + l_strOPRCKeyString + "|" + f_strKeyInfo))
                                        {
                                            List<IntPtr> l_objClientData = (List<IntPtr>)m_objExcelRequestCollection["OPRC" + "|" + l_strOPRCKeyString + "|" + f_strKeyInfo];

                                            SendOPRCDataToExcelOptionChain(excelFinalColumnStr1, l_objGetOPRCExcelCollection, l_objClientData, 1);
                                        }
                                    }
                                }
                            }

                        }
                    }
                    else
                        if (m_objCallPreOIKeyValueNSECUREXCEL.ContainsKey(l_dStrikePrice.ToString()))
                        {
                            double l_dPreOIvalue = Convert.ToDouble(m_objCallPreOIKeyValueNSECUREXCEL[l_objStrikePrice.ToString()]);
                            double l_dOIPRChange = 0.0;
                            double l_dActualOIChange = 0.0;
                            double l_dNetChgOI = l_dOpenInterest - l_dPreOIvalue;

                            // A zero baseline forces 0/0 below, and the resulting NaN is shown as
                            // 0.
                            if (l_dPreOIvalue != 0)
                            {
                                l_dActualOIChange = l_dNetChgOI / 100;
                            }
                            double l_dOIpercentage = Convert.ToDouble(Math.Abs(l_dPreOIvalue) / 100);
                            // Percentage change from the call baseline; e.g. baseline 800, OI 1000
                            // gives 200/8 = 25.
                            l_dOIPRChange = l_dActualOIChange / l_dOIpercentage * 100;
                            l_dOIPRChange = Math.Round(l_dOIPRChange, 2);
                            string l_strOIPRChange = Convert.ToString(l_dOIPRChange);
                            GetMsgCode(f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId, f_objMarketWatchDataInfo.m_objLorvaDexMsgHeader.m_nInstrumentType, l_nExpTypeUpdateCode, ref l_nExpTypeErrorCode);
                            for (int i = 0; i < l_strArrSplitResult.Length; i++)
                            {
                                if (i == 0)
                                {
                                    l_strInstrumentName = l_strArrSplitResult[i];
                                }
                                else if (i == 1)
                                {
                                    l_strSymboleName = l_strArrSplitResult[i];
                                }
                                else
                                {
                                    l_strExpiryDate += "|" + l_strArrSplitResult[i];
                                }
                            }
                            // Rebuilt key: instrument, symbol, code from GetMsgCode, then the
                            // remaining original fields.
                            l_strOPRCKey = l_strInstrumentName + "|" + l_strSymboleName + "|" + Convert.ToString(l_nExpTypeErrorCode) + l_strExpiryDate;

                            if (m_objOPRCHashTable.ContainsKey(f_strKeyInfo))
                            {
                                ArrayList l_objOPRCRequestList = new ArrayList();
                                l_objOPRCRequestList = (ArrayList)m_objOPRCHashTable[f_strKeyInfo];

                                for (int i = 0; i < l_objOPRCRequestList.Count; i++)
                                {
                                    string l_strOPRCKeyString = Convert.ToString(l_objOPRCRequestList[i]);

                                    // The cache lookup combines the request id with the rebuilt
                                    // key; other requests in the list are still tried if this one
                                    // has no row.
                                    if (m_objExcelOPRCCollectionHash.ContainsKey("OPRC" + "|" + l_strOPRCKeyString + "|" + l_strOPRCKey))
                                    {
                                        DataRow l_objGetOPRCExcelCollection = (DataRow)m_objExcelOPRCCollectionHash["OPRC" + "|" + l_strOPRCKeyString + "|" + l_strOPRCKey];
                                        if (l_objGetOPRCExcelCollection.Table.Columns.Contains("OI"))
                                        {
                                            if (l_strOIPRChange == "NaN")
                                            {
                                                l_objGetOPRCExcelCollection["% Chg in OI"] = 0;
                                            }
                                            else
                                                l_objGetOPRCExcelCollection["% Chg in OI"] = l_strOIPRChange;

                                            l_objGetOPRCExcelCollection["OI"] = l_dOpenInterest.ToString();
                                            l_objGetOPRCExcelCollection["NetchgOI"] = l_dNetChgOI.ToString();
                                        }
                                        // Same reference written back; the cache already reflects
                                        // the edits.
                                        m_objExcelOPRCCollectionHash["OPRC" + "|" + l_strOPRCKeyString + "|" + l_strOPRCKey] = l_objGetOPRCExcelCollection;

                                        string excelFinalColumnStr1 = l_strOPRCKeyString + "|" + l_strOPRCKey;
                                        excelFinalColumnStr1 = excelFinalColumnStr1.Replace('|', '#');
                                        // The client list is keyed on the raw incoming key, not
                                        // the rebuilt one.
                                        if (m_objExcelRequestCollection.Contains("OPRC" + "|" + l_strOPRCKeyString + "|" + f_strKeyInfo))
                                        {
                                            List<IntPtr> l_objClientData = (List<IntPtr>)m_objExcelRequestCollection["OPRC" + "|" + l_strOPRCKeyString + "|" + f_strKeyInfo];
                                            // Sends the edited row under the '#'-joined column id
                                            // to every handle in the list.
                                            SendOPRCDataToExcelOptionChain(excelFinalColumnStr1, l_objGetOPRCExcelCollection, l_objClientData, 1);

                                        }
                                    }
                                }
                            }
                        }
                }
            }
            catch (Exception e)
            { }
        }

    }
}
