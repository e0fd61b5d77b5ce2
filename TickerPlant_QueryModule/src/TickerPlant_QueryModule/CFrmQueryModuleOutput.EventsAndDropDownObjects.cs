/*
 * Declares the public events through which this form hands indicator broadcast start and delete
 * requests, a portfolio profile request, an index code lookup and dropdown list lookups to any
 * code that subscribes to them. Each is a field-like event, so it holds a multicast delegate list
 * that stays null until a handler is attached. Code that raises one must check for null or use the
 * null-conditional operator, or the call throws NullReferenceException. Handlers run in the order
 * they were added, and an exception thrown by one stops the handlers after it.
 */
using System.Runtime.Remoting;
using System.Security.Policy;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_BSE;
using TickerPlant_NSE;
using FennoRel;

namespace TickerPlant_QueryModule
{
    public partial class CFrmQueryModuleOutput : TickerPlant_UI.frmUIBase
    {
        #region EVENT_PUBLISHING
        /// <summary>
        /// Every indicator here has a pair of events, one to send a broadcast request and one to
        /// delete it. Handlers for both should be attached together so that every request sent
        /// through one can be withdrawn through the other.
        /// </summary>
        public event SendControlBCastRequestBollinger m_eventSendBCastRequestBollinger;
        public event DeleteControlBCastRequestBollinger m_eventDeleteBCastRequestBollinger;
        public event SendControlBCastRequestDonchian m_eventSendBCastRequestDonchian;
        public event DeleteControlBCastRequestDonchian m_eventDeleteBCastRequestDonchian;
        public event SendControlBCastRequestCMF m_eventSendBCastRequestCMF;
        public event DeleteControlBCastRequestCMF m_eventDeleteBCastRequestCMF;

        /// <summary>
        /// This group and the one above use delete delegates named DeleteControl, while from DEMA
        /// onward they are named SendDelete. These are distinct delegate types, so each handler
        /// must match its own event's signature.
        /// </summary>
        public event SendControlBCastRequestHV m_eventSendBCastRequestHV;
        public event DeleteControlBCastRequestHV m_eventDeleteBCastRequestHV;
        public event SendControlBCastRequestPowerTrade m_eventSendBCastRequestPowerTrade;
        public event DeleteControlBCastRequestPowerTrade m_eventDeleteBCastRequestPowerTrade;
        public event SendControlBCastRequestMACD m_eventSendBCastRequestMACD;
        public event DeleteControlBCastRequestMACD m_eventDeleteBCastRequestMACD;
        public event SendControlBCastRequestQMVolume m_eventSendBCastRequestQMVolume;
        public event DeleteControlBCastRequestQMVolume m_eventDeleteBCastRequestQMVolume;

        public event SendControlBCastRequestQMOI m_eventSendBCastRequestQMOI;
        public event DeleteControlBCastRequestQMOI m_eventDeleteBCastRequestQMOI;
        /// <summary>
        /// This is a single lookup event rather than a send and delete pair. If its delegate
        /// returns a value, a caller invoking it with several handlers attached gets only the last
        /// handler's return value.
        /// </summary>
        public event GetQMIndexCode m_eventGetQMIndexCode;

        /// <summary>
        /// The moving average send event is declared apart from its delete event further down.
        /// Declaration order has no effect on how either event behaves.
        /// </summary>
        public event SendControlBCastRequestMovAvg m_eventSendBCastRequestMovAvg;
        public event SendControlBCastRequestDEMA m_eventSendBCastRequestDEMA;
        public event SendDeleteBCastRequestDEMA m_eventDeleteBCastRequestDEMA;
        public event SendControlBCastRequestTEMA m_eventSendBCastRequestTEMA;
        public event SendDeleteBCastRequestTEMA m_eventDeleteBCastRequestTEMA;
        public event SendControlBCastRequestIchimoku m_eventSendBCastRequestIchimoku;
        public event SendDeleteBCastRequestMovAvg m_eventDeleteBCastRequestMovAvg;
        public event SendDeleteBCastRequestIchimoku m_eventDeleteBCastRequestIchimoku;
        public event SendControlBCastRequestSuperTrend m_eventSendBCastRequestSuperTrend;
        public event SendDeleteBCastRequestSuperTrend m_eventDeleteBCastRequestSuperTrend;
        public event SendControlBCastRequestParabolicSAR m_eventSendBCastRequestParabolicSAR;
        public event SendDeleteBCastRequestParabolicSAR m_eventDeleteBCastRequestParabolicSAR;
        public event SendControlBCastRequestRSI m_eventSendBCastRequestRSI;
        public event SendControlBCastRequestCMO m_eventSendBCastRequestCMO;
        public event SendDeleteBCastRequestRSI m_eventDeleteBCastRequestRSI;
        public event SendDeleteBCastRequestCMO m_eventDeleteBCastRequestCMO;
        public event SendControlBCastRequestATR m_eventSendBCastRequestATR;
        public event SendDeleteBCastRequestATR m_eventDeleteBCastRequestATR;
        public event SendControlBCastRequestROC m_eventSendBCastRequestROC;
        public event SendDeleteBCastRequestROC m_eventDeleteBCastRequestROC;
        public event SendControlBCastRequestCCI m_eventSendBCastRequestCCI;
        public event SendDeleteBCastRequestCCI m_eventDeleteBCastRequestCCI;
        public event SendControlBCastRequestTRIX m_eventSendBCastRequestTRIX;
        public event SendDeleteBCastRequestTRIX m_eventDeleteBCastRequestTRIX;
        public event SendControlBCastRequestStochastic m_eventSendBCastRequestStochastic;
        public event SendDeleteBCastRequestStochastic m_eventDeleteBCastRequestStochastic;
        public event SendControlBCastRequestKeltner m_eventSendBCastRequestKeltner;
        public event SendDeleteBCastRequestKeltner m_eventDeleteBCastRequestKeltner;
        public event SendControlBCastRequestPriceQuery m_eventSendBCastRequestPriceQuery;
        public event SendDeleteBCastRequestPriceQuery m_eventDeleteBCastRequestPriceQuery;
        public event SendControlBCastRequestADX m_eventSendBCastRequestADX;
        public event SendDeleteBCastRequestADX m_eventDeleteBCastRequestADX;
        public event SendControlBCastRequestWilliams m_eventSendBCastRequestWilliams;
        public event SendDeleteBCastRequestWilliams m_eventDeleteBCastRequestWilliams;
        public event SendControlBCastRequestPivotPoint m_eventSendBCastRequestPivotPoint;
        public event SendDeleteBCastRequestPivotPoint m_eventDeleteBCastRequestPivotPoint;
        public event SendControlBCastRequestSwing m_eventSendBCastRequestSwing;
        public event SendDeleteBCastRequestSwing m_eventDeleteBCastRequestSwing;
        public event SendControlBCastRequestPVT m_eventSendBCastRequestPVT;
        public event SendDeleteBCastRequestPVT m_eventDeleteBCastRequestPVT;
        public event SendControlBCastRequestOPM m_eventSendBCastRequestOPM;
        public event SendDeleteBCastRequestOPM m_eventDeleteBCastRequestOPM;
        public event SendControlBCastRequestPowerBlaster m_eventSendBCastRequestPowerBlaster;
        public event SendDeleteBCastRequestPowerBlaster m_eventDeleteBCastRequestPowerBlaster;
        public event SendControlBCastRequestAROON m_eventSendBCastRequestAROON;
        public event SendDeleteBCastRequestAROON m_eventDeleteBCastRequestAROON;
        /// <summary>
        /// The name is kept as spelled, and this event has no delete counterpart. Attaching the
        /// same handler twice makes it run twice for every raise, and each use of -= removes only
        /// one copy.
        /// </summary>
        public event ApplyPorfolioProfile m_eventApplyPorfolioProfile;

        #region INDEX_QUERY_DROPDOWN_OBJECTS
        /// <summary>
        /// Each event supplies one dropdown list source, and its delegate type carries the m_obj
        /// prefix exactly as named. If no handler is attached, the event is null, so the matching
        /// dropdown lookup has no source to fill it.
        /// </summary>
        public event m_objGetGarnoTecNames m_eventGetGarnoTecNames;
        public event m_objGetBSEEQSymbols m_eventGetBSEEQSymbols;
        public event m_objGetNSEIndexNames m_eventGetNSEIndexNames;
        public event m_objGetNSEEQSymbols m_eventGetNSEEQSymbols;
        public event m_objGetNSEFAOSymbols m_eventGetNSEFAOSymbols;
        #endregion
        #endregion
    }
}
