using System;

namespace TickerPlant_UI
{
    /// <summary>
    /// Segments the F&amp;O event tracker offers, by feed segment id (ENUM_TICKERPLANT_SEGMENT_ID): NSE futures and
    /// options (4, with its derivatives instrument 2), MCX 2, MCX-SX 34, NCDEX 9. No file gives NSEFO, asked for
    /// with instrument 1 after NSE's F&amp;O: NSE currency (35, its futures and options instrument 1).
    /// </summary>
    public enum EXCHANGE_SEGMENT_ID
    {
        FAO = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE,
        NSEFO = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSECurrency,
        MCX_FO = (int)ENUM_TICKERPLANT_SEGMENT_ID.MCX,
        MCXSX = (int)ENUM_TICKERPLANT_SEGMENT_ID.MCXSX,
        NCDEX = (int)ENUM_TICKERPLANT_SEGMENT_ID.NCDEX
    }

    /// <summary>
    /// The expiry filter codes the tracker keeps in m_ArrReqFilterList (as CFrmEventTrackerFAO.RequestDataAndGridMenus.cs adds them:
    /// NEAR 0, NEXT 1, FAR 2, FUTURE 3, OPTION 4): the current, near and next month expiries are the near, next
    /// and far filters, the complete series the futures filter, and the options index (NSE's and MCX-SX's) the
    /// options filter. INT_DELAY_PERIOD is the instrument whose delay NSE's messages wait on (its derivatives, 2).
    /// </summary>
    public enum ENSECMEXPIRIES
    {
        ENSECM_CURRENTDAYSEXPIRY = 0,
        ENSECM_NEARMONTHEXPIRY = 1,
        ENSECM_NEXTMONTHEXPIRY = 2,
        ENSECM_COMPLETEEXPIRYSERIES = 3,
        ENSECM_FAONSECMSYMBOLINDEX = 4,
        MCX_SX_WEBOMNCREGEXPIRIES = 4,
        INT_DELAY_PERIOD = (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES
    }
}
