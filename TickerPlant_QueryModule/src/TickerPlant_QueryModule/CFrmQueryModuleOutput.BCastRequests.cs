/*
 * Keeps the broadcast feed requests in step with the subscribed scrip/indicator keys.
 * SendControlBCastRequest fires a request event, chosen by study type, for each key in
 * m_objKeyStratCondPosHash that has not been recorded yet. SendDeleteBCastRequest fires the
 * matching delete event for recorded keys that have left that table, or for all of them when
 * m_bSendDelBCastReqForAll is set. Both methods choose the event from the fourth '|'-separated
 * field of the key, and they share m_objReferenceHash (index code -> key) and
 * m_objKeyDeleteBCastHash (a copy of that map taken at the end of each control pass). A control
 * pass sends any pending deletes first, and any exception is logged to CErrorLog and ends that
 * pass.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_QueryModule
{
    public partial class CFrmQueryModuleOutput : frmUIBase
    {
        //Send Control Broadcast for the subscribed scrip/indicator combinations
        private void SendControlBCastRequest()
        {
            // The order of steps matters. The empty-subscription check runs before anything else.
            // Pending deletes go out before new requests so that m_objReferenceHash no longer
            // lists the removed keys. The copy into m_objKeyDeleteBCastHash is taken last, so the
            // next pass compares against what this pass recorded. Everything sits in one try
            // block, so an exception at any key stops the loop and also skips refreshing that
            // copy.
            try
            {
                // A null list is not treated as empty: only a non-null list with zero items stops
                // the method. In that case pending delete requests are not sent either.
                if (m_objSegmentInstKeyArrayList != null)
                {
                    if (m_objSegmentInstKeyArrayList.Count == 0)
                    {
                        //No scripts are subscribed
                        return;
                    }
                }

                // Deletes are attempted only when the copy from the last pass holds entries. When
                // it is null or empty, this step is skipped and the loop below starts at once.
                if (m_objKeyDeleteBCastHash != null)
                {
                    if (m_objKeyDeleteBCastHash.Count != 0)
                    {
                        // Runs before the send loop. It removes the index codes of dropped keys
                        // from m_objReferenceHash. When m_bSendDelBCastReqForAll is set, it
                        // removes every index code in the copy, so the ContainsValue check below
                        // then lets every still-subscribed key be requested again.
                        SendDeleteBCastRequest();
                    }
                }

                // If m_objKeyStratCondPosHash is null, no requests are sent, but the copy below is
                // still rebuilt from m_objReferenceHash.
                if (m_objKeyStratCondPosHash != null)
                {
                    string strTemp;
                    string[] strSegmentInstrumentKey;

                    // Hashtable enumeration order does not follow insertion order. The order in
                    // which requests fire, and which key is seen first for a shared index code,
                    // should therefore not be relied on.
                    foreach (DictionaryEntry objEntry in m_objKeyStratCondPosHash)
                    {
                        //Only send the Control Broadcast for scrip/indicator combination
                        if (m_objReferenceHash != null)
                        {
                            // m_objReferenceHash maps index code -> key, so a key that appears
                            // there as a value had its control request sent on an earlier pass and
                            // is skipped. ContainsValue scans every entry, so each key costs time
                            // in proportion to the number of recorded index codes.
                            if (m_objReferenceHash.ContainsValue(objEntry.Key))
                            {
                                continue;
                            }
                        }

                        // The unsplit key string is what every request event receives. Only its
                        // fourth field is read here to pick the event.
                        strTemp = Convert.ToString(objEntry.Key);
                        strSegmentInstrumentKey = strTemp.Split('|');

                        // Field index 3 must parse as an Int16 study type. For a key such as
                        // "A|B|C|7", the switch compares 7 with the enum values below. A key with
                        // fewer than four fields, a non-numeric field or a value outside Int16
                        // range throws, which lands in the catch and ends the whole pass.
                        switch (Convert.ToInt16(strSegmentInstrumentKey[3]))
                        {
                            // Simple, exponential and weighted moving averages share one event.
                            // The full key, type field included, is passed on unchanged.
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.SIMPLE_MOVING_AVG):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.EXPONENTIAL_MOVING_AVG):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.WEIGHTED_MOVING_AVG):
                                // Every case has the same shape: the event fires only if a handler
                                // is attached. With no handler nothing is sent, yet the key can
                                // still be recorded below if an index code comes back, and later
                                // passes will then skip it.
                                if (m_eventSendBCastRequestMovAvg != null)
                                {
                                    m_eventSendBCastRequestMovAvg(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.DEMA):
                                if (m_eventSendBCastRequestDEMA != null)
                                {
                                    m_eventSendBCastRequestDEMA(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.TEMA):
                                if (m_eventSendBCastRequestTEMA != null)
                                {
                                    m_eventSendBCastRequestTEMA(strTemp);
                                }
                                break;
                            // These three types also go to the moving-average event, the same one
                            // as the first group. They are listed as a separate case group but are
                            // handled identically.
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.VARIABLY_MOVING_AVG):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.TIME_SERIES_MOVING_AVG):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.SHIFTED_MOVING_AVG):
                                if (m_eventSendBCastRequestMovAvg != null)
                                {
                                    m_eventSendBCastRequestMovAvg(strTemp);
                                }
                                break;
                            // All five Ichimoku components route to one event, so each subscribed
                            // component key fires its own call to that same event.
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.TENKAN_SEN):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.KIJUN_SEN):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.CHIKOU_SPAN):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.KUMO):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.KUMO_COLOR):
                                if (m_eventSendBCastRequestIchimoku != null)
                                {
                                    m_eventSendBCastRequestIchimoku(strTemp);
                                }
                                break;
                            // Volume and OI have events of their own in both this switch and the
                            // delete switch.
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.VOLUME):
                                if (m_eventSendBCastRequestQMVolume != null)
                                {
                                    m_eventSendBCastRequestQMVolume(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.OI):
                                if (m_eventSendBCastRequestQMOI != null)
                                {
                                    m_eventSendBCastRequestQMOI(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.MACD):
                                if (m_eventSendBCastRequestMACD != null)
                                {
                                    m_eventSendBCastRequestMACD(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.BOLLINGER):
                                if (m_eventSendBCastRequestBollinger != null)
                                {
                                    m_eventSendBCastRequestBollinger(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.DONCHIAN):
                                if (m_eventSendBCastRequestDonchian != null)
                                {
                                    m_eventSendBCastRequestDonchian(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.SUPER_TREND):
                                if (m_eventSendBCastRequestSuperTrend != null)
                                {
                                    m_eventSendBCastRequestSuperTrend(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.PARABOLIC_SAR):
                                if (m_eventSendBCastRequestParabolicSAR != null)
                                {
                                    m_eventSendBCastRequestParabolicSAR(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.RSI):
                                if (m_eventSendBCastRequestRSI != null)
                                {
                                    m_eventSendBCastRequestRSI(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.CHANDE_MOMENTUM_OSCILLATOR):
                                if (m_eventSendBCastRequestCMO != null)
                                {
                                    m_eventSendBCastRequestCMO(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.ATR):
                                if (m_eventSendBCastRequestATR != null)
                                {
                                    m_eventSendBCastRequestATR(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.ROC):
                                if (m_eventSendBCastRequestROC != null)
                                {
                                    m_eventSendBCastRequestROC(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.CCI):
                                if (m_eventSendBCastRequestCCI != null)
                                {
                                    m_eventSendBCastRequestCCI(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.TRIX):
                                if (m_eventSendBCastRequestTRIX != null)
                                {
                                    m_eventSendBCastRequestTRIX(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.STOCHASTIC):
                                if (m_eventSendBCastRequestStochastic != null)
                                {
                                    m_eventSendBCastRequestStochastic(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.KELTNER):
                                if (m_eventSendBCastRequestKeltner != null)
                                {
                                    m_eventSendBCastRequestKeltner(strTemp);
                                }
                                break;
                            // PRICE_QUERY is dispatched like any indicator, so a price query key
                            // also takes part in the reference and delete bookkeeping.
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.PRICE_QUERY):
                                if (m_eventSendBCastRequestPriceQuery != null)
                                {
                                    m_eventSendBCastRequestPriceQuery(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.ADX):
                                if (m_eventSendBCastRequestADX != null)
                                {
                                    m_eventSendBCastRequestADX(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.WILLIAMS):
                                if (m_eventSendBCastRequestWilliams != null)
                                {
                                    m_eventSendBCastRequestWilliams(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.PIVOT_POINT):
                                if (m_eventSendBCastRequestPivotPoint != null)
                                {
                                    m_eventSendBCastRequestPivotPoint(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.SWING):
                                if (m_eventSendBCastRequestSwing != null)
                                {
                                    m_eventSendBCastRequestSwing(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.POWER_TRADE):
                                if (m_eventSendBCastRequestPowerTrade != null)
                                {
                                    m_eventSendBCastRequestPowerTrade(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.PVT):
                                if (m_eventSendBCastRequestPVT != null)
                                {
                                    m_eventSendBCastRequestPVT(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.OPM):
                                if (m_eventSendBCastRequestOPM != null)
                                {
                                    m_eventSendBCastRequestOPM(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.POWER_BLASTER):
                                if (m_eventSendBCastRequestPowerBlaster != null)
                                {
                                    m_eventSendBCastRequestPowerBlaster(strTemp);
                                }
                                break;
                            // A study type that matches none of these cases leaves the switch with
                            // no event fired. The index-code lookup below still runs for it.
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.AROON):
                                if (m_eventSendBCastRequestAROON != null)
                                {
                                    m_eventSendBCastRequestAROON(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.CHAIKIN_MONEY_FLOW):
                                if (m_eventSendBCastRequestCMF != null)
                                {
                                    m_eventSendBCastRequestCMF(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.HISTORICAL_VOLATILITY):
                                if (m_eventSendBCastRequestHV != null)
                                {
                                    m_eventSendBCastRequestHV(strTemp);
                                }
                                break;
                        }
                        // m_nIndexCode is a field. It is only assigned when m_eventGetQMIndexCode is set, so the
                        // check below reads whatever value it holds at that point.
                        if (m_eventGetQMIndexCode != null)
                        {
                            // The callback maps the full key to an index code. That code becomes
                            // the key in m_objReferenceHash, which is how a later
                            // SendDeleteBCastRequest finds and removes this entry.
                            m_nIndexCode = m_eventGetQMIndexCode(strTemp);
                        }
                        // Only positive codes are recorded. With zero or a negative code, this
                        // method does not mark the key as sent, so the ContainsValue check above
                        // will not skip it on the next pass.
                        if (m_nIndexCode > 0)
                        {
                            //If the this is the first control broadcast request for the index then save it in the 
                            // reference hash
                            if (m_objReferenceHash != null)
                            {
                                // The first key seen for an index code keeps it. If another key
                                // already owns that code, this key is not added, and because it is
                                // then absent from the values, a later pass will not skip it.
                                if (m_objReferenceHash.ContainsKey(m_nIndexCode) == false)
                                {
                                    // The original key object is stored as the value. The delete
                                    // pass later splits this same value and passes it to the
                                    // delete events.
                                    m_objReferenceHash.Add(m_nIndexCode, objEntry.Key);
                                }
                            }
                        }
                    }
                }
                // The copy is rebuilt on every pass that reaches this point, even when no key was
                // iterated. With no reference map it is a new empty table, so the next delete pass
                // has nothing to remove.
                m_objKeyDeleteBCastHash = new Hashtable();
                if (m_objReferenceHash != null)
                {
                    // Clone gives a separate table, so the delete pass can remove index codes from
                    // m_objReferenceHash while it enumerates this copy. Enumerating a Hashtable
                    // while removing from it would throw. Clearing the copy later also leaves the
                    // reference map untouched.
                    m_objKeyDeleteBCastHash = (Hashtable)m_objReferenceHash.Clone();
                }
            }
            catch (Exception Ex)
            {
                // Logged at DETAIL level with only the exception message. The key being processed
                // when the failure happened is not included.
                CErrorLog.WriteLog(m_strFormName, "SendControlBCastRequest()", Ex.Message, (Int16)CErrorLog.LogLevels.DETAIL);
            }
        }

        //Send Delete Broadcast for the scrip/indicator combinations no longer subscribed
        private void SendDeleteBCastRequest()
        {
            // Declared outside the try so the catch can report a study type. It holds the label of
            // the most recent delete event fired in this pass, which may belong to an earlier key
            // than the one that failed, and it stays empty if no event fired.
            string strInfoFeedStudyType = "";

            try
            {
                // m_objKeyDeleteBCastHash is the copy left by the last control pass (index code ->
                // key). When it is null, nothing is deleted, but the reset of the for-all flag
                // below still runs.
                if (m_objKeyDeleteBCastHash != null)
                {
                    string strTemp;
                    string[] strSegmentInstrumentKey;

                    // Enumerates the copy rather than m_objReferenceHash, because this loop
                    // removes entries from m_objReferenceHash.
                    foreach (DictionaryEntry objEntry in m_objKeyDeleteBCastHash)
                    {
                        // In the normal mode, a key still present in m_objKeyStratCondPosHash is
                        // kept, and only keys that have left that table get a delete request. With
                        // m_bSendDelBCastReqForAll set, every key in the copy is deleted, whether
                        // still subscribed or not.
                        if (m_bSendDelBCastReqForAll == false)
                        {
                            //Only send the Delete Broadcast for scrip/indicator combination
                            if (m_objKeyStratCondPosHash.ContainsKey(objEntry.Value) == true)
                            {
                                continue;
                            }
                        }
                        // The stored value is the full key. Its fourth field selects the delete
                        // event the same way the control pass selected the request event, and a
                        // malformed key throws here, leaving later entries unprocessed.
                        strTemp = Convert.ToString(objEntry.Value);
                        strSegmentInstrumentKey = strTemp.Split('|');
                        // The reference entry is dropped before any event fires. This happens
                        // whether or not a handler is attached and whether or not the type matches
                        // a case, so the next control pass treats the key as not yet requested.
                        if (m_objReferenceHash.ContainsKey(objEntry.Key))
                        {
                            m_objReferenceHash.Remove(objEntry.Key);
                        }
                        switch (Convert.ToInt16(strSegmentInstrumentKey[3]))
                        {
                            // The delete cases mirror the request cases. Each type group goes to
                            // its own delete event, and firing is skipped when no handler is
                            // attached.
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.SIMPLE_MOVING_AVG):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.EXPONENTIAL_MOVING_AVG):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.WEIGHTED_MOVING_AVG):
                                if (m_eventDeleteBCastRequestMovAvg != null)
                                {
                                    // The label records the group, not the exact type: all six
                                    // moving-average types are logged as SIMPLE_MOVING_AVG.
                                    // Convert.ToString on an enum value gives its member name.
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.SIMPLE_MOVING_AVG);
                                    m_eventDeleteBCastRequestMovAvg(strTemp);
                                }
                                break;
                            // These three types share the moving-average delete event and the same
                            // SIMPLE_MOVING_AVG log label as the group above.
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.VARIABLY_MOVING_AVG):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.TIME_SERIES_MOVING_AVG):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.SHIFTED_MOVING_AVG):
                                if (m_eventDeleteBCastRequestMovAvg != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.SIMPLE_MOVING_AVG);
                                    m_eventDeleteBCastRequestMovAvg(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.DEMA):
                                if (m_eventDeleteBCastRequestDEMA != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.DEMA);
                                    m_eventDeleteBCastRequestDEMA(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.TEMA):
                                if (m_eventDeleteBCastRequestTEMA != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.TEMA);
                                    m_eventDeleteBCastRequestTEMA(strTemp);
                                }
                                break;
                            // Volume and OI each get their own delete event and are logged under
                            // their own member names.
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.VOLUME):
                                if (m_eventDeleteBCastRequestQMVolume != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.VOLUME);
                                    m_eventDeleteBCastRequestQMVolume(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.OI):
                                if (m_eventDeleteBCastRequestQMOI != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.OI);
                                    m_eventDeleteBCastRequestQMOI(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.MACD):
                                if (m_eventDeleteBCastRequestMACD != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.MACD);
                                    m_eventDeleteBCastRequestMACD(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.BOLLINGER):
                                if (m_eventDeleteBCastRequestBollinger != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.BOLLINGER);
                                    m_eventDeleteBCastRequestBollinger(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.DONCHIAN):
                                if (m_eventDeleteBCastRequestDonchian != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.DONCHIAN);
                                    m_eventDeleteBCastRequestDonchian(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.SUPER_TREND):
                                if (m_eventDeleteBCastRequestSuperTrend != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.SUPER_TREND);
                                    m_eventDeleteBCastRequestSuperTrend(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.PARABOLIC_SAR):
                                if (m_eventDeleteBCastRequestParabolicSAR != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.PARABOLIC_SAR);
                                    m_eventDeleteBCastRequestParabolicSAR(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.RSI):
                                if (m_eventDeleteBCastRequestRSI != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.RSI);
                                    m_eventDeleteBCastRequestRSI(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.CHANDE_MOMENTUM_OSCILLATOR):
                                if (m_eventDeleteBCastRequestCMO != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.CHANDE_MOMENTUM_OSCILLATOR);
                                    m_eventDeleteBCastRequestCMO(strTemp);
                                }
                                break;
                            // AROON sits earlier here than in the control switch. Case order in a
                            // switch does not change which branch a value takes.
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.AROON):
                                if (m_eventDeleteBCastRequestAROON != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.AROON);
                                    m_eventDeleteBCastRequestAROON(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.ATR):
                                if (m_eventDeleteBCastRequestATR != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.ATR);
                                    m_eventDeleteBCastRequestATR(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.ROC):
                                if (m_eventDeleteBCastRequestROC != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.ROC);
                                    m_eventDeleteBCastRequestROC(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.CCI):
                                if (m_eventDeleteBCastRequestCCI != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.CCI);
                                    m_eventDeleteBCastRequestCCI(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.TRIX):
                                if (m_eventDeleteBCastRequestTRIX != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.TRIX);
                                    m_eventDeleteBCastRequestTRIX(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.STOCHASTIC):
                                if (m_eventDeleteBCastRequestStochastic != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.STOCHASTIC);
                                    m_eventDeleteBCastRequestStochastic(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.KELTNER):
                                if (m_eventDeleteBCastRequestKeltner != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.KELTNER);
                                    m_eventDeleteBCastRequestKeltner(strTemp);
                                }
                                break;
                            // A price query key is removed through its own delete event, just as
                            // it was requested through its own request event.
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.PRICE_QUERY):
                                if (m_eventDeleteBCastRequestPriceQuery != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.PRICE_QUERY);
                                    m_eventDeleteBCastRequestPriceQuery(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.ADX):
                                if (m_eventDeleteBCastRequestADX != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.ADX);
                                    m_eventDeleteBCastRequestADX(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.WILLIAMS):
                                if (m_eventDeleteBCastRequestWilliams != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.WILLIAMS);
                                    m_eventDeleteBCastRequestWilliams(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.PIVOT_POINT):
                                if (m_eventDeleteBCastRequestPivotPoint != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.PIVOT_POINT);
                                    m_eventDeleteBCastRequestPivotPoint(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.SWING):
                                if (m_eventDeleteBCastRequestSwing != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.SWING);
                                    m_eventDeleteBCastRequestSwing(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.POWER_TRADE):
                                if (m_eventDeleteBCastRequestPowerTrade != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.POWER_TRADE);
                                    m_eventDeleteBCastRequestPowerTrade(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.PVT):
                                if (m_eventDeleteBCastRequestPVT != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.PVT);
                                    m_eventDeleteBCastRequestPVT(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.OPM):
                                if (m_eventDeleteBCastRequestOPM != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.OPM);
                                    m_eventDeleteBCastRequestOPM(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.POWER_BLASTER):
                                if (m_eventDeleteBCastRequestPowerBlaster != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.POWER_BLASTER);
                                    m_eventDeleteBCastRequestPowerBlaster(strTemp);
                                }
                                break;
                            // All five Ichimoku components share one delete event, so each
                            // component key still in the copy fires its own call.
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.TENKAN_SEN):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.KIJUN_SEN):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.CHIKOU_SPAN):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.KUMO):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.KUMO_COLOR):
                                if (m_eventDeleteBCastRequestIchimoku != null)
                                {
                                    // Every Ichimoku component is logged under the TENKAN_SEN
                                    // label, whichever of the five it was.
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.TENKAN_SEN);
                                    m_eventDeleteBCastRequestIchimoku(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.CHAIKIN_MONEY_FLOW):
                                if (m_eventDeleteBCastRequestCMF != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.CHAIKIN_MONEY_FLOW);
                                    m_eventDeleteBCastRequestCMF(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.HISTORICAL_VOLATILITY):
                                if (m_eventDeleteBCastRequestHV != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.HISTORICAL_VOLATILITY);
                                    m_eventDeleteBCastRequestHV(strTemp);
                                }
                                break;
                        }
                    }
                }
                // The for-all mode lasts for one pass. After a full delete pass the flag is
                // cleared, so the next pass goes back to deleting only dropped keys. If an
                // exception ends the loop first, this reset is skipped and the flag stays set.
                if (m_bSendDelBCastReqForAll == true)
                {
                    m_bSendDelBCastReqForAll = false;
                    // Clearing the copy means a repeated delete call before the next control pass
                    // finds nothing to send. In the normal mode the copy is left as it is, and a
                    // following SendControlBCastRequest replaces it with a fresh clone either way.
                    if (m_objKeyDeleteBCastHash != null) m_objKeyDeleteBCastHash.Clear();
                }
            }
            catch (Exception Ex)
            {
                // The study-type label is appended to the method name, so the log shows which
                // delete event group fired last before the failure.
                CErrorLog.WriteLog(m_strFormName, "SendDeleteBCastRequest()  " + strInfoFeedStudyType, Ex.Message, (Int16)CErrorLog.LogLevels.DETAIL);
            }
        }
    }
}
