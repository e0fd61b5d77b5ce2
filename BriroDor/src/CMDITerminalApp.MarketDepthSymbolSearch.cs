/*
 * Opens a market depth window for a symbol the user has searched for, choosing the data source by
 * the request's segment id. The matching scrips are first gathered into a linked list. If exactly
 * one scrip matches, a segment-specific broadcast key is built from it and checked against the
 * subscription limit. That key is then handed to ProcessMarketDepthInfo and recorded in
 * m_objMarketDepthKeyInfoHashTable. If several scrips match in segment 3, a modal symbol lookup
 * dialog is opened instead, and if none match, any lookup dialog still open is closed. Every
 * failure is logged with CErrorLog and reported as -1.
 */
using System.Windows.Forms;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Returns -1 when a scrip lookup, key build, ProcessMarketDepthInfo or SymbolLookupSearch
        /// fails, and 0 in every other case, including when the subscription limit blocks the
        /// request. The request object is also modified: several branches overwrite m_nContractType
        /// before its lookup reads it. sender is cast to CFrmMarketDepth, so a caller passing any
        /// other form type gets an InvalidCastException, but only after the lookup has succeeded.
        /// </summary>
        private short MarketDepthSymbolSearch(TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexMarketDepthInfo, object sender)
        {
            // Filled only through the ref argument of a CreateKey call in the single-match branch;
            // it keeps its initial value on every other path.
            string strKey = "";
            // Acts as the error flag for both switches: null means success, and any branch that
            // fails stores the message that is later written to the log.
            string strFailure = null;
            // Receives the scrips that match the request; its node count later chooses between the
            // single-match, multi-match and no-match paths.
            TickerPlant_Common.CLINKLIST objScripList = new TickerPlant_Common.CLINKLIST();

            // A segment id with no case here runs no lookup, so strFailure stays null and the
            // method goes on with the list exactly as it was constructed.
            switch (f_objLorvaDexMarketDepthInfo.m_objTickerPlantMsgHeader.m_nSegmentId)
            {
                case 2:
                    // The lookups for segments 2, 40 and 60 are passed an extra true argument;
                    // every other segment's lookup takes only the request and the list.
                    if (-1 == m_objMCXDataInfo.GetMCXFAOScripInfo(f_objLorvaDexMarketDepthInfo, ref objScripList, true))
                        strFailure = "GetMCXFAOScripInfo() Failed .";
                    break;
                case 3:
                    // This is the only lookup that receives the list without ref; a segment 3
                    // result with more than one node is also the only case that opens the symbol
                    // lookup dialog further down.
                    if (-1 == m_objBSEDataInfo.GetBSEEQScripInfo(f_objLorvaDexMarketDepthInfo, objScripList))
                        strFailure = "GetBSEEQScripInfo() Failed .";
                    break;
                case 5:
                    // Segments 5, 8, 10, 36, 52, 55 and 56 set the request's m_nContractType to -1
                    // before their lookup is called, so that lookup sees -1 no matter what the
                    // caller supplied.
                    f_objLorvaDexMarketDepthInfo.m_nContractType = -1;
                    if (-1 == m_objCOMEXDataInfo.GetCOMEXFAOScripInfo(f_objLorvaDexMarketDepthInfo, ref objScripList))
                        strFailure = "GetGBOTFAOScripInfo() Failed .";
                    break;
                case 7:
                    if (-1 == m_objLMEDataInfo.GetLMEScripInfoForMarketDepth(f_objLorvaDexMarketDepthInfo, ref objScripList))
                        strFailure = "GetLMEMetalScripInfoForMarketDepth() Failed .";
                    break;
                case 8:
                    f_objLorvaDexMarketDepthInfo.m_nContractType = -1;
                    if (-1 == m_objNYMEXDataInfo.GetNYMEXFAOScripInfo(f_objLorvaDexMarketDepthInfo, ref objScripList))
                        strFailure = "GetNYMEXFAOScripInfo() Failed .";
                    break;
                case 10:
                    f_objLorvaDexMarketDepthInfo.m_nContractType = -1;
                    if (-1 == m_objDGCXDataInfo.GetDGCXFAOScripInfo(f_objLorvaDexMarketDepthInfo, ref objScripList))
                        strFailure = "GetSMXFAOScripInfo() Failed .";
                    break;
                case 24:
                    // Segment 24 picks its lookup by the request header's instrument type. Types 1
                    // to 5, 7 and 8 each have their own lookup on m_objCCILDataInfo, while any
                    // other type, including 6, runs nothing and leaves the list untouched.
                    switch (f_objLorvaDexMarketDepthInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
                    {
                        case 1:
                            if (-1 == m_objCCILDataInfo.GetCCILRBINDSOMScripInfoForMarketDepth(f_objLorvaDexMarketDepthInfo, ref objScripList))
                                strFailure = "GetCCILRBINDSOMScripInfoForMarketDepth() Failed .";
                            break;
                        case 2:
                            if (-1 == m_objCCILDataInfo.GetCCILRBINDSCALLMONEYScripInfoForMarketDepth(f_objLorvaDexMarketDepthInfo, ref objScripList))
                                strFailure = "GetBSEEQScripInfo() Failed .";
                            break;
                        case 3:
                            if (-1 == m_objCCILDataInfo.GetCCILCBLOScripInfoForMarketDepth(f_objLorvaDexMarketDepthInfo, ref objScripList))
                                strFailure = "GetCCILCBLOScripInfoForMarketDepth() Failed .";
                            break;
                        case 4:
                            if (-1 == m_objCCILDataInfo.GetCCILREPOScripInfoForMarketDepth(f_objLorvaDexMarketDepthInfo, ref objScripList))
                                strFailure = "GetCCILCBLOScripInfoForMarketDepth() Failed .";
                            break;
                        case 5:
                            if (-1 == m_objCCILDataInfo.GetCCILCALLScripInfoForMarketDepth(f_objLorvaDexMarketDepthInfo, ref objScripList))
                                strFailure = "GetCCILCALLScripInfoForMarketDepth() Failed .";
                            break;
                        case 7:
                            if (-1 == m_objCCILDataInfo.GetCCILFOREXSpotScripInfoForMarketDepth(f_objLorvaDexMarketDepthInfo, ref objScripList))
                                strFailure = "GetCCILCBLOScripInfoForMarketDepth() Failed .";
                            break;
                        case 8:
                            if (-1 == m_objCCILDataInfo.GetCCILCROMSScripInfoForMarketDepth(f_objLorvaDexMarketDepthInfo, ref objScripList))
                                strFailure = "GetCCILRBINDSOMScripInfoForMarketDepth() Failed .";
                            break;
                    }
                    break;
                case 34:
                    // For segment 34, instrument types 1 and 2 both fill the list through
                    // GetMCXSEScripInfo. The two are told apart only later, when the key is built
                    // from the node's own instrument type.
                    switch (f_objLorvaDexMarketDepthInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
                    {
                        case 1:
                            if (-1 == m_objMCXSEDataInfo.GetMCXSEScripInfo(f_objLorvaDexMarketDepthInfo, ref objScripList))
                                strFailure = "GetMCXSEScripInfo() Failed .";
                            break;
                        case 2:
                            if (-1 == m_objMCXSEDataInfo.GetMCXSEScripInfo(f_objLorvaDexMarketDepthInfo, ref objScripList))
                                strFailure = "GetMCXSEIRDScripInfo() Failed .";
                            break;
                    }
                    break;
                case 36:
                    f_objLorvaDexMarketDepthInfo.m_nContractType = -1;
                    if (-1 == m_objBCXFAODataInfo.GetBCXFAOScripInfo(f_objLorvaDexMarketDepthInfo, ref objScripList))
                        strFailure = "GetBCXFAOScripInfo() Failed .";
                    break;
                case 40:
                    if (-1 == m_objNSELDataInfo.GetNSELSPOTScripInfo(f_objLorvaDexMarketDepthInfo, ref objScripList, true))
                        strFailure = "GetNSELSPOTScripInfo() Failed .";
                    break;
                case 52:
                    f_objLorvaDexMarketDepthInfo.m_nContractType = -1;
                    if (-1 == m_objSMXDataInfo.GetSMXFAOScripInfo(f_objLorvaDexMarketDepthInfo, ref objScripList))
                        strFailure = "GetSMXFAOScripInfo() Failed .";
                    break;
                case 55:
                    f_objLorvaDexMarketDepthInfo.m_nContractType = -1;
                    if (-1 == m_objGBOTDataInfo.GetGBOTFAOScripInfo(f_objLorvaDexMarketDepthInfo, ref objScripList))
                        strFailure = "GetGBOTFAOScripInfo() Failed .";
                    break;
                case 56:
                    f_objLorvaDexMarketDepthInfo.m_nContractType = -1;
                    if (-1 == m_objBFXDataInfo.GetBFXFAOScripInfo(f_objLorvaDexMarketDepthInfo, ref objScripList))
                        strFailure = "GetBFXFAOScripInfo() Failed .";
                    break;
                case 60:
                    if (-1 == m_objACEDataInfo.GetACEFAOScripInfo(f_objLorvaDexMarketDepthInfo, ref objScripList, true))
                        strFailure = "GetACEFAOScripInfo() Failed .";
                    break;
            }

            // If a lookup fails, the method stops here, before sender is cast or stored and before
            // any window or subscription state is touched.
            if (strFailure != null)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "MarketDepthSymbolSearch()", strFailure, (short)1);
                return -1;
            }

            // Stored in a field because the same form is passed on to ProcessMarketDepthInfo in
            // the single-match path and to SymbolLookupSearch in the segment 3 multi-match path.
            m_objfrmMarketDepth = (TickerPlant_UI.CFrmMarketDepth)sender;

            // A count of zero skips straight to closing any open symbol lookup dialog. A count
            // above one does nothing outside segment 3.
            if (objScripList.GetNoOfNodes() > 0)
            {
                if (objScripList.GetNoOfNodes() == 1)
                {
                    // With exactly one node the loop body runs only once, for index 0. Each return
                    // inside it therefore ends the whole method.
                    for (int nIndex = 0; nIndex < objScripList.GetNoOfNodes(); nIndex++)
                    {
                        // GetNode returns an object, so each case below casts it to the scrip type
                        // its segment's lookup stored. A lookup that stored a different type would
                        // make the cast throw.
                        object objNode = objScripList.GetNode(nIndex);

                        // Each case feeds CreateKey with the node's own header segment and
                        // instrument type plus segment-specific detail fields. The key must match
                        // the format that the broadcast monitor and ProcessMarketDepthInfo expect
                        // for that segment, so changing the argument order here breaks the match.
                        switch (f_objLorvaDexMarketDepthInfo.m_objTickerPlantMsgHeader.m_nSegmentId)
                        {
                            case 2:
                            {
                                TickerPlant_MCX.CTickerPlantMCXScripInfo objMCX = (TickerPlant_MCX.CTickerPlantMCXScripInfo)objNode;
                                // Segments 2, 10, 52, 55 and 56 take the expiry date from the
                                // request (f_objLorvaDexMarketDepthInfo.m_nExpiryDate) rather than
                                // from the scrip. Segments 34 and 36 read the expiry from the
                                // scrip's own detail.
                                if (-1 == TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(objMCX.m_objTickerPlantMsgHeader.m_nSegmentId, objMCX.m_objTickerPlantMsgHeader.m_nInstrumentType, objMCX.m_objScripDetail.m_nFTCode, objMCX.m_objScripDetail.m_nIdentifieroftheUnderlying, f_objLorvaDexMarketDepthInfo.m_nExpiryDate, objMCX.m_objScripDetail.m_nStrikePrice, objMCX.m_objScripDetail.m_btOptionType, ref strKey))
                                    strFailure = " CMCXFAOTouchlineDetail.CreateKey() Failed .";
                                break;
                            }
                            case 3:
                            {
                                TickerPlant_BSE.CTickerPlantBSEEQScripInfo objBSE = (TickerPlant_BSE.CTickerPlantBSEEQScripInfo)objNode;
                                if (-1 == TickerPlant_BSE.CBSEEQMarketPictureInfo.CreateKey(objBSE.m_objTickerPlantMsgHeader.m_nSegmentId, objBSE.m_objTickerPlantMsgHeader.m_nInstrumentType, objBSE.m_objTickerPlantBSEEQScripDetail.m_nFTCode, ref strKey))
                                    strFailure = " CBSEEQMarketPictureInfo.CreateKey() Failed .";
                                break;
                            }
                            case 5:
                            {
                                TickerPlant_COMEX.CTickerPlantCOMEXScripInfo objCOMEX = (TickerPlant_COMEX.CTickerPlantCOMEXScripInfo)objNode;
                                if (-1 == TickerPlant_COMEX.CCOMEXFAOTouchlineDetail.CreateKey(objCOMEX.m_objTickerPlantMsgHeader.m_nSegmentId, objCOMEX.m_objTickerPlantMsgHeader.m_nInstrumentType, objCOMEX.m_objTickerPlantCOMEXScripDetail.m_nFTCode, objCOMEX.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol, ref strKey))
                                    strFailure = " CCOMEXFAOTouchlineDetail.CreateKey() Failed .";
                                break;
                            }
                            case 7:
                            {
                                TickerPlant_LME.CTickerPlantLMEScripInfo objLME;
                                // The key class for segment 7 is chosen by the request's
                                // instrument type. Types 1, 2 and 3 map to the metal, plastic and
                                // steel touchline classes, and any other type leaves strKey empty
                                // and strFailure null.
                                switch (f_objLorvaDexMarketDepthInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
                                {
                                    case 1:
                                        objLME = (TickerPlant_LME.CTickerPlantLMEScripInfo)objNode;
                                        if (-1 == TickerPlant_LME.CLMEMetalTouchlineDetail.CreateKey(objLME.m_objTickerPlantMsgHeader.m_nSegmentId, objLME.m_objTickerPlantMsgHeader.m_nInstrumentType, objLME.m_objScripDetail.m_nFTCode, objLME.m_objScripDetail.m_btExchangeSymbol, ref strKey))
                                            strFailure = " CLMEMetalTouchlineDetail.CreateKey() Failed .";
                                        break;
                                    case 2:
                                        objLME = (TickerPlant_LME.CTickerPlantLMEScripInfo)objNode;
                                        if (-1 == TickerPlant_LME.CLMEPlasticTouchlineDetail.CreateKey(objLME.m_objTickerPlantMsgHeader.m_nSegmentId, objLME.m_objTickerPlantMsgHeader.m_nInstrumentType, objLME.m_objScripDetail.m_nFTCode, objLME.m_objScripDetail.m_btExchangeSymbol, ref strKey))
                                            strFailure = " CLMEPlasticTouchlineDetail.CreateKey() Failed .";
                                        break;
                                    case 3:
                                        objLME = (TickerPlant_LME.CTickerPlantLMEScripInfo)objNode;
                                        if (-1 == TickerPlant_LME.CLMESteelTouchlineDetail.CreateKey(objLME.m_objTickerPlantMsgHeader.m_nSegmentId, objLME.m_objTickerPlantMsgHeader.m_nInstrumentType, objLME.m_objScripDetail.m_nFTCode, objLME.m_objScripDetail.m_btExchangeSymbol, ref strKey))
                                            strFailure = " CLMESteelTouchlineDetail.CreateKey() Failed .";
                                        break;
                                }
                                break;
                            }
                            case 8:
                            {
                                TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo objNYMEX = (TickerPlant_NYMEX.CTickerPlantNYMEXScripInfo)objNode;
                                if (-1 == TickerPlant_NYMEX.CNYMEXFAOTouchlineDetail.CreateKey(objNYMEX.m_objTickerPlantMsgHeader.m_nSegmentId, objNYMEX.m_objTickerPlantMsgHeader.m_nInstrumentType, objNYMEX.m_objTickerPlantNYMEXScripDetail.m_nFTCode, objNYMEX.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol, ref strKey))
                                    strFailure = " CNYMEXFAOTouchlineDetail.CreateKey() Failed .";
                                break;
                            }
                            case 10:
                            {
                                TickerPlant_DGCX.CTickerPlantDGCXScripInfo objDGCX = (TickerPlant_DGCX.CTickerPlantDGCXScripInfo)objNode;
                                // Unlike the other segments, the DGCX scrip reads its segment,
                                // instrument type and detail fields through the
                                // m_objLorvaDexMsgHeader and m_objLorvaDexDGCXScripDetail members.
                                if (-1 == TickerPlant_DGCX.CDGCXFAOTouchlineDetail.CreateKey(objDGCX.m_objLorvaDexMsgHeader.m_nSegmentId, objDGCX.m_objLorvaDexMsgHeader.m_nInstrumentType, objDGCX.m_objLorvaDexDGCXScripDetail.m_nFTCode, objDGCX.m_objLorvaDexDGCXScripDetail.m_nUnderlyingUniqueIdentifier, f_objLorvaDexMarketDepthInfo.m_nExpiryDate, objDGCX.m_objLorvaDexDGCXScripDetail.m_nStrikePrice, objDGCX.m_objLorvaDexDGCXScripDetail.m_btOptionType, ref strKey))
                                    strFailure = " CDGCXFAOTouchlineDetail.CreateKey() Failed .";
                                break;
                            }
                            case 24:
                                // As in the lookup switch, the segment 24 key depends on the
                                // request's instrument type, and each case casts the node to the
                                // matching CCIL scrip class. An instrument type with no case
                                // leaves strKey empty.
                                switch (f_objLorvaDexMarketDepthInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
                                {
                                    case 1:
                                    {
                                        TickerPlant_CCIL.CTickerPlantCCILRBINDSOMScripInfo objSOM = (TickerPlant_CCIL.CTickerPlantCCILRBINDSOMScripInfo)objNode;
                                        if (-1 == TickerPlant_CCIL.CCCILRBINDSOMTouchlineInfo.CreateKey(objSOM.m_objTickerPlantMsgHeader.m_nSegmentId, objSOM.m_objTickerPlantMsgHeader.m_nInstrumentType, objSOM.m_objTickerPlantCCILRBINDSOMScripDetail.m_nFTCode, objSOM.m_objTickerPlantCCILRBINDSOMScripDetail.m_btISIN, objSOM.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrument, objSOM.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSettlementIndicator, objSOM.m_objTickerPlantCCILRBINDSOMScripDetail.m_btInstrumentShortDescription, objSOM.m_objTickerPlantCCILRBINDSOMScripDetail.m_btTypeOfMarket, objSOM.m_objTickerPlantCCILRBINDSOMScripDetail.m_btBookIndicator, objSOM.m_objTickerPlantCCILRBINDSOMScripDetail.m_btSymbolType, ref strKey))
                                            strFailure = "  CCCILRBINDSOMTouchlineInfo.CreateKey() Failed .";
                                        break;
                                    }
                                    case 2:
                                    {
                                        TickerPlant_CCIL.CTickerPlantCCILRBINDSCALLMONEYScripInfo objCallMoney = (TickerPlant_CCIL.CTickerPlantCCILRBINDSCALLMONEYScripInfo)objNode;
                                        if (-1 == TickerPlant_CCIL.CCCILRBINDSCALLMONEYTouchlineInfo.CreateKey(objCallMoney.m_objTickerPlantMsgHeader.m_nSegmentId, objCallMoney.m_objTickerPlantMsgHeader.m_nInstrumentType, objCallMoney.m_objScripDetail.m_nFTCode, objCallMoney.m_objScripDetail.m_btInstrumentIdentity, objCallMoney.m_objScripDetail.m_btInstrumentIndicator, objCallMoney.m_objScripDetail.m_btSettlementIndicator, ref strKey))
                                            strFailure = "  CCCILRBINDSCALLMONEYTouchlineInfo.CreateKey() Failed .";
                                        break;
                                    }
                                    case 3:
                                    {
                                        TickerPlant_CCIL.CTickerPlantCCILCBLOScripInfo objCBLO = (TickerPlant_CCIL.CTickerPlantCCILCBLOScripInfo)objNode;
                                        if (-1 == TickerPlant_CCIL.CCILCBLOTouchlineInfo.CreateKey(objCBLO.m_objTickerPlantMsgHeader.m_nSegmentId, objCBLO.m_objTickerPlantMsgHeader.m_nInstrumentType, objCBLO.m_objScripDetail.m_nFTCode, objCBLO.m_objScripDetail.m_btCBLOID, objCBLO.m_objScripDetail.m_btSettlementIndicator, ref strKey))
                                            strFailure = "  CCCILRBINDSOMTouchlineInfo.CreateKey() Failed .";
                                        break;
                                    }
                                    case 4:
                                    {
                                        TickerPlant_CCIL.CTickerPlantCCILREPOScripInfo objREPO = (TickerPlant_CCIL.CTickerPlantCCILREPOScripInfo)objNode;
                                        if (-1 == TickerPlant_CCIL.CCCILREPOTouchlineInfo.CreateKey(objREPO.m_objTickerPlantMsgHeader.m_nSegmentId, objREPO.m_objTickerPlantMsgHeader.m_nInstrumentType, objREPO.m_objScripDetail.m_nFTCode, objREPO.m_objScripDetail.m_btCCILSymbol, ref strKey))
                                            strFailure = "  CCCILREPOTouchlineInfo.CreateKey() Failed .";
                                        break;
                                    }
                                    case 5:
                                    {
                                        TickerPlant_CCIL.CTickerPlantCCILCALLScripInfo objCALL = (TickerPlant_CCIL.CTickerPlantCCILCALLScripInfo)objNode;
                                        if (-1 == TickerPlant_CCIL.CCCILCALLTouchlineInfo.CreateKey(objCALL.m_objTickerPlantMsgHeader.m_nSegmentId, objCALL.m_objTickerPlantMsgHeader.m_nInstrumentType, objCALL.m_objCCILCALLScripDetail.m_nFTCode, objCALL.m_objCCILCALLScripDetail.m_btCCILSymbol, ref strKey))
                                            strFailure = "  CCCILCALLTouchlineInfo.CreateKey() Failed .";
                                        break;
                                    }
                                    case 7:
                                    {
                                        TickerPlant_CCIL.CTickerPlantCCILFOREXSpotScripInfo objForexSpot = (TickerPlant_CCIL.CTickerPlantCCILFOREXSpotScripInfo)objNode;
                                        if (-1 == TickerPlant_CCIL.CCCILFOREXSpotTouchlineInfo.CreateKey(objForexSpot.m_objTickerPlantMsgHeader.m_nSegmentId, objForexSpot.m_objTickerPlantMsgHeader.m_nInstrumentType, objForexSpot.m_objTickerPlantScripDetail.m_nFTCode, objForexSpot.m_objTickerPlantScripDetail.m_btCompositeSymbol, ref strKey))
                                            strFailure = "  CCCILFOREXSpotTouchlineInfo.CreateKey() Failed .";
                                        break;
                                    }
                                    case 8:
                                    {
                                        TickerPlant_CCIL.CTickerPlantCCILCROMSScripInfo objCROMS = (TickerPlant_CCIL.CTickerPlantCCILCROMSScripInfo)objNode;
                                        if (-1 == TickerPlant_CCIL.CCCILCROMSTouchlineInfo.CreateKey(objCROMS.m_objTickerPlantMsgHeader.m_nSegmentId, objCROMS.m_objTickerPlantMsgHeader.m_nInstrumentType, objCROMS.m_objTickerPlantCCILCROMSScripDetail.m_nFTCode, objCROMS.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentIdentifier, objCROMS.m_objTickerPlantCCILCROMSScripDetail.m_btREPOIndicator, objCROMS.m_objTickerPlantCCILCROMSScripDetail.m_btSettlementIndicator, objCROMS.m_objTickerPlantCCILCROMSScripDetail.m_btInstrumentIndicator, ref strKey))
                                            strFailure = "  CCCILCROMSTouchlineInfo.CreateKey() Failed .";
                                        break;
                                    }
                                }
                                break;
                            case 34:
                            {
                                TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo objMCXSE = (TickerPlant_MCX_SE.CTickerPlantMCXSEScripInfo)objNode;
                                // Here the branch is chosen by the node's own header instrument
                                // type, not the request's. This is what separates the FAO key
                                // (type 1) from the IRD key (type 2) after the shared lookup.
                                switch (objMCXSE.m_objTickerPlantMsgHeader.m_nInstrumentType)
                                {
                                    case 1:
                                        // The argument order for this segment puts option type
                                        // before the original expiry date and strike price, which
                                        // differs from the segment 2 key.
                                        if (-1 == TickerPlant_MCX_SE.CMCXSEFAOTouchlineDetail.CreateKey(objMCXSE.m_objTickerPlantMsgHeader.m_nSegmentId, objMCXSE.m_objTickerPlantMsgHeader.m_nInstrumentType, objMCXSE.m_objTickerPlantScripDetail.m_nFTCode, objMCXSE.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying, objMCXSE.m_objTickerPlantScripDetail.m_btOptionType, objMCXSE.m_objTickerPlantScripDetail.m_nOriginalExpiryDate, objMCXSE.m_objTickerPlantScripDetail.m_nStrikePrice, ref strKey))
                                            strFailure = " CMCXSEFAOTouchlineDetail.CreateKey() Failed .";
                                        break;
                                    case 2:
                                        if (-1 == TickerPlant_MCX_SE.CMCXSEIRDTouchlineDetail.CreateKey(objMCXSE.m_objTickerPlantMsgHeader.m_nSegmentId, objMCXSE.m_objTickerPlantMsgHeader.m_nInstrumentType, objMCXSE.m_objTickerPlantScripDetail.m_nFTCode, objMCXSE.m_objTickerPlantScripDetail.m_nIdentifieroftheUnderlying, objMCXSE.m_objTickerPlantScripDetail.m_btOptionType, objMCXSE.m_objTickerPlantScripDetail.m_nOriginalExpiryDate, objMCXSE.m_objTickerPlantScripDetail.m_nStrikePrice, ref strKey))
                                            strFailure = " CMCXSEIRDTouchlineDetail.CreateKey() Failed .";
                                        break;
                                }
                                break;
                            }
                            case 36:
                            {
                                TickerPlant_USE.CTickerPlantBCXFAOScripInfo objBCX = (TickerPlant_USE.CTickerPlantBCXFAOScripInfo)objNode;
                                // This key takes the most inputs of any segment: asset token,
                                // option type, instrument type name, symbol, expiry and strike
                                // price, all read from the scrip's detail.
                                if (-1 == TickerPlant_USE.CBCXFAOMarketPictureDetail.CreateKey(objBCX.m_objTickerPlantMsgHeader.m_nSegmentId, objBCX.m_objTickerPlantMsgHeader.m_nInstrumentType, objBCX.m_objTickerPlantBCXFAOScripDetail.m_nFTCode, objBCX.m_objTickerPlantBCXFAOScripDetail.m_nAssetToken, objBCX.m_objTickerPlantBCXFAOScripDetail.m_btOptionType, objBCX.m_objTickerPlantBCXFAOScripDetail.m_btInstrumentTypeName, objBCX.m_objTickerPlantBCXFAOScripDetail.m_btSymbol, objBCX.m_objTickerPlantBCXFAOScripDetail.m_nExpiryDate, objBCX.m_objTickerPlantBCXFAOScripDetail.m_nStrikePrice, ref strKey))
                                    strFailure = " CBCXFAOMarketPictureDetail.CreateKey() Failed .";
                                break;
                            }
                            case 40:
                            {
                                TickerPlant_NSEL.CTickerPlantNSELScripInfo objNSEL = (TickerPlant_NSEL.CTickerPlantNSELScripInfo)objNode;
                                if (-1 == TickerPlant_NSEL.CNSELSPOTTouchlineDetail.CreateKey(objNSEL.m_objTickerPlantMsgHeader.m_nSegmentId, objNSEL.m_objTickerPlantMsgHeader.m_nInstrumentType, objNSEL.m_objScripDetail.m_nFTCode, objNSEL.m_objScripDetail.m_nInstrumentIdentifier, objNSEL.m_objScripDetail.m_btInstrumentCode, ref strKey))
                                    strFailure = " CNSELSPOTTouchlineDetail.CreateKey() Failed .";
                                break;
                            }
                            case 52:
                            {
                                TickerPlant_SMX.CTickerPlantSMXScripInfo objSMX = (TickerPlant_SMX.CTickerPlantSMXScripInfo)objNode;
                                // Segments 52, 55 and 56 build their keys with the same argument
                                // pattern: underlying identifier, request expiry, strike price,
                                // then option type.
                                if (-1 == TickerPlant_SMX.CSMXFAOTouchlineDetail.CreateKey(objSMX.m_objTickerPlantMsgHeader.m_nSegmentId, objSMX.m_objTickerPlantMsgHeader.m_nInstrumentType, objSMX.m_objSMXFAOScripDetail.m_nFTCode, objSMX.m_objSMXFAOScripDetail.m_nUnderlyingUniqueIdentifier, f_objLorvaDexMarketDepthInfo.m_nExpiryDate, objSMX.m_objSMXFAOScripDetail.m_nStrikePrice, objSMX.m_objSMXFAOScripDetail.m_btOptionType, ref strKey))
                                    strFailure = " CMCXFAOTouchlineDetail.CreateKey() Failed .";
                                break;
                            }
                            case 55:
                            {
                                TickerPlant_GBOT.CTickerPlantGBOTScripInfo objGBOT = (TickerPlant_GBOT.CTickerPlantGBOTScripInfo)objNode;
                                if (-1 == TickerPlant_GBOT.CGBOTFAOTouchlineDetail.CreateKey(objGBOT.m_objTickerPlantMsgHeader.m_nSegmentId, objGBOT.m_objTickerPlantMsgHeader.m_nInstrumentType, objGBOT.m_objGBOTFAOScripDetail.m_nFTCode, objGBOT.m_objGBOTFAOScripDetail.m_nUnderlyingUniqueIdentifier, f_objLorvaDexMarketDepthInfo.m_nExpiryDate, objGBOT.m_objGBOTFAOScripDetail.m_nStrikePrice, objGBOT.m_objGBOTFAOScripDetail.m_btOptionType, ref strKey))
                                    strFailure = " CMCXFAOTouchlineDetail.CreateKey() Failed .";
                                break;
                            }
                            case 56:
                            {
                                TickerPlant_BFX.CTickerPlantBFXScripInfo objBFX = (TickerPlant_BFX.CTickerPlantBFXScripInfo)objNode;
                                if (-1 == TickerPlant_BFX.CBFXFAOTouchlineDetail.CreateKey(objBFX.m_objTickerPlantMsgHeader.m_nSegmentId, objBFX.m_objTickerPlantMsgHeader.m_nInstrumentType, objBFX.m_objBFXFAOScripDetail.m_nFTCode, objBFX.m_objBFXFAOScripDetail.m_nUnderlyingUniqueIdentifier, f_objLorvaDexMarketDepthInfo.m_nExpiryDate, objBFX.m_objBFXFAOScripDetail.m_nStrikePrice, objBFX.m_objBFXFAOScripDetail.m_btOptionType, ref strKey))
                                    strFailure = " CMCXFAOTouchlineDetail.CreateKey() Failed .";
                                break;
                            }
                            case 60:
                            {
                                TickerPlant_ACE.CTickerPlantACEScripInfo objACE = (TickerPlant_ACE.CTickerPlantACEScripInfo)objNode;
                                // The segment 60 key uses the scrip's unique identifier and symbol
                                // byte fields and has no expiry or strike argument.
                                if (-1 == TickerPlant_ACE.CACEFAOTouchlineDetail.CreateKey(objACE.m_objTickerPlantMsgHeader.m_nSegmentId, objACE.m_objTickerPlantMsgHeader.m_nInstrumentType, objACE.m_objScripDetail.m_nFTCode, objACE.m_objScripDetail.m_btUniqueIdentifier, objACE.m_objScripDetail.m_btSymbol, ref strKey))
                                    strFailure = " CMCXFAOTouchlineDetail.CreateKey() Failed .";
                                break;
                            }
                        }

                        // A failed key build stops the method before any subscription check, so
                        // nothing is sent to ProcessMarketDepthInfo or recorded in the key table.
                        if (strFailure != null)
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "MarketDepthSymbolSearch()", strFailure, (short)1);
                            return -1;
                        }

                        // A key that the broadcast monitor already holds (IsBCastKeyExist not 0)
                        // always passes, because it needs no new subscription. Only a new key is
                        // tested against the limit. For example, with
                        // m_nMaxBCastLimitFoMarketwatch at 50 and m_nBCastSentForMarketWatch at
                        // 50, 51 > 50 blocks a new key. At 49, 50 > 50 is false and the key is
                        // allowed. The counter is not changed in this method.
                        if (m_objControlBCastMonitor.IsBCastKeyExist(strKey) == 0 && m_nBCastSentForMarketWatch + 1 > m_nMaxBCastLimitFoMarketwatch)
                        {
                            // The request is refused with a warning and 0 is returned, not -1, so
                            // the caller does not treat hitting the limit as an error and nothing
                            // is logged.
                            TickerPlant_Common.CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return 0;
                        }

                        // The key and the depth form are handed on for display. On failure the
                        // method logs the error and returns -1 before the key is recorded.
                        if (-1 == ProcessMarketDepthInfo(m_objfrmMarketDepth, strKey))
                        {
                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "MarketDepthSymbolSearch()", " ProcessMarketDepthInfo() Failed .", (short)1);
                            return -1;
                        }

                        // Hashtable.Add throws on a duplicate key, so the check keeps a repeated
                        // search for the same scrip from raising an exception. Each key is stored
                        // once, with itself as its value.
                        if (!m_objMarketDepthKeyInfoHashTable.ContainsKey(strKey))
                        {
                            m_objMarketDepthKeyInfoHashTable.Add(strKey, strKey);
                        }
                    }
                }
                else if (f_objLorvaDexMarketDepthInfo.m_objTickerPlantMsgHeader.m_nSegmentId == 3)
                {
                    // Any lookup dialog still open from an earlier search is closed first, so only
                    // one exists at a time. Its field is then overwritten by the new form below.
                    if (m_objfrmSymbolLookup != null)
                    {
                        m_objfrmSymbolLookup.Close();
                    }

                    // The new dialog is built from the request's m_btCodeSymbol and tagged with
                    // "Market Depth" as its parent form name.
                    m_objfrmSymbolLookup = new TickerPlant_UI.CFrmSymbolLookUp(f_objLorvaDexMarketDepthInfo.m_btCodeSymbol);
                    m_objfrmSymbolLookup.m_strParentForm = "Market Depth";
                    // The profile-search event and the FormClosed handler are attached before the
                    // dialog is shown, so selections and closing of this instance reach this
                    // form's handlers.
                    m_objfrmSymbolLookup.m_objEventSymbolLookupProfileSearch += new TickerPlant_UI.CFrmSymbolLookUp.m_objDelegateSymbolLookupProfileSearch(m_objfrmSymbolLookup_m_objEventSymbolLookupProfileSearch);
                    m_objfrmSymbolLookup.FormClosed += new FormClosedEventHandler(m_objfrmSymbolLookup_FormClosed);

                    // SymbolLookupSearch receives the same request and depth form. If it fails,
                    // the method logs the failure and returns -1 with the dialog created and its
                    // handlers attached but never shown.
                    if (-1 == SymbolLookupSearch(f_objLorvaDexMarketDepthInfo, m_objfrmMarketDepth))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_PORTFOLIO_APP, "MarketDepthSymbolSearch()", " SymbolLookupSearch() Failed .", (short)1);
                        return -1;
                    }

                    // TopMost keeps the dialog above other windows, and ShowDialog makes it modal,
                    // so this method does not return until the user closes it.
                    m_objfrmSymbolLookup.TopMost = true;
                    m_objfrmSymbolLookup.ShowDialog();
                }
            }
            else if (m_objfrmSymbolLookup != null)
            {
                // No scrip matched the search, so a lookup dialog left open from an earlier search
                // is closed; the field itself is not cleared here.
                m_objfrmSymbolLookup.Close();
            }

            // 0 is returned for a completed single match, for a segment 3 dialog once it closes,
            // for more than one match in any other segment, and for no match at all.
            return 0;
        }
    }
}
