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
            // Any exception in either pass is only logged, so a malformed key stops the rest of
            // that pass instead of reaching the caller.
            try
            {
                // Only an empty list returns early. A null list does not stop the pass and is
                // treated like a list that has entries.
                if (m_objSegmentInstKeyArrayList != null)
                {
                    if (m_objSegmentInstKeyArrayList.Count == 0)
                    {
                        //No scripts are subscribed
                        return;
                    }
                }

                // Cancellations go out before new requests. The delete pass removes stale index
                // codes from m_objReferenceHash first, so the add loop below sees only the indexes
                // that are still live.
                if (m_objKeyDeleteBCastHash != null)
                {
                    if (m_objKeyDeleteBCastHash.Count != 0)
                    {
                        // The delete pass reads the snapshot taken at the end of the previous
                        // call, not the current subscriptions.
                        SendDeleteBCastRequest();
                    }
                }

                // Each key in m_objKeyStratCondPosHash is a '|'-separated scrip/indicator string,
                // and its fourth field holds the study type.
                if (m_objKeyStratCondPosHash != null)
                {
                    string strTemp;
                    string[] strSegmentInstrumentKey;

                    // The keys of this table are the subscription strings. Only the keys are used
                    // here, not the values.
                    foreach (DictionaryEntry objEntry in m_objKeyStratCondPosHash)
                    {
                        //Only send the Control Broadcast for scrip/indicator combination
                        if (m_objReferenceHash != null)
                        {
                            // A key already stored as the value of some index code already has an
                            // active request, so sending it again would duplicate the
                            // subscription.
                            if (m_objReferenceHash.ContainsValue(objEntry.Key))
                            {
                                // The index code for a skipped key also stays as it is in
                                // m_objReferenceHash.
                                continue;
                            }
                        }

                        // The key is sent to the handlers as the full string, not as the split
                        // parts.
                        strTemp = Convert.ToString(objEntry.Key);
                        // At least four fields are needed. With fewer, reading index 3 throws, and
                        // the catch ends the whole loop.
                        strSegmentInstrumentKey = strTemp.Split('|');

                        // Convert.ToInt16 throws on a non-numeric field and on values outside the
                        // Int16 range. A study type with no matching case sends nothing, but index
                        // registration below still runs.
                        switch (Convert.ToInt16(strSegmentInstrumentKey[3]))
                        {
                            // Several moving-average types share one handler, so the key string
                            // has to carry the exact type.
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.SIMPLE_MOVING_AVG):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.EXPONENTIAL_MOVING_AVG):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.WEIGHTED_MOVING_AVG):
                                if (bk != null)
                                {
                                    bk(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.DEMA):
                                if (bl != null)
                                {
                                    bl(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.TEMA):
                                if (bn != null)
                                {
                                    bn(strTemp);
                                }
                                break;
                            // These variants use the same handler as the simple, exponential and
                            // weighted averages above.
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.VARIABLY_MOVING_AVG):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.TIME_SERIES_MOVING_AVG):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.SHIFTED_MOVING_AVG):
                                if (bk != null)
                                {
                                    bk(strTemp);
                                }
                                break;
                            // All the Ichimoku components use a single handler.
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.TENKAN_SEN):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.KIJUN_SEN):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.CHIKOU_SPAN):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.KUMO):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.KUMO_COLOR):
                                if (bp != null)
                                {
                                    bp(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.VOLUME):
                                if (bf != null)
                                {
                                    bf(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.OI):
                                if (bh != null)
                                {
                                    bh(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.MACD):
                                if (bd != null)
                                {
                                    bd(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.BOLLINGER):
                                if (at != null)
                                {
                                    at(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.DONCHIAN):
                                if (av != null)
                                {
                                    av(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.SUPER_TREND):
                                if (bs != null)
                                {
                                    bs(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.PARABOLIC_SAR):
                                if (bu != null)
                                {
                                    bu(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.RSI):
                                if (bw != null)
                                {
                                    bw(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.CHANDE_MOMENTUM_OSCILLATOR):
                                if (bx != null)
                                {
                                    bx(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.ATR):
                                if (cb != null)
                                {
                                    cb(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.ROC):
                                if (cd != null)
                                {
                                    cd(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.CCI):
                                if (cf != null)
                                {
                                    cf(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.TRIX):
                                if (ch != null)
                                {
                                    ch(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.STOCHASTIC):
                                if (cj != null)
                                {
                                    cj(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.KELTNER):
                                if (cl != null)
                                {
                                    cl(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.PRICE_QUERY):
                                if (cn != null)
                                {
                                    cn(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.ADX):
                                if (cp != null)
                                {
                                    cp(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.WILLIAMS):
                                if (cr != null)
                                {
                                    cr(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.PIVOT_POINT):
                                if (ct != null)
                                {
                                    ct(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.SWING):
                                if (cv != null)
                                {
                                    cv(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.POWER_TRADE):
                                if (bb != null)
                                {
                                    bb(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.PVT):
                                if (cx != null)
                                {
                                    cx(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.OPM):
                                if (cz != null)
                                {
                                    cz(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.POWER_BLASTER):
                                if (db != null)
                                {
                                    db(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.AROON):
                                if (dd != null)
                                {
                                    dd(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.CHAIKIN_MONEY_FLOW):
                                if (ax != null)
                                {
                                    ax(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.HISTORICAL_VOLATILITY):
                                if (az != null)
                                {
                                    az(strTemp);
                                }
                                break;
                        }
                        // m_nIndexCode is a field. It is only assigned when bj is set, so the
                        // check below reads whatever value it holds at that point.
                        if (bj != null)
                        {
                            m_nIndexCode = bj(strTemp);
                        }
                        // Only a positive index code is recorded. Zero or a negative value leaves
                        // the reference table unchanged.
                        if (m_nIndexCode > 0)
                        {
                            //If the this is the first control broadcast request for the index then save it in the 
                            // reference hash
                            if (m_objReferenceHash != null)
                            {
                                // The first key to claim an index code owns it. Later keys that
                                // map to the same index are not recorded, so the delete pass
                                // cancels that index through the owning key only.
                                if (m_objReferenceHash.ContainsKey(m_nIndexCode) == false)
                                {
                                    // The table maps index code to subscription key. The delete
                                    // pass iterates it with Key as the index and Value as the key
                                    // string.
                                    m_objReferenceHash.Add(m_nIndexCode, objEntry.Key);
                                }
                            }
                        }
                    }
                }
                // The table is rebuilt on every call. When m_objReferenceHash is null, the next
                // delete pass gets an empty table and cancels nothing.
                m_objKeyDeleteBCastHash = new Hashtable();
                if (m_objReferenceHash != null)
                {
                    // A shallow clone keeps later Remove calls on m_objReferenceHash from changing
                    // the snapshot that the next delete pass iterates.
                    m_objKeyDeleteBCastHash = (Hashtable)m_objReferenceHash.Clone();
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SendControlBCastRequest()", Ex.Message, (Int16)CErrorLog.LogLevels.DETAIL);
            }
        }

        //Send Delete Broadcast for the scrip/indicator combinations no longer subscribed
        private void SendDeleteBCastRequest()
        {
            // This holds the study name for the error log only. It stays empty when no handler had
            // been reached before the failure.
            string strInfoFeedStudyType = "";

            try
            {
                // The entries here are index code to subscription key, copied from
                // m_objReferenceHash at the end of the last control pass.
                if (m_objKeyDeleteBCastHash != null)
                {
                    string strTemp;
                    string[] strSegmentInstrumentKey;

                    foreach (DictionaryEntry objEntry in m_objKeyDeleteBCastHash)
                    {
                        // In normal mode only combinations that dropped out of
                        // m_objKeyStratCondPosHash are cancelled. When the for-all flag is set,
                        // every recorded index is cancelled.
                        if (m_bSendDelBCastReqForAll == false)
                        {
                            //Only send the Delete Broadcast for scrip/indicator combination
                            if (m_objKeyStratCondPosHash.ContainsKey(objEntry.Value) == true)
                            {
                                // A skipped entry keeps its index code in m_objReferenceHash, so
                                // the control pass will not request it again.
                                continue;
                            }
                        }
                        // The key string comes from Value here, unlike the control pass, which
                        // reads Key.
                        strTemp = Convert.ToString(objEntry.Value);
                        strSegmentInstrumentKey = strTemp.Split('|');
                        // The index is released before the cancellation is sent, so a later
                        // control pass can register the index again even if the handler call
                        // throws.
                        if (m_objReferenceHash.ContainsKey(objEntry.Key))
                        {
                            // This removes from m_objReferenceHash, not from the table being
                            // enumerated, so the foreach is not invalidated.
                            m_objReferenceHash.Remove(objEntry.Key);
                        }
                        // The same four-field rule applies as in the control pass. A short or
                        // non-numeric key throws and ends the remaining cancellations.
                        switch (Convert.ToInt16(strSegmentInstrumentKey[3]))
                        {
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.SIMPLE_MOVING_AVG):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.EXPONENTIAL_MOVING_AVG):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.WEIGHTED_MOVING_AVG):
                                if (bq != null)
                                {
                                    // Grouped cases log under the first name of their group, so
                                    // the log does not show which exact average was in use.
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.SIMPLE_MOVING_AVG);
                                    bq(strTemp);
                                }
                                break;
                            // These variants log as SIMPLE_MOVING_AVG too, because they share a
                            // handler with that group.
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.VARIABLY_MOVING_AVG):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.TIME_SERIES_MOVING_AVG):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.SHIFTED_MOVING_AVG):
                                if (bq != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.SIMPLE_MOVING_AVG);
                                    bq(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.DEMA):
                                if (bm != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.DEMA);
                                    bm(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.TEMA):
                                if (bo != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.TEMA);
                                    bo(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.VOLUME):
                                if (bg != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.VOLUME);
                                    bg(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.OI):
                                if (bi != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.OI);
                                    bi(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.MACD):
                                if (be != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.MACD);
                                    be(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.BOLLINGER):
                                if (au != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.BOLLINGER);
                                    au(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.DONCHIAN):
                                if (aw != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.DONCHIAN);
                                    aw(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.SUPER_TREND):
                                if (bt != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.SUPER_TREND);
                                    bt(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.PARABOLIC_SAR):
                                if (bv != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.PARABOLIC_SAR);
                                    bv(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.RSI):
                                if (bz != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.RSI);
                                    bz(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.CHANDE_MOMENTUM_OSCILLATOR):
                                if (ca != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.CHANDE_MOMENTUM_OSCILLATOR);
                                    ca(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.AROON):
                                if (de != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.AROON);
                                    de(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.ATR):
                                if (cc != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.ATR);
                                    cc(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.ROC):
                                if (ce != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.ROC);
                                    ce(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.CCI):
                                if (cg != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.CCI);
                                    cg(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.TRIX):
                                if (ci != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.TRIX);
                                    ci(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.STOCHASTIC):
                                if (ck != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.STOCHASTIC);
                                    ck(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.KELTNER):
                                if (cm != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.KELTNER);
                                    cm(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.PRICE_QUERY):
                                if (co != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.PRICE_QUERY);
                                    co(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.ADX):
                                if (cq != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.ADX);
                                    cq(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.WILLIAMS):
                                if (cs != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.WILLIAMS);
                                    cs(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.PIVOT_POINT):
                                if (cu != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.PIVOT_POINT);
                                    cu(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.SWING):
                                if (cw != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.SWING);
                                    cw(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.POWER_TRADE):
                                if (bc != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.POWER_TRADE);
                                    bc(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.PVT):
                                if (cy != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.PVT);
                                    cy(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.OPM):
                                if (da != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.OPM);
                                    da(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.POWER_BLASTER):
                                if (dc != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.POWER_BLASTER);
                                    dc(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.TENKAN_SEN):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.KIJUN_SEN):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.CHIKOU_SPAN):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.KUMO):
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.KUMO_COLOR):
                                // Every Ichimoku component is logged as TENKAN_SEN.
                                if (br != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.TENKAN_SEN);
                                    br(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.CHAIKIN_MONEY_FLOW):
                                if (ay != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.CHAIKIN_MONEY_FLOW);
                                    ay(strTemp);
                                }
                                break;
                            case ((Int16)CQueryModuleConstants.InfoFeedStudyType.HISTORICAL_VOLATILITY):
                                if (ba != null)
                                {
                                    strInfoFeedStudyType = Convert.ToString(CQueryModuleConstants.InfoFeedStudyType.HISTORICAL_VOLATILITY);
                                    ba(strTemp);
                                }
                                break;
                        }
                    }
                }
                // The for-all mode lasts for one pass only. It is reset here, and the snapshot is
                // emptied so the following control pass starts a fresh snapshot.
                if (m_bSendDelBCastReqForAll == true)
                {
                    m_bSendDelBCastReqForAll = false;
                    // This clear is skipped if an exception escaped the loop, so the flag and the
                    // snapshot then stay as they were for the next call.
                    if (m_objKeyDeleteBCastHash != null) m_objKeyDeleteBCastHash.Clear();
                }
            }
            catch (Exception Ex)
            {
                // The study name is appended to the method name so a failed cancellation can be
                // traced to its indicator group.
                CErrorLog.WriteLog(m_strFormName, "SendDeleteBCastRequest()  " + strInfoFeedStudyType, Ex.Message, (Int16)CErrorLog.LogLevels.DETAIL);
            }
        }
    }
}
