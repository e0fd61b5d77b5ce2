/*
 * Answers requests raised by the main terminal form's market-depth, portfolio, LME, news and
 * floating child windows. It looks up data held in per-exchange data-info members and writes the
 * results into collections the caller passes in. Symbol handlers branch on the segment and
 * instrument type in the portfolio message header. Each either delegates to a lookup or walks a
 * linked list of scrip records, appending each symbol name once. Lookups returning -1 are logged
 * through CErrorLog. Other handlers keep one reusable news visual-settings dialog, cache
 * per-category tables of mapped news ids in m_objHashforMappedCategoryAndFilter, and keep
 * m_objFloatWindowsCollection in step as windows leave or rejoin the MDI area.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Net.Sockets;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_Common;
using System.Xml;
using VelviNor;
using System.Data;

namespace BriroDor
{
    #region Start Application
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region CChart
        /// <summary>
        /// Fills the caller's list with symbol names for one segment and instrument type. CCIL, MCX
        /// and LME delegate to a data-info lookup and then return. SMX, DGCX, BFX, GBOT and USE
        /// fetch scrip records into a linked list and append each symbol not already present. This
        /// method never clears the list, so entries the caller placed there beforehand stay. An
        /// unmatched segment, or an unmatched instrument type within a segment, leaves the list as
        /// it was.
        /// </summary>
        private void f_objFrmMarketDepth_m_eventGetSymbol(TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexPortfolioInfo,
                                                          ref System.Collections.ArrayList f_objArrayListSymbol)
        {
            // Both selectors come from the message header nested in the portfolio info, not from
            // the portfolio's own fields. A header whose segment matches none of the checks below
            // produces no symbols and no log entry.
            int nSegmentId = f_objLorvaDexPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            int nInstrumentType = f_objLorvaDexPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

            // CCIL branches by instrument type to one lookup per case. The REPO and CALL_MONEY
            // lookups receive only the list; the others also receive the portfolio info, so their
            // result can depend on more than this case selection.
            if ((int)TickerPlant_Global.EXCHANGE.CCIL == nSegmentId)
            {
                switch (nInstrumentType)
                {
                    case (int)TickerPlant_Global.e_CCILInstrumentType.e_INSTRUMENT_RBI_NDS_OM:
                        {
                            // A -1 from the lookup is logged and the method returns. Breaking out
                            // of the switch also reaches the return that ends the CCIL block, so
                            // the log entry is the only difference on failure.
                            if (-1 == m_objCCILDataInfo.GetCCILRBINDSOMSymbolList(f_objLorvaDexPortfolioInfo, ref f_objArrayListSymbol))
                            {
                                CErrorLog.WriteLog("EventApp.cs", "f_objFrmMarketDepth_m_eventGetSymbol()", "GetCCILRBINDSOMSymbolList() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                                return;
                            }
                        }
                        break;

                    case (int)TickerPlant_Global.e_CCILInstrumentType.e_INSTRUMENT_RBI_NDS_CALL_MONEY:
                        {
                            if (-1 == m_objCCILDataInfo.GetCCILRBINDSCallMoneySymbolList(f_objLorvaDexPortfolioInfo, ref f_objArrayListSymbol))
                            {
                                CErrorLog.WriteLog("EventApp.cs", "f_objFrmMarketDepth_m_eventGetSymbol()", "GetCCILRBINDSCallMoneySymbolList() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                                return;
                            }
                        }
                        break;

                    case (int)TickerPlant_Global.e_CCILInstrumentType.e_INSTRUMENT_CBLO:
                        {
                            if (-1 == m_objCCILDataInfo.GetCCILCBLOSymbolList(f_objLorvaDexPortfolioInfo, ref f_objArrayListSymbol))
                            {
                                CErrorLog.WriteLog("EventApp.cs", "f_objFrmMarketDepth_m_eventGetSymbol()", "GetCCILCBLOSymbolList() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                                return;
                            }
                        }
                        break;

                    case (int)TickerPlant_Global.e_CCILInstrumentType.e_INSTRUMENT_REPO:
                        {
                            // The REPO lookup gets no portfolio info, so its result cannot depend
                            // on any header or portfolio field beyond the instrument type that
                            // chose this case.
                            if (-1 == m_objCCILDataInfo.GetCCILREPOSymbolList(ref f_objArrayListSymbol))
                            {
                                CErrorLog.WriteLog("EventApp.cs", "f_objFrmMarketDepth_m_eventGetSymbol()", "GetCCILREPOSymbolList() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                                return;
                            }
                        }
                        break;
                    case (int)TickerPlant_Global.e_CCILInstrumentType.e_INSTRUMENT_FOREX_SPOT:
                        {
                            if (-1 == m_objCCILDataInfo.GetCCILFOREXSpotSymbolList(f_objLorvaDexPortfolioInfo, ref f_objArrayListSymbol))
                            {
                                CErrorLog.WriteLog("EventApp.cs", "f_objFrmMarketDepth_m_eventGetSymbol()", "GetCCILFOREXSpotSymbolList() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                                return;
                            }
                        }
                        break;
                    case (int)TickerPlant_Global.e_CCILInstrumentType.e_INSTRUMENT_CALL_MONEY:
                        {
                            if (-1 == m_objCCILDataInfo.GetCCILCALLSymbolList(ref f_objArrayListSymbol))
                            {
                                CErrorLog.WriteLog("EventApp.cs", "f_objFrmMarketDepth_m_eventGetSymbol()", "GetCCILCALLSymbolList() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                                return;
                            }
                        }
                        break;
                   case (int)TickerPlant_Global.e_CCILInstrumentType.e_INSTRUMENT_CROMS:
                        {
                            if (-1 == m_objCCILDataInfo.GetCCILCROMSSymbolList(f_objLorvaDexPortfolioInfo,ref f_objArrayListSymbol))
                            {
                                CErrorLog.WriteLog("EventApp.cs", "f_objFrmMarketDepth_m_eventGetSymbol()", "GetCCILRBINDSOMSymbolList() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                                return;
                            }
                        }
                        break;
                }
                // This return keeps a CCIL request from reaching the checks for other segments. An
                // instrument type with no case above arrives here with nothing added.
                return;
            }

            // MCX handles only the FUTCOM instrument type; any other type returns with the list
            // untouched.
            if ((int)TickerPlant_Global.EXCHANGE.MCX == nSegmentId)
            {
                if ((int)TickerPlant_Global.e_MCXInstrumentType.e_INSTRUMENT_FUTCOM == nInstrumentType)
                {
                    if (-1 == m_objMCXDataInfo.GetMCXFAOScripInfo(ref f_objArrayListSymbol))
                    {
                        CErrorLog.WriteLog("EventApp.cs", "f_objFrmMarketDepth_m_eventGetSymbol()", "GetMCXFAOScripInfo() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                        return;
                    }
                }
                return;
            }

            // LME supports the metals, plastics and steel families through three separate lookups.
            // The same three lookups are also used by the LME-only handlers further down.
            if ((int)TickerPlant_Global.EXCHANGE.LME == nSegmentId)
            {
                switch (nInstrumentType)
                {
                    case (int)TickerPlant_Global.e_LMEInstrumentType.e_INSTRUMENT_METALS:
                        {
                            if (-1 == m_objLMEDataInfo.GetLMEMetalScripInfo(ref f_objArrayListSymbol))
                            {
                                CErrorLog.WriteLog("EventApp.cs", "f_objFrmMarketDepth_m_eventGetSymbol()", "GetLMEPlasticScripInfo() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                                return;
                            }
                        }
                        break;

                    case (int)TickerPlant_Global.e_LMEInstrumentType.e_INSTRUMENT_PLATICS:
                        {
                            if (-1 == m_objLMEDataInfo.GetLMEPlasticScripInfo(ref f_objArrayListSymbol))
                            {
                                CErrorLog.WriteLog("EventApp.cs", "f_objFrmMarketDepth_m_eventGetSymbol()", "GetLMEPlasticScripInfo() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                                return;
                            }
                        }
                        break;
                    case (int)TickerPlant_Global.e_LMEInstrumentType.e_INSTRUMENT_STEEL:
                        {
                            if (-1 == m_objLMEDataInfo.GetLMESteelScripInfo(ref f_objArrayListSymbol))
                            {
                                CErrorLog.WriteLog("EventApp.cs", "f_objFrmMarketDepth_m_eventGetSymbol()", "GetLMESteelScripInfo() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                                return;
                            }
                        }
                        break;
                }
                return;
            }
            // Unlike the blocks above, this SMX block and the four that follow end without a
            // return. Control then continues into the next segment comparisons, which test
            // nSegmentId against other exchange values.
            if ((int)TickerPlant_Global.EXCHANGE.SMX == nSegmentId)
            {
                if ((int)TickerPlant_Global.eSMXInstrumentType.e_INSTRUMENT_FUT_COMM == nInstrumentType)
                {
                   
                        TickerPlant_Common.CLINKLIST objSMXFAOScripInfoInfoList = new TickerPlant_Common.CLINKLIST();
                        // The contract type is overwritten with -1 on the caller's own portfolio
                        // object before the query runs. The change remains visible to the caller
                        // after this handler returns.
                        f_objLorvaDexPortfolioInfo.m_nContractType = -1;
                        int nRetVal = -1;
                        // The loop below walks whatever nodes the query left in the list. With
                        // zero nodes, nothing is added to the caller's list.
                        nRetVal = m_objSMXDataInfo.GetSMXFAOScripInfoForQuickWatch(f_objLorvaDexPortfolioInfo, 
                                                                                    ref objSMXFAOScripInfoInfoList);
                        for (int nLoopCounter = 0; nLoopCounter < objSMXFAOScripInfoInfoList.GetNoOfNodes(); nLoopCounter++)
                        {
                            object objNode = objSMXFAOScripInfoInfoList.GetNode(nLoopCounter);
                            TickerPlant_SMX.CTickerPlantSMXScripInfo objSMXScripInfo = new TickerPlant_SMX.CTickerPlantSMXScripInfo();
                            // Each node is cast to the SMX scrip type. A node of any other type
                            // raises InvalidCastException, and nothing in this method catches it.
                            objSMXScripInfo = (TickerPlant_SMX.CTickerPlantSMXScripInfo)objNode;

                            // The display-symbol byte field is turned into a string by
                            // RemoveTrailingNullChar. The resulting text is what goes into the
                            // caller's list.
                            string strSymbolName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objSMXScripInfo.m_objSMXFAOScripDetail.m_btDisplaySymbol);

                            // ArrayList.Contains compares strings by value and case-sensitively.
                            // For example, nodes showing "GOLD", "GOLD" and "SILVER" add two
                            // entries. A symbol the caller already had is not added again.
                            if (!f_objArrayListSymbol.Contains(strSymbolName))
                            {
                                f_objArrayListSymbol.Add(strSymbolName);
                            }
                        }
                   
                }
            }
            // DGCX follows the SMX pattern but reads the display symbol from
            // m_objLorvaDexDGCXScripDetail. It also sets the contract type to -1 on the caller's
            // portfolio object first.
            if ((int)TickerPlant_Global.EXCHANGE.DGCX == nSegmentId)
            {
                if ((int)TickerPlant_Global.eDGCXInstrumentType.e_INSTRUMENT_FUT == nInstrumentType)
                {

                    TickerPlant_Common.CLINKLIST objDGCXFAOScripInfoInfoList = new TickerPlant_Common.CLINKLIST();
                    f_objLorvaDexPortfolioInfo.m_nContractType = -1;
                    int nRetVal = -1;
                    nRetVal = m_objDGCXDataInfo.GetDGCXFAOScripInfoForQuickWatch(f_objLorvaDexPortfolioInfo,
                                                                                ref objDGCXFAOScripInfoInfoList);
                    // Nodes are read by index from zero up to GetNoOfNodes. A node that is not a
                    // DGCX scrip record throws an InvalidCastException that escapes this method.
                    for (int nLoopCounter = 0; nLoopCounter < objDGCXFAOScripInfoInfoList.GetNoOfNodes(); nLoopCounter++)
                    {
                        object objNode = objDGCXFAOScripInfoInfoList.GetNode(nLoopCounter);
                        TickerPlant_DGCX.CTickerPlantDGCXScripInfo objDGCXScripInfo = new TickerPlant_DGCX.CTickerPlantDGCXScripInfo();
                        objDGCXScripInfo = (TickerPlant_DGCX.CTickerPlantDGCXScripInfo)objNode;

                        string strSymbolName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_btDisplaySymbol);

                        if (!f_objArrayListSymbol.Contains(strSymbolName))
                        {
                            f_objArrayListSymbol.Add(strSymbolName);
                        }
                    }

                }
            }
            // BFX follows the same pattern for the AGRI instrument type, reading the display
            // symbol from m_objBFXFAOScripDetail.
            if ((int)TickerPlant_Global.EXCHANGE.BFX == nSegmentId)
            {
                if ((int)TickerPlant_Global.eBFXInstrumentType.e_INSTRUMENT_AGRI == nInstrumentType)
                {

                    TickerPlant_Common.CLINKLIST objBFXFAOScripInfoInfoList = new TickerPlant_Common.CLINKLIST();
                    f_objLorvaDexPortfolioInfo.m_nContractType = -1;
                    int nRetVal = -1;
                    nRetVal = m_objBFXDataInfo.GetBFXFAOScripInfoForQuickWatch(f_objLorvaDexPortfolioInfo,
                                                                                ref objBFXFAOScripInfoInfoList);
                    for (int nLoopCounter = 0; nLoopCounter < objBFXFAOScripInfoInfoList.GetNoOfNodes(); nLoopCounter++)
                    {
                        object objNode = objBFXFAOScripInfoInfoList.GetNode(nLoopCounter);
                        TickerPlant_BFX.CTickerPlantBFXScripInfo objBFXScripInfo = new TickerPlant_BFX.CTickerPlantBFXScripInfo();
                        objBFXScripInfo = (TickerPlant_BFX.CTickerPlantBFXScripInfo)objNode;

                        string strSymbolName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objBFXScripInfo.m_objBFXFAOScripDetail.m_btDisplaySymbol);

                        if (!f_objArrayListSymbol.Contains(strSymbolName))
                        {
                            f_objArrayListSymbol.Add(strSymbolName);
                        }
                    }

                }
            }
            // GBOT follows the same pattern for its AGRI instrument type, reading the display
            // symbol from m_objGBOTFAOScripDetail.
            if ((int)TickerPlant_Global.EXCHANGE.GBOT == nSegmentId)
            {
                if ((int)TickerPlant_Global.eGBOTInstrumentType.e_INSTRUMENT_AGRI == nInstrumentType)
                {

                    TickerPlant_Common.CLINKLIST objGBOTFAOScripInfoInfoList = new TickerPlant_Common.CLINKLIST();
                    f_objLorvaDexPortfolioInfo.m_nContractType = -1;
                    int nRetVal = -1;
                    nRetVal = m_objGBOTDataInfo.GetGBOTFAOScripInfoForQuickWatch(f_objLorvaDexPortfolioInfo,
                                                                                ref objGBOTFAOScripInfoInfoList);
                    for (int nLoopCounter = 0; nLoopCounter < objGBOTFAOScripInfoInfoList.GetNoOfNodes(); nLoopCounter++)
                    {
                        object objNode = objGBOTFAOScripInfoInfoList.GetNode(nLoopCounter);
                        TickerPlant_GBOT.CTickerPlantGBOTScripInfo objGBOTScripInfo = new TickerPlant_GBOT.CTickerPlantGBOTScripInfo();
                        objGBOTScripInfo = (TickerPlant_GBOT.CTickerPlantGBOTScripInfo)objNode;

                        string strSymbolName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objGBOTScripInfo.m_objGBOTFAOScripDetail.m_btDisplaySymbol);

                        if (!f_objArrayListSymbol.Contains(strSymbolName))
                        {
                            f_objArrayListSymbol.Add(strSymbolName);
                        }
                    }

                }
            }
            // The USE segment queries m_objBCXFAODataInfo. It reads the m_btSymbol field of each
            // record rather than a display-symbol field.
            if ((int)TickerPlant_Global.EXCHANGE.USE == nSegmentId)
            {
                 if ((int)TickerPlant_Global.eUSEInstrumentType.e_INSTRUMENT_FUT == nInstrumentType)
                {

                    TickerPlant_Common.CLINKLIST objBCXFAOScripInfoInfoList = new TickerPlant_Common.CLINKLIST();
                    f_objLorvaDexPortfolioInfo.m_nContractType = -1;
                    int nRetVal = -1;
                    nRetVal = m_objBCXFAODataInfo.GetBCXFAOScripInfoForQuickWatch(f_objLorvaDexPortfolioInfo,
                                                                                ref objBCXFAOScripInfoInfoList);
                    // An instrument id of 1 or 2 selects the first loop and any other id the
                    // second. Each loop converts m_btSymbol and appends names not yet in the list.
                    if (f_objLorvaDexPortfolioInfo.m_nInstrumentId == 1 || f_objLorvaDexPortfolioInfo.m_nInstrumentId == 2)
                    {
                        for (int nLoopCounter = 0; nLoopCounter < objBCXFAOScripInfoInfoList.GetNoOfNodes(); nLoopCounter++)
                        {
                            object objNode = objBCXFAOScripInfoInfoList.GetNode(nLoopCounter);
                            TickerPlant_USE.CTickerPlantBCXFAOScripInfo objBCXScripInfo = new TickerPlant_USE.CTickerPlantBCXFAOScripInfo();
                            objBCXScripInfo = (TickerPlant_USE.CTickerPlantBCXFAOScripInfo)objNode;

                            // The symbol bytes are converted with RemoveTrailingNullChar, so the
                            // string added matches the form used by the other segments.
                            string strSymbolName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objBCXScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btSymbol);

                            if (!f_objArrayListSymbol.Contains(strSymbolName))
                            {
                                f_objArrayListSymbol.Add(strSymbolName);
                            }
                        }
                    }
                    else
                    {
                        for (int nLoopCounter = 0; nLoopCounter < objBCXFAOScripInfoInfoList.GetNoOfNodes(); nLoopCounter++)
                        {
                            object objNode = objBCXFAOScripInfoInfoList.GetNode(nLoopCounter);
                            TickerPlant_USE.CTickerPlantBCXFAOScripInfo objBCXScripInfo = new TickerPlant_USE.CTickerPlantBCXFAOScripInfo();
                            objBCXScripInfo = (TickerPlant_USE.CTickerPlantBCXFAOScripInfo)objNode;

                            // Same conversion and duplicate check as the other loop. Repeated
                            // symbols across contracts collapse to one list entry.
                            string strSymbolName = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(objBCXScripInfo.m_objTickerPlantBCXFAOScripDetail.m_btSymbol);

                            if (!f_objArrayListSymbol.Contains(strSymbolName))
                            {
                                f_objArrayListSymbol.Add(strSymbolName);
                            }
                        }
                    }
                   
                }
            }    
        }

        /// <summary>
        /// LME-only symbol handler that reuses the three LME lookups. Any segment other than LME,
        /// or an LME instrument type outside the three families, leaves the list untouched. A -1
        /// from a lookup is logged under this handler's name.
        /// </summary>
        private void m_objFrmMarketDepth_m_eventLMEGetSymbol(TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexPortfolioInfo, ref System.Collections.ArrayList f_strArraySymbol)
        {
            int nSegmentId = f_objLorvaDexPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            int nInstrumentType = f_objLorvaDexPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

            // This switch has a single case, so it works as an LME filter on the header's segment
            // id.
            switch (nSegmentId)
            {
                case (int)TickerPlant_Global.EXCHANGE.LME:
                    {
                        switch (nInstrumentType)
                        {
                            case (int)TickerPlant_Global.e_LMEInstrumentType.e_INSTRUMENT_METALS:
                                {
                                    if (-1 == m_objLMEDataInfo.GetLMEMetalScripInfo(ref f_strArraySymbol))
                                    {
                                        CErrorLog.WriteLog("EventApp.cs", "m_objFrmMarketDepth_m_eventLMEGetSymbol()", "GetLMEPlasticScripInfo() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                                        return;
                                    }
                                }
                                break;

                            case (int)TickerPlant_Global.e_LMEInstrumentType.e_INSTRUMENT_PLATICS:
                                {
                                    if (-1 == m_objLMEDataInfo.GetLMEPlasticScripInfo(ref f_strArraySymbol))
                                    {
                                        CErrorLog.WriteLog("EventApp.cs", "m_objFrmMarketDepth_m_eventLMEGetSymbol()", "GetLMEPlasticScripInfo() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                                        return;
                                    }
                                }
                                break;
                            case (int)TickerPlant_Global.e_LMEInstrumentType.e_INSTRUMENT_STEEL:
                                {
                                    if (-1 == m_objLMEDataInfo.GetLMESteelScripInfo(ref f_strArraySymbol))
                                    {
                                        CErrorLog.WriteLog("EventApp.cs", "m_objFrmMarketDepth_m_eventLMEGetSymbol()", "GetLMESteelScripInfo() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                                        return;
                                    }
                                }
                                break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Takes the instrument type directly, with no segment check, so the caller must already
        /// know the request is for LME. Any exception from a lookup is caught and discarded. The
        /// caller then sees only what the list holds at that point, with no log entry.
        /// </summary>
        private void l_objLMEFutureAndOption_m_eventFillLMESymbolName(int f_nInstrumentType, ref System.Collections.ArrayList f_strArraySymbol)
        {
            try
            {
                // Instrument types other than metals, plastics and steel fall through the switch
                // and leave the list unchanged.
                switch (f_nInstrumentType)
                {
                    case (int)TickerPlant_Global.e_LMEInstrumentType.e_INSTRUMENT_METALS:
                        {
                            if (-1 == m_objLMEDataInfo.GetLMEMetalScripInfo(ref f_strArraySymbol))
                            {
                                CErrorLog.WriteLog("EventApp.cs", "l_objLMEFutureAndOption_m_eventFillLMESymbolName()", "GetLMEPlasticScripInfo() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                                return;
                            }
                        }
                        break;
                    case (int)TickerPlant_Global.e_LMEInstrumentType.e_INSTRUMENT_PLATICS:
                        {
                            if (-1 == m_objLMEDataInfo.GetLMEPlasticScripInfo(ref f_strArraySymbol))
                            {
                                CErrorLog.WriteLog("EventApp.cs", "l_objLMEFutureAndOption_m_eventFillLMESymbolName()", "GetLMEPlasticScripInfo() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                                return;
                            }
                        }
                        break;
                    case (int)TickerPlant_Global.e_LMEInstrumentType.e_INSTRUMENT_STEEL:
                        {
                            if (-1 == m_objLMEDataInfo.GetLMESteelScripInfo(ref f_strArraySymbol))
                            {
                                CErrorLog.WriteLog("EventApp.cs", "l_objLMEFutureAndOption_m_eventFillLMESymbolName()", "GetLMESteelScripInfo() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                                return;
                            }
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same LME selection as the market-depth LME handler, but wrapped in try/catch. A null
        /// portfolio or header, or a throwing lookup, ends the handler quietly with no log entry.
        /// </summary>
        private void l_objLMEPromptDates_m_eventFillLMESymbolName(TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexPortfolioInfo, ref System.Collections.ArrayList f_strArraySymbol)
        {
            try
            {
                int nSegmentId = f_objLorvaDexPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                int nInstrumentType = f_objLorvaDexPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

                // Only the LME segment is handled; every other segment id skips the switch and
                // returns normally.
                switch (nSegmentId)
                {
                    case (int)TickerPlant_Global.EXCHANGE.LME:
                        {
                            switch (nInstrumentType)
                            {
                                case (int)TickerPlant_Global.e_LMEInstrumentType.e_INSTRUMENT_METALS:
                                    {
                                        if (-1 == m_objLMEDataInfo.GetLMEMetalScripInfo(ref f_strArraySymbol))
                                        {
                                            CErrorLog.WriteLog("EventApp.cs", "l_objLMEPromptDates_m_eventFillLMESymbolName()", "GetLMEPlasticScripInfo() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                                            return;
                                        }
                                    }
                                    break;
                                case (int)TickerPlant_Global.e_LMEInstrumentType.e_INSTRUMENT_PLATICS:
                                    {
                                        if (-1 == m_objLMEDataInfo.GetLMEPlasticScripInfo(ref f_strArraySymbol))
                                        {
                                            CErrorLog.WriteLog("EventApp.cs", "l_objLMEPromptDates_m_eventFillLMESymbolName()", "GetLMEPlasticScripInfo() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                                            return;
                                        }
                                    }
                                    break;
                                case (int)TickerPlant_Global.e_LMEInstrumentType.e_INSTRUMENT_STEEL:
                                    {
                                        if (-1 == m_objLMEDataInfo.GetLMESteelScripInfo(ref f_strArraySymbol))
                                        {
                                            CErrorLog.WriteLog("EventApp.cs", "l_objLMEPromptDates_m_eventFillLMESymbolName()", "GetLMESteelScripInfo() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                                            return;
                                        }
                                    }
                                    break;
                            }
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        private void f_objFrmMarketDepth_m_eventGetLMESymbolUniqueInfo(TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexPortfolioInfo, Hashtable f_objSymbolHash)
        {
        }

        /// <summary>
        /// Fills the caller's list with LME expiry dates for the given portfolio. The third
        /// argument to GetExpiryDates is passed as false. A -1 return is only logged; the list
        /// keeps whatever the lookup left in it.
        /// </summary>
        private void f_objFrmMarketDepth_m_eventGetLMEExpiryDate(TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexPortfolioInfo, ref ArrayList f_nArrayList)
        {
            if (-1 == m_objLMEDataInfo.GetExpiryDates(f_objLorvaDexPortfolioInfo, ref f_nArrayList, false))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_QUICK_WATCH, "f_objFrmMarketDepth_m_eventGetLMEExpiryDate()", "LME GetExpiryDates() failed", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
            }
        }

        /// <summary>
        /// Fills f_nArraySymbol with maturity dates for f_strSymbol, but only when the header's
        /// segment is CCIL. Requests for any other segment leave the list untouched.
        /// </summary>
        private void m_objfrmMarketDepth_m_eventCCILGetMaturityDate(TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexPortfolioInfo,
                                                                    string f_strSymbol, ref System.Collections.ArrayList f_nArraySymbol)
        {
            int nSegmentId = f_objLorvaDexPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            switch (nSegmentId)
            {
                case (int)TickerPlant_Global.EXCHANGE.CCIL:
                    {
                        // The lookup receives only the symbol and the list, so the instrument type
                        // in the header plays no part here.
                        m_objCCILDataInfo.GetCCILRBINDSCALLMONEYMaturityDate(f_strSymbol, ref f_nArraySymbol);
                    }
                    break;
            }
        }
        #endregion

        #region NEW/FILTER-BUZZ EVENTS
        /// <summary>
        /// Shows the news visual-settings dialog modally and on top of other windows. One instance
        /// is kept in m_objFrmNewsVisualSetting. The news source and filter name only reach the
        /// form when a new instance is constructed. A reused instance keeps the arguments it was
        /// first built with.
        /// </summary>
        private void f_objFrmFilteredNewsBuzz_SetVisualSettingsEvent(object f_objWindow, string f_strNewsSource, string f_strFilterName)
        {
            if (null == m_objFrmNewsVisualSetting)
            {
                m_objFrmNewsVisualSetting = new NorviNor.CFrmNewsVisualSetting(m_stInfoFeedUserLogOnResponse,
                                    f_strNewsSource, f_strFilterName);
            }
            // Any earlier attachment is removed first, so the close handler runs once per close
            // even when the instance is reused.
            m_objFrmNewsVisualSetting.FormClosed -= new FormClosedEventHandler(m_objFrmNewsVisualSetting_FormClosed);
            m_objFrmNewsVisualSetting.FormClosed += new FormClosedEventHandler(m_objFrmNewsVisualSetting_FormClosed);
            m_objFrmNewsVisualSetting.TopMost = true;
            // ShowDialog blocks this handler until the user closes the dialog.
            m_objFrmNewsVisualSetting.ShowDialog();
        }

      
        /// <summary>
        /// Drops the stored dialog reference so the next request builds a fresh dialog with the
        /// arguments given then. While m_nAppInitialised is 0, it only logs and keeps the
        /// reference, so the next request reuses that same instance.
        /// </summary>
        private void m_objFrmNewsVisualSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (0 == m_nAppInitialised)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_objFrmNewsVisualSetting_FormClosed()", " Application not initialised.", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                return;
            }
            if (null != m_objFrmNewsVisualSetting)
            {
                m_objFrmNewsVisualSetting = null;
            }
        }

        /// <summary>
        /// Builds, for each news pop-up XML node, a table of mapped category ids grouped by news
        /// segment, and caches it under the node's element name. ReadNewsPopUp runs before the try
        /// block, so exceptions from it reach the caller. The rest runs only when the mapping table
        /// exists and m_bShowNewsPopup is true. Any exception escaping the per-filter handling ends
        /// the pass silently; categories stored before that point stay cached.
        /// </summary>
        private void m_objFrmNewsFilterTab_m_eventAddPopupFilter()
        {
            ReadNewsPopUp();
            try
            {
                if (m_objHashforMappedCategoryAndFilter!=null && m_bShowNewsPopup == true)
                {
                    // strCategory lives outside the node loop. A node whose markup lacks the
                    // attribute name keeps the previous node's category name for the add at the
                    // end of the iteration.
                    string strCategory = "";
                    ArrayList arraylistsegid = new ArrayList();
                    // A null or empty pop-up list leaves the cache unchanged.
                    if (m_ArrayListAllNewsPopUp != null)
                    {
                        if (m_ArrayListAllNewsPopUp.Count > 0)
                        {
                            // Each pop-up node gets its own inner table. Key 1 holds the category
                            // ids mapped for the NEWS_LORVADEX segment and key 2 holds those for
                            // NEWS_CMOTS. Each value is an ArrayList of id strings with no
                            // duplicates.
                            Hashtable[] objHashtableCategoryId = new Hashtable[m_ArrayListAllNewsPopUp.Count];
                            for (int nLoop = 0; nLoop < m_ArrayListAllNewsPopUp.Count; nLoop++)
                            {
                                objHashtableCategoryId[nLoop] = new Hashtable();
                                XmlNode objNode1 = (XmlNode)m_ArrayListAllNewsPopUp[nLoop];
                                // The text test searches the whole outer markup, including child
                                // elements. The element itself must carry the attribute. Otherwise
                                // reading its Value below throws NullReferenceException, and the
                                // outer catch abandons all remaining nodes.
                                if (objNode1.OuterXml.Contains(WORKSPACE_XML_ATTRIBUTE_RSS_CATEGORY))
                                {
                                    strCategory = objNode1.Name;
                                    // Categories already in the cache are not rebuilt. Their entry
                                    // must be removed from m_objHashforMappedCategoryAndFilter
                                    // before new mappings can be collected for them.
                                    if (!m_objHashforMappedCategoryAndFilter.ContainsKey(strCategory))
                                    {
                                        string strFilter = objNode1.Attributes[WORKSPACE_XML_ATTRIBUTE_RSS_CATEGORY].Value;
                                        // An attribute of "-1" or an empty value yields no
                                        // filters. The node still gets its empty table stored in
                                        // the cache further down.
                                        if (strFilter != "-1" && strFilter != "")
                                        {
                                            // Tokens are split on single spaces. Adjacent spaces
                                            // produce empty tokens, which the check inside the
                                            // loop skips.
                                            string[] strarrList = strFilter.Split(' ');
                                            foreach (string subFilter in strarrList)
                                            {
                                                // Each token has its own try, so a token that throws
                                                // is logged and the remaining tokens of the same
                                                // node are still processed.
                                                try
                                                {
                                                    if (subFilter != "" && subFilter.Contains("/"))
                                                    {
                                                        // The id is taken from the first '/' at or after
                                                        // index 1, and then every '/' is removed. For
                                                        // "a/b/17" this gives "/b/17" and then "b17". For
                                                        // "/17" the search starts after the leading slash,
                                                        // finds none, and Substring throws. The throw is
                                                        // caught below, so only that filter is skipped.
                                                        string subFilterid = subFilter.Substring(subFilter.IndexOf('/', 1));
                                                        subFilterid = subFilterid.Replace("/", "");
                                                        // A token made only of slashes after the search
                                                        // point, such as "a//", leaves an empty id and
                                                        // contributes nothing.
                                                        if (subFilterid != "")
                                                        {
                                                            DataView dv;
                                                            int y;
                                                            string strsegid;
                                                            string strmappecatids;
                                                            dv = new DataView();

                                                            // Without a dataset or without any table, the token
                                                            // adds nothing; only the first table is consulted.
                                                            if (m_DataSetAllNewsMappedCategory != null && m_DataSetAllNewsMappedCategory.Tables.Count != 0)
                                                            {
                                                                // DefaultView is the table's shared view. The row
                                                                // filter set below stays on it after this method,
                                                                // holding the last token's id.
                                                                dv = m_DataSetAllNewsMappedCategory.Tables[0].DefaultView;

                                                                // All three columns must exist; otherwise the token
                                                                // is skipped without a log entry.
                                                                if (m_DataSetAllNewsMappedCategory.Tables[0].Columns.Contains("sSubCategoryID") &&
                                                                    m_DataSetAllNewsMappedCategory.Tables[0].Columns.Contains("sSegmentId") &&
                                                                        m_DataSetAllNewsMappedCategory.Tables[0].Columns.Contains("sMappedCategoryIDs"))
                                                                {
                                                                    // Single quotes in the id are doubled so the filter
                                                                    // expression stays a valid string literal. For
                                                                    // example, an id a'b becomes sSubCategoryID='a''b'.
                                                                    dv.RowFilter = "sSubCategoryID='" + subFilterid.Replace("'", "''") + "'";
                                                                    if (dv.Count != 0)
                                                                    {
                                                                        // Several rows can match one sub-category, each
                                                                        // possibly for a different segment. Their ids are
                                                                        // merged into the same node's table.
                                                                        for (y = 0; y < dv.Count; y++)
                                                                        {
                                                                            strsegid = dv[y]["sSegmentId"].ToString();
                                                                            strmappecatids = dv[y]["sMappedCategoryIDs"].ToString();
                                                                            // The segment id must be numeric. A non-numeric
                                                                            // value makes Convert.ToInt32 throw, which ends this
                                                                            // filter's remaining rows through the catch below.
                                                                            // Rows for any other segment are ignored.
                                                                            if (Convert.ToInt32(strsegid) == (int)EXCHANGE.NEWS_LORVADEX)
                                                                            {
                                                                                // Mapped ids are comma-separated. Blank entries are
                                                                                // skipped, but ids are stored untrimmed. For
                                                                                // example, "3, 5,5" stores "3", " 5" and "5" as
                                                                                // three separate entries.
                                                                                string[] arrIds = strmappecatids.Split(',');
                                                                                foreach (string strid in arrIds)
                                                                                {
                                                                                    if (strid.Trim() != "")
                                                                                    {
                                                                                        // The first id for the NEWS_LORVADEX segment creates
                                                                                        // the list under key 1. Later ids join that list
                                                                                        // only if the exact string is not already in it.
                                                                                        if (!objHashtableCategoryId[nLoop].Contains(1))
                                                                                        {
                                                                                            arraylistsegid = new ArrayList();
                                                                                            arraylistsegid.Add(strid);
                                                                                            objHashtableCategoryId[nLoop].Add(1, arraylistsegid);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            arraylistsegid = (System.Collections.ArrayList)objHashtableCategoryId[nLoop][1];
                                                                                            if (!arraylistsegid.Contains(strid))
                                                                                            {
                                                                                                arraylistsegid.Add(strid);
                                                                                            }
                                                                                            // The list taken from the table is the stored object
                                                                                            // itself, so appending to it already updated the
                                                                                            // table. This assignment puts the same reference
                                                                                            // back.
                                                                                            objHashtableCategoryId[nLoop][1] = arraylistsegid;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                            else if (Convert.ToInt32(strsegid) == (int)EXCHANGE.NEWS_CMOTS)
                                                                            {

                                                                                string[] arrIds = strmappecatids.Split(',');
                                                                                foreach (string strid in arrIds)
                                                                                {
                                                                                    if (strid.Trim() != "")
                                                                                    {
                                                                                        // The first NEWS_CMOTS id creates the list under key
                                                                                        // 2; later ids are appended only when not already
                                                                                        // present.
                                                                                        if (!objHashtableCategoryId[nLoop].Contains(2))
                                                                                        {
                                                                                            arraylistsegid = new ArrayList();
                                                                                            arraylistsegid.Add(strid);
                                                                                            objHashtableCategoryId[nLoop].Add(2, arraylistsegid);
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            arraylistsegid = (System.Collections.ArrayList)objHashtableCategoryId[nLoop][2];
                                                                                            if (!arraylistsegid.Contains(strid))
                                                                                            {
                                                                                                arraylistsegid.Add(strid);
                                                                                            }
                                                                                            objHashtableCategoryId[nLoop][2] = arraylistsegid;
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_objFrmNewsFilterTab_m_eventAddPopupFilter()", ex.Message, (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                                                }
                                            }
                                        }
                                    }
                                }
                                // The table is cached even when no ids were collected. The
                                // category then counts as handled and is skipped on later calls.
                                // For a node that reused an earlier name, the key already exists
                                // and nothing is added.
                                if (!m_objHashforMappedCategoryAndFilter.Contains(strCategory))
                                {
                                    m_objHashforMappedCategoryAndFilter.Add(strCategory, objHashtableCategoryId[nLoop]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception )
            {
            }
        }

        #endregion
      
        #region FLOATING WINDOWS
        /// <summary>
        /// Re-attaches a floating window as an MDI child of this form and removes it from the
        /// floating collection. The argument must be a Form, or the cast throws
        /// InvalidCastException. A maximized window is set to Normal before it rejoins the MDI
        /// area.
        /// </summary>
        private void GeneralWindow_MDIChildrenUnFloatedEvent(Object f_objWindow)
        {
            if (((Form)f_objWindow).WindowState == FormWindowState.Maximized)
            {
                ((Form)f_objWindow).WindowState = FormWindowState.Normal;
            }
            ((Form)f_objWindow).MdiParent = this;

            // The collection is keyed by the window object itself, matching how the float handler
            // adds it.
            if (m_objFloatWindowsCollection.Contains(f_objWindow))
            {
                m_objFloatWindowsCollection.Remove(f_objWindow);
            }
        }

        /// <summary>
        /// Detaches the window from the MDI area so it becomes a top-level form. It then records
        /// the window with itself as both key and value. A window already recorded is not added a
        /// second time, so repeated float events are harmless to the collection.
        /// </summary>
        private void GeneralWindow_MDIChildrenFloatedEvent(Object f_objWindow)
        {
            ((Form)f_objWindow).MdiParent = null;
            if (!m_objFloatWindowsCollection.Contains(f_objWindow))
            {
                m_objFloatWindowsCollection.Add(f_objWindow, f_objWindow);
            }
        }

        #endregion

        #region EVENTS
        /// <summary>
        /// Fills the caller's list with BSE equity index names. The list reference is passed by
        /// value, so the lookup can only fill the same object in place. A -1 result is logged; the
        /// return after the log is also the end of the method.
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetGarnoTecNames(System.Collections.ArrayList f_ArrayListBSEEQIndexNames)
        {
            if (-1 == m_objBSEDataInfo.GetBSEEQIndexNames(f_ArrayListBSEEQIndexNames))
            {
                CErrorLog.WriteLog("EventApp.cs", "m_objfrmPortfolio_m_eventGetGarnoTecNames()", "GetBSEEQIndexNames() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                return;
            }
        }

        /// <summary>
        /// Fetches the BSE index master record for f_strSymbol into the caller's object through the
        /// ref parameter. On -1 the failure is logged, and the caller's reference holds whatever
        /// the lookup left in it.
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetGarnoTecMasterRecord(string f_strSymbol, ref TickerPlant_BSE.CTerminalGarnoTecMasterInfo f_objTerminalGarnoTecMasterInfo)
        {
            if (-1 == m_objBSEDataInfo.GetBSEEQIndexMasterRecord(f_strSymbol, ref f_objTerminalGarnoTecMasterInfo))
            {
                CErrorLog.WriteLog("EventApp.cs", "m_objfrmPortfolio_m_eventGetGarnoTecMasterRecord()", "GetBSEEQIndexMasterRecord() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                return;
            }
        }

        /// <summary>
        /// Fills the caller's list with NSE equity index names. A -1 result is logged under the BSE
        /// handler's method name.
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetNSEIndexNames(System.Collections.ArrayList f_ArrayListNSEEQIndexMaster)
        {
            if (-1 == m_objNSEDataInfo.GetNSEEQIndexNames(f_ArrayListNSEEQIndexMaster))
            {
                CErrorLog.WriteLog("EventApp.cs", "m_objfrmPortfolio_m_eventGetGarnoTecNames()", "GetNSEEQIndexNames() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                return;
            }
        }

        /// <summary>
        /// Fills the caller's list with MCXSE equity index names. A -1 result is logged.
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetMCXSEIndexNames(System.Collections.ArrayList f_ArrayListMCXSEEQIndexMaster)
        {
            if (-1 == m_objMCXSEDataInfo.GetMCXSEEQIndexNames(f_ArrayListMCXSEEQIndexMaster))
            {
                CErrorLog.WriteLog("EventApp.cs", "m_objfrmPortfolio_m_eventGetMCXSEIndexNames()", "GetMCXSEEQIndexNames() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                return;
            }
        }

        /// <summary>
        /// The list parameter here is not ref, yet it is passed by ref to the lookup. If
        /// GetFIMMDABenchmarkIndexName assigns a new list, only this method's copy of the reference
        /// changes. The caller sees only changes made to its original list object.
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetFIMMDAIndexNames(System.Collections.ArrayList f_ArrayListFIMMDAIndexNames)
        {
            if (-1 == m_objFIMMDADataInfo.GetFIMMDABenchmarkIndexName(ref f_ArrayListFIMMDAIndexNames))
            {
                CErrorLog.WriteLog("EventApp.cs", "m_objfrmPortfolio_m_eventGetFIMMDAIndexNames()", "GetFIMMDABenchmarkIndexName() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                return;
            }
        }

        /// <summary>
        /// Same pattern for FBIL benchmark index names. A new list assigned by the lookup would not
        /// reach the caller; additions to the original object would.
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetFBILIndexNames(System.Collections.ArrayList f_ArrayListFBILIndexNames)
        {
            if (-1 == m_objFBILDataInfo.GetFBILBenchmarkIndexName(ref f_ArrayListFBILIndexNames))
            {
                CErrorLog.WriteLog("EventApp.cs", "m_objfrmPortfolio_m_eventGetFBILIndexNames()", "GetFBILBenchmarkIndexName() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                return;
            }
        }

        /// <summary>
        /// Writes the FT code for the named FIMMDA benchmark index into the caller's int through
        /// ref. On -1 the failure is logged with BSE method names, and f_nFTCode holds whatever the
        /// lookup left.
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetFIMMDAIndexNameFTCode(string f_strIndexName, ref int f_nFTCode)
        {
            if (-1 == m_objFIMMDADataInfo.GetFIMMDABenchMarkIndexNameFTCode(f_strIndexName, ref f_nFTCode))
            {
                CErrorLog.WriteLog("EventApp.cs", "m_objfrmPortfolio_m_eventGetGarnoTecMasterRecord()", "GetBSEEQIndexMasterRecord() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                return;
            }
        }

        /// <summary>
        /// Same as the FIMMDA handler, but queries the FBIL data info for the index's FT code. A -1
        /// result is logged with the BSE method names.
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetFBILIndexNameFTCode(string f_strIndexName, ref int f_nFTCode)
        {
            if (-1 == m_objFBILDataInfo.GetFBILBenchMarkIndexNameFTCode(f_strIndexName, ref f_nFTCode))
            {
                CErrorLog.WriteLog("EventApp.cs", "m_objfrmPortfolio_m_eventGetGarnoTecMasterRecord()", "GetBSEEQIndexMasterRecord() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                return;
            }
        }

        /// <summary>
        /// Fetches the NSE index master record for f_strSymbol into the caller's object through
        /// ref. A -1 result is logged under this handler's name.
        /// </summary>
        private void m_objfrmPortfolio_m_eventGetNSEEQIndexMasterRecord(string f_strSymbol, ref TickerPlant_NSE.CTickerPlantNSEEQIndexMasterInfo f_objTerminalNSEEQIndexMasterInfo)
        {
            if (-1 == m_objNSEDataInfo.GetNSEIndexMasterRecord(f_strSymbol, ref f_objTerminalNSEEQIndexMasterInfo))
            {
                CErrorLog.WriteLog("EventApp.cs", "m_objfrmPortfolio_m_eventGetNSEEQIndexMasterRecord()", "GetNSEIndexMasterRecord() Failed .", (short)TickerPlant_Global.eERROR_LEVEL.eERROR_1);
                return;
            }
        }
        #endregion
    }
    #endregion
}
