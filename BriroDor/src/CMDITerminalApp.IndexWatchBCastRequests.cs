/*
 * Subscribes the index-watch toolbar to one broadcast per exchange segment, chosen by the segment
 * id and, for NSE, an FT code. For index segments (BSE, NSE, MCX, MCXSX), ProcessBCast fills a
 * CIndicesSegment, builds a key with that exchange's CreateKey, and records the key in
 * m_IndexToolBarHashInfo. It then runs the matching index record processor and finally calls
 * ProcessIndicesBCastRequest. The TPC, COMEX and NYMEX branches instead build a profile request,
 * send a touchline request and a control broadcast, and return before ProcessIndicesBCastRequest.
 * The CCIL branch does both: it sends a profile request, subject to a subscription cap, and then
 * falls through. Each successful branch saves its key in a per-exchange field, and IsKeyExist
 * reports whether a key is already in the toolbar table.
 */
using System;
using System.Text;
using System.Security;
using System.Security.Policy;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections;
using System.Configuration.Install;
using System.Net.NetworkInformation;
using System.Resources;
using System.Net.Mail;

using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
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
using TickerPlant_CMOTSNews;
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
using System.Security.Permissions;
using Microsoft.Win32;
using System.Net.Sockets;
using System.Data;
using System.Drawing.Imaging;
using VelviNor;
using NorviNor;
using SelveLor;
using System.Security.Cryptography;
using System.Collections.Generic;
using DalvaRix;
using System.Data.SqlTypes;
using System.Security.Principal;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        //Process Index Broadcast Request
        private Int16 ProcessBCast(Int32 f_nSegmentId, Int32 f_nFtcode)
        {
            // The segment object is handed to ProcessIndicesBCastRequest at the end, but only by
            // branches that do not return first. A segment id matching no branch reaches that call
            // with the object exactly as constructed, and nothing here sets its fields.
            CIndicesSegment l_objIndexSegment = new CIndicesSegment();
            // Stays empty until a CreateKey call fills it through the ref argument. The same
            // string is the toolbar table key and is also copied into the per-exchange key field
            // once the branch succeeds.
            string l_strKey = "";
            //Process BSE BCAST
            if (f_nSegmentId == (Int32)MessageDispatcher.EnumExchangeCode.MDEX_BSE)
            {
                // BSE takes its FT code and instrument type from the CGarnoTecMasterInfo enums, so
                // f_nFtcode is ignored in this branch.
                l_objIndexSegment.m_nFTCode = (int)CGarnoTecMasterInfo.FTCODE.ACTIVE_BSE_INDICES_FT_CODE;
                l_objIndexSegment.m_nInstrumentType = (Int16)CGarnoTecMasterInfo.SUBCATEGORY.ACTIVE_BSE_INDICES_SUBCATEGORY_CODE;
                l_objIndexSegment.m_nSegmentId = f_nSegmentId;
                l_objIndexSegment.m_nNoOfRecords = 1;

                // CreateKey signals failure with -1. Nothing has been added to the toolbar table
                // yet, so logging and returning is enough.
                if (-1 == CGarnoTecMasterInfo.CreateKey(l_objIndexSegment.m_nSegmentId, l_objIndexSegment.m_nInstrumentType, l_objIndexSegment.m_nFTCode, ref l_strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", "CGarnoTecMasterInfo.CreateKey() failed.", (short)EnumLogLevel.LEVEL_CRITICAL);
                    return -1;
                }

                // Additino of key in Tool Bar HashTable
                if(IsKeyExist(l_strKey)==0)
                {
                    // Index branches and the CCIL branch store 2 as the value, while the TPC,
                    // COMEX and NYMEX branches store 1.
                    m_IndexToolBarHashInfo.Add(l_strKey, 2);
                }
                else
                {
                    // A key already in the table ends the call with 0. No record processing,
                    // control broadcast or ProcessIndicesBCastRequest is repeated, so asking twice
                    // for the same index is a no-op.
                    return 0;
                }

                // On failure the key is removed again. Otherwise IsKeyExist would keep returning 1
                // and every later call would take the early return above, so the subscription
                // could never be retried.
                if (-1 == ProcessBSEEQIndexRecord(null, l_objIndexSegment.m_nFTCode))
                {
                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", "ProcessBSEEQIndexRecord failed.", (short)EnumLogLevel.LEVEL_CRITICAL);
                    m_IndexToolBarHashInfo.Remove(l_strKey);
                    return -1;
                }

                // l_strBSEKey is a class field despite its prefix, so the key outlives this call.
                // Control then continues to ProcessIndicesBCastRequest at the end of the method.
                l_strBSEKey = l_strKey;
            }

            else if (f_nSegmentId == (Int32)MessageDispatcher.EnumExchangeCode.MDEX_NSE)
            {
                // f_nFtcode selects the NSE index. A value of 0 uses the active NSE FT code from
                // the enum, and 458 is used as given. Any other value sets neither field, so the
                // key is built from the segment object's constructed values.
                if (f_nFtcode == 0)
                {
                    l_objIndexSegment.m_nFTCode = (int)CNSEEQIndexInfo.FTCODE.ACTIVE_NSE_INDICES_FT_CODE;
                    l_objIndexSegment.m_nInstrumentType = (Int16)CNSEEQIndexInfo.SUBCATEGORY.ACTIVE_NSE_INDICES_SUBCATEGORY_CODE;
                    l_objIndexSegment.m_nSegmentId = f_nSegmentId;
                }
                else if (f_nFtcode == 458)
                {
                    l_objIndexSegment.m_nFTCode = f_nFtcode;
                    l_objIndexSegment.m_nInstrumentType = (Int16)CNSEEQIndexInfo.SUBCATEGORY.ACTIVE_NSE_INDICES_SUBCATEGORY_CODE;
                    l_objIndexSegment.m_nSegmentId = f_nSegmentId;
                }
                // Set for every NSE call, whichever FT code branch ran above.
                l_objIndexSegment.m_nNoOfRecords = 1;

                if (-1 == CNSEEQIndexInfo.CreateKey(l_objIndexSegment.m_nSegmentId, l_objIndexSegment.m_nInstrumentType, l_objIndexSegment.m_nFTCode, ref l_strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", "CNSEEQIndexInfo.CreateKey() failed.", (short)EnumLogLevel.LEVEL_CRITICAL);
                    return -1;
                }

                // Additino of key in Tool Bar HashTable
                if (IsKeyExist(l_strKey) == 0)
                {
                    m_IndexToolBarHashInfo.Add(l_strKey, 2);
                }
                else
                {
                    return 0;
                }

                // The FT code is tested a second time to choose both the record-processing call
                // and the field that remembers the key: l_strNSEKey for 0 and l_strBANKNIFTYKey
                // for 458. For any other value neither call runs, yet the key stays in the table.
                if (f_nFtcode == 0)
                {
                    if (-1 == ProcessNSEEQIndexRecord(null, (int)CNSEEQIndexInfo.FTCODE.ACTIVE_NSE_INDICES_FT_CODE))
                    {
                        CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", "ProcessNSEEQIndexRecord failed.", (short)EnumLogLevel.LEVEL_CRITICAL);
                        m_IndexToolBarHashInfo.Remove(l_strKey);
                        return -1;
                    }

                    l_strNSEKey = l_strKey;

                }
                else if (f_nFtcode == 458)
                {
                    // The literal 458 matches the f_nFtcode test above. If either is changed, the
                    // other must change with it, or this branch no longer runs.
                    if (-1 == ProcessNSEEQIndexRecord(null, 458))
                    {
                        CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", "ProcessNSEEQIndexRecord failed.", (short)EnumLogLevel.LEVEL_CRITICAL);
                        m_IndexToolBarHashInfo.Remove(l_strKey);
                        return -1;
                    }

                    l_strBANKNIFTYKey = l_strKey;
                }
            }

            else if (f_nSegmentId == (Int32)MessageDispatcher.EnumExchangeCode.MDEX_MCX)
            {
                l_objIndexSegment.m_nFTCode = (int)CMCXIndexMasterInfo.FTCODE.ACTIVE_MCX_INDICES_FT_CODE;
                l_objIndexSegment.m_nInstrumentType = (Int16)CMCXIndexMasterInfo.SUBCATEGORY.ACTIVE_MCX_INDICES_SUBCATEGORY_CODE;
                // The segment id is the literal 2 rather than f_nSegmentId. Both the key and the
                // request sent by ProcessIndicesBCastRequest therefore carry 2 in this branch.
                l_objIndexSegment.m_nSegmentId = 2;
                l_objIndexSegment.m_nNoOfRecords = 1;

                if (-1 == CMCXIndexMasterInfo.CreateKey(l_objIndexSegment.m_nSegmentId, l_objIndexSegment.m_nInstrumentType, l_objIndexSegment.m_nFTCode, ref l_strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", "CMCXIndexMasterInfo.CreateKey() failed.", (short)EnumLogLevel.LEVEL_CRITICAL);
                    return -1;
                }

                // Additino of key in Tool Bar HashTable
                if (IsKeyExist(l_strKey) == 0)
                {
                    m_IndexToolBarHashInfo.Add(l_strKey, 2);
                }
                else
                {
                    return 0;
                }

                // As with the other index branches, a processing failure removes the key so a
                // later call is not blocked by the duplicate check.
                if (-1 == ProcessMCXFAOIndexRecord(null, l_objIndexSegment.m_nFTCode))
                {
                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", "ProcessMCXFAOIndexRecord failed.", (short)EnumLogLevel.LEVEL_CRITICAL);
                    m_IndexToolBarHashInfo.Remove(l_strKey);
                    return -1;
                }
                l_strMCXKey = l_strKey;
            }

            //MCXSX
            else if (f_nSegmentId == (Int32)MessageDispatcher.EnumExchangeCode.MDEX_MCXSX)
            {
                l_objIndexSegment.m_nFTCode = (int)CMCXSE_EQIndexMasterInfo.FTCODE.ACTIVE_MCXSE_INDICES_FT_CODE;
                l_objIndexSegment.m_nInstrumentType = (Int16)CMCXSE_EQIndexMasterInfo.SUBCATEGORY.ACTIVE_MCXSE_INDICES_SUBCATEGORY_CODE;
                // Unlike MCX, this branch uses the enum constant itself, which equals f_nSegmentId
                // inside this branch.
                l_objIndexSegment.m_nSegmentId = (Int32)MessageDispatcher.EnumExchangeCode.MDEX_MCXSX;
                l_objIndexSegment.m_nNoOfRecords = 1;

                if (-1 == CMCXSE_EQIndexMasterInfo.CreateKey(l_objIndexSegment.m_nSegmentId, l_objIndexSegment.m_nInstrumentType, l_objIndexSegment.m_nFTCode, ref l_strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", "CMCXSE_EQIndexMasterInfo.CreateKey() failed.", (short)EnumLogLevel.LEVEL_CRITICAL);
                    return -1;
                }

                // Additino of key in Tool Bar HashTable
                if (IsKeyExist(l_strKey) == 0)
                {
                    m_IndexToolBarHashInfo.Add(l_strKey, 2);
                }
                else
                {
                    return 0;
                }

                if (-1 == ProcessMCXSEEQIndexRecord(null, l_objIndexSegment.m_nFTCode))
                {
                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", "ProcessMCXSEEQIndexRecord failed.", (short)EnumLogLevel.LEVEL_CRITICAL);
                    m_IndexToolBarHashInfo.Remove(l_strKey);
                    return -1;
                }
                l_strMCXSXKey = l_strKey;
            }

            // TP Contributor
            else if (f_nSegmentId == (Int32)EnumExchangeCode.MDEX_TPC)
            {
                // Scrip branches send their subscription as a list of profile requests to a
                // control-broadcast call. They return 0 directly and never reach
                // ProcessIndicesBCastRequest, so l_objIndexSegment is left unused on these paths.
                ArrayList l_ProfileArray = new ArrayList();
                tagInfoFeedTPContributorsFOREXSpotProfileReq l_objInfoFeedTPCFWDProfileReq = new tagInfoFeedTPContributorsFOREXSpotProfileReq();
                l_objInfoFeedTPCFWDProfileReq.FTCode = 6069;//FT Code of USDINRCOMP

                // Composit Symbol
                l_objInfoFeedTPCFWDProfileReq.CompositeSymbol = new byte[41];
                // "USDINRCOMP" is 10 ASCII bytes copied to the start of the 41-byte
                // CompositeSymbol buffer, leaving the other 31 bytes zero. The key is built from
                // the padded buffer, while the touchline call below receives this unpadded 10-byte
                // array.
                Byte[] l_byCompSymbol = System.Text.Encoding.ASCII.GetBytes("USDINRCOMP");
                Buffer.BlockCopy(l_byCompSymbol, 0, l_objInfoFeedTPCFWDProfileReq.CompositeSymbol, 0, l_byCompSymbol.Length);

                // create key
                if (-1 == CTPContributorsSpotScripDetail.CreateKey(f_nSegmentId,
                                                        (Int16)TickerPlant_TPContributors.ENUM_TP_INSTRUMENT_TYPE.TP_FOREX_FWD, // the forward instrument type (the request is a FWD profile)
                                                        l_objInfoFeedTPCFWDProfileReq.FTCode,
                                                        l_objInfoFeedTPCFWDProfileReq.CompositeSymbol,
                                                        ref l_strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", "CTPContributorsSpotScripDetail.CreateKey() failed.", (short)EnumLogLevel.LEVEL_CRITICAL);
                    return -1;
                }

                // Add key in Tool Bar HashTable
                if (IsKeyExist(l_strKey) == 0)
                {
                    // An existing key does not end the call here, unlike the index branches. The
                    // touchline and control-broadcast requests are sent again, and the table entry
                    // is left as it was.
                    m_IndexToolBarHashInfo.Add(l_strKey, 1);
                }
                l_ProfileArray.Add(l_objInfoFeedTPCFWDProfileReq);

                // The touchline request is sent before the control broadcast. Only a
                // control-broadcast failure removes the toolbar key.
                if (-1 == ProcessTPContributorFOREXSpotTouchlineScrip(null, l_objInfoFeedTPCFWDProfileReq.FTCode, l_byCompSymbol))
                {
                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", " ProcessTPContributorFOREXSpotTouchlineScrip() Failed.", (short)EnumLogLevel.LEVEL_CRITICAL);
                    return -1;
                }

                // Scrip branches pass 2 as the second argument, while the CCIL branch passes 1.
                if (-1 == ProcessTPContributorFOREXSpotCntrlBCast(l_ProfileArray, 2))
                {
                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", "ProcessTPContributorFwdCntrlBCast() Failed.", (short)EnumLogLevel.LEVEL_CRITICAL);
                    m_IndexToolBarHashInfo.Remove(l_strKey);
                    return -1;
                }

                // l_strUSDINRCOMPKey is set only after both requests succeed.
                l_strUSDINRCOMPKey = l_strKey;

                return 0;
            }

            //COMEX
            else if (f_nSegmentId == (Int32)EnumExchangeCode.MDEX_COMEX)
            {
                ArrayList l_ProfileArray = new ArrayList();
                tagInfoFeedCOMEXFAOProfileReq l_objInfoFeedCOMEXFAOProfileReq = new tagInfoFeedCOMEXFAOProfileReq();
                CTickerPlantCOMEXScripInfo l_objTickerPlantCOMEXScripInfo = new CTickerPlantCOMEXScripInfo();

                // The FT code and exchange symbol are not fixed. They come from whatever scrip
                // GetLatestScrip returns for "GOLD GC" at m_nTimeStamp, so the key and the
                // subscription follow that lookup.
                if (-1 == m_objCOMEXDataInfo.GetLatestScrip("GOLD GC", m_nTimeStamp, ref l_objTickerPlantCOMEXScripInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", "m_objCOMEXDataInfo.GetLatestScrip() failed.", (short)EnumLogLevel.LEVEL_CRITICAL);
                    return -1;
                }

                l_objInfoFeedCOMEXFAOProfileReq.FTCode = l_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFTCode;
                // The symbol is copied into a 21-byte buffer. A shorter symbol is zero-padded; a
                // symbol longer than 21 bytes makes Buffer.BlockCopy throw ArgumentException.
                l_objInfoFeedCOMEXFAOProfileReq.ExchangeSymbol = new Byte[21];
                Byte[] ExchangeSymbol = l_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol;
                //GOLD Active FT Code changes due to front month changes
                Buffer.BlockCopy(ExchangeSymbol, 0, l_objInfoFeedCOMEXFAOProfileReq.ExchangeSymbol, 0, ExchangeSymbol.Length);

                // create key
                if (-1 == CCOMEXFAOScripInfo.CreateKey(f_nSegmentId, 1, l_objInfoFeedCOMEXFAOProfileReq.FTCode, l_objInfoFeedCOMEXFAOProfileReq.ExchangeSymbol, ref l_strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", "CCOMEXFAOScripDetail.CreateKey() failed.", (short)EnumLogLevel.LEVEL_CRITICAL);
                    return -1;
                }

                // Add key in Tool Bar HashTable
                if (IsKeyExist(l_strKey) == 0)
                {
                    // As in the TPC branch, a key already present does not stop the requests from
                    // being sent again.
                    m_IndexToolBarHashInfo.Add(l_strKey, 1);
                }
                l_ProfileArray.Add(l_objInfoFeedCOMEXFAOProfileReq);

                // The touchline call receives the scrip's own symbol array, not the padded 21-byte
                // copy used in the key and the profile request.
                if (-1 == ProcessCOMEXFAOTouchlineScrip(null, l_objInfoFeedCOMEXFAOProfileReq.FTCode, ExchangeSymbol, 0))
                {
                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", " ProcessCOMEXFAOTouchlineScrip() Failed.", (short)EnumLogLevel.LEVEL_CRITICAL);
                    return -1;
                }

                if (-1 == ProcessCOMEXFAOCntrlBCast(l_ProfileArray, 2))
                {
                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", "ProcessCOMEXFAOCntrlBCast() Failed.", (short)EnumLogLevel.LEVEL_CRITICAL);
                    m_IndexToolBarHashInfo.Remove(l_strKey);
                    return -1;
                }
                // Saved only after the control broadcast succeeds. The method then returns without
                // calling ProcessIndicesBCastRequest.
                l_strComexKey = l_strKey;

                return 0;
            }

            //NYMEX
            else if (f_nSegmentId == (Int32)EnumExchangeCode.MDEX_NYMEX)
            {
                ArrayList l_ProfileArray = new ArrayList();
                // Despite its name, this local is a NYMEX profile request. The branch repeats the
                // COMEX flow, with "CRUDEOIL CL" as the lookup name and the NYMEX CreateKey,
                // touchline and control-broadcast calls.
                tagInfoFeedNYMEXFAOProfileReq l_objInfoFeedCOMEXFAOProfileReq = new tagInfoFeedNYMEXFAOProfileReq();
                CTickerPlantNYMEXScripInfo l_objTickerPlantNYMEXScripInfo = new CTickerPlantNYMEXScripInfo();

                if (-1 == m_objNYMEXDataInfo.GetLatestScrip("CRUDEOIL CL", m_nTimeStamp, ref l_objTickerPlantNYMEXScripInfo))
                {
                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", "m_objNYMEXDataInfo.GetLatestScrip() failed.", (short)EnumLogLevel.LEVEL_CRITICAL);
                    return -1;
                }

                l_objInfoFeedCOMEXFAOProfileReq.FTCode = l_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFTCode;
                l_objInfoFeedCOMEXFAOProfileReq.ExchangeSymbol = new Byte[21];
                Byte[] ExchangeSymbol = l_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol;
                // Same 21-byte limit as COMEX: a longer symbol makes BlockCopy throw.
                Buffer.BlockCopy(ExchangeSymbol, 0, l_objInfoFeedCOMEXFAOProfileReq.ExchangeSymbol, 0, ExchangeSymbol.Length);
                // create key
                if (-1 == CNYMEXFAOScripInfo.CreateKey(f_nSegmentId, 1, l_objInfoFeedCOMEXFAOProfileReq.FTCode, l_objInfoFeedCOMEXFAOProfileReq.ExchangeSymbol, ref l_strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", "CNYMEXFAOScripDetail.CreateKey() failed.", (short)EnumLogLevel.LEVEL_CRITICAL);
                    return -1;
                }

                // Add key in Tool Bar HashTable
                if (IsKeyExist(l_strKey) == 0)
                {
                    m_IndexToolBarHashInfo.Add(l_strKey, 1);
                }
                l_ProfileArray.Add(l_objInfoFeedCOMEXFAOProfileReq);

                if (-1 == ProcessNYMEXFAOTouchlineScrip(null, l_objInfoFeedCOMEXFAOProfileReq.FTCode, ExchangeSymbol , 0))
                {
                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", " ProcessNYMEXFAOTouchlineScrip() Failed.", (short)EnumLogLevel.LEVEL_CRITICAL);
                    return -1;
                }

                if (-1 == ProcessNYMEXFAOCntrlBCast(l_ProfileArray, 2))
                {
                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", "ProcessNYMEXFAOCntrlBCast() Failed.", (short)EnumLogLevel.LEVEL_CRITICAL);
                    m_IndexToolBarHashInfo.Remove(l_strKey);
                    return -1;
                }

                // Saved only after both NYMEX requests succeed.
                l_strNymexKey = l_strKey;

                return 0;
            }
            else if (f_nSegmentId == (Int32)EnumExchangeCode.MDEX_CCIL_RBI_1200)
            {
                // The CCIL branch fills the index segment (FT code 5601, instrument type 1) and
                // also sends a CCIL profile request. Because it does not return on success, it
                // then reaches ProcessIndicesBCastRequest with that segment.
                ArrayList l_ProfileArray = new ArrayList();
                l_objIndexSegment.m_nFTCode = 5601;
                l_objIndexSegment.m_nInstrumentType = 1;
                l_objIndexSegment.m_nSegmentId = f_nSegmentId;
                l_objIndexSegment.m_nNoOfRecords = 1;
                // These six fixed strings are used twice, once to build the key and once to fill
                // the profile request, so a change must be made to both uses at once.
                string l_str10YGSEC = "CGXX";
                string l_strSettlement = "T1XX";
                string l_strofS1XX = "10Y GSEC YLD";
                string l_strContType = "CONT";
                string l_strBook = "RGLR";
                // Parsed with Convert.ToByte, so it must remain a decimal number from 0 to 255;
                // otherwise a FormatException or OverflowException is thrown before any request is
                // built.
                string l_strSymbType = "89";
                if (-1 == CCCILRBINDSOMTouchlineInfo.CreateKey(l_objIndexSegment.m_nSegmentId, l_objIndexSegment.m_nInstrumentType, l_objIndexSegment.m_nFTCode, System.Text.Encoding.ASCII.GetBytes(""), 
                    System.Text.Encoding.ASCII.GetBytes(l_str10YGSEC), System.Text.Encoding.ASCII.GetBytes(l_strSettlement), System.Text.Encoding.ASCII.GetBytes(l_strofS1XX), System.Text.Encoding.ASCII.GetBytes(l_strContType), System.Text.Encoding.ASCII.GetBytes(l_strBook), Convert.ToByte(l_strSymbType), ref l_strKey))
                {
                    CErrorLog.WriteLog(TERMINAL_INDEX_WATCH_TOOLBAR_FILENAME, "ProcessBCast()", "CGarnoTecMasterInfo.CreateKey() failed.", (short)EnumLogLevel.LEVEL_CRITICAL);
                    return -1;
                }
                // The duplicate check works as in the index branches: a key already present ends
                // the call with 0 before the cap check and the broadcast.
                if (IsKeyExist(l_strKey) == 0)
                {
                    m_IndexToolBarHashInfo.Add(l_strKey, 2);
                }
                else
                {
                    return 0;
                }
                tagInfoFeedCCILRBINDSOMProfileReq l_objInfoFeedCCILRBINDSOMProfileReq = new tagInfoFeedCCILRBINDSOMProfileReq();


                l_objInfoFeedCCILRBINDSOMProfileReq.FTCode = l_objIndexSegment.m_nFTCode;
                // Fixed-size request buffers of 5, 21, 5, 5 and 5 bytes. Each value copied in is
                // shorter, for example "CGXX" fills 4 of the 5 Instrument bytes and "10Y GSEC YLD"
                // fills 12 of 21. Any longer value would make BlockCopy throw.
                l_objInfoFeedCCILRBINDSOMProfileReq.Instrument = new Byte[5];
                l_objInfoFeedCCILRBINDSOMProfileReq.InstrumentShortDescription = new Byte[21];
                l_objInfoFeedCCILRBINDSOMProfileReq.MarketType = new Byte[5];
                l_objInfoFeedCCILRBINDSOMProfileReq.BookIndicator = new Byte[5];
                l_objInfoFeedCCILRBINDSOMProfileReq.SettlementIndicator = new Byte[5];


                l_objInfoFeedCCILRBINDSOMProfileReq.ISIN = new Byte[101];
                Byte[] ISIN = System.Text.Encoding.ASCII.GetBytes("");

                Buffer.BlockCopy(ISIN, 0, l_objInfoFeedCCILRBINDSOMProfileReq.ISIN, 0, ISIN.Length);
                Byte[] Instrument = System.Text.Encoding.ASCII.GetBytes(l_str10YGSEC);

                Buffer.BlockCopy(Instrument, 0, l_objInfoFeedCCILRBINDSOMProfileReq.Instrument, 0, Instrument.Length);
                // The local MarketName actually holds the settlement string and is copied into
                // SettlementIndicator. MarketType is filled from l_strContType further down.
                Byte[] MarketName = System.Text.Encoding.ASCII.GetBytes(l_strSettlement);

                Buffer.BlockCopy(MarketName, 0, l_objInfoFeedCCILRBINDSOMProfileReq.SettlementIndicator, 0, MarketName.Length);
                Byte[] InstrumentShortDescription = System.Text.Encoding.ASCII.GetBytes(l_strofS1XX);
                Buffer.BlockCopy(InstrumentShortDescription, 0, l_objInfoFeedCCILRBINDSOMProfileReq.InstrumentShortDescription, 0, InstrumentShortDescription.Length);

                Byte[] Market_Type = System.Text.Encoding.ASCII.GetBytes(l_strContType);
                Buffer.BlockCopy(Market_Type, 0, l_objInfoFeedCCILRBINDSOMProfileReq.MarketType, 0, Market_Type.Length);
                Byte[] Book_Ind = System.Text.Encoding.ASCII.GetBytes(l_strBook);
                Buffer.BlockCopy(Book_Ind, 0, l_objInfoFeedCCILRBINDSOMProfileReq.BookIndicator, 0, Book_Ind.Length);
                // The same converted byte that went into the key is stored here.
                l_objInfoFeedCCILRBINDSOMProfileReq.SymbolType = Convert.ToByte(l_strSymbType);

                // The cap applies only to a key the control broadcast monitor does not already
                // hold, and only when one more request would go past
                // m_nMaxBCastLimitFoMarketwatch. For example, with a limit of 50 and 50 already
                // sent, a new key is refused. The toolbar key added above is removed again on
                // this path.
                if ( this.m_objControlBCastMonitor.IsBCastKeyExist(l_strKey) == 0 && (m_nBCastSentForMarketWatch + 1) > m_nMaxBCastLimitFoMarketwatch)
                {
                     // Neither m_nBCastSentForMarketWatch nor any other counter is changed in this
                     // method, whether the request is refused or sent.
                     m_IndexToolBarHashInfo.Remove(l_strKey);
                     CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                     return 0;
                }

                // After this Add the list holds one request, so the Count test below always
                // passes.
                l_ProfileArray.Add(l_objInfoFeedCCILRBINDSOMProfileReq);
                if (l_ProfileArray.Count > 0)
                {

                    // If this fails, the toolbar key added above is removed.
                    if (-1 == ProcessCCILRBINDSOMCntrlBCast(l_ProfileArray, 1 ))
                    {
                        // This failure is logged under the quick-watch log file and the name
                        // ProcessMarketWatchKey(), not under the toolbar log used by the other
                        // branches.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "ProcessMarketWatchKey()", "ProcessCCILRBINDSOMCntrlBCast() Failed", (short)EnumLogLevel.LEVEL_CRITICAL);
                        m_IndexToolBarHashInfo.Remove(l_strKey);
                        return -1;
                    }
                }

                // The key is saved in l_str10YGSecYield, and control continues to
                // ProcessIndicesBCastRequest.
                l_str10YGSecYield = l_strKey;
            }
            // Reached by the BSE, NSE, MCX, MCXSX and CCIL branches after success, and by any
            // unmatched segment id. Its result is not checked, so the method still returns 0 on
            // this path.
            ProcessIndicesBCastRequest(l_objIndexSegment);
            return 0;
        }

        /// <summary>
        /// Returns 1 when the toolbar table holds f_strKey and 0 otherwise. It uses Int16 rather
        /// than bool, which is why ProcessBCast compares the result against 0.
        /// </summary>
        public Int16 IsKeyExist(string f_strKey)
        {
            if (false == m_IndexToolBarHashInfo.ContainsKey(f_strKey))
                return 0;

            return 1;
        }
    }
}
