/*
 * Filters incoming feed messages for one window and passes on only those that belong to it.
 * ProcessMessage picks a branch by the message's segment id, then checks the instrument type and
 * message code that branch accepts. For a candidate message, it builds a key with
 * GetKeyInfoForWindowMessages and compares it to the window's KeyInfo. A message that passes is
 * cast to its segment's concrete class, copied into a new CCommonFeedDataInfo and handed to
 * ProcessTimeAndSellsData. The method keeps no state of its own between calls: it only reads
 * KeyInfo, and it returns 0 whether the message was used or not.
 */
#region Namespaces

using System;

using TickerPlant_Common;
using FennoRel;

using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_BSECOM;
using TickerPlant_MCX;

#endregion

namespace TickerPlant_UI
{
    public partial class CFrmTimeSales : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Each branch narrows the message in the same order: segment, then instrument type, then
        /// message code, then key, then cast. The CSE segment adds a delay check, and the segment
        /// 49 branch tests the code before the type. Both exits return 0, the early one inside the
        /// CSE branch and the last line. A caller therefore cannot tell from the result whether the
        /// message reached ProcessTimeAndSellsData. A segment, type or code with no matching label
        /// or condition leaves the method with no effect.
        /// </summary>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage, Int16 f_nOnlineFlag)
        {
            // Case labels mix enum constants cast to int, taken from C_SegmentIDs,
            // CCCIL_SegmentIDs and CM_SegmentIDs, with bare integers. C# requires every label in
            // one switch to be a distinct constant. A new segment whose value equals an existing
            // label, named or literal, will not compile. A segment with no label falls past the
            // switch to the final return.
            switch (f_objGeneralMessage.GetSegmentId())
            {
                // ACE accepts only the MF NAV instrument type from CMF_InstrumentTypes, paired
                // with the MF NAV code from CMF_MsgCode. The two checks are nested ifs, so an ACE
                // message that fails either one reaches the break without building a key.
                case (int)(C_SegmentIDs.SEGMENTID_ACE):
                    if (f_objGeneralMessage.GetInstrumentType() == (int)(CMF_InstrumentTypes.INSTRUMENTTYPE_MF_NAV))
                    {
                        if (f_objGeneralMessage.GetMsgCode() == (int)(CMF_MsgCode.MSGCODE_MF_NAV))
                        {
                            // The key is built only after the type and code checks pass, so
                            // messages for other feeds never pay for it. String == compares the
                            // characters ordinally and is case-sensitive. For example, with
                            // KeyInfo "ABC" and a message key "abc", the message is dropped here
                            // and nothing else in the branch runs.
                            string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);
                            if (l_strCompareKeyInfo == KeyInfo)
                            {
                                // A new CCommonFeedDataInfo is made for each accepted message, so
                                // no values from an earlier message carry into this one through
                                // this method. The cast runs only after the key matches, so a cast
                                // failure can arise only for messages whose key equals this
                                // window's KeyInfo.
                                CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                // The cast assumes that every ACE message with this instrument
                                // type and message code really is a CLorvaDexACETouchline. If the
                                // feed ever sends another class under the same pair, the cast
                                // throws InvalidCastException here, and the exception passes out
                                // of ProcessMessage because nothing in this method catches it. The
                                // same rule holds for every cast below: each type and code pair
                                // must always map to exactly one message class.
                                CTickerPlantACETouchline l_objTPStructInfo = (CTickerPlantACETouchline)(f_objGeneralMessage);

                                // The argument's static type is the concrete class from the cast.
                                // If CopyFrom has several overloads, the cast therefore decides
                                // which one C# binds at compile time, and changing the cast target
                                // can change how the common record is filled.
                                Comn_objFeedDataInfo.CopyFrom(l_objTPStructInfo);

                                // This call is the only point in the ACE branch where a message
                                // reaches the window. Every other path through the branch leaves
                                // with no effect.
                                ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                            }
                        }
                    }
                    // ACE messages with any other instrument type or code end here and fall
                    // through to the final return of 0.
                    break;

                // ICEX accepts FUTIDX from CInstrumentTypes with the DEX touchline code from
                // CComdtyDEx_MsgCode. The BSE_COM case below accepts the very same pair, so only
                // the segment id decides which class the message is cast to.
                case (int)(C_SegmentIDs.SEGMENTID_ICEX):
                    if (f_objGeneralMessage.GetInstrumentType() == (int)(CInstrumentTypes.INSTRUMENTTYPE_FUTIDX))
                    {
                        if (f_objGeneralMessage.GetMsgCode() == (int)(CComdtyDEx_MsgCode.MSGCODE_DEX_TOUCHLINE))
                        {
                            string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);
                            if (l_strCompareKeyInfo == KeyInfo)
                            {
                                CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                // An ICEX message that passes the checks must be a
                                // CTickerPlantICEXTouchline. Any other class under this segment,
                                // type and code would fail the cast after its key had already
                                // matched.
                                CTickerPlantICEXTouchline l_objTPStructInfo = (CTickerPlantICEXTouchline)(f_objGeneralMessage);

                                Comn_objFeedDataInfo.CopyFrom(l_objTPStructInfo);

                                ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                            }
                        }
                    }
                    break;

                // BSE_COM uses the same type and code test as ICEX, but the cast target is a
                // market picture detail class rather than a touchline class. The CopyFrom call
                // below therefore receives a different type than in the ICEX branch.
                case (int)(C_SegmentIDs.SEGMENTID_BSE_COM):
                    if (f_objGeneralMessage.GetInstrumentType() == (int)(CInstrumentTypes.INSTRUMENTTYPE_FUTIDX))
                    {
                        if (f_objGeneralMessage.GetMsgCode() == (int)(CComdtyDEx_MsgCode.MSGCODE_DEX_TOUCHLINE))
                        {
                            string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);
                            if (l_strCompareKeyInfo == KeyInfo)
                            {
                                CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                CTickerPlantBSECOMMarketPictureDetail l_objTPStructInfo = (CTickerPlantBSECOMMarketPictureDetail)(f_objGeneralMessage);

                                Comn_objFeedDataInfo.CopyFrom(l_objTPStructInfo);

                                ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                            }
                        }
                    }
                    break;

                case (int)(C_SegmentIDs.SEGMENTID_MCX):
                    // MCX takes its instrument type from CComdtyEQ_InstrTypes (FUTCOM) and its
                    // code from CComdtyEQ_MsgCode. These enums differ from the CInstrumentTypes
                    // used by ICEX and BSE_COM, so equal member names here need not mean equal
                    // values.
                    if (f_objGeneralMessage.GetInstrumentType() == (int)(CComdtyEQ_InstrTypes.INSTRUMENTTYPE_FUTCOM))
                    {
                        if (f_objGeneralMessage.GetMsgCode() == (int)(CComdtyEQ_MsgCode.MSGCODE_EQCODE_TOUCHLINE))
                        {
                            string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);
                            if (l_strCompareKeyInfo == KeyInfo)
                            {
                                CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                CTickerPlantMCXTouchline l_objStructInfo = (CTickerPlantMCXTouchline)(f_objGeneralMessage);

                                Comn_objFeedDataInfo.CopyFrom(l_objStructInfo);

                                ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                            }
                        }

                    }
                    break;

                // Segment 3 tests type and code in a single condition joined by &&. Because &&
                // short-circuits, GetMsgCode is not called when the instrument type is not
                // CInstrumentTypes FUTCOM. The code side uses the same CComdtyEQ_MsgCode touchline
                // constant as the MCX branch.
                case 3:
                    if (f_objGeneralMessage.GetInstrumentType() == (int)(CInstrumentTypes.INSTRUMENTTYPE_FUTCOM) && (f_objGeneralMessage.GetMsgCode() == (int)(CComdtyEQ_MsgCode.MSGCODE_EQCODE_TOUCHLINE)))
                    {
                        string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                        if (l_strCompareKeyInfo == KeyInfo)
                        {
                            CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                            // The cast target is named with its full namespace, TickerPlant_BSE. A
                            // message from segment 3 that passes the type, code and key checks
                            // must be this market picture class.
                            TickerPlant_BSE.CTickerPlantBSEEQMarketPictureInfo l_objEQ_Touchline = (TickerPlant_BSE.CTickerPlantBSEEQMarketPictureInfo)(f_objGeneralMessage);

                            Comn_objFeedDataInfo.CopyFrom(l_objEQ_Touchline);

                            ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                        }
                    }
                    break;

                // Segment 9 uses its own CNCDEX enums for both values: FUTIDX as the type and the
                // FAO touchline as the code. Both must match before the key is built.
                case 9:
                    if (f_objGeneralMessage.GetInstrumentType() == (int)(CNCDEX_InstrTypes.INSTRUMENTTYPE_FUTIDX) && (f_objGeneralMessage.GetMsgCode() == (int)(CNCDEX_MsgCode.MSGCODE_NCDEX_FAO_TOUCHLINE)))
                    {
                        string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                        if (l_strCompareKeyInfo == KeyInfo)
                        {
                            CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                            // Only the NCDEX FAO touchline class is accepted here. There is no
                            // fallback for an equity class in this segment.
                            TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline l_objEQ_Touchline = (TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline)(f_objGeneralMessage);

                            Comn_objFeedDataInfo.CopyFrom(l_objEQ_Touchline);

                            ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                        }
                    }
                    break;

                // Segments 5 and 8 accept exactly the same pair: C_InstrumentType FUTIDX with the
                // C_MsgCode commodity-feed touchline code. They differ only in the class they cast
                // to, COMEX here and NYMEX in case 8. The extra braces give the locals their own
                // scope but change nothing at run time.
                case 5:
                    {
                        if (f_objGeneralMessage.GetInstrumentType() == (int)(C_InstrumentType.INSTRUMENTTYPE_FUTIDX) && (f_objGeneralMessage.GetMsgCode() == (int)(C_MsgCode.COMMODITYFEED_MSGCODE_TOUCHLINE)))
                        {
                            string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                            if (l_strCompareKeyInfo == KeyInfo)
                            {
                                CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                // For segment 5 the cast target is the COMEX touchline class. If a
                                // segment 5 message of this type and code has another runtime
                                // class, the cast throws once the key has matched.
                                TickerPlant_COMEX.CTickerPlantCOMEXTouchline l_objEQ_Touchline = (TickerPlant_COMEX.CTickerPlantCOMEXTouchline)(f_objGeneralMessage);

                                Comn_objFeedDataInfo.CopyFrom(l_objEQ_Touchline);

                                ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                            }
                        }
                    }
                    break;

                // Segment 8 repeats the segment 5 test exactly, including the same enums. A change
                // to one of these two tests has to be weighed against the other if the two feeds
                // are meant to stay alike.
                case 8:
                    {
                        if (f_objGeneralMessage.GetInstrumentType() == (int)(C_InstrumentType.INSTRUMENTTYPE_FUTIDX) && (f_objGeneralMessage.GetMsgCode() == (int)(C_MsgCode.COMMODITYFEED_MSGCODE_TOUCHLINE)))
                        {
                            string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                            if (l_strCompareKeyInfo == KeyInfo)
                            {
                                CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                // For segment 8 the cast target is the NYMEX touchline class,
                                // which is the only thing that separates this body from the
                                // segment 5 body.
                                TickerPlant_NYMEX.CTickerPlantNYMEXTouchline l_objEQ_Touchline = (TickerPlant_NYMEX.CTickerPlantNYMEXTouchline)(f_objGeneralMessage);

                                Comn_objFeedDataInfo.CopyFrom(l_objEQ_Touchline);

                                ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                            }
                        }
                    }
                    break;

                // Segment 4 switches on instrument type. Its three labels come from three
                // different enums: CNSE_EQ_InstrTypes, CNSE_FAO_InstrTypes and
                // CNSE_WDM_InstrTypes. Because labels in one switch must be distinct constants,
                // their int values differ. Each type has its own message code and its own class.
                case 4:
                    {
                        switch (f_objGeneralMessage.GetInstrumentType())
                        {
                            case (int)(CNSE_EQ_InstrTypes.INSTRUMENTTYPE_FUTIDX):
                                {
                                    // An instrument type of FUTIDX is paired here with the equity
                                    // touchline code, not an FAO code. The doubled braces only
                                    // open a nested scope.
                                    if (f_objGeneralMessage.GetMsgCode() == (int)(CNSE_EQ_MsgCode.MSGCODE_EQ_TOUCHLINE))
                                    {
                                        {
                                            string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                                            if (l_strCompareKeyInfo == KeyInfo)
                                            {
                                                CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                                // Messages with the equity touchline code under this
                                                // type are cast to the equity touchline class.
                                                TickerPlant_NSE.CTickerPlantNSEEQTouchline l_objEQ_Touchline = (TickerPlant_NSE.CTickerPlantNSEEQTouchline)(f_objGeneralMessage);

                                                Comn_objFeedDataInfo.CopyFrom(l_objEQ_Touchline);

                                                ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                                            }
                                        }
                                    }
                                }
                                break;


                            // The FUTCOM label comes from the FAO instrument enum, and the code
                            // from CNSE_FAO_MsgCode. A FUTCOM message carrying the equity
                            // touchline code is dropped.
                            case (int)(CNSE_FAO_InstrTypes.INSTRUMENTTYPE_FUTCOM):
                                {
                                    if (f_objGeneralMessage.GetMsgCode() == (int)(CNSE_FAO_MsgCode.MSGCODE_NSEFAO_TOUCHLINE))
                                    {
                                        string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                                        if (l_strCompareKeyInfo == KeyInfo)
                                        {
                                            CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                            // The FAO branch casts to the NSE FAO touchline class.
                                            // Its CopyFrom argument therefore differs in static
                                            // type from the equity branch above.
                                            TickerPlant_NSE.CTickerPlantNSEFAOTouchline l_objFAO_Touchline = (TickerPlant_NSE.CTickerPlantNSEFAOTouchline)(f_objGeneralMessage);

                                            Comn_objFeedDataInfo.CopyFrom(l_objFAO_Touchline);

                                            ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                                        }
                                    }
                                }
                                break;

                            // The WDM type is paired only with the WDM touchline code. The message
                            // is then cast to the WDM touchline class.
                            case (int)(CNSE_WDM_InstrTypes.INSTRUMENTTYPE_WDM):
                                {
                                    if (f_objGeneralMessage.GetMsgCode() == (int)(CNSE_WDM_MsgCode.MSGCODE_NSEWDM_TOUCHLINE))
                                    {
                                        string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                                        if (l_strCompareKeyInfo == KeyInfo)
                                        {
                                            CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                            TickerPlant_NSE.CTickerPlantNSEWDMTouchline l_objWDM_Touchline = (TickerPlant_NSE.CTickerPlantNSEWDMTouchline)(f_objGeneralMessage);

                                            Comn_objFeedDataInfo.CopyFrom(l_objWDM_Touchline);

                                            ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                                        }
                                    }
                                }
                                // Any other instrument type in segment 4 matches no inner label
                                // and leaves through the outer break with no effect.
                                break;
                        }
                    }
                    break;

                // Segment 34 requires MSGCODE_MCXSE_TOUCHLINE for all three of its instrument
                // types. It still casts each type to a different class, so the instrument type
                // alone decides the class. For example, a FUTCUR message goes to the plain
                // touchline class and an OPTIRD message to the DERV class.
                case 34:
                    {
                        switch (f_objGeneralMessage.GetInstrumentType())
                        {
                            case (int)(CMCXSE_InstrumentTypes.INSTRUMENTTYPE_FUTCUR):
                                {
                                    if (f_objGeneralMessage.GetMsgCode() == (int)(CMCXSE_MsgCodes.MSGCODE_MCXSE_TOUCHLINE))
                                    {
                                        {
                                            string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                                            if (l_strCompareKeyInfo == KeyInfo)
                                            {
                                                CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                                // The FUTCUR case casts to the plain MCXSE touchline
                                                // class.
                                                TickerPlant_MCX_SE.CTickerPlantMCXSETouchline l_objEQ_Touchline = (TickerPlant_MCX_SE.CTickerPlantMCXSETouchline)(f_objGeneralMessage);

                                                Comn_objFeedDataInfo.CopyFrom(l_objEQ_Touchline);

                                                ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                                            }
                                        }
                                    }
                                }
                                break;


                            case (int)(CMCXSE_InstrumentTypes.INSTRUMENTTYPE_FUTIRD):
                                {
                                    if (f_objGeneralMessage.GetMsgCode() == (int)(CMCXSE_MsgCodes.MSGCODE_MCXSE_TOUCHLINE))
                                    {
                                        string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                                        if (l_strCompareKeyInfo == KeyInfo)
                                        {
                                            CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                            // FUTIRD messages are cast to
                                            // CLorvaDexMCXSEEQTouchline, not to the general MCXSE
                                            // touchline class. The FUTCUR case above uses the
                                            // general class.
                                            TickerPlant_MCX_SE.CTickerPlantMCXSEEQTouchline l_objIRD_Touchline = (TickerPlant_MCX_SE.CTickerPlantMCXSEEQTouchline)(f_objGeneralMessage);

                                            Comn_objFeedDataInfo.CopyFrom(l_objIRD_Touchline);

                                            ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                                        }
                                    }
                                }
                                break;

                            // OPTIRD uses the same message code as FUTCUR and FUTIRD but casts to
                            // the DERV touchline class. Moving a type between these labels changes
                            // the class its messages must have.
                            case (int)(CMCXSE_InstrumentTypes.INSTRUMENTTYPE_OPTIRD):
                                {
                                    if (f_objGeneralMessage.GetMsgCode() == (int)(CMCXSE_MsgCodes.MSGCODE_MCXSE_TOUCHLINE))
                                    {
                                        string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                                        if (l_strCompareKeyInfo == KeyInfo)
                                        {
                                            CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                            TickerPlant_MCX_SE.CTickerPlantMCXSEDERVTouchline l_objIRD_Touchline = (TickerPlant_MCX_SE.CTickerPlantMCXSEDERVTouchline)(f_objGeneralMessage);

                                            Comn_objFeedDataInfo.CopyFrom(l_objIRD_Touchline);

                                            ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                                        }
                                    }
                                }
                                // An instrument type outside these three labels leaves segment 34
                                // with no effect.
                                break;
                        }
                    }
                    break;


                // Segment 35 accepts only the FUTIRT instrument type from CNCX_InstrTypes,
                // together with the NCX FAO touchline code. Both are tested in one
                // short-circuiting condition.
                case 35:
                    {
                        if (f_objGeneralMessage.GetInstrumentType() == (int)(CNCX_InstrTypes.INSTRUMENTTYPE_FUTIRT) && (f_objGeneralMessage.GetMsgCode() == (int)(CNCX_MsgCode.MSGCODE_NCX_FAO_TOUCHLINE)))
                        {
                            string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                            if (l_strCompareKeyInfo == KeyInfo)
                            {
                                CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                // A message from segment 35 that passes the checks must be the NCX
                                // FAO touchline class.
                                TickerPlant_NCX.CTickerPlantNCXFAOTouchline l_objFAO_Touchline = (TickerPlant_NCX.CTickerPlantNCXFAOTouchline)(f_objGeneralMessage);

                                Comn_objFeedDataInfo.CopyFrom(l_objFAO_Touchline);

                                ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                            }
                        }
                    }
                    break;

                // The CCIL instrument labels come from two enums, C_CCIL_InstrumentType and
                // CCCIL_InstrTypes, and the codes from C_CCIL_MsgCodes and CCCIL_MsgCodes. Since
                // all four labels sit in one switch, their int values must be distinct. Each type
                // accepts exactly one code.
                case (int)(CCCIL_SegmentIDs.CCCIL_SEGMENTID):
                    switch (f_objGeneralMessage.GetInstrumentType())
                    {
                        // RBINDSOM accepts only the money-market touchline code. A message of this
                        // type with the call-money code is dropped.
                        case (int)C_CCIL_InstrumentType.INSTRUMENTTYPE_CCIL_RBINDSOM:
                            if (f_objGeneralMessage.GetMsgCode() == (int)(C_CCIL_MsgCodes.CCIL_MSGCODE_TOUCHLINE_MONEYMARKET))
                            {
                                string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                                if (l_strCompareKeyInfo == KeyInfo)
                                {
                                    CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                    // The money-market branch casts to the RBINDSOM touchline
                                    // class.
                                    TickerPlant_CCIL.CTickerPlantCCILRBINDSOMTouchline l_objCCILINDSOMTouchlineInfo = (TickerPlant_CCIL.CTickerPlantCCILRBINDSOMTouchline)(f_objGeneralMessage);

                                    Comn_objFeedDataInfo.CopyFrom(l_objCCILINDSOMTouchlineInfo);

                                    ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                                }
                            }
                            break;

                        //--> DataType - INDIAN : CallMoney : Live Touchline Rates
                        case (int)(C_CCIL_InstrumentType.INSTRUMENTTYPE_CCIL_RBINDSCALLMONEY):
                            // The call-money type must carry the call-money touchline code from
                            // C_CCIL_MsgCodes before its key is checked.
                            if (f_objGeneralMessage.GetMsgCode() == (int)(C_CCIL_MsgCodes.CCIL_MSGCODE_TOUCHLINE_CALLMONEY))
                            {
                                string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                                if (l_strCompareKeyInfo == KeyInfo)
                                {
                                    CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                    TickerPlant_CCIL.CTickerPlantCCILRBINDSCALLMONEYTouchline l_objCCILCALLMONEYInfo = (TickerPlant_CCIL.CTickerPlantCCILRBINDSCALLMONEYTouchline)(f_objGeneralMessage);

                                    Comn_objFeedDataInfo.CopyFrom(l_objCCILCALLMONEYInfo);

                                    ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                                }
                            }
                            break;

                        // DEPOSITIT is tested against MSGCODE_DIRECT_CALLMONEY from
                        // CCCIL_MsgCodes. Its accepted messages are cast to the CBLO touchline
                        // class.
                        case (int)(CCCIL_InstrTypes.INSTRUMENTTYPE_DEPOSITIT):
                            if (f_objGeneralMessage.GetMsgCode() == (int)(CCCIL_MsgCodes.MSGCODE_DIRECT_CALLMONEY))
                            {
                                string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                                if (l_strCompareKeyInfo == KeyInfo)
                                {
                                    CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                    TickerPlant_CCIL.CTickerPlantCCILCBLOTouchline l_objCCILDirectMarketInfo = (TickerPlant_CCIL.CTickerPlantCCILCBLOTouchline)(f_objGeneralMessage);

                                    Comn_objFeedDataInfo.CopyFrom(l_objCCILDirectMarketInfo);

                                    ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                                }
                            }
                            break;

                        // CROMSIT accepts only MSGCODE_CBLO and casts to the CROMS touchline
                        // class.
                        case (int)(CCCIL_InstrTypes.INSTRUMENTTYPE_CROMSIT):
                            if (f_objGeneralMessage.GetMsgCode() == (int)(CCCIL_MsgCodes.MSGCODE_CBLO))
                            {
                                string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                                if (l_strCompareKeyInfo == KeyInfo)
                                {
                                    CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                    TickerPlant_CCIL.CTickerPlantCCILCROMSTouchline l_objCCILCROMSInfo = (TickerPlant_CCIL.CTickerPlantCCILCROMSTouchline)(f_objGeneralMessage);

                                    Comn_objFeedDataInfo.CopyFrom(l_objCCILCROMSInfo);

                                    ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                                }
                            }
                            break;
                    }
                    // Any CCIL type outside the four labels, or any mismatched code, ends the
                    // segment here with no effect.
                    break;

                // In the ICE segment, all three instrument types are paired with the same message
                // code and the same CLorvaDexICEFuturesTouchline class. Only the set of accepted
                // instrument types separates them.
                case (int)(C_SegmentIDs.SEGMENTID_ICE):
                    switch (f_objGeneralMessage.GetInstrumentType())
                    {
                        // FUTCUR, FUTIRC and FUTIDX each test the CComdtyEQ40_MsgCode touchline
                        // code before building the key.
                        case (int)(CInstrumentTypes.INSTRUMENTTYPE_FUTCUR):				// FOREX TYPE
                            {
                                if (f_objGeneralMessage.GetMsgCode() == (int)(CComdtyEQ40_MsgCode.MSGCODE_EQCODE_TOUCHLINE))
                                {
                                    string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                                    if (l_strCompareKeyInfo == KeyInfo)
                                    {
                                        CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                        // All three ICE bodies are identical. If one is changed
                                        // and the others are not, messages of those instrument
                                        // types will be handled differently.
                                        TickerPlant_ICE.CTickerPlantICEFuturesTouchline l_objTPStructInfo = (TickerPlant_ICE.CTickerPlantICEFuturesTouchline)(f_objGeneralMessage);

                                        Comn_objFeedDataInfo.CopyFrom(l_objTPStructInfo);

                                        ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                                    }
                                }
                            }
                            break;

                        // The FUTIRC label also comes from CInstrumentTypes and has to differ in
                        // value from FUTCUR and FUTIDX for this switch to compile.
                        case (int)(CInstrumentTypes.INSTRUMENTTYPE_FUTIRC):
                            {
                                if (f_objGeneralMessage.GetMsgCode() == (int)(CComdtyEQ40_MsgCode.MSGCODE_EQCODE_TOUCHLINE))
                                {
                                    string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                                    if (l_strCompareKeyInfo == KeyInfo)
                                    {
                                        CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                        TickerPlant_ICE.CTickerPlantICEFuturesTouchline l_objTPStructInfo = (TickerPlant_ICE.CTickerPlantICEFuturesTouchline)(f_objGeneralMessage);

                                        Comn_objFeedDataInfo.CopyFrom(l_objTPStructInfo);

                                        ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                                    }
                                }

                            }
                            break;

                        case (int)(CInstrumentTypes.INSTRUMENTTYPE_FUTIDX):
                            {
                                if (f_objGeneralMessage.GetMsgCode() == (int)(CComdtyEQ40_MsgCode.MSGCODE_EQCODE_TOUCHLINE))
                                {
                                    string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                                    if (l_strCompareKeyInfo == KeyInfo)
                                    {
                                        CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                        TickerPlant_ICE.CTickerPlantICEFuturesTouchline l_objTPStructInfo = (TickerPlant_ICE.CTickerPlantICEFuturesTouchline)(f_objGeneralMessage);

                                        Comn_objFeedDataInfo.CopyFrom(l_objTPStructInfo);

                                        ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                                    }
                                }

                            }
                            break;
                    }
                    // An ICE message whose type is none of the three labels, or whose code is not
                    // the EQ40 touchline, leaves here unused.
                    break;

                // Segment 45 accepts only SGX FUTIDX with the SGX touchline code. Both values come
                // from the SGX enums rather than the shared CInstrumentTypes.
                case 45:
                    if (f_objGeneralMessage.GetInstrumentType() == (int)(CSGX_InstrTypes.INSTRUMENTTYPE_FUTIDX))
                    {
                        if (f_objGeneralMessage.GetMsgCode() == (int)(CSGX_MsgCode.MSGCODE_SGX_TOUCHLINE))
                        {
                            string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                            if (l_strCompareKeyInfo == KeyInfo)
                            {
                                CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                // A matching segment 45 message is cast to the SGX touchline class
                                // before it is copied.
                                TickerPlant_SGX.CTickerPlantSGXTouchline l_objSGX_Touchline = (TickerPlant_SGX.CTickerPlantSGXTouchline)(f_objGeneralMessage);

                                Comn_objFeedDataInfo.CopyFrom(l_objSGX_Touchline);

                                ProcessTimeAndSellsData(Comn_objFeedDataInfo);

                            }

                        }
                    }
                    break;

                // NMCE tests C_InstrumentType FUTCOM with the same C_MsgCode commodity-feed
                // touchline code that segments 5 and 8 use. Those segments expect FUTIDX instead,
                // so the same code arrives here with a different type.
                case (int)(C_SegmentIDs.SEGMENTID_NMCE):
                    if (f_objGeneralMessage.GetInstrumentType() == (int)(C_InstrumentType.INSTRUMENTTYPE_FUTCOM))
                    {
                        if (f_objGeneralMessage.GetMsgCode() == (int)(C_MsgCode.COMMODITYFEED_MSGCODE_TOUCHLINE))
                        {
                            string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                            if (l_strCompareKeyInfo == KeyInfo)
                            {
                                CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                // A matching NMCE message is cast to the NMCE touchline class.
                                TickerPlant_NMCE.CTickerPlantNMCETouchline l_objTouchline = (TickerPlant_NMCE.CTickerPlantNMCETouchline)(f_objGeneralMessage);

                                Comn_objFeedDataInfo.CopyFrom(l_objTouchline);

                                ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                            }

                        }
                    }
                    break;

                // Segment 49 reverses the usual order: it checks the message code first, from
                // CMsgCodes, and only then switches on the type. A message with another code skips
                // the inner switch entirely, whatever its type.
                case 49:
                    if (f_objGeneralMessage.GetMsgCode() == (int)(CMsgCodes.MSGCODE_CME_TOUCHLINE))
                    {
                        switch (f_objGeneralMessage.GetInstrumentType())
                        {
                            // FUTCOM and FUTFX both go to the same CME touchline class, so the
                            // inner switch only limits which instrument types are allowed.
                            case (int)(CInstrumentTypes.INSTRUMENTTYPE_FUTCOM):
                                {
                                    string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                                    if (l_strCompareKeyInfo == KeyInfo)
                                    {
                                        CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                        TickerPlant_CME.CTickerPlantCMETouchline l_objTouchline = (TickerPlant_CME.CTickerPlantCMETouchline)(f_objGeneralMessage);

                                        Comn_objFeedDataInfo.CopyFrom(l_objTouchline);

                                        ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                                    }
                                }
                                break;
                            // This FUTFX body is the same as the FUTCOM body above, so a change to
                            // one should be matched in the other.
                            case (int)(CInstrumentTypes.INSTRUMENTTYPE_FUTFX):
                                {
                                    string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                                    if (l_strCompareKeyInfo == KeyInfo)
                                    {
                                        CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                        TickerPlant_CME.CTickerPlantCMETouchline l_objTouchline = (TickerPlant_CME.CTickerPlantCMETouchline)(f_objGeneralMessage);

                                        Comn_objFeedDataInfo.CopyFrom(l_objTouchline);

                                        ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                                    }
                                }
                                break;
                        }
                    }
                    break;

                // Bursa Malaysia accepts four instrument types: FUTIDX, OPTIDX, FUTCOM and FUTCUR,
                // all from C_InstrumentTypes. Each must carry MSGCODE_Burs_TOUCHLINE. Every one
                // casts to the same touchline class, so the types differ only in being allowed
                // through.
                case (int)(CM_SegmentIDs.SEGMENTID_BURSA_MALAYSIA):
                    switch (f_objGeneralMessage.GetInstrumentType())
                    {
                        case (int)(C_InstrumentTypes.INSTRUMENTTYPE_FUTIDX):
                            {
                                if (f_objGeneralMessage.GetMsgCode() == (int)(C_MsgCodes.MSGCODE_Burs_TOUCHLINE))
                                {
                                    string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                                    if (l_strCompareKeyInfo == KeyInfo)
                                    {
                                        CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                        TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIATouchline l_objTouchline = (TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIATouchline)(f_objGeneralMessage);

                                        Comn_objFeedDataInfo.CopyFrom(l_objTouchline);

                                        ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                                    }
                                }
                            }
                            break;

                        // OPTIDX is the only option type accepted in this segment. It is handled
                        // exactly like the futures types.
                        case (int)(C_InstrumentTypes.INSTRUMENTTYPE_OPTIDX):
                            {
                                if (f_objGeneralMessage.GetMsgCode() == (int)(C_MsgCodes.MSGCODE_Burs_TOUCHLINE))
                                {
                                    string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                                    if (l_strCompareKeyInfo == KeyInfo)
                                    {
                                        CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                        TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIATouchline l_objTouchline = (TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIATouchline)(f_objGeneralMessage);

                                        Comn_objFeedDataInfo.CopyFrom(l_objTouchline);

                                        ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                                    }
                                }
                            }
                            break;

                        case (int)(C_InstrumentTypes.INSTRUMENTTYPE_FUTCOM):
                            {
                                if (f_objGeneralMessage.GetMsgCode() == (int)(C_MsgCodes.MSGCODE_Burs_TOUCHLINE))
                                {
                                    string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                                    if (l_strCompareKeyInfo == KeyInfo)
                                    {
                                        CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                        TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIATouchline l_objTouchline = (TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIATouchline)(f_objGeneralMessage);

                                        Comn_objFeedDataInfo.CopyFrom(l_objTouchline);

                                        ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                                    }
                                }
                            }
                            break;

                        // FUTCUR is the last accepted type. Anything else in this segment falls to
                        // the break after the inner switch.
                        case (int)(C_InstrumentTypes.INSTRUMENTTYPE_FUTCUR):
                            {
                                if (f_objGeneralMessage.GetMsgCode() == (int)(C_MsgCodes.MSGCODE_Burs_TOUCHLINE))
                                {
                                    string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                                    if (l_strCompareKeyInfo == KeyInfo)
                                    {
                                        CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                        TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIATouchline l_objTouchline = (TickerPlant_BURSAMALAYSIA.CTickerPlantBURSAMALAYSIATouchline)(f_objGeneralMessage);

                                        Comn_objFeedDataInfo.CopyFrom(l_objTouchline);

                                        ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                                    }
                                }
                            }
                            break;
                    }
                    break;


                // Segment 52 accepts only FUT from CSMX_InstrTypes with the SMX FAO touchline
                // code. The code is tested only after the type matches.
                case 52:
                    if (f_objGeneralMessage.GetInstrumentType() == (int)(CSMX_InstrTypes.INSTRUMENTTYPE_FUT))
                    {
                        if (f_objGeneralMessage.GetMsgCode() == (int)(CSMX_MsgCode.MSGCODE_SMX_FAO_TOUCHLINE))
                        {
                            string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                            if (l_strCompareKeyInfo == KeyInfo)
                            {
                                CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                // A matching segment 52 message is cast to the SMX FAO touchline
                                // class.
                                TickerPlant_SMX.CTickerPlantSMXFAOTouchline l_objFAO_Touchline = (TickerPlant_SMX.CTickerPlantSMXFAOTouchline)(f_objGeneralMessage);

                                Comn_objFeedDataInfo.CopyFrom(l_objFAO_Touchline);

                                ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                            }
                        }
                    }
                    break;

                // Segment 10 pairs each instrument type with its own code. FUTCUR needs the DGCX
                // touchline code, and FUTCOM needs the DGCX FNO touchline code. For example, a
                // FUTCUR message carrying the FNO code is dropped.
                case 10:
                    switch (f_objGeneralMessage.GetInstrumentType())
                    {
                        case (int)(CDGCX_InstrTypes.INSTRUMENTTYPE_FUTCUR):
                            {
                                if (f_objGeneralMessage.GetMsgCode() == (int)(CDGCX_MsgCode.MSGCODE_DGCX_TOUCHLINE))
                                {
                                    string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                                    if (l_strCompareKeyInfo == KeyInfo)
                                    {
                                        CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                        TickerPlant_DGCX.CTickerPlantDGCXTouchline l_objTPStructInfo = (TickerPlant_DGCX.CTickerPlantDGCXTouchline)(f_objGeneralMessage);

                                        Comn_objFeedDataInfo.CopyFrom(l_objTPStructInfo);

                                        ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                                    }
                                }
                            }
                            break;

                        case (int)(CDGCX_InstrTypes.INSTRUMENTTYPE_FUTCOM):
                            {
                                if (f_objGeneralMessage.GetMsgCode() == (int)(CDGCX_MsgCode.MSGCODE_DGCX_FNO_TOUCHLINE))
                                {
                                    string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                                    if (l_strCompareKeyInfo == KeyInfo)
                                    {
                                        CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                        // The FUTCOM case casts to the FNO touchline class, while
                                        // the FUTCUR case above uses the plain DGCX touchline
                                        // class.
                                        TickerPlant_DGCX.CTickerPlantDGCXFNOTouchline l_objFNOTouchlineInfo = (TickerPlant_DGCX.CTickerPlantDGCXFNOTouchline)(f_objGeneralMessage);

                                        Comn_objFeedDataInfo.CopyFrom(l_objFNOTouchlineInfo);

                                        ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                                    }
                                }
                            }
                            break;
                    }
                    break;

                // Segment 54 accepts only LIFFE FUTCUR with the LIFFE touchline code, both taken
                // from the LIFFE enums.
                case 54:
                    if (f_objGeneralMessage.GetInstrumentType() == (int)(CLIFFE_InstrTypes.INSTRUMENTTYPE_FUTCUR))
                    {
                        if (f_objGeneralMessage.GetMsgCode() == (int)(CLIFFE_MsgCode.MSGCODE_LIFFE_TOUCHLINE))
                        {
                            string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                            if (l_strCompareKeyInfo == KeyInfo)
                            {
                                CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                TickerPlant_LIFFE.CTickerPlantLIFFETouchline l_objLiffeTouchline = (TickerPlant_LIFFE.CTickerPlantLIFFETouchline)(f_objGeneralMessage);

                                Comn_objFeedDataInfo.CopyFrom(l_objLiffeTouchline);

                                ProcessTimeAndSellsData(Comn_objFeedDataInfo);

                            }
                        }
                    }
                    break;

                // Segment 56 accepts BFX FUTIDX with the BFX touchline code. A matching message is
                // cast to the BFX FAO touchline class.
                case 56:
                    if (f_objGeneralMessage.GetInstrumentType() == (int)(CBFX_InstrTypes.INSTRUMENTTYPE_FUTIDX))
                    {
                        if (f_objGeneralMessage.GetMsgCode() == (int)(CBFX_MsgCodes.MSGCODE_BFX_TOUCHLINE))
                        {
                            string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                            if (l_strCompareKeyInfo == KeyInfo)
                            {
                                CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                TickerPlant_BFX.CTickerPlantBFXFAOTouchline l_objFAO_Touchline = (TickerPlant_BFX.CTickerPlantBFXFAOTouchline)(f_objGeneralMessage);

                                Comn_objFeedDataInfo.CopyFrom(l_objFAO_Touchline);

                                ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                            }
                        }
                    }
                    break;


                // Segment 55 accepts GBOT FUTIDX with the GBOT FAO touchline code. Its labels sit
                // out of numeric order with segment 56, which makes no difference to a switch.
                case 55:
                    if (f_objGeneralMessage.GetInstrumentType() == (int)(CGBOT_InstrTypes.INSTRUMENTTYPE_FUTIDX))
                    {
                        if (f_objGeneralMessage.GetMsgCode() == (int)(CGBOT_MsgCodes.MSGCODE_GBOT_FAO_TOUCHLINE))
                        {
                            string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                            if (l_strCompareKeyInfo == KeyInfo)
                            {
                                CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                TickerPlant_GBOT.CTickerPlantGBOTFAOTouchline l_objFAO_Touchline = (TickerPlant_GBOT.CTickerPlantGBOTFAOTouchline)(f_objGeneralMessage);

                                Comn_objFeedDataInfo.CopyFrom(l_objFAO_Touchline);

                                ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                            }
                        }
                    }
                    break;

                // BCX keeps a message only when its code is MSGCODE_BCX_FAO_MARKET_PICTURE, taken
                // from the shared C_MsgCode enum. The cast target is a class in the LorvaDex_USE
                // namespace.
                case (int)(C_SegmentIDs.SEGMENTID_BCX):
                    // With a single inner label, this switch works like an if on the instrument
                    // type. Any other BCX type reaches the outer break with no effect.
                    switch (f_objGeneralMessage.GetInstrumentType())
                    {
                        case (int)(CBCX_InstrTypes.INSTRUMENTTYPE_FUTIDX):
                            {
                                if (f_objGeneralMessage.GetMsgCode() == (int)(C_MsgCode.MSGCODE_BCX_FAO_MARKET_PICTURE))
                                {
                                    string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                                    if (l_strCompareKeyInfo == KeyInfo)
                                    {
                                        CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                        TickerPlant_USE.CTickerPlantBCXFAOMarketPictureInfo l_objFAO_MarketPictureInfo = (TickerPlant_USE.CTickerPlantBCXFAOMarketPictureInfo)(f_objGeneralMessage);

                                        Comn_objFeedDataInfo.CopyFrom(l_objFAO_MarketPictureInfo);

                                        ProcessTimeAndSellsData(Comn_objFeedDataInfo);

                                    }
                                }

                            }
                            break;
                    }
                    break;

                // Segment 57 accepts DCE FUTCOM with the DCE touchline code. A matching message is
                // cast to the DCE touchline class.
                case 57:
                    if (f_objGeneralMessage.GetInstrumentType() == (int)(CDCE_InstrTypes.INSTRUMENTTYPE_FUTCOM))
                    {
                        if (f_objGeneralMessage.GetMsgCode() == (int)(CDCE_MsgCodes.MSGCODE_DCE_TOUCHLINE))
                        {
                            string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                            if (l_strCompareKeyInfo == KeyInfo)
                            {
                                CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                TickerPlant_DCE.CTickerPlantDCETouchline l_objTPStructInfo = (TickerPlant_DCE.CTickerPlantDCETouchline)(f_objGeneralMessage);

                                Comn_objFeedDataInfo.CopyFrom(l_objTPStructInfo);

                                ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                            }
                        }
                    }
                    break;

                // Segment 59 adds a delay check after the instrument type test and before the
                // message code test. So every CSE_EX_SHARE message calls IsDelayExists, whatever
                // its code.
                case 59:
                    if (f_objGeneralMessage.GetInstrumentType() == (int)(CCSE_InstrTypes.INSTRUMENTTYPE_CSE_EX_SHARE))
                    {
                        // IsDelayExists receives this message's segment id and the literal 1. Only
                        // a result of exactly 1 stops processing; any other value goes on to the
                        // code check.
                        if (1 == CCommonFunctions.IsDelayExists(f_objGeneralMessage.GetSegmentId(), 1))
                        {
                            // The early return gives the same 0 as the normal end, so a caller
                            // cannot tell a delayed message from an ignored one.
                            return 0;
                        }
                        if (f_objGeneralMessage.GetMsgCode() == (int)(CCSE_MsgCodes.COMMODITYFEED_MSGCODE_TOUCHLINE))
                        {
                            string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                            if (l_strCompareKeyInfo == KeyInfo)
                            {
                                CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                // A message that passes the delay, code and key checks is cast to
                                // the CSE touchline info class.
                                TickerPlant_CSE.CTickerPlantCSETouchlineInfo l_objTP_TouchlineInfo = (TickerPlant_CSE.CTickerPlantCSETouchlineInfo)(f_objGeneralMessage);

                                Comn_objFeedDataInfo.CopyFrom(l_objTP_TouchlineInfo);

                                ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                            }
                        }
                    }
                    break;

                // Segment 7 accepts CInstrumentTypes FUTCOM with the LME touchline code from
                // CMsgCodes, the same code enum that segment 49 uses.
                case 7:
                    if (f_objGeneralMessage.GetInstrumentType() == (int)(CInstrumentTypes.INSTRUMENTTYPE_FUTCOM))
                    {
                        if (f_objGeneralMessage.GetMsgCode() == (int)(CMsgCodes.MSGCODE_LME_TOUCHLINE))
                        {
                            string l_strCompareKeyInfo = GetKeyInfoForWindowMessages(f_objGeneralMessage);

                            if (l_strCompareKeyInfo == KeyInfo)
                            {
                                CCommonFeedDataInfo Comn_objFeedDataInfo = new CCommonFeedDataInfo();
                                TickerPlant_LME.CTickerPlantLMETouchline l_objTouchline = (TickerPlant_LME.CTickerPlantLMETouchline)(f_objGeneralMessage);

                                Comn_objFeedDataInfo.CopyFrom(l_objTouchline);

                                ProcessTimeAndSellsData(Comn_objFeedDataInfo);
                            }

                        }
                    }
                    break;
            }
            // This is the normal exit for every message: used, filtered out, or from a segment
            // with no label. Its 0 carries no information about which of these happened.
            return (0);
        }

    }
}
