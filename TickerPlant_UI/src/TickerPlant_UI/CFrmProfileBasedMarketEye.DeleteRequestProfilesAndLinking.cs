/*
 * Removes this portfolio market eye's event subscriptions and handles its toolbar, combo box,
 * filter list and grid actions. SendDeleteBCastRequestToServer turns the equity, futures and
 * options, and equity index event tracker settings into three lists of message codes. It then
 * sends one delete request per code for each broadcast key stored in m_objEventBCastHash, and
 * empties that table and m_objHashTable. The portfolio menu items raise
 * m_eventFilteredScripPortfolioProcess with a view name, and the link button flips
 * IsLinkProfileBasedMarketEye, raises the linked or unlinked event and swaps its icon. The
 * configuration button opens a modal dialog whose apply callback reads the volume and LTP
 * thresholds and picks one filter mode flag, while PortfolioName, m_strTitle and the window's Text
 * and Tag are kept in step by several handlers.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmProfileBasedMarketEye : frmUIBase
    {
        #region Local Variable
        /// <summary>
        /// Signature used to open the portfolio views. It carries the requesting control, an
        /// optional tab page and the text of the chosen view.
        /// </summary>
        // delegate m_objFilteredScripPortfolioProcess: declared once, in TickerPlant_UI/CFrmProfileBasedMarketEye.DelegatesAndFilter.cs (the form 046 fits; this piece repeated it in another form)

        /// <summary>
        /// Signature for sending one broadcast request. It takes the broadcast code, the message
        /// code, the event code and a count, and returns whether the request was sent.
        /// </summary>
        // delegate SendEventDelBCastRequest: declared once, in TickerPlant_UI/CFrmProfileBasedMarketEye.DelegatesAndFilter.cs (the form 046 fits; this piece repeated it in another form)

        /// <summary>
        /// Raised with this window as the sender when it becomes linked.
        /// </summary>
        // delegate m_DelLinked: declared once, in TickerPlant_UI/CFrmProfileBasedMarketEye.DelegatesAndFilter.cs (the form 046 fits; this piece repeated it in another form)

        /// <summary>
        /// Raised with this window as the sender when it becomes unlinked.
        /// </summary>
        // delegate m_DelUnlinked: declared once, in TickerPlant_UI/CFrmProfileBasedMarketEye.DelegatesAndFilter.cs (the form 046 fits; this piece repeated it in another form)
        #endregion

        #region CondOrDeleteBCastRequest()
        public void SendDeleteBCastRequestToServer()
        {
            try
            {
                // Empties every table of the data set and the saved key list first, so no row or
                // key of the previous portfolio outlives this call.
                m_objDataSet.Clear();
                m_objKeyArrayList.Clear();

                // A null or empty PortfolioName gives the bare title; otherwise Text and Tag both
                // become "title - name", e.g. m_strTitle "Market Eye" with PortfolioName "Banks"
                // gives "Market Eye - Banks".
                if (PortfolioName != null && PortfolioName != "")
                {
                    this.Text = m_strTitle + " - " + PortfolioName;
                    this.Tag = m_strTitle + " - " + PortfolioName;
                }
                else
                {
                    this.Text = m_strTitle;
                    this.Tag = m_strTitle;
                }

                // One list of message codes per tracker configuration. Every Add below is guarded
                // by Contains, so each list holds a code at most once, and a list stays empty when
                // its configuration is null or has no flag set.
                ArrayList a_objEq = new ArrayList();
                ArrayList a_objFao = new ArrayList();
                ArrayList a_objEqIdx = new ArrayList();

                // Equity flags overlap: day, week and month flags share the 52-week and near
                // codes, which is why each Add is checked against the list.
                if (m_objEventTrackerConfigEQ != null)
                {
                    // On the fresh list this first Contains always passes; the guards only matter
                    // where a later flag wants a code an earlier one added.
                    if (m_objEventTrackerConfigEQ.m_bUpSideGap == true && a_objEq.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_UPPER_GAP_OPENING)) == false)
                    {
                        a_objEq.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_UPPER_GAP_OPENING));
                    }

                    if (m_objEventTrackerConfigEQ.m_bDownSideGap == true && a_objEq.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_LOW_GAP_OPENING)) == false)
                    {
                        a_objEq.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_LOW_GAP_OPENING));
                    }

                    // Day high brings four codes. Example: with m_bDayHigh and m_bWeek52High both
                    // set, this block adds DAY_HIGH, 52_WK_HIGH, UPSIDE_NEAR_DAY_HIGH and
                    // UPSIDE_NEAR_PREV_HIGH, and the 52-week check below finds 52_WK_HIGH present
                    // and adds nothing, leaving four codes.
                    if (m_objEventTrackerConfigEQ.m_bDayHigh == true)
                    {
                        if (a_objEq.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_DAY_HIGH)) == false)
                        {
                            a_objEq.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_DAY_HIGH));
                        }

                        if (a_objEq.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_52_WK_HIGH)) == false)
                        {
                            a_objEq.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_52_WK_HIGH));
                        }

                        if (a_objEq.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_UPSIDE_NEAR_DAY_HIGH)) == false)
                        {
                            a_objEq.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_UPSIDE_NEAR_DAY_HIGH));
                        }

                        if (a_objEq.Contains((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_UPSIDE_NEAR_PREV_HIGH) == false)
                        {
                            a_objEq.Add((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_UPSIDE_NEAR_PREV_HIGH);
                        }
                    }

                    // Day low mirrors day high on the low side: DAY_LOW, 52_WK_LOW,
                    // DOWNSIDE_NEAR_DAY_LOW and DOWNSIDE_NEAR_PREV_LOW.
                    if (m_objEventTrackerConfigEQ.m_bDayLow == true)
                    {
                        if (a_objEq.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_DAY_LOW)) == false)
                        {
                            a_objEq.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_DAY_LOW));
                        }

                        if (a_objEq.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_52_WK_LOW)) == false)
                        {
                            a_objEq.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_52_WK_LOW));
                        }

                        if (a_objEq.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_DOWNSIDE_NEAR_DAY_LOW)) == false)
                        {
                            a_objEq.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_DOWNSIDE_NEAR_DAY_LOW));
                        }

                        if (a_objEq.Contains((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_DOWNSIDE_NEAR_PREV_LOW) == false)
                        {
                            a_objEq.Add((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_DOWNSIDE_NEAR_PREV_LOW);
                        }
                    }

                    // The 52-week high and low flags each add one code, skipped when a day, week
                    // or month flag has already added it.
                    if (m_objEventTrackerConfigEQ.m_bWeek52High == true && a_objEq.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_52_WK_HIGH)) == false)
                    {
                        a_objEq.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_52_WK_HIGH));
                    }

                    if (m_objEventTrackerConfigEQ.m_bWeek52Low == true && a_objEq.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_52_WK_LOW)) == false)
                    {
                        a_objEq.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_52_WK_LOW));
                    }

                    // Volume crossover on equity maps to the upside volume shocker code.
                    if (m_objEventTrackerConfigEQ.m_bVolumeCrossOver == true && a_objEq.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_UPSIDE_VOLUME_SHOCKER)) == false)
                    {
                        a_objEq.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_UPSIDE_VOLUME_SHOCKER));
                    }

                    // Week high adds no week-specific equity code; it reuses 52_WK_HIGH and the
                    // two upside near codes, unlike the futures list below, which has its own week
                    // codes.
                    if (m_objEventTrackerConfigEQ.m_bWeekHigh == true)
                    {
                        if (a_objEq.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_52_WK_HIGH)) == false)
                        {
                            a_objEq.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_52_WK_HIGH));
                        }

                        if (a_objEq.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_UPSIDE_NEAR_DAY_HIGH)) == false)
                        {
                            a_objEq.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_UPSIDE_NEAR_DAY_HIGH));
                        }

                        if (a_objEq.Contains((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_UPSIDE_NEAR_PREV_HIGH) == false)
                        {
                            a_objEq.Add((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_UPSIDE_NEAR_PREV_HIGH);
                        }
                    }

                    // Week low reuses 52_WK_LOW and the two downside near codes in the same way.
                    if (m_objEventTrackerConfigEQ.m_bWeekLow == true)
                    {
                        if (a_objEq.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_52_WK_LOW)) == false)
                        {
                            a_objEq.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_52_WK_LOW));
                        }

                        if (a_objEq.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_DOWNSIDE_NEAR_DAY_LOW)) == false)
                        {
                            a_objEq.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_DOWNSIDE_NEAR_DAY_LOW));
                        }

                        if (a_objEq.Contains((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_DOWNSIDE_NEAR_PREV_LOW) == false)
                        {
                            a_objEq.Add((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_DOWNSIDE_NEAR_PREV_LOW);
                        }
                    }

                    // Month high adds only 52_WK_HIGH and UPSIDE_NEAR_PREV_HIGH; unlike day and
                    // week high it leaves out the near-day-high code.
                    if (m_objEventTrackerConfigEQ.m_bMonthHigh == true)
                    {
                        if (a_objEq.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_52_WK_HIGH)) == false)
                        {
                            a_objEq.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_52_WK_HIGH));
                        }

                        if (a_objEq.Contains((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_UPSIDE_NEAR_PREV_HIGH) == false)
                        {
                            a_objEq.Add((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_UPSIDE_NEAR_PREV_HIGH);
                        }

                    }

                    // Month low likewise adds only 52_WK_LOW and DOWNSIDE_NEAR_PREV_LOW.
                    if (m_objEventTrackerConfigEQ.m_bMonthLow == true)
                    {
                        if (a_objEq.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_52_WK_LOW)) == false)
                        {
                            a_objEq.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_52_WK_LOW));
                        }

                        if (a_objEq.Contains((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_DOWNSIDE_NEAR_PREV_LOW) == false)
                        {
                            a_objEq.Add((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_DOWNSIDE_NEAR_PREV_LOW);
                        }

                    }

                    // Week volume crossover maps to the 3-day volume shocker code.
                    if (m_objEventTrackerConfigEQ.m_bWeekVolumeCrossOver == true && a_objEq.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_3DAY_VOLUME_SHOCKER)) == false)
                    {
                        a_objEq.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_3DAY_VOLUME_SHOCKER));
                    }

                    // Near 52-week and lifetime flags each map to a single code of their own.
                    if (m_objEventTrackerConfigEQ.m_bNear52WeekHigh == true && a_objEq.Contains((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_NEAR_52_WK_HIGH) == false)
                    {
                        a_objEq.Add((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_NEAR_52_WK_HIGH);
                    }

                    if (m_objEventTrackerConfigEQ.m_bNear52WeekLow == true && a_objEq.Contains((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_NEAR_52_WK_LOW) == false)
                    {
                        a_objEq.Add((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_NEAR_52_WK_LOW);
                    }

                    if (m_objEventTrackerConfigEQ.m_bLifetimeHigh == true && a_objEq.Contains((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_LIFETIME_HIGH) == false)
                    {
                        a_objEq.Add((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_LIFETIME_HIGH);
                    }

                    if (m_objEventTrackerConfigEQ.m_bLifetimeLow == true && a_objEq.Contains((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_LIFETIME_LOW) == false)
                    {
                        a_objEq.Add((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_LIFETIME_LOW);
                    }
                }

                // Futures and options flags map one to one onto FAO codes, so every set flag adds
                // exactly one code and no two flags share one; with all fourteen flags set the
                // list holds fourteen codes.
                if (m_objEventTrackerConfigFAO != null)
                {
                    if (m_objEventTrackerConfigFAO.m_bUpSideGap == true && a_objFao.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_UPPER_GAP_OPENING)) == false)
                    {
                        a_objFao.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_UPPER_GAP_OPENING));
                    }

                    if (m_objEventTrackerConfigFAO.m_bDownSideGap == true && a_objFao.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_LOW_GAP_OPENING)) == false)
                    {
                        a_objFao.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_LOW_GAP_OPENING));
                    }

                    if (m_objEventTrackerConfigFAO.m_bDayHigh == true && a_objFao.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_DAY_HIGH)) == false)
                    {
                        a_objFao.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_DAY_HIGH));
                    }

                    if (m_objEventTrackerConfigFAO.m_bDayLow == true && a_objFao.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_DAY_LOW)) == false)
                    {
                        a_objFao.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_DAY_LOW));
                    }

                    if (m_objEventTrackerConfigFAO.m_bVolumeCrossOver == true && a_objFao.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FUTURE_UPSIDE_VOLUME_SHOCKER)) == false)
                    {
                        a_objFao.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FUTURE_UPSIDE_VOLUME_SHOCKER));
                    }

                    // Open interest crossover maps to the OI-up volume shocker code.
                    if (m_objEventTrackerConfigFAO.m_bOICrossOver == true && a_objFao.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FUTURE_OIUP_VOLUME_SHOCKER)) == false)
                    {
                        a_objFao.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FUTURE_OIUP_VOLUME_SHOCKER));
                    }

                    if (m_objEventTrackerConfigFAO.m_bWeek52High == true && a_objFao.Contains((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_52_WK_HIGH) == false)
                    {
                        a_objFao.Add((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_52_WK_HIGH);
                    }

                    if (m_objEventTrackerConfigFAO.m_bWeek52Low == true && a_objFao.Contains((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_52_WK_LOW) == false)
                    {
                        a_objFao.Add((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_52_WK_LOW);
                    }

                    if (m_objEventTrackerConfigFAO.m_bLifetimeHigh == true && a_objFao.Contains((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_LIFETIME_HIGH) == false)
                    {
                        a_objFao.Add((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_LIFETIME_HIGH);
                    }

                    if (m_objEventTrackerConfigFAO.m_bLifetimeLow == true && a_objFao.Contains((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_LIFETIME_LOW) == false)
                    {
                        a_objFao.Add((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_LIFETIME_LOW);
                    }

                    // Month and week high and low have their own FAO codes here, unlike the equity
                    // list.
                    if (m_objEventTrackerConfigFAO.m_bMonthHigh == true && a_objFao.Contains((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_MONTH_HIGH) == false)
                    {
                        a_objFao.Add((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_MONTH_HIGH);
                    }

                    if (m_objEventTrackerConfigFAO.m_bMonthLow == true && a_objFao.Contains((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_MONTH_LOW) == false)
                    {
                        a_objFao.Add((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_MONTH_LOW);
                    }

                    if (m_objEventTrackerConfigFAO.m_bWeekHigh == true && a_objFao.Contains((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_WEEK_HIGH) == false)
                    {
                        a_objFao.Add((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_WEEK_HIGH);
                    }

                    if (m_objEventTrackerConfigFAO.m_bWeekLow == true && a_objFao.Contains((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_WEEK_LOW) == false)
                    {
                        a_objFao.Add((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_WEEK_LOW);
                    }

                    if (m_objEventTrackerConfigFAO.m_bWeekVolumeCrossOver == true && a_objFao.Contains((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_3DAY_VOLUME_SHOCKER) == false)
                    {
                        a_objFao.Add((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_3DAY_VOLUME_SHOCKER);
                    }

                    if (m_objEventTrackerConfigFAO.m_bNear52WeekHigh == true && a_objFao.Contains((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_NEAR_52_WK_HIGH) == false)
                    {
                        a_objFao.Add((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_NEAR_52_WK_HIGH);
                    }

                    if (m_objEventTrackerConfigFAO.m_bNear52WeekLow == true && a_objFao.Contains((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_NEAR_52_WK_LOW) == false)
                    {
                        a_objFao.Add((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_FAO_NEAR_52_WK_LOW);
                    }

                }

                // The index list reads only the gap, day, 52-week, near 52-week and lifetime
                // flags; the volume, week and month flags of this configuration add nothing.
                if (m_objEventTrackerConfigEQIDX != null)
                {
                    if (m_objEventTrackerConfigEQIDX.m_bUpSideGap == true && a_objEqIdx.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_INDEX_UPPER_GAP_OPENING)) == false)
                    {
                        a_objEqIdx.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_INDEX_UPPER_GAP_OPENING));
                    }

                    if (m_objEventTrackerConfigEQIDX.m_bDownSideGap == true && a_objEqIdx.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_INDEX_LOW_GAP_OPENING)) == false)
                    {
                        a_objEqIdx.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_INDEX_LOW_GAP_OPENING));
                    }

                    // Day high on an index also adds the index 52-week high code, which the
                    // m_bWeek52High check below then skips.
                    if (m_objEventTrackerConfigEQIDX.m_bDayHigh == true)
                    {
                        if (a_objEqIdx.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_INDEX_DAY_HIGH)) == false)
                        {
                            a_objEqIdx.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_INDEX_DAY_HIGH));
                        }

                        if (a_objEqIdx.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_INDEX_52_WK_HIGH)) == false)
                        {
                            a_objEqIdx.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_INDEX_52_WK_HIGH));
                        }
                    }

                    // Day low on an index adds the index day low and 52-week low codes, again
                    // checked against the 52-week low flag below.
                    if (m_objEventTrackerConfigEQIDX.m_bDayLow == true)
                    {
                        if (a_objEqIdx.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_INDEX_DAY_LOW)) == false)
                        {
                            a_objEqIdx.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_INDEX_DAY_LOW));
                        }

                        if (a_objEqIdx.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_INDEX_52_WK_LOW)) == false)
                        {
                            a_objEqIdx.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_INDEX_52_WK_LOW));
                        }
                    }

                    if (m_objEventTrackerConfigEQIDX.m_bWeek52High == true && a_objEqIdx.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_INDEX_52_WK_HIGH)) == false)
                    {
                        a_objEqIdx.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_INDEX_52_WK_HIGH));
                    }

                    if (m_objEventTrackerConfigEQIDX.m_bWeek52Low == true && a_objEqIdx.Contains(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_INDEX_52_WK_LOW)) == false)
                    {
                        a_objEqIdx.Add(System.Convert.ToInt32(CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_INDEX_52_WK_LOW));
                    }

                    if (m_objEventTrackerConfigEQIDX.m_bNear52WeekHigh == true && a_objEqIdx.Contains((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_IDX_NEAR_52_WK_HIGH) == false)
                    {
                        a_objEqIdx.Add((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_IDX_NEAR_52_WK_HIGH);
                    }

                    if (m_objEventTrackerConfigEQIDX.m_bNear52WeekLow == true && a_objEqIdx.Contains((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_IDX_NEAR_52_WK_LOW) == false)
                    {
                        a_objEqIdx.Add((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_IDX_NEAR_52_WK_LOW);
                    }

                    if (m_objEventTrackerConfigEQIDX.m_bLifetimeHigh == true && a_objEqIdx.Contains((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_INDEX_LIFETIME_HIGH) == false)
                    {
                        a_objEqIdx.Add((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_INDEX_LIFETIME_HIGH);
                    }

                    if (m_objEventTrackerConfigEQIDX.m_bLifetimeLow == true && a_objEqIdx.Contains((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_INDEX_LIFETIME_LOW) == false)
                    {
                        a_objEqIdx.Add((int)CGlobalConstants.TerminalVASMessageTypes.TERMINAL_MSG_INDEX_LIFETIME_LOW);
                    }
                    
                }

                // Each value of m_objEventBCastHash is a saved broadcast key. After any "@@"
                // prefix is dropped its fields, split on '|', are the broadcast type, the message
                // code and the instrument type, and these pick which of the three lists is sent.
                if (m_objEventBCastHash != null)
                {
                    if (m_objEventBCastHash.Count > 0)
                    {
                        foreach (DictionaryEntry key in m_objEventBCastHash)
                        {
                            string a_strKeyValue = (string)key.Value;
                            // Only the text after the first "@@" and before any second one is
                            // kept. Example: "ABC@@35|7|1" becomes "35|7|1".
                            if (a_strKeyValue.Contains("@@".ToString()))
                            {
                                a_strKeyValue = a_strKeyValue.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                            }

                            // Convert.ToInt32 throws on a non-numeric field, and a key with too
                            // few fields throws on indexing; either way the catch logs it, the
                            // remaining keys get no delete request and the two tables are not
                            // cleared.
                            string[] items = a_strKeyValue.Split('|');

                            switch (System.Convert.ToInt32(items[0]))
                            {
                                case (int)CGlobalConstants.TerminalVASBroadcastTypes.TERMINAL_BC_TYPE_CASH_SHOCKER_HIT_INDIVIDUAL:
                                    // Cash shocker keys choose by instrument type items[2]: 1
                                    // sends the equity codes, 3 the index codes, and any other
                                    // value sends nothing.
                                    switch (System.Convert.ToInt32(items[2]))
                                    {
                                        case 1: //EQ
                                            for (int a_nCntr = 0; a_nCntr < a_objEq.Count; a_nCntr++)
                                            {
                                                // Each call repeats the key's broadcast type and
                                                // message code with one event code and a count of 1,
                                                // so a key gets one request per code in its list and
                                                // none when that list is empty.
                                                SendEventDelBCastRequestEvnt(System.Convert.ToInt32(items[0]), System.Convert.ToInt32(items[1]), System.Convert.ToInt32(a_objEq[a_nCntr]), 1);
                                            }
                                            break;
                                        case 3: //EQIdx
                                            for (int a_nCntr = 0; a_nCntr < a_objEqIdx.Count; a_nCntr++)
                                            {
                                                SendEventDelBCastRequestEvnt(System.Convert.ToInt32(items[0]), System.Convert.ToInt32(items[1]), System.Convert.ToInt32(a_objEqIdx[a_nCntr]), 1);
                                            }
                                            break;
                                    }                                    
                                    break;
                                case (int)CGlobalConstants.TerminalVASBroadcastTypes.EVENT_BROADCAST:
                                    // Event broadcast keys choose first by message code items[1]:
                                    // EbtConstants.DAYLOW (1) then uses items[2], where 1 sends
                                    // equity and 2 index codes; DAYHIGH (2) sends the futures
                                    // codes whatever items[2] holds; other message codes send
                                    // nothing.
                                    switch (System.Convert.ToInt32(items[1]))
                                    {
                                        case (int)VAS_Serializer.EbtConstants.DAYLOW://EQ and EqIdx
                                            switch (System.Convert.ToInt32(items[2]))
                                            {
                                                case 1:
                                                    for (int a_nCntr = 0; a_nCntr < a_objEq.Count; a_nCntr++)
                                                    {
                                                        SendEventDelBCastRequestEvnt(System.Convert.ToInt32(items[0]), System.Convert.ToInt32(items[1]), System.Convert.ToInt32(a_objEq[a_nCntr]), 1);
                                                    }
                                                    break;
                                                case 2:
                                                    for (int a_nCntr = 0; a_nCntr < a_objEqIdx.Count; a_nCntr++)
                                                    {
                                                        SendEventDelBCastRequestEvnt(System.Convert.ToInt32(items[0]), System.Convert.ToInt32(items[1]), System.Convert.ToInt32(a_objEqIdx[a_nCntr]), 1);
                                                    }
                                                    break;
                                            }
                                            
                                            break;
                                        case (int)VAS_Serializer.EbtConstants.DAYHIGH://FAO
                                            for (int a_nCntr = 0; a_nCntr < a_objFao.Count; a_nCntr++)
                                            {
                                                SendEventDelBCastRequestEvnt(System.Convert.ToInt32(items[0]), System.Convert.ToInt32(items[1]), System.Convert.ToInt32(a_objFao[a_nCntr]), 1);
                                            }
                                            break;
                                    }
                                    break;
                                // Derivative shocker keys send the futures codes whatever their
                                // message code and instrument type.
                                case (int)CGlobalConstants.TerminalVASBroadcastTypes.TERMINAL_BC_TYPE_DERIVATIVE_SHOCKER_HIT_INDIVIDUAL://FAO
                                    for (int a_nCntr = 0; a_nCntr < a_objFao.Count; a_nCntr++)
                                    {
                                        SendEventDelBCastRequestEvnt(System.Convert.ToInt32(items[0]), System.Convert.ToInt32(items[1]), System.Convert.ToInt32(a_objFao[a_nCntr]), 1);
                                    }

                                    break;
                                // OI-up shocker keys also send the futures codes regardless of
                                // items[1] and items[2].
                                case (int)CGlobalConstants.TerminalVASBroadcastTypes.TERMINAL_BC_TYPE_OI_UP_SHOCKER_HIT_INDIVIDUAL_UP://FAO
                                    for (int a_nCntr = 0; a_nCntr < a_objFao.Count; a_nCntr++)
                                    {
                                        SendEventDelBCastRequestEvnt(System.Convert.ToInt32(items[0]), System.Convert.ToInt32(items[1]), System.Convert.ToInt32(a_objFao[a_nCntr]), 1);
                                    }
                                    break;                                    
                                case (int)CGlobalConstants.TerminalVASBroadcastTypes.NON_SIGNIFICANT_FUTURE_EOD_DATA:
                                    // Non-significant future EOD keys: message code FAO_DAY_HIGH
                                    // (3) with instrument 3 sends the equity codes and with 2 the
                                    // index codes; FAO_DAY_LOW (4) and FAO_UPIDE_VOLUME_SHOCKER
                                    // (1) send the futures codes; any other message code sends
                                    // nothing.
                                    switch (System.Convert.ToInt32(items[1]))
                                    {
                                        case (int)VAS_Serializer.VASMessageCodes.FAO_MESSAGE_CODE_FAO_DAY_HIGH://FAO
                                            switch (System.Convert.ToInt32(items[2]))
                                            {
                                                case 3:
                                                    for (int a_nCntr = 0; a_nCntr < a_objEq.Count; a_nCntr++)
                                                    {
                                                        SendEventDelBCastRequestEvnt(System.Convert.ToInt32(items[0]), System.Convert.ToInt32(items[1]), System.Convert.ToInt32(a_objEq[a_nCntr]), 1);
                                                    }
                                                    break;
                                                case 2:
                                                    for (int a_nCntr = 0; a_nCntr < a_objEqIdx.Count; a_nCntr++)
                                                    {
                                                        SendEventDelBCastRequestEvnt(System.Convert.ToInt32(items[0]), System.Convert.ToInt32(items[1]), System.Convert.ToInt32(a_objEqIdx[a_nCntr]), 1);
                                                    }
                                                    break;
                                            }
                                            break;
                                        case (int)VAS_Serializer.VASMessageCodes.FAO_MESSAGE_CODE_FAO_DAY_LOW:
                                            for (int a_nCntr = 0; a_nCntr < a_objFao.Count; a_nCntr++)
                                            {
                                                SendEventDelBCastRequestEvnt(System.Convert.ToInt32(items[0]), System.Convert.ToInt32(items[1]), System.Convert.ToInt32(a_objFao[a_nCntr]), 1);
                                            }
                                            break;
                                        case (int)VAS_Serializer.VASMessageCodes.FAO_MESSAGE_CODE_FAO_UPIDE_VOLUME_SHOCKER:
                                            for (int a_nCntr = 0; a_nCntr < a_objFao.Count; a_nCntr++)
                                            {
                                                SendEventDelBCastRequestEvnt(System.Convert.ToInt32(items[0]), System.Convert.ToInt32(items[1]), System.Convert.ToInt32(a_objFao[a_nCntr]), 1);
                                            }
                                            break;                                           
                                    }
                                    break;
                                // Broadcast type 35 sends the futures codes for any message code.
                                // Example: key "35|7|1" with two futures codes gives two calls,
                                // (35, 7, code, 1) for each code.
                                case 35:
                                    for (int a_nCntr = 0; a_nCntr < a_objFao.Count; a_nCntr++)
                                    {
                                        SendEventDelBCastRequestEvnt(System.Convert.ToInt32(items[0]), System.Convert.ToInt32(items[1]), System.Convert.ToInt32(a_objFao[a_nCntr]), 1);
                                    }
                                    break;
                            }
                        }
                    }
                }

                // Both tables are emptied only after the loop, because removing entries from a
                // Hashtable while enumerating it throws; after this the window holds no broadcast
                // keys until new ones are stored.
                m_objEventBCastHash.Clear();
                m_objHashTable.Clear();
            }
            catch (Exception ex)
            {
                // Failures are logged at level 1 and not rethrown, so steps after the failing one
                // are simply skipped.
                CErrorLog.WriteLog(m_strFormName, "SendDeleteBCastRequestToServer()", ex.Message, 1);
            }
        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// Asks the subscriber of m_eventFilteredScripPortfolioProcess to open the scrip portfolio
        /// view, passing this window, no tab page and "Market Eye"; with no subscriber the click
        /// does nothing.
        /// </summary>
        private void m_ToolStripMenuItemScripPortfolio_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (m_eventFilteredScripPortfolioProcess != null)
                {
                    m_eventFilteredScripPortfolioProcess.Invoke(this, null, "Market Eye", new System.EventArgs());
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScripPortfolio_Click()", ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemPredefinedPortfolio_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (m_eventFilteredScripPortfolioProcess != null)
                {
                    // Activates this window before raising the event, so it is the active window
                    // while the handler runs.
                    this.Activate();
                    m_eventFilteredScripPortfolioProcess.Invoke(this, null, "Predefined Market Eye", new System.EventArgs());
                    // PortfolioName is read after the handler returns, so the combo box, the
                    // filter description and the title all show whatever it holds then.
                    m_ComboBoxProfiles.Text = PortfolioName;

                    #region Set the Portfolio
                    this.m_stFilterCriteria.m_strDescr = PortfolioName;
                    // Same title rule as SendDeleteBCastRequestToServer: a null or empty name
                    // leaves the bare title.
                    if (PortfolioName != null && PortfolioName != "")
                    {
                        this.Tag = m_strTitle + " - " + PortfolioName;
                        this.Text = m_strTitle + " - " + PortfolioName;
                    }
                    else
                    {
                        this.Tag = m_strTitle;
                        this.Text = m_strTitle;
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPredefinedPortfolio_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Appends every stored broadcast key as a string, without clearing the caller's list
        /// first, in the Hashtable's own enumeration order, which is unrelated to insertion order;
        /// a null value becomes an empty string through Convert.ToString. It has no try block, so a
        /// failure reaches the caller.
        /// </summary>
        public void GetKeyCollection(ref ArrayList f_objArrayKeyCollection)
        {
            foreach (DictionaryEntry a_objDic in m_objEventBCastHash)
            {
                f_objArrayKeyCollection.Add(Convert.ToString(a_objDic.Value));
            }
        }

        /// <summary>
        /// Enter in the profile box acts as the Apply button, called with null sender and
        /// arguments, so m_BtnApply_Click must not depend on them.
        /// </summary>
        private void m_ComboBoxProfiles_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.m_BtnApply_Click(null, null);
            }
        }

        /// <summary>
        /// Calls AddInMarketEyeComboBox on every mouse enter, before the user can open the
        /// drop-down.
        /// </summary>
        private void m_ComboBoxProfiles_MouseEnter(object sender, EventArgs e)
        {
            AddInMarketEyeComboBox();
        }

        private void m_ComboBoxProfiles_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        /// <summary>
        /// Copies the box's text into PortfolioName, which the predefined portfolio handler and the
        /// teardown read for the title.
        /// </summary>
        private void m_ComboBoxProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            PortfolioName = m_ComboBoxProfiles.Text;
        }

        private void m_ToolStripMenuItemLinkUnlink_Click(object sender, EventArgs e)
        {
            // The menu item shares the button's toggle, with null sender and arguments.
            this.m_ButtonLinkUnlink_Click(null, null);
        }

        /// <summary>
        /// Flips IsLinkProfileBasedMarketEye and raises the matching event with this window before
        /// changing the icon; each event is raised only when it has a subscriber.
        /// </summary>
        public void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            if (IsLinkProfileBasedMarketEye == false)
            {
                IsLinkProfileBasedMarketEye = true;
                if (m_eventLinked != null)
                {
                    m_eventLinked(this);
                }
                // Icon and tooltip name the action the next click takes, so a linked window shows
                // Unlink and an unlinked one shows Link.
                m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Unlink;
                m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
            }
            else if (IsLinkProfileBasedMarketEye == true)
            {
                IsLinkProfileBasedMarketEye = false;
                if (m_eventUnlinked != null)
                {
                    m_eventUnlinked(this);
                }
                m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Link;
                m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
            }
        }

        private void m_dgvGridView_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                // Double clicks reach m_DgvControl_DoubleClick only while the window is linked; an
                // unlinked window ignores them.
                if (IsLinkProfileBasedMarketEye == true)
                m_DgvControl_DoubleClick(sender, e);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_DoubleClick()", ex.Message, 1);
            }
        }
        #endregion

        private void m_TPComboBoxFilter_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    // Detached while this handler checks and unchecks items itself, because
                    // SetItemChecked raises ItemCheck again and would re-enter it; it is attached
                    // again at the end.
                    m_TPComboBoxFilter.ItemCheck -= new ItemCheckEventHandler(m_TPComboBoxFilter_CheckStateChanged);
                    CheckedListBox a_objTickerPlantComboBox = (CheckedListBox)sender;

                    // Works from the list's SelectedItem rather than e.Index, so the item being
                    // toggled is taken to be the selected one; Tags "FUTURE", "OPTION" and
                    // "Equity" are compared case-sensitively.
                    if (a_objTickerPlantComboBox.SelectedItem != null)
                    {
                        CTPCheckComboBoxItemMVT a_objItem = (CTPCheckComboBoxItemMVT)a_objTickerPlantComboBox.SelectedItem;

                        // Toggling any item that is not FUTURE, OPTION or Equity, whether checking
                        // or unchecking, clears every checked FUTURE item regardless of
                        // e.NewValue.
                        if ((a_objItem.Tag.ToString() != "FUTURE") && (a_objItem.Tag.ToString() != "OPTION") && (a_objItem.Tag.ToString() != "Equity"))
                        {
                            for (int a_nCntr = 0; a_nCntr < m_TPComboBoxFilter.Items.Count; a_nCntr++)
                            {
                                CTPCheckComboBoxItemMVT a_objItemtemp = (CTPCheckComboBoxItemMVT)m_TPComboBoxFilter.Items[a_nCntr];

                                if (a_objItemtemp.Tag.ToString() == "FUTURE" && m_TPComboBoxFilter.CheckedItems.Contains(a_objItemtemp) == true)
                                {
                                    // SetItemChecked takes an index, so each item's Value must
                                    // equal its position in Items.
                                    m_TPComboBoxFilter.SetItemChecked(a_objItemtemp.Value, false);
                                }
                            }
                        }
                        else if ((a_objItem.Tag.ToString() == "FUTURE") && e.NewValue == CheckState.Checked)
                        {
                            // Checking FUTURE checks every item that is not OPTION, FUTURE or
                            // Equity. Example: items Equity, FUTURE, A, B with Values 0 to 3:
                            // checking FUTURE checks A and B; later toggling A unchecks FUTURE
                            // again.
                            for (int a_nCntr = 0; a_nCntr < m_TPComboBoxFilter.Items.Count; a_nCntr++)
                            {
                                CTPCheckComboBoxItemMVT a_objItemtemp = (CTPCheckComboBoxItemMVT)m_TPComboBoxFilter.Items[a_nCntr];

                                if ((a_objItemtemp.Tag.ToString() != "OPTION") && (a_objItemtemp.Tag.ToString() != "FUTURE") && (a_objItemtemp.Tag.ToString() != "Equity") && m_TPComboBoxFilter.CheckedItems.Contains(a_objItemtemp) == false)
                                {
                                    m_TPComboBoxFilter.SetItemChecked(a_objItemtemp.Value, true);
                                }
                            }
                        }



                    }

                    m_TPComboBoxFilter.ItemCheck += new ItemCheckEventHandler(m_TPComboBoxFilter_CheckStateChanged);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxExchange_CheckStateChanged()", ex.Message, 1);
            }
        }

        private void m_BtnStart_Click(object sender, EventArgs e)
        {
            // Start hides itself, shows Stop and sets m_bStartStopProfileMarketEye to false; Stop
            // does the reverse and sets it to true, and focus moves to the button now shown.
            m_BtnStop.Visible = true;
            m_BtnStart.Visible = false;
            m_BtnStop.Focus();
            m_bStartStopProfileMarketEye = false;
        }

        private void m_BtnStop_Click(object sender, EventArgs e)
        {
            m_BtnStart.Visible = true;
            m_BtnStop.Visible = false;
            m_BtnStart.Focus();
            m_bStartStopProfileMarketEye = true;
        }

        private void m_BtnConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // A new dialog is built on each click from this window and the current
                // m_objEventTrackerConfiguration; its apply event is routed to
                // m_objEventTrackerConfiguration_m_EventConfApply.
                m_objFrmEventTrackerConfiguration = new CFrmEventTrackerConfiguration(this, m_objEventTrackerConfiguration);
                m_objFrmEventTrackerConfiguration.m_EventConfApply += new CFrmEventTrackerConfiguration.m_objConfigurationApply(m_objEventTrackerConfiguration_m_EventConfApply);
                m_objFrmEventTrackerConfiguration.TopMost = true;
                // ShowDialog blocks until the dialog closes, so every apply callback runs while it
                // is open and Dispose only afterwards.
                m_objFrmEventTrackerConfiguration.ShowDialog();
                m_objFrmEventTrackerConfiguration.Dispose();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnConfig_Click()", ex.Message, (int)CGlobalConstants.ErrorLevel.EXCEPTION);
            }
        }        

        public void m_objEventTrackerConfiguration_m_EventConfApply(CEventTrackerConfiguration f_objEventTrackerConfiguration)
        {
            try
            {
                // Drops the first table's rows so rows taken under the old thresholds do not stay;
                // Tables[0] must exist or the indexing throws into the catch.
                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    m_objDataSet.Tables[0].Rows.Clear();
                }
                m_nFilterVolume = Convert.ToInt32(f_objEventTrackerConfiguration.m_strVolume);
                m_dFilterLTPMoreThan = Convert.ToDouble(f_objEventTrackerConfiguration.m_strLTPMoreThan);
                m_dFilterLTPLessThan = Convert.ToDouble(f_objEventTrackerConfiguration.m_strLTPLessThan);

                #region Market Eye Changes
                // All eight mode flags are cleared, then exactly one is set by the first matching
                // branch below; a zero threshold counts as unused.
                m_bAll = false;
                m_bOnlyLTPGreater = false;
                m_bOnlyLTPLesser = false;
                m_bOnlyVolGreater = false;
                m_bVolLTPGreater = false;
                m_bVolLTPLesser = false;
                m_bBothLTP = false;
                m_bNone = false;
                // Example: volume 5000, more-than 100, less-than 0 fail the first two tests and
                // set m_bVolLTPGreater; volume 0, more-than 0, less-than 50 set m_bOnlyLTPLesser;
                // all three zero set m_bNone; all three non-zero set only m_bAll.
                if (m_nFilterVolume != 0 && m_dFilterLTPMoreThan != 0 && m_dFilterLTPLessThan != 0)
                {
                    m_bAll = true;
                }
                else if (m_bAll == false && m_dFilterLTPMoreThan != 0 && m_dFilterLTPLessThan != 0)
                {
                    // Both LTP bounds without a volume, since a volume with both bounds was
                    // already taken by m_bAll.
                    m_bBothLTP = true;
                }
                else if (m_bAll == false && m_nFilterVolume != 0 && m_dFilterLTPMoreThan != 0)
                {
                    m_bVolLTPGreater = true;
                }
                else if (m_bAll == false && m_nFilterVolume != 0 && m_dFilterLTPLessThan != 0)
                {
                    m_bVolLTPLesser = true;
                }
                else if ((m_bAll == false) && (m_bVolLTPGreater == false) && (m_bVolLTPLesser == false) && m_nFilterVolume != 0)
                {
                    // Reached only with a volume and both LTP bounds zero, as the earlier branches
                    // took every other case that has a volume.
                    m_bOnlyVolGreater = true;
                }
                else if (m_bAll == false && m_dFilterLTPMoreThan != 0)
                {
                    // At this point the volume is zero and at most one LTP bound is set, so one of
                    // these two branches or m_bNone applies.
                    m_bOnlyLTPGreater = true;
                }
                else if (m_bAll == false && m_dFilterLTPLessThan != 0)
                {
                    m_bOnlyLTPLesser = true;
                }
                else
                {
                    m_bNone = true;
                }
                #endregion Market Eye Changes
            }
            catch (Exception ex)
            {
                // Logged at the EXCEPTION level and swallowed, like the configuration button's own
                // failures.
                CErrorLog.WriteLog(m_strFormName, "m_objEventTrackerConfiguration_m_EventConfApply()", ex.Message, (int)CGlobalConstants.ErrorLevel.EXCEPTION);
            }
        }

    }
}
