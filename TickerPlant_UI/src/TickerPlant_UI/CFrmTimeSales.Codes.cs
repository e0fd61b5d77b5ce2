using System;

namespace TickerPlant_UI
{
    // Segment, instrument and message codes the time and sales window's ProcessMessage tests a feed
    // message against (its header's GetSegmentId, GetInstrumentType, GetMsgCode). Segments are the feed's
    // ids (ENUM_TICKERPLANT_SEGMENT_ID), instrument types the segment's own (the ENUM_*_INSTRUMENTTYPE /
    // _CATEGORY lists beside it), and message codes the terminal touchline code each exchange part stamps
    // on the message it hands the UI (TERMINAL_*_TOUCHLINE_MSG_CODE, 1; DGCX FNO 7; BCX market picture 4;
    // CCIL keeps the feed's codes: RBI NDS-OM 2, call money 6, CBLO 10).
    // No file gives: ICE's currency (3) and interest rate (2) futures and CME's forex futures (2), taken
    // from the segment's instrument list in order; Bursa Malaysia's four (commodity 1, currency 2 = the
    // commodity spread, index 3 = financial futures, index options 4 = the financial spread).

    public enum C_SegmentIDs
    {
        SEGMENTID_MCX = (int)ENUM_TICKERPLANT_SEGMENT_ID.MCX,
        SEGMENTID_NMCE = (int)ENUM_TICKERPLANT_SEGMENT_ID.NMCE,
        SEGMENTID_BCX = (int)ENUM_TICKERPLANT_SEGMENT_ID.USE,
        SEGMENTID_ICE = (int)ENUM_TICKERPLANT_SEGMENT_ID.ICE,
        SEGMENTID_ACE = (int)ENUM_TICKERPLANT_SEGMENT_ID.ACE,
        SEGMENTID_ICEX = (int)ENUM_TICKERPLANT_SEGMENT_ID.ICEX,
        SEGMENTID_BSE_COM = (int)ENUM_TICKERPLANT_SEGMENT_ID.BSECOM
    }

    public enum CCCIL_SegmentIDs { CCCIL_SEGMENTID = (int)ENUM_TICKERPLANT_SEGMENT_ID.CCIL }
    public enum CM_SegmentIDs { SEGMENTID_BURSA_MALAYSIA = (int)ENUM_TICKERPLANT_SEGMENT_ID.BURSAMALAYSIA }

    // BSE equity, ICEX and BSECOM futures (1); ICE (FAO 1, commodity 2, Europe futures 3); CME (currency
    // FAO 1, IRD 2); LME metals (1).
    public enum CInstrumentTypes
    {
        INSTRUMENTTYPE_FUTIDX = 1,
        INSTRUMENTTYPE_FUTCOM = 1,
        INSTRUMENTTYPE_FUTIRC = (int)ENUM_ICE_INSTRUMENTTYPE.COMMODITY,
        INSTRUMENTTYPE_FUTCUR = (int)ENUM_ICE_INSTRUMENTTYPE.EUROPE_FUTURE,
        INSTRUMENTTYPE_FUTFX = (int)ENUM_CME_INSTRUMENTTYPE.CURIRD
    }

    public enum CMF_InstrumentTypes { INSTRUMENTTYPE_MF_NAV = (int)ENUM_ACE_INSTRIMENTTYPE.FAO }
    public enum CMF_MsgCode { MSGCODE_MF_NAV = 100 }
    public enum CComdtyDEx_MsgCode { MSGCODE_DEX_TOUCHLINE = 1 }
    public enum CComdtyEQ_InstrTypes { INSTRUMENTTYPE_FUTCOM = (int)ENUM_MCX_CATEGORY.FUTURE }
    public enum CComdtyEQ_MsgCode { MSGCODE_EQCODE_TOUCHLINE = 1 }
    public enum CComdtyEQ40_MsgCode { MSGCODE_EQCODE_TOUCHLINE = 1 }
    public enum CNCDEX_InstrTypes { INSTRUMENTTYPE_FUTIDX = (int)ENUM_NCDEX_CATEGORY.FUTURE }
    public enum CNCDEX_MsgCode { MSGCODE_NCDEX_FAO_TOUCHLINE = 1 }

    // COMEX and NYMEX (equity FAO 1), NMCE (FAO 1).
    public enum C_InstrumentType
    {
        INSTRUMENTTYPE_FUTIDX = (int)ENUM_COMEX_INSTRUMENTTYPE.EQUITY_FAO,
        INSTRUMENTTYPE_FUTCOM = (int)ENUM_NMCE_INSTRUMENTTYPE.FAO
    }

    public enum C_MsgCode
    {
        COMMODITYFEED_MSGCODE_TOUCHLINE = 1,
        MSGCODE_BCX_FAO_MARKET_PICTURE = 4
    }

    public enum CNSE_EQ_InstrTypes { INSTRUMENTTYPE_FUTIDX = (int)ENUM_NSE_INSTRUMENTTYPE.EQUITY }
    public enum CNSE_EQ_MsgCode { MSGCODE_EQ_TOUCHLINE = 1 }
    public enum CNSE_FAO_InstrTypes { INSTRUMENTTYPE_FUTCOM = (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES }
    public enum CNSE_FAO_MsgCode { MSGCODE_NSEFAO_TOUCHLINE = 1 }
    public enum CNSE_WDM_InstrTypes { INSTRUMENTTYPE_WDM = (int)ENUM_NSE_INSTRUMENTTYPE.WDM_INST }
    public enum CNSE_WDM_MsgCode { MSGCODE_NSEWDM_TOUCHLINE = 1 }

    public enum CMCXSE_InstrumentTypes
    {
        INSTRUMENTTYPE_FUTCUR = (int)ENUM_MCXSE_INSTRUMENTTYPE.FAO,
        INSTRUMENTTYPE_FUTIRD = (int)ENUM_MCXSE_INSTRUMENTTYPE.IRD,
        INSTRUMENTTYPE_OPTIRD = (int)ENUM_MCXSE_INSTRUMENTTYPE.DERIVATIVE
    }
    public enum CMCXSE_MsgCodes { MSGCODE_MCXSE_TOUCHLINE = 1 }

    public enum CNCX_InstrTypes { INSTRUMENTTYPE_FUTIRT = (int)ENUM_NCX_INSTRUMENTTYPE.FAO }
    public enum CNCX_MsgCode { MSGCODE_NCX_FAO_TOUCHLINE = 1 }

    public enum C_CCIL_InstrumentType
    {
        INSTRUMENTTYPE_CCIL_RBINDSOM = (int)ENUM_CCIL_INSTRUMENTTYPE.NDS_OM,
        INSTRUMENTTYPE_CCIL_RBINDSCALLMONEY = (int)ENUM_CCIL_INSTRUMENTTYPE.NDS_CALL_MONEY
    }
    public enum C_CCIL_MsgCodes { CCIL_MSGCODE_TOUCHLINE_MONEYMARKET = 2, CCIL_MSGCODE_TOUCHLINE_CALLMONEY = 6 }
    public enum CCCIL_InstrTypes
    {
        INSTRUMENTTYPE_DEPOSITIT = (int)ENUM_CCIL_INSTRUMENTTYPE.CBLO,
        INSTRUMENTTYPE_CROMSIT = (int)ENUM_CCIL_INSTRUMENTTYPE.CROMS
    }
    public enum CCCIL_MsgCodes { MSGCODE_DIRECT_CALLMONEY = 10, MSGCODE_CBLO = 10 }

    public enum CSGX_InstrTypes { INSTRUMENTTYPE_FUTIDX = (int)ENUM_SGX_INSTRUMENTTYPE.FAO }
    public enum CSGX_MsgCode { MSGCODE_SGX_TOUCHLINE = 1 }
    public enum CMsgCodes { MSGCODE_CME_TOUCHLINE = 1, MSGCODE_LME_TOUCHLINE = 1 }

    public enum C_InstrumentTypes
    {
        INSTRUMENTTYPE_FUTCOM = (int)ENUM_BURSAMALAYSIA_INSTRUMENTTYPE.COMMODITYFAO,
        INSTRUMENTTYPE_FUTCUR = (int)ENUM_BURSAMALAYSIA_INSTRUMENTTYPE.COMMODITYSPREAD,
        INSTRUMENTTYPE_FUTIDX = (int)ENUM_BURSAMALAYSIA_INSTRUMENTTYPE.FINANCIALFAO,
        INSTRUMENTTYPE_OPTIDX = (int)ENUM_BURSAMALAYSIA_INSTRUMENTTYPE.FINANCIALSPREAD
    }
    public enum C_MsgCodes { MSGCODE_Burs_TOUCHLINE = 1 }

    public enum CSMX_InstrTypes { INSTRUMENTTYPE_FUT = (int)ENUM_SMX_INSTRUMENTTYPE.FAO }
    public enum CSMX_MsgCode { MSGCODE_SMX_FAO_TOUCHLINE = 1 }
    public enum CDGCX_InstrTypes { INSTRUMENTTYPE_FUTCUR = (int)ENUM_DGCX_CATEGORY.FAO, INSTRUMENTTYPE_FUTCOM = (int)ENUM_DGCX_CATEGORY.FNO }
    public enum CDGCX_MsgCode { MSGCODE_DGCX_TOUCHLINE = 1, MSGCODE_DGCX_FNO_TOUCHLINE = 7 }
    public enum CLIFFE_InstrTypes { INSTRUMENTTYPE_FUTCUR = (int)ENUM_LIFFE_INSTRUMENTTYPE.FAO }
    public enum CLIFFE_MsgCode { MSGCODE_LIFFE_TOUCHLINE = 1 }
    public enum CBFX_InstrTypes { INSTRUMENTTYPE_FUTIDX = (int)ENUM_BFX_INSTRUMENTTYPE.FAO }
    public enum CBFX_MsgCodes { MSGCODE_BFX_TOUCHLINE = 1 }
    public enum CGBOT_InstrTypes { INSTRUMENTTYPE_FUTIDX = (int)ENUM_GBOT_INSTRUMENTTYPE.FAO }
    public enum CGBOT_MsgCodes { MSGCODE_GBOT_FAO_TOUCHLINE = 1 }
    public enum CBCX_InstrTypes { INSTRUMENTTYPE_FUTIDX = (int)ENUM_USE_INSTRUMENTTYPE.FAO }
    public enum CDCE_InstrTypes { INSTRUMENTTYPE_FUTCOM = (int)ENUM_DCE_INSTRUMENTTYPE.FAO }
    public enum CDCE_MsgCodes { MSGCODE_DCE_TOUCHLINE = 1 }
    public enum CCSE_InstrTypes { INSTRUMENTTYPE_CSE_EX_SHARE = (int)ENUM_CSE_INSTRUMENTTYPE.EQ }
    public enum CCSE_MsgCodes { COMMODITYFEED_MSGCODE_TOUCHLINE = 1 }

    // The export privilege the time and sales window checks before Export to Excel: the tools segment (19)
    // with its export action (1), as the other windows' export checks give them.
    // The main program's (046) Excel dump checks: the forex report under the same export group (19); the LIBOR and
    // SIBOR rates under the IBOR rates' segment (27, CGlobalVariables.FIMMDA_FEED, as 005's benchmark rates window).
    public enum USERPRIVILEGES { MARKETWATCH_DATASTREAM = 19, MASTER_UI_TP_REPORTS = MARKETWATCH_DATASTREAM, FIMMDA_LIBOR_RATES = CGlobalVariables.FIMMDA_FEED, UMB_LORVADEX_MASTERS = CGlobalVariables.FIMMDA_FEED }
    public enum MESSAGEACTIONS { EXPORT_TO_EXCEL = 1 }

    // Log levels of the time and sales window's errors: the application log (1, as CCommonConstants.ErrorCodes.ERROR).
    public enum EnumLogLevel { LOG_ERROR = 1 }
    // Medium: the option IV and Greeks window; SeverityException: the news buzz (010), the UI log.
    public enum SeverityLevel { Error = 1, Medium = 1, SeverityException = 3 }
}
