using System;
using System.Drawing;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// Exchange of a quote key (its first '|' field), by the feed's segment id as
    /// ENUM_TICKERPLANT_SEGMENT_ID numbers it. BSE currency is the USE feed (36, as WebServiceConstant.MarketType.BSE_CURR).
    /// No file gives MoneyMktPRD (31, the RBI segment of CCommonConstants.TerminalMessageSegment) or
    /// SPOT_COMMODITY (the spot exchange NSEL, 40).
    /// </summary>
    public enum ExchangeCode
    {
        MCX = (int)ENUM_TICKERPLANT_SEGMENT_ID.MCX,
        BSE = (int)ENUM_TICKERPLANT_SEGMENT_ID.BSE,
        NSE = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE,
        COMEX = (int)ENUM_TICKERPLANT_SEGMENT_ID.COMEX,
        LME = (int)ENUM_TICKERPLANT_SEGMENT_ID.LME,
        NYMEX = (int)ENUM_TICKERPLANT_SEGMENT_ID.NYMEX,
        NCDEX = (int)ENUM_TICKERPLANT_SEGMENT_ID.NCDEX,
        DGCX = (int)ENUM_TICKERPLANT_SEGMENT_ID.DGCX,
        FOREX = (int)ENUM_TICKERPLANT_SEGMENT_ID.FOREX,
        FOREXSPOT = (int)ENUM_TICKERPLANT_SEGMENT_ID.INTLSPOT,
        CMOTS = (int)ENUM_TICKERPLANT_SEGMENT_ID.CMOTS,
        NMCE = (int)ENUM_TICKERPLANT_SEGMENT_ID.NMCE,
        CCIL = (int)ENUM_TICKERPLANT_SEGMENT_ID.CCIL,
        FIMMDA = (int)ENUM_TICKERPLANT_SEGMENT_ID.FIMMDA,
        MF = (int)ENUM_TICKERPLANT_SEGMENT_ID.MUTUALFUND,
        MoneyMkt = (int)ENUM_TICKERPLANT_SEGMENT_ID.MONEYMARKET,
        MoneyMktPRD = 31,
        MCXSX = (int)ENUM_TICKERPLANT_SEGMENT_ID.MCXSX,
        MCX_SX = (int)ENUM_TICKERPLANT_SEGMENT_ID.MCXSX,
        NSECUR = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSECurrency,
        NCX = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSECurrency,
        SPOT_COMMODITY = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSEL,
        TULLET = (int)ENUM_TICKERPLANT_SEGMENT_ID.Tullett,
        INSURANCE = (int)ENUM_TICKERPLANT_SEGMENT_ID.INSURANCE,
        SGX = (int)ENUM_TICKERPLANT_SEGMENT_ID.SGX,
        ICE = (int)ENUM_TICKERPLANT_SEGMENT_ID.ICE,
        CBOT = (int)ENUM_TICKERPLANT_SEGMENT_ID.CBOT,
        CME = (int)ENUM_TICKERPLANT_SEGMENT_ID.CME,
        BURSAMALAYSIA = (int)ENUM_TICKERPLANT_SEGMENT_ID.BURSAMALAYSIA,
        SMX = (int)ENUM_TICKERPLANT_SEGMENT_ID.SMX,
        LIFFE = (int)ENUM_TICKERPLANT_SEGMENT_ID.LIFFE,
        GBOT = (int)ENUM_TICKERPLANT_SEGMENT_ID.GBOT,
        BFX = (int)ENUM_TICKERPLANT_SEGMENT_ID.BFX,
        DCE = (int)ENUM_TICKERPLANT_SEGMENT_ID.DCE,
        CSE = (int)ENUM_TICKERPLANT_SEGMENT_ID.CSE,
        ACE = (int)ENUM_TICKERPLANT_SEGMENT_ID.ACE,
        BSEINX = (int)ENUM_TICKERPLANT_SEGMENT_ID.BSEINX,
        BSECUR = (int)ENUM_TICKERPLANT_SEGMENT_ID.USE,
        ICEX = (int)ENUM_TICKERPLANT_SEGMENT_ID.ICEX,
        NSECOM = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSECOM,
        BSECOM = (int)ENUM_TICKERPLANT_SEGMENT_ID.BSECOM
    }

    /// <summary>
    /// Segment id of a quote's message header (m_nSegmentId), the same feed ids as ExchangeCode.
    /// </summary>
    public enum SegmentType
    {
        MCX = (int)ExchangeCode.MCX,
        NSE = (int)ExchangeCode.NSE,
        NCDEX = (int)ExchangeCode.NCDEX,
        NMCE = (int)ExchangeCode.NMCE,
        NCX = (int)ExchangeCode.NCX,
        NSECUR = (int)ExchangeCode.NSECUR,
        TULLETT = (int)ExchangeCode.TULLET,
        DCE = (int)ExchangeCode.DCE,
        BSEINX = (int)ExchangeCode.BSEINX,
        BSECUR = (int)ExchangeCode.BSECUR,
        NSECOM = (int)ExchangeCode.NSECOM,
        BSECOM = (int)ExchangeCode.BSECOM,
        // The main program's (046) names for the forex segments its subscriptions split keys by.
        SEGMENT_IND_CCIL = (int)ENUM_TICKERPLANT_SEGMENT_ID.CCIL,
        SEGMENT_IND_INTL = (int)ENUM_TICKERPLANT_SEGMENT_ID.INTLForex,
        SEGMENT_TP_CONTRIBUTORS = (int)ENUM_TICKERPLANT_SEGMENT_ID.DOMESTICFOREX,
        SEGMENT_TULLETT = (int)ENUM_TICKERPLANT_SEGMENT_ID.Tullett
    }

    /// <summary>
    /// Market segments whose quote rows are labelled differently (turnover not in crores; price tick
    /// not in rupees), by feed segment id where the feed has one: currency (FOREX 12), mutual funds 28,
    /// insurance 43, precious metals (INTL spot 13), money market 30, economic indicators 38, NCX 35.
    /// No file gives the bank exchange, bullion, bullion option, IISL bullion or online retail
    /// segments: they take 101 to 105, ids no feed segment uses.
    /// </summary>
    public enum eMarketSegment
    {
        SEGMENT_CURRENCY = (int)ENUM_TICKERPLANT_SEGMENT_ID.FOREX,
        SEGMENT_MF = (int)ENUM_TICKERPLANT_SEGMENT_ID.MUTUALFUND,
        SEGMENT_INSURANCE = (int)ENUM_TICKERPLANT_SEGMENT_ID.INSURANCE,
        SEGMENT_PRECIOUS_METAL = (int)ENUM_TICKERPLANT_SEGMENT_ID.INTLSPOT,
        SEGMENT_MONEY = (int)ENUM_TICKERPLANT_SEGMENT_ID.MONEYMARKET,
        SEGMENT_ECONOMIC_INDICATOR = (int)ENUM_TICKERPLANT_SEGMENT_ID.ECOIND,
        NCX = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSECurrency,
        SEGMENT_BANK_EXCHANGE = 101,
        SEGMENT_EX_BULLION = 102,
        SEGMENT_EX_BULLION_OPTION = 103,
        SEGMENT_EX_BULLION_IISL = 104,
        SEGMENT_ONLINE_RETAIL = 105
    }

    /// <summary>
    /// Forward market instrument of the domestic forex segment (ENUM_DOMESTICFOREX_INSTRUMENTTYPE.FORWARD).
    /// </summary>
    public enum eCurrencyMarketType
    {
        INTERBANK_FORWARD_MARKET = (int)ENUM_DOMESTICFOREX_INSTRUMENTTYPE.FORWARD
    }

    /// <summary>
    /// Message kind of a quote key (its second '|' field) for the money market and CMOTS keys. No file
    /// gives the numbers: 1 to 4 in the order the window tests them.
    /// </summary>
    public enum Indicatortype
    {
        MsgReferenceRate = 1,
        MsgCurrencyDesc = 2,
        MsgMonyMktDescNews = 3,
        MsgCommodityDesc = 4
    }

    /// <summary>
    /// Option instrument of a commodity segment (MCX's option category, 2).
    /// </summary>
    public enum ExpiryType
    {
        ExpiryOption = (int)ENUM_MCX_CATEGORY.OPTION
    }

    /// <summary>
    /// Futures instrument of a commodity segment (MCX's future category, 1).
    /// </summary>
    public enum ENUM_INSTRUMENT_FEED
    {
        FUTURE = (int)ENUM_MCX_CATEGORY.FUTURE
    }

    public partial class CFrmGetQuotes
    {
        public delegate void m_DelRequestScripDetails(string f_strKeyInfo, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo);
        public delegate void m_DelAdd(object f_objWindow, string f_strKey);

        // 046 hands the scrip's details of a key (FillSearchFields), links/unlinks the window and adds a key
        // to the workspace through these.
        public event m_DelRequestScripDetails OnRequestScripDetails;
        public event m_DelLinked EventLinkGetQuotes;
        public event m_DelUnlinked EventUnLinkGetQuotes;
        public event m_DelAdd EventAdd;

        // Size and place kept while the window is maximised or floated, put back afterwards.
        public Size CurrentSize { get; set; }
        public Point CurrentLocation { get; set; }
    }
}
