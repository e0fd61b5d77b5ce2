/*
 * Turns a received CGeneralMessage into the string key for its instrument. It reads the segment
 * id, instrument type and message code once, then walks a nested switch to a single
 * exchange-specific branch. In a matched branch the message is cast to its concrete touchline or
 * market-picture class, and selected header and body fields go to that detail class's static
 * CreateKey, which writes the key through a ref string. The method is static, keeps no state
 * between calls and reads nothing but the message it is given. Any segment, instrument type or
 * message code with no branch falls through to the final return of the initial empty key.
 */
using System.Windows.Forms;



using FennoRel;
using TickerPlant_Common;
using TickerPlant_ICEX;
using TickerPlant_LME;
using TickerPlant_BSECOM;
using TickerPlant_BSE;
using TickerPlant_MCX;
using TickerPlant_ACE;
using TickerPlant_NCDEX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_CCIL;
using TickerPlant_ICE;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_LIFFE;
using TickerPlant_BFX;
using TickerPlant_GBOT;
using TickerPlant_USE;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_Global;
using TorveZo;

namespace TickerPlant_UI
{
    public partial class CFrmTimeSales : frmUIBaseAsync,IGeneralUIWindow
    {
        // This function is used to get the key for a received message (the market watch builds its rows' keys
        // with it too, and the chart windows of 032: it reads nothing of the window).
        public static string GetKeyInfoForWindowMessages(CGeneralMessage f_objGeneralMessage)
        {
            // These three header values are read once and drive every branch below. If
            // f_objGeneralMessage is null, this first call throws a NullReferenceException before
            // any key is built, so every caller must pass a real message object.
            int l_nSegmentId = f_objGeneralMessage.GetSegmentId();
            int l_nInstrumentType = f_objGeneralMessage.GetInstrumentType();
            int l_nMsgCode = f_objGeneralMessage.GetMsgCode();
            // Starts empty so that any combination the switches below do not handle returns an
            // empty key. Each matched branch sets it to empty again just before its CreateKey
            // call, so the ref argument always begins from the same state.
            string l_strWindowKey = "";

            // Outer dispatch on segment. Each case then narrows by instrument type, with either a
            // single if or an inner switch, and finally by message code. Example: segment SE_MCX
            // with MCX FAO type and code 1 reaches only the MCX touchline branch, while the same
            // segment with code 2 matches no label, breaks out and returns the empty key.
            switch (l_nSegmentId)
            {
                case CGlobal.INDIAN_EXCHANGES.SE_ICEX:
                    // Only the ICEX FAO instrument type is keyed. Every other ICEX instrument type
                    // skips straight to the break below and gets the empty key.
                    if (TickerPlant_Global.CGlobal.ICEX_IN_INSTRUMENT_TYPE.FAO == l_nInstrumentType)
                    {
                        // Only message code 1 yields a key in this segment. Other codes hit no
                        // case label and leave the key empty.
                        switch (l_nMsgCode)
                        {
                            case 1:
                                // The explicit cast assumes that, for this segment, type and code,
                                // the object really is a CTickerPlantICEXTouchline. If it is some
                                // other subtype, the cast throws InvalidCastException rather than
                                // returning an empty key, so producers and this mapping must stay
                                // in step.
                                CTickerPlantICEXTouchline l_objTickerPlantFAOTouchline = (CTickerPlantICEXTouchline)f_objGeneralMessage;
                                l_strWindowKey = "";
                                // Segment and instrument type come from the message header here,
                                // not from the locals read at the top. They are followed by
                                // FTCode, unique identifier, symbol bytes, expiry, strike and
                                // option type, and the key is written back through the ref
                                // argument.
                                if (-1 == CICEXFAOTouchlineDetail.CreateKey(l_objTickerPlantFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantFAOTouchline.m_nFTCode, l_objTickerPlantFAOTouchline.m_btUniqueIdentifier, l_objTickerPlantFAOTouchline.m_btSymbol, l_objTickerPlantFAOTouchline.m_nExpiryDate, l_objTickerPlantFAOTouchline.m_nStrikePrice, l_objTickerPlantFAOTouchline.m_btOptionType, ref l_strWindowKey))
                                {
                                    // A result of -1 returns at once. On any other result the
                                    // break below leads to the final return of the same variable,
                                    // so the caller gets whatever CreateKey left in it either way.
                                    return l_strWindowKey;
                                }
                                break;
                        }
                    }
                    // Reached when the instrument type is not ICEX FAO or the code is not 1.
                    // Control continues to the final return with the key still empty.
                    break;
                case CGlobal.INDIAN_EXCHANGES.SE_BSECOM:
                    // BSECOM is keyed only for the currency-derivatives instrument type. Other
                    // BSECOM types fall through with an empty key.
                    if (TickerPlant_Global.CGlobal.BSECOM_INSTRUMENT_TYPE.CURRENCYDERIVATIVES == l_nInstrumentType)
                    {
                        switch (l_nMsgCode)
                        {
                            case 1:
                                CTickerPlantBSECOMMarketPictureDetail l_objTickerPlantBSECOMMPI = (CTickerPlantBSECOMMarketPictureDetail)f_objGeneralMessage;
                                l_strWindowKey = "";
                                // Besides the header values and FTCode, this key takes the scrip
                                // code, a byte instrument-type field from the message body
                                // (separate from the header's numeric instrument type), the
                                // symbol, expiry, strike and option type.
                                if (-1 == CBSECOMMarketPictureDetail.CreateKey(l_objTickerPlantBSECOMMPI.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantBSECOMMPI.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantBSECOMMPI.m_nFTCode, l_objTickerPlantBSECOMMPI.m_nScripCode, l_objTickerPlantBSECOMMPI.m_btInstrumentType, l_objTickerPlantBSECOMMPI.m_btSymbol, l_objTickerPlantBSECOMMPI.m_nExpiryDate, l_objTickerPlantBSECOMMPI.m_nStrikePrice, l_objTickerPlantBSECOMMPI.m_btOptionType, ref l_strWindowKey))
                                {
                                    return l_strWindowKey;
                                }
                                break;
                        }
                    }                    
                    break;
                case CGlobal.INDIAN_EXCHANGES.SE_BSE:
                    // BSE is keyed only for the cash-dependent instrument type, and the message
                    // class is a market-picture info rather than a touchline.
                    if (TickerPlant_Global.CGlobal.BSE_IN_INSTRUMENT_TYPE.CASH_DEPENDENT == l_nInstrumentType)
                    {
                        switch (l_nMsgCode)
                        {
                            case 1:
                                CTickerPlantBSEEQMarketPictureInfo l_objTickerPlantBSEEQMarketPictureInfo = (CTickerPlantBSEEQMarketPictureInfo)f_objGeneralMessage;
                                l_strWindowKey = "";
                                // FTCode is read from the nested market-picture detail object, not
                                // from the info object itself, so that nested reference must be
                                // set or this line throws. Only segment, instrument type and
                                // FTCode feed this key, with no symbol or series.
                                if (-1 == CBSEEQMarketPictureInfo.CreateKey(l_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantBSEEQMarketPictureInfo.m_objTickerPlantBSEEQMarketPictureDetail.m_nFTCode, ref l_strWindowKey))
                                {
                                    return l_strWindowKey;
                                }
                                break;
                        }

                    }
                    break;
                case CGlobal.INDIAN_EXCHANGES.SE_MCX:
                    // MCX is keyed only for its FAO instrument type with message code 1.
                    if (TickerPlant_Global.CGlobal.MCX_IN_INSTRUMENT_TYPE.FAO == l_nInstrumentType)
                    {
                        switch (l_nMsgCode)
                        {
                            case 1:
                                CTickerPlantMCXTouchline l_objTickerPlantMCXTouchline = (CTickerPlantMCXTouchline)f_objGeneralMessage;
                                l_strWindowKey = "";
                                // The key uses the underlying identifier, contract expiry, strike
                                // and option type after FTCode. No symbol bytes are passed, so
                                // instruments are told apart by the underlying plus the contract
                                // fields.
                                if (-1 == CMCXFAOTouchlineDetail.CreateKey(l_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantMCXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantMCXTouchline.m_nFTCode, l_objTickerPlantMCXTouchline.m_nIdentifierOfTheUnderlying, l_objTickerPlantMCXTouchline.m_nMCXContractExpiry, l_objTickerPlantMCXTouchline.m_nMCXStrikePrice, l_objTickerPlantMCXTouchline.m_btMCXOptionType, ref l_strWindowKey))
                                {
                                    return l_strWindowKey;
                                }
                                break;
                        }
                    }
                    break;
                case CGlobal.INDIAN_EXCHANGES.SE_ACE:
                    if (TickerPlant_Global.CGlobal.ACE_IN_INSTRUMENT_TYPE.FAO == l_nInstrumentType)
                    {
                        switch (l_nMsgCode)
                        {
                            // ACE touchlines arrive under message code 100, not code 1 as in most
                            // other segments. An ACE FAO message with code 1 gets no key.
                            case 100:
                                CTickerPlantACETouchline l_objTickerPlantACETouchline = (CTickerPlantACETouchline)f_objGeneralMessage;
                                l_strWindowKey = "";
                                // The key is built from FTCode, the unique-identifier bytes and
                                // the ACE symbol bytes after the header values. No expiry or
                                // strike is involved.
                                if (-1 == CACEFAOTouchlineDetail.CreateKey(l_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantACETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantACETouchline.m_nFTCode, l_objTickerPlantACETouchline.m_btUniqueIdentifier, l_objTickerPlantACETouchline.m_btACESymbol, ref l_strWindowKey))
                                {
                                    return l_strWindowKey;
                                }
                                break;
                        }
                    }
                    break;
                // Handling NCDEX FAO instrument
                case CGlobal.INDIAN_EXCHANGES.SE_NCDEXFAO:
                    // The instrument-type test here uses CGlobal.ACE_IN_INSTRUMENT_TYPE.FAO. Any
                    // change to that constant also changes which NCDEX FAO messages are keyed in
                    // this branch.
                    if (TickerPlant_Global.CGlobal.ACE_IN_INSTRUMENT_TYPE.FAO == l_nInstrumentType)
                    {
                        switch (l_nMsgCode)
                        {
                            case 1:
                                CTickerPlantNCDEXFAOTouchline l_objTickerPlantNCDEXFAOTouchline = (CTickerPlantNCDEXFAOTouchline)f_objGeneralMessage;
                                l_strWindowKey = "";
                                // Between option type and symbol, this call passes a fixed
                                // contract-exchange byte, SpotAndFutures cast from the CGlobal
                                // enum. Every key from this branch carries that same value,
                                // whatever the message holds, and the symbol comes last in the
                                // argument list.
                                if (-1 == CNCDEXFAOTouchlineDetail.CreateKey(l_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantNCDEXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantNCDEXFAOTouchline.m_nFTCode, l_objTickerPlantNCDEXFAOTouchline.m_btInstrument, l_objTickerPlantNCDEXFAOTouchline.m_nExpiryDate, l_objTickerPlantNCDEXFAOTouchline.m_nStrikePrice, l_objTickerPlantNCDEXFAOTouchline.m_btOptionType, (byte)CGlobal.NCDEX_IN_CONTRACT_EXCHANFE.SpotAndFutures, l_objTickerPlantNCDEXFAOTouchline.m_btSymbol, ref l_strWindowKey))
                                {
                                    return l_strWindowKey;
                                }
                                break;
                        }
                    }
                    break;
                case CGlobal.INDIAN_EXCHANGES.SE_COMEX:
                    // COMEX is keyed only for the FTCMP instrument type and message code 1.
                    if (TickerPlant_Global.CGlobal.COMEX_IN_INSTRUMENT_TYPE.FTCMP == l_nInstrumentType)
                    {
                        switch (l_nMsgCode)
                        {
                            case 1:
                                CTickerPlantCOMEXTouchline l_objTickerPlantFTCMPTouchline = (CTickerPlantCOMEXTouchline)f_objGeneralMessage;
                                l_strWindowKey = "";
                                // A short key of header segment, header instrument type, FTCode
                                // and the exchange symbol bytes. The same four-argument shape
                                // recurs in the NYMEX, ICE, SGX, CME, Bursa Malaysia, LIFFE, DCE
                                // and LME branches.
                                if (-1 == CCOMEXFAOTouchlineDetail.CreateKey(l_objTickerPlantFTCMPTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantFTCMPTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantFTCMPTouchline.m_nFTCode, l_objTickerPlantFTCMPTouchline.m_btExchangeSymbol, ref l_strWindowKey))
                                {
                                    return l_strWindowKey;
                                }
                                break;
                        }
                    }
                    break;
                case CGlobal.INDIAN_EXCHANGES.SE_NYMEX:
                    // NYMEX uses the same FTCMP test and key shape as COMEX, but with its own
                    // touchline and detail classes. The local name repeats the COMEX one, which
                    // compiles because each inner switch is a separate block.
                    if (TickerPlant_Global.CGlobal.NYMEX_IN_INSTRUMENT_TYPE.FTCMP == l_nInstrumentType)
                    {
                        switch (l_nMsgCode)
                        {
                            case 1:
                                CTickerPlantNYMEXTouchline l_objTickerPlantFTCMPTouchline = (CTickerPlantNYMEXTouchline)f_objGeneralMessage;
                                l_strWindowKey = "";
                                if (-1 == CNYMEXFAOTouchlineDetail.CreateKey(l_objTickerPlantFTCMPTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantFTCMPTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantFTCMPTouchline.m_nFTCode, l_objTickerPlantFTCMPTouchline.m_btExchangeSymbol, ref l_strWindowKey))
                                {
                                    return l_strWindowKey;
                                }
                                break;
                        }
                    }
                    break;
                case CGlobal.INDIAN_EXCHANGES.SE_NSEEQ:
                    // Here instrument types are matched by the literal numbers 1, 2 and 4 rather
                    // than named constants. Each selects a different touchline class, and type 3
                    // or any other value gets no key.
                    switch (l_nInstrumentType)
                    {
                        case 1:
                            switch (l_nMsgCode)
                            {
                                case 1:
                                    // Instrument type 1 is treated as an equity touchline. A
                                    // message of this segment and type that is not a
                                    // CTickerPlantNSEEQTouchline makes the cast throw.
                                    CTickerPlantNSEEQTouchline l_objTickerPlantNSEEQTouchline = (CTickerPlantNSEEQTouchline)f_objGeneralMessage;
                                    l_strWindowKey = "";
                                    // The equity key adds series and market-type bytes to FTCode.
                                    // The same FTCode under two series therefore gives two
                                    // different keys.
                                    if (-1 == CNSEEQTouchlineDetail.CreateKey(l_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantNSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantNSEEQTouchline.m_nFTCode, l_objTickerPlantNSEEQTouchline.m_btSeries, l_objTickerPlantNSEEQTouchline.m_btMarketType, ref l_strWindowKey))
                                    {
                                        return l_strWindowKey;
                                    }
                                    break;
                            }
                            break;
                        case 2:
                            switch (l_nMsgCode)
                            {
                                case 1:
                                    // Instrument type 2 in the same segment uses the FAO touchline
                                    // class, keyed by the instrument bytes, expiry, strike and
                                    // option type.
                                    CTickerPlantNSEFAOTouchline l_objTickerPlantNSEFAOTouchline = (CTickerPlantNSEFAOTouchline)f_objGeneralMessage;
                                    l_strWindowKey = "";
                                    if (-1 == CNSEFAOTouchlineDetail.CreateKey(l_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantNSEFAOTouchline.m_nFTCode, l_objTickerPlantNSEFAOTouchline.m_btInstrument, l_objTickerPlantNSEFAOTouchline.m_nExpiryDate, l_objTickerPlantNSEFAOTouchline.m_nStrikePrice, l_objTickerPlantNSEFAOTouchline.m_btOptionType, ref l_strWindowKey))
                                    {
                                        return l_strWindowKey;
                                    }
                                    break;
                            }
                            break;
                        case 4:
                            switch (l_nMsgCode)
                            {
                                case 1:
                                    // Instrument type 4 uses the WDM touchline class, keyed by
                                    // FTCode and symbol bytes only.
                                    CTickerPlantNSEWDMTouchline l_objTickerPlantNSEWDMTouchline = (CTickerPlantNSEWDMTouchline)f_objGeneralMessage;
                                    l_strWindowKey = "";
                                    // As in the other branches, a result of -1 returns the key at
                                    // once, and any other result reaches the final return through
                                    // the two breaks below.
                                    if (-1 == CNSEWDMTouchlineDetail.CreateKey(l_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantNSEWDMTouchline.m_nFTCode, l_objTickerPlantNSEWDMTouchline.m_btSymbol, ref l_strWindowKey))
                                    {
                                        return l_strWindowKey;
                                    }
                                    break;
                            }
                            break;
                    }
                    break;
                case CGlobal.INDIAN_EXCHANGES.SE_MCXSX:
                    // MCXSX dispatches on named instrument-type constants for FAO, cash and
                    // derivatives. Any other type leaves the key empty.
                    switch (l_nInstrumentType)
                    {
                        case CGlobal.MCXSX_IN_INSTRUMENT_TYPE.FAO:
                            switch (l_nMsgCode)
                            {
                                case 1:
                                    CTickerPlantMCXSETouchline l_objTickerPlantMCXSETouchline = (CTickerPlantMCXSETouchline)f_objGeneralMessage;
                                    l_strWindowKey = "";
                                    // The arguments follow the order underlying, option type,
                                    // expiry, strike, with option type before expiry, unlike the
                                    // MCX call above, which passes expiry, strike, then option
                                    // type. Keep each call matched to its own CreateKey parameter
                                    // order.
                                    if (-1 == CMCXSEFAOTouchlineDetail.CreateKey(l_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantMCXSETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantMCXSETouchline.m_nFTCode, l_objTickerPlantMCXSETouchline.m_nIdentifierOfTheUnderlying, l_objTickerPlantMCXSETouchline.m_btMCXSEOptionType, l_objTickerPlantMCXSETouchline.m_nMCXSEContractExpiry, l_objTickerPlantMCXSETouchline.m_nMCXSEStrikePrice, ref l_strWindowKey))
                                    {
                                        return l_strWindowKey;
                                    }
                                    break;
                            }
                            break;
                        case CGlobal.MCXSX_IN_INSTRUMENT_TYPE.CASH:
                            switch (l_nMsgCode)
                            {
                                case 1:

                                    CTickerPlantMCXSEEQTouchline l_objTickerPlantMCXSEEQTouchline = (CTickerPlantMCXSEEQTouchline)f_objGeneralMessage;
                                    l_strWindowKey = "";
                                    // The cash key adds series bytes and a market type that is
                                    // read from an int field (m_nMarketType), not a byte array as
                                    // in the NSE equity branch.
                                    if (-1 == CMCXSEEQTouchlineDetail.CreateKey(l_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantMCXSEEQTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantMCXSEEQTouchline.m_nFTCode, l_objTickerPlantMCXSEEQTouchline.m_btSeries, l_objTickerPlantMCXSEEQTouchline.m_nMarketType, ref l_strWindowKey))
                                    {
                                        return l_strWindowKey;
                                    }
                                    break; 

                            }
                            break;
                        case CGlobal.MCXSX_IN_INSTRUMENT_TYPE.DERV:
                            switch (l_nMsgCode)
                            {
                                case 1:

                                    CTickerPlantMCXSEDERVTouchline l_objTickerPlantMCXSEDERVTouchline = (CTickerPlantMCXSEDERVTouchline)f_objGeneralMessage;
                                    l_strWindowKey = "";
                                    // The derivatives branch uses the underlying unique
                                    // identifier, then option type, expiry and strike, in the same
                                    // order as the MCXSX FAO call.
                                    if (-1 == CMCXSEDERVTouchlineDetail.CreateKey(l_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantMCXSEDERVTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantMCXSEDERVTouchline.m_nFTCode, l_objTickerPlantMCXSEDERVTouchline.m_nUnderlyingUniqueIdentifier, l_objTickerPlantMCXSEDERVTouchline.m_btOptionType, l_objTickerPlantMCXSEDERVTouchline.m_nExpiryDate, l_objTickerPlantMCXSEDERVTouchline.m_nStrikePrice, ref l_strWindowKey))
                                    {
                                        return l_strWindowKey;
                                    }
                                    break;

                            }
                            break;
                    }
                    break;
                case CGlobal.INDIAN_EXCHANGES.SE_NCXFAO:
                    // NCX is keyed only for its FAO instrument type with message code 1.
                    if (TickerPlant_Global.CGlobal.NCX_IN_INSTRUMENT_TYPE.FAO == l_nInstrumentType)
                    {
                        switch (l_nMsgCode)
                        {
                            case 1:
                                CTickerPlantNCXFAOTouchline l_objTickerPlantNCXFAOTouchline = (CTickerPlantNCXFAOTouchline)f_objGeneralMessage;
                                l_strWindowKey = "";
                                // The NCX key takes instrument bytes, expiry, strike and option
                                // type after FTCode, with the same argument shape as the NSE FAO
                                // branch.
                                if (-1 == CNCXFAOTouchlineDetail.CreateKey(l_objTickerPlantNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantNCXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantNCXFAOTouchline.m_nFTCode, l_objTickerPlantNCXFAOTouchline.m_btInstrument, l_objTickerPlantNCXFAOTouchline.m_nExpiryDate, l_objTickerPlantNCXFAOTouchline.m_nStrikePrice, l_objTickerPlantNCXFAOTouchline.m_btOptionType, ref l_strWindowKey))
                                {
                                    return l_strWindowKey;
                                }
                                break;
                        }
                    }
                    break;
                case CGlobal.INDIAN_EXCHANGES.SE_CCIL:
                    // CCIL branches test the code with an if rather than an inner switch, and each
                    // instrument type expects its own code: type 1 with 2, type 2 with 6, type 3
                    // with 10, type 8 with 25. Any other pairing gets no key.
                    switch (l_nInstrumentType)
                    {
                        case 1:
                            if (l_nMsgCode == 2)
                            {
                                // For instrument type 1 the message must be the RBINDS OM
                                // touchline class. The cast throws if the producer sends a
                                // different class under code 2.
                                CTickerPlantCCILRBINDSOMTouchline l_objCCILRBINDSOMTouchline = (CTickerPlantCCILRBINDSOMTouchline)f_objGeneralMessage;
                                l_strWindowKey = "";
                                // CCIL calls pass the locals read at the top for segment and
                                // instrument type, rather than the header fields the other
                                // branches use. After them come FTCode and seven byte fields:
                                // ISIN, instrument, settlement indicator, short description,
                                // market type, book indicator and symbol type.
                                if (-1 == CCCILRBINDSOMTouchlineInfo.CreateKey(l_nSegmentId,
                                                                               l_nInstrumentType,
                                                                               l_objCCILRBINDSOMTouchline.m_nFTCode,
                                                                               l_objCCILRBINDSOMTouchline.m_btISIN,
                                                                               l_objCCILRBINDSOMTouchline.m_btInstrument,
                                                                               l_objCCILRBINDSOMTouchline.m_btSettlementIndicator,
                                                                               l_objCCILRBINDSOMTouchline.m_btInstrumentShortDescription,
                                                                               l_objCCILRBINDSOMTouchline.m_btMarketType,
                                                                               l_objCCILRBINDSOMTouchline.m_btBookIndicator,
                                                                               l_objCCILRBINDSOMTouchline.m_btSymbolType,
                                                                                ref l_strWindowKey))
                                {
                                    return l_strWindowKey;
                                }
                            }
                            break;
                        case 2:
                            if (l_nMsgCode == 6)
                            {
                                CTickerPlantCCILRBINDSCALLMONEYTouchline l_objCCILRBINDSCALLTouchline = (CTickerPlantCCILRBINDSCALLMONEYTouchline)f_objGeneralMessage;
                                l_strWindowKey = "";
                                // The call-money key takes instrument identity, instrument
                                // indicator and settlement indicator after FTCode.
                                if (-1 == CCCILRBINDSCALLMONEYTouchlineInfo.CreateKey(l_nSegmentId,
                                                                               l_nInstrumentType,
                                                                               l_objCCILRBINDSCALLTouchline.m_nFTCode,
                                                                               l_objCCILRBINDSCALLTouchline.m_btInstrumentIdentity,
                                                                               l_objCCILRBINDSCALLTouchline.m_btInstrumentIndicator,
                                                                               l_objCCILRBINDSCALLTouchline.m_btSettlementIndicator,
                                                                                ref l_strWindowKey))
                                {
                                    return l_strWindowKey;
                                }
                            }
                            break;
                        case 3:
                            // Collateralized Borrowing and Lending obligation market
                            if (l_nMsgCode == 10)
                            {
                                CTickerPlantCCILCBLOTouchline l_objCCILCBLOTouchline = (CTickerPlantCCILCBLOTouchline)f_objGeneralMessage;
                                l_strWindowKey = "";
                                // The CBLO key is FTCode plus the CBLO id bytes and the settlement
                                // indicator, built by CCILCBLOTouchlineInfo.
                                if (-1 == CCILCBLOTouchlineInfo.CreateKey(l_nSegmentId,
                                                                               l_nInstrumentType,
                                                                               l_objCCILCBLOTouchline.m_nFTCode,
                                                                               l_objCCILCBLOTouchline.m_btCBLOID,
                                                                               l_objCCILCBLOTouchline.m_btSettlementIndicator,
                                                                                ref l_strWindowKey))
                                {
                                    return l_strWindowKey;
                                }
                            }
                            break;
                        case 8:
                            // Compliance reporting object and forward repo segment
                            if (l_nMsgCode == 25)
                            {
                                CTickerPlantCCILCROMSTouchline l_objCCILCROMSTouchline = (CTickerPlantCCILCROMSTouchline)f_objGeneralMessage;
                                l_strWindowKey = "";
                                // Instrument type 8 with code 25 keys on instrument identifier,
                                // repo indicator, settlement indicator and instrument indicator.
                                if (-1 == CCCILCROMSTouchlineInfo.CreateKey(l_nSegmentId,
                                                                               l_nInstrumentType,
                                                                               l_objCCILCROMSTouchline.m_nFTCode,
                                                                               l_objCCILCROMSTouchline.m_btInstrumentIdentifier,
                                                                               l_objCCILCROMSTouchline.m_btREPOIndicator,
                                                                               l_objCCILCROMSTouchline.m_btSettlementIndicator,
                                                                               l_objCCILCROMSTouchline.m_btInstrumentIndicator,
                                                                                ref l_strWindowKey))
                                {
                                    return l_strWindowKey;
                                }
                            }
                            break;
                    }
                    break;
                case CGlobal.INDIAN_EXCHANGES.SE_ICE:
                    // All four ICE instrument types cast to the same
                    // CTickerPlantICEFuturesTouchline class and pass identical arguments. The only
                    // difference between these branches is which detail class's CreateKey builds
                    // the key.
                    switch (l_nInstrumentType)
                    {
                        case CGlobal.ICE_IN_INSTRUMENT_TYPE.FUTURES:
                            switch (l_nMsgCode)
                            {
                                case 1:
                                    CTickerPlantICEFuturesTouchline l_objTickerPlantICEFuturesTouchline = (CTickerPlantICEFuturesTouchline)f_objGeneralMessage;
                                    l_strWindowKey = "";
                                    // For plain ICE futures the key comes from
                                    // CICEFAOTouchlineDetail.
                                    if (-1 == CICEFAOTouchlineDetail.CreateKey(l_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantICEFuturesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantICEFuturesTouchline.m_nFTCode, l_objTickerPlantICEFuturesTouchline.m_btExchangeSymbol, ref l_strWindowKey))
                                    {
                                        return l_strWindowKey;
                                    }
                                    break;
                            }
                            break;
                        case CGlobal.ICE_IN_INSTRUMENT_TYPE.EEU_FUTURES:
                            switch (l_nMsgCode)
                            {
                                case 1:
                                    CTickerPlantICEFuturesTouchline l_objTickerPlantICEEEUFuturesTouchline = (CTickerPlantICEFuturesTouchline)f_objGeneralMessage;
                                    l_strWindowKey = "";
                                    // The EEU futures type uses CICECommodityTouchlineDetail, not
                                    // the FAO detail class, even though the message class is the
                                    // same.
                                    if (-1 == CICECommodityTouchlineDetail.CreateKey(l_objTickerPlantICEEEUFuturesTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantICEEEUFuturesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantICEEEUFuturesTouchline.m_nFTCode, l_objTickerPlantICEEEUFuturesTouchline.m_btExchangeSymbol, ref l_strWindowKey))
                                    {
                                        return l_strWindowKey;
                                    }
                                    break;
                            }
                            break;
                        case CGlobal.ICE_IN_INSTRUMENT_TYPE.EUROPE_FUTURES:
                            switch (l_nMsgCode)
                            {
                                case 1:
                                    CTickerPlantICEFuturesTouchline l_objTickerPlantICEEUROPEFuturesTouchline = (CTickerPlantICEFuturesTouchline)f_objGeneralMessage;
                                    l_strWindowKey = "";
                                    // Europe futures go through CICEEUROPEFAOTouchlineDetail.
                                    if (-1 == CICEEUROPEFAOTouchlineDetail.CreateKey(l_objTickerPlantICEEUROPEFuturesTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantICEEUROPEFuturesTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantICEEUROPEFuturesTouchline.m_nFTCode, l_objTickerPlantICEEUROPEFuturesTouchline.m_btExchangeSymbol, ref l_strWindowKey))
                                    {
                                        return l_strWindowKey;
                                    }
                                    break;
                            }
                            break;
                        case CGlobal.ICE_IN_INSTRUMENT_TYPE.EUROPE_COMMODITY:
                            switch (l_nMsgCode)
                            {
                                case 1:
                                    CTickerPlantICEFuturesTouchline l_objTickerPlantICEEUROPECommodityTouchline = (CTickerPlantICEFuturesTouchline)f_objGeneralMessage;
                                    l_strWindowKey = "";
                                    // Europe commodity goes through
                                    // CICEEUROPECommodityTouchlineDetail. A new ICE type needs its
                                    // own case here, or its messages return an empty key.
                                    if (-1 == CICEEUROPECommodityTouchlineDetail.CreateKey(l_objTickerPlantICEEUROPECommodityTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantICEEUROPECommodityTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantICEEUROPECommodityTouchline.m_nFTCode, l_objTickerPlantICEEUROPECommodityTouchline.m_btExchangeSymbol, ref l_strWindowKey))
                                    {
                                        return l_strWindowKey;
                                    }
                                    break;
                            }
                            break;

                    }
                    break;
                case CGlobal.INDIAN_EXCHANGES.SE_SGX:
                    // SGX is keyed only for its FAO instrument type with code 1, using the
                    // four-argument exchange-symbol key.
                    if (TickerPlant_Global.CGlobal.SGX_IN_INSTRUMENT_TYPE.FAO == l_nInstrumentType)
                    {
                        switch (l_nMsgCode)
                        {
                            case 1:
                                CTickerPlantSGXTouchline l_objTickerPlantSGXTouchline = (CTickerPlantSGXTouchline)f_objGeneralMessage;
                                l_strWindowKey = "";
                                if (-1 == CSGXFAOTouchlineDetail.CreateKey(l_objTickerPlantSGXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantSGXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantSGXTouchline.m_nFTCode, l_objTickerPlantSGXTouchline.m_btExchangeSymbol, ref l_strWindowKey))
                                {
                                    return l_strWindowKey;
                                }
                                break;
                        }
                    }
                    break;
                case CGlobal.INDIAN_EXCHANGES.SE_NMCE:
                    if (TickerPlant_Global.CGlobal.NMCE_IN_INSTRUMENT_TYPE.FAO == l_nInstrumentType)
                    {
                        switch (l_nMsgCode)
                        {
                            case 1:
                                CTickerPlantNMCETouchline l_objTickerPlantNMCETouchline = (CTickerPlantNMCETouchline)f_objGeneralMessage;
                                l_strWindowKey = "";
                                // The NMCE key passes eight message fields after the header
                                // values: FTCode, instrument identifier, underlying identifier,
                                // symbol, contract expiry, strike, option type and market type.
                                if (-1 == CNMCEFAOTouchlineDetail.CreateKey(l_objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantNMCETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantNMCETouchline.m_nFTCode, l_objTickerPlantNMCETouchline.m_nInstrumentIdentifier, l_objTickerPlantNMCETouchline.m_nIdentifierOfTheUnderlying, l_objTickerPlantNMCETouchline.m_btSymbol, l_objTickerPlantNMCETouchline.m_nContractExpiry, l_objTickerPlantNMCETouchline.m_nStrikePrice, l_objTickerPlantNMCETouchline.m_btOptionType, l_objTickerPlantNMCETouchline.m_btMarketType, ref l_strWindowKey))
                                {
                                    return l_strWindowKey;
                                }
                                break;
                        }
                    }
                    break;
                case CGlobal.INDIAN_EXCHANGES.SE_CME:
                    // The two CME instrument types share the CTickerPlantCMETouchline class and
                    // arguments. Each selects its own detail class for CreateKey.
                    switch (l_nInstrumentType)
                    {
                        case CGlobal.CME_IN_INSTRUMENT_TYPE.CURFAO:
                            switch (l_nMsgCode)
                            {
                                case 1:
                                    CTickerPlantCMETouchline l_objTickerPlantCMETouchline = (CTickerPlantCMETouchline)f_objGeneralMessage;
                                    l_strWindowKey = "";
                                    if (-1 == CCMECURFAOTouchlineDetail.CreateKey(l_objTickerPlantCMETouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantCMETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantCMETouchline.m_nFTCode, l_objTickerPlantCMETouchline.m_btExchangeSymbol, ref l_strWindowKey))
                                    {
                                        return l_strWindowKey;
                                    }
                                    break;
                            }
                            break;
                        case CGlobal.CME_IN_INSTRUMENT_TYPE.CURIRD:
                            switch (l_nMsgCode)
                            {
                                case 1:
                                    CTickerPlantCMETouchline l_objTickerPlantCMECURIRDTouchline = (CTickerPlantCMETouchline)f_objGeneralMessage;
                                    l_strWindowKey = "";
                                    // The CURIRD type builds its key through
                                    // CCMECURIRDTouchlineDetail. Any other CME type reaches no
                                    // case and returns the empty key.
                                    if (-1 == CCMECURIRDTouchlineDetail.CreateKey(l_objTickerPlantCMECURIRDTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantCMECURIRDTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantCMECURIRDTouchline.m_nFTCode, l_objTickerPlantCMECURIRDTouchline.m_btExchangeSymbol, ref l_strWindowKey))
                                    {
                                        return l_strWindowKey;
                                    }
                                    break;
                            }
                            break;


                    }
                    break;
                case CGlobal.INDIAN_EXCHANGES.SE_BURSAMALAYSIA:
                    // Bursa Malaysia has four instrument types, commodity and financial, each
                    // outright and spread. All of them use CTickerPlantBURSAMALAYSIATouchline and
                    // the exchange-symbol key, and differ only in the detail class.
                    switch (l_nInstrumentType)
                    {
                        case CGlobal.BURSAMALAYSIA_IN_INSTRUMENT_TYPE.COMMODITY_FAO:
                            switch (l_nMsgCode)
                            {
                                case 1:
                                    CTickerPlantBURSAMALAYSIATouchline l_objTickerPlantBURSAMALAYSIACOMMODITIESTouchline = (CTickerPlantBURSAMALAYSIATouchline)f_objGeneralMessage;
                                    l_strWindowKey = "";
                                    if (-1 == CBURSAMALAYSIACOMMODITYFAOTouchlineDetail.CreateKey(l_objTickerPlantBURSAMALAYSIACOMMODITIESTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantBURSAMALAYSIACOMMODITIESTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantBURSAMALAYSIACOMMODITIESTouchline.m_nFTCode, l_objTickerPlantBURSAMALAYSIACOMMODITIESTouchline.m_btExchangeSymbol, ref l_strWindowKey))
                                    {
                                        return l_strWindowKey;
                                    }
                                    break;
                            }
                            break;
                        case CGlobal.BURSAMALAYSIA_IN_INSTRUMENT_TYPE.COMMODITY_SPREAD:
                            switch (l_nMsgCode)
                            {
                                case 1:
                                    CTickerPlantBURSAMALAYSIATouchline l_objTickerPlantBURSAMALAYSIACOMMODITIESSPREADTouchline = (CTickerPlantBURSAMALAYSIATouchline)f_objGeneralMessage;
                                    l_strWindowKey = "";
                                    if (-1 == CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail.CreateKey(l_objTickerPlantBURSAMALAYSIACOMMODITIESSPREADTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantBURSAMALAYSIACOMMODITIESSPREADTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantBURSAMALAYSIACOMMODITIESSPREADTouchline.m_nFTCode, l_objTickerPlantBURSAMALAYSIACOMMODITIESSPREADTouchline.m_btExchangeSymbol, ref l_strWindowKey))
                                    {
                                        return l_strWindowKey;
                                    }
                                    break;
                            }
                            break;
                        case CGlobal.BURSAMALAYSIA_IN_INSTRUMENT_TYPE.FINANCIAL_FAO:
                            switch (l_nMsgCode)
                            {
                                case 1:
                                    CTickerPlantBURSAMALAYSIATouchline l_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline = (CTickerPlantBURSAMALAYSIATouchline)f_objGeneralMessage;
                                    l_strWindowKey = "";
                                    // The two financial types use detail classes whose names are
                                    // spelled BURSAMALYSIA. Any rename must keep these references
                                    // in step with those classes.
                                    if (-1 == CBURSAMALYSIAFINANCIALFAOTouchlineDetail.CreateKey(l_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nFTCode, l_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_btExchangeSymbol, ref l_strWindowKey))
                                    {
                                        return l_strWindowKey;
                                    }
                                    break;
                            }
                            break;
                        case CGlobal.BURSAMALAYSIA_IN_INSTRUMENT_TYPE.FINANCIAL_SPREAD:
                            switch (l_nMsgCode)
                            {
                                case 1:
                                    CTickerPlantBURSAMALAYSIATouchline l_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline = (CTickerPlantBURSAMALAYSIATouchline)f_objGeneralMessage;
                                    l_strWindowKey = "";
                                    if (-1 == CBURSAMALYSIAFINANCIALSPREADTouchlineDetail.CreateKey(l_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_nFTCode, l_objTickerPlantBURSAMALAYSIAFINANCIALSPREADTouchline.m_btExchangeSymbol, ref l_strWindowKey))
                                    {
                                        return l_strWindowKey;
                                    }
                                    break;
                            }
                            break;
                    }
                    break;
                case CGlobal.INDIAN_EXCHANGES.SE_SMX:
                    // SMX is keyed only for FAO with code 1. The key uses underlying identifier,
                    // expiry, strike and option type, the same shape used by DGCX FAO, BFX and
                    // GBOT.
                    if (l_nInstrumentType == CGlobal.SMX_IN_INSTRUMENT_TYPE.FAO)
                    {
                        switch (l_nMsgCode)
                        {
                            case 1:
                                CTickerPlantSMXFAOTouchline l_objTickerPlantSMXFAOTouchline = (CTickerPlantSMXFAOTouchline)f_objGeneralMessage;
                                l_strWindowKey = "";
                                if (-1 == CSMXFAOTouchlineDetail.CreateKey(l_objTickerPlantSMXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantSMXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantSMXFAOTouchline.m_nFTCode, l_objTickerPlantSMXFAOTouchline.m_nIdentifierOfTheUnderlying, l_objTickerPlantSMXFAOTouchline.m_nExpiryDate, l_objTickerPlantSMXFAOTouchline.m_nStrikePrice, l_objTickerPlantSMXFAOTouchline.m_btOptionType, ref l_strWindowKey))
                                {
                                    return l_strWindowKey;
                                }
                                break;
                        }
                    }
                    break;
                case CGlobal.INDIAN_EXCHANGES.SE_DGCX:
                    // DGCX has two instrument types with different message codes and classes: FAO
                    // uses code 1 and CTickerPlantDGCXTouchline, while FNO uses code 7 and
                    // CTickerPlantDGCXFNOTouchline.
                    switch (l_nInstrumentType)
                    {
                        case CGlobal.DGCX_IN_INSTRUMENT_TYPE.FAO:
                            switch (l_nMsgCode)
                            {
                                case 1:
                                    CTickerPlantDGCXTouchline l_objTickerPlantDGCXTouchline = (CTickerPlantDGCXTouchline)f_objGeneralMessage;
                                    l_strWindowKey = "";
                                    if (-1 == CDGCXFAOTouchlineDetail.CreateKey(l_objTickerPlantDGCXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantDGCXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantDGCXTouchline.m_nFTCode, l_objTickerPlantDGCXTouchline.m_nIdentifierOfTheUnderlying, l_objTickerPlantDGCXTouchline.m_nExpiryDate, l_objTickerPlantDGCXTouchline.m_nStrikePrice, l_objTickerPlantDGCXTouchline.m_btOptionType, ref l_strWindowKey))
                                    {
                                        return l_strWindowKey;
                                    }
                                    break;
                            }
                            break;
                        case CGlobal.DGCX_IN_INSTRUMENT_TYPE.FNO:
                            switch (l_nMsgCode)
                            {
                                case 7:
                                    CTickerPlantDGCXFNOTouchline l_objTickerPlantDGCXFNOTouchline = (CTickerPlantDGCXFNOTouchline)f_objGeneralMessage;
                                    l_strWindowKey = "";
                                    // The FNO key uses the unique-identifier and symbol bytes
                                    // instead of underlying and contract fields, so it has a
                                    // different shape from the DGCX FAO key above.
                                    if (-1 == CDGCXFNOTouchlineDetail.CreateKey(l_objTickerPlantDGCXFNOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantDGCXFNOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantDGCXFNOTouchline.m_nFTCode, l_objTickerPlantDGCXFNOTouchline.m_btUniqueIdentifier, l_objTickerPlantDGCXFNOTouchline.m_btSymbol, ref l_strWindowKey))
                                    {
                                        return l_strWindowKey;
                                    }
                                    break;
                            }
                            break;
                    }
                    break;

                case CGlobal.INDIAN_EXCHANGES.SE_LIFFE:
                    // LIFFE is keyed only for its FAO type and code 1, from FTCode and the
                    // exchange symbol bytes.
                    if (l_nInstrumentType == CGlobal.LIFFE_IN_INSTRUMENT_TYPE.LIFFE_FAO)
                    {
                        switch (l_nMsgCode)
                        {
                            case 1:
                                CTickerPlantLIFFETouchline l_objTickerPlantLIFFETouchline = (CTickerPlantLIFFETouchline)f_objGeneralMessage;
                                l_strWindowKey = "";
                                if (-1 == CLIFFEFAOTouchlineDetail.CreateKey(l_objTickerPlantLIFFETouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantLIFFETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantLIFFETouchline.m_nFTCode, l_objTickerPlantLIFFETouchline.m_btExchangeSymbol, ref l_strWindowKey))
                                {
                                    return l_strWindowKey;
                                }
                                break;
                        }
                    }
                    break;

                case CGlobal.INDIAN_EXCHANGES.SE_BFX:
                    // BFX is keyed only for its FAO type and code 1, using underlying, expiry,
                    // strike and option type.
                    if (l_nInstrumentType == CGlobal.BFX_IN_INSTRUMENT_TYPE.BFX_FAO)
                    {
                        switch (l_nMsgCode)
                        {
                            case 1:
                                CTickerPlantBFXFAOTouchline l_objTickerPlantBFXFAOTouchline = (CTickerPlantBFXFAOTouchline)f_objGeneralMessage;
                                l_strWindowKey = "";
                                if (-1 == CBFXFAOTouchlineDetail.CreateKey(l_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantBFXFAOTouchline.m_nFTCode, l_objTickerPlantBFXFAOTouchline.m_nIdentifierOfTheUnderlying, l_objTickerPlantBFXFAOTouchline.m_nExpiryDate, l_objTickerPlantBFXFAOTouchline.m_nStrikePrice, l_objTickerPlantBFXFAOTouchline.m_btOptionType, ref l_strWindowKey))
                                {
                                    return l_strWindowKey;
                                }
                                break;
                        }
                    }
                    break;

                case CGlobal.INDIAN_EXCHANGES.SE_GBOT:
                    // GBOT follows the BFX pattern with its own touchline and detail classes.
                    if (l_nInstrumentType == CGlobal.GBOT_IN_INSTRUMENT_TYPE.GBOT_FAO)
                    {
                        switch (l_nMsgCode)
                        {
                            case 1:
                                CTickerPlantGBOTFAOTouchline l_objTickerPlantGBOTFAOTouchline = (CTickerPlantGBOTFAOTouchline)f_objGeneralMessage;
                                l_strWindowKey = "";
                                if (-1 == CGBOTFAOTouchlineDetail.CreateKey(l_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantGBOTFAOTouchline.m_nFTCode, l_objTickerPlantGBOTFAOTouchline.m_nIdentifierOfTheUnderlying, l_objTickerPlantGBOTFAOTouchline.m_nExpiryDate, l_objTickerPlantGBOTFAOTouchline.m_nStrikePrice, l_objTickerPlantGBOTFAOTouchline.m_btOptionType, ref l_strWindowKey))
                                {
                                    return l_strWindowKey;
                                }
                                break;
                        }
                    }
                    break;

                case CGlobal.INDIAN_EXCHANGES.SE_BCX:

                    // BCX is keyed only for the BCX_F instrument type, and its market-picture
                    // message arrives under code 4. A BCX message with code 1 gets no key.
                    if (CGlobal.BCX_IN_INSTRUMENT_TYPE.BCX_F == l_nInstrumentType)
                    {
                        switch (l_nMsgCode)
                        {
                            case 4:
                                CTickerPlantBCXFAOMarketPictureInfo l_objTickerPlantUSEMarketPictureInfo = (CTickerPlantBCXFAOMarketPictureInfo)f_objGeneralMessage;
                                l_strWindowKey = "";
                                // All body fields come from the nested market-picture detail
                                // object, which must be non-null: FTCode, asset token, option
                                // type, instrument-type name, symbol, expiry and strike.
                                if (-1 == CBCXFAOMarketPictureDetail.CreateKey(l_objTickerPlantUSEMarketPictureInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                                               l_objTickerPlantUSEMarketPictureInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                                               l_objTickerPlantUSEMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nFTCode,
                                                                               l_objTickerPlantUSEMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nAssetToken,
                                                                               l_objTickerPlantUSEMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btOptionType,
                                                                               l_objTickerPlantUSEMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btInstrumentTypeName,
                                                                               l_objTickerPlantUSEMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_btSymbol,
                                                                               l_objTickerPlantUSEMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nExpiryDate,
                                                                               l_objTickerPlantUSEMarketPictureInfo.m_objTickerPlantBCXFAOMarketPictureDetail.m_nStrikePrice,
                                                                               ref l_strWindowKey))
                                {
                                    return l_strWindowKey;
                                }

                                break;
                            
                        }
                    }
                    break;

                

                case CGlobal.INDIAN_EXCHANGES.SE_DCE:
                    // DCE is keyed only for its FAO type and code 1, from FTCode and the exchange
                    // symbol bytes.
                    if (l_nInstrumentType == CGlobal.DCE_IN_INSTRUMENT_TYPE.DCE_FAO)
                    {
                        switch (l_nMsgCode)
                        {
                            case 1:
                                CTickerPlantDCETouchline l_objTickerPlantDCETouchline = (CTickerPlantDCETouchline)f_objGeneralMessage;
                                l_strWindowKey = "";
                                if (-1 == CDCEFAOTouchlineDetail.CreateKey(l_objTickerPlantDCETouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantDCETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantDCETouchline.m_nFTCode, l_objTickerPlantDCETouchline.m_btExchangeSymbol, ref l_strWindowKey))
                                {
                                    return l_strWindowKey;
                                }
                                break;
                        }
                    }
                    break;

                case CGlobal.INDIAN_EXCHANGES.SE_CSE:
                    // CSE is keyed only for the cash-dependent type and code 1. The message class
                    // is a touchline info, keyed by FTCode and symbol bytes.
                    if (l_nInstrumentType == CGlobal.CSE_IN_INSTRUMENT_TYPE.CASH_DEPENDENT)
                    {
                        switch (l_nMsgCode)
                        {
                            case 1:
                                CTickerPlantCSETouchlineInfo l_objTickerPlantCSETouchline = (CTickerPlantCSETouchlineInfo)f_objGeneralMessage;
                                l_strWindowKey = "";
                                if (-1 == CCSEEQTouchlineDetail.CreateKey(l_objTickerPlantCSETouchline.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantCSETouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantCSETouchline.m_nFTCode, l_objTickerPlantCSETouchline.m_btSymbol, ref  l_strWindowKey))
                                {
                                    return l_strWindowKey;
                                }
                                break;
                        }
                    }
                    break;

                case CGlobal.INDIAN_EXCHANGES.SE_LME:
                    // The three LME instrument types (metal, plastic and steel) share
                    // CTickerPlantLMETouchline and the exchange-symbol arguments. Each uses its
                    // own detail class for CreateKey.
                    switch (l_nInstrumentType)
                    {
                        case CGlobal.LME_IN_INSTRUMENT_TYPE.METAL:
                            switch (l_nMsgCode)
                            {
                                case 1:
                                    CTickerPlantLMETouchline l_objTickerPlantLMETouchlineMetal = (CTickerPlantLMETouchline)f_objGeneralMessage;
                                    l_strWindowKey = "";
                                    if (-1 == CLMEMetalTouchlineDetail.CreateKey(l_objTickerPlantLMETouchlineMetal.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantLMETouchlineMetal.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantLMETouchlineMetal.m_nFTCode, l_objTickerPlantLMETouchlineMetal.m_btExchangeSymbol, ref l_strWindowKey))
                                    {
                                        return l_strWindowKey;
                                    }
                                    break;
                            }
                            break;
                        case CGlobal.LME_IN_INSTRUMENT_TYPE.PLASTIC:
                            switch (l_nMsgCode)
                            {
                                case 1:
                                    CTickerPlantLMETouchline l_objTickerPlantLMETouchlinePlastic = (CTickerPlantLMETouchline)f_objGeneralMessage;
                                    l_strWindowKey = "";
                                    if (-1 == CLMEPlasticTouchlineDetail.CreateKey(l_objTickerPlantLMETouchlinePlastic.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantLMETouchlinePlastic.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantLMETouchlinePlastic.m_nFTCode, l_objTickerPlantLMETouchlinePlastic.m_btExchangeSymbol, ref l_strWindowKey))
                                    {
                                        return l_strWindowKey;
                                    }
                                    break;
                            }
                            break;
                        case CGlobal.LME_IN_INSTRUMENT_TYPE.STEEL:
                            switch (l_nMsgCode)
                            {
                                case 1:
                                    CTickerPlantLMETouchline l_objTickerPlantLMETouchlineSteel = (CTickerPlantLMETouchline)f_objGeneralMessage;
                                    l_strWindowKey = "";
                                    // Steel goes through CLMESteelTouchlineDetail. An LME type
                                    // outside these three cases returns the empty key.
                                    if (-1 == CLMESteelTouchlineDetail.CreateKey(l_objTickerPlantLMETouchlineSteel.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantLMETouchlineSteel.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantLMETouchlineSteel.m_nFTCode, l_objTickerPlantLMETouchlineSteel.m_btExchangeSymbol, ref l_strWindowKey))
                                    {
                                        return l_strWindowKey;
                                    }
                                    break;
                            }
                            break;
                    }
                    break;
            }
            // Reached by every path that did not return inside a branch. For an unhandled segment,
            // instrument type or code the value is the initial empty key; after a CreateKey result
            // other than -1 it is whatever CreateKey wrote through the ref argument.
            return l_strWindowKey;
        }
    }
}
