/*
 * Sets up-or-down markers in dashboard grid cells for each time frame, and starts a background
 * candle build when the form's callback runs. CompareValues comes in two forms: one reads the sign
 * of a single change, and the other checks the last three values of a series against a lower
 * limit, a midline and an upper limit. Both forms map a duration in minutes to a grid column, bump
 * that time frame's up or down counter and the shared arrow totals, and call SetImage through
 * m_DelSetImage on the UI thread. CallBackOnMainThread resets that shared state, rebuilds the
 * grids and creates m_DelSetImage. It then starts CandleCreation asynchronously, or finishes the
 * display at once when neither table has rows. EndFormCandle completes that asynchronous call and
 * reports any failure on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI.Properties;
using TickerPlant_Global;
using FennoRel;
using TickerPlant_Common;
using System.Collections;
namespace TickerPlant_UI
{
    public partial class FrmDashBoard : frmUIBaseAsync
    {
        /// <summary>
        /// Classifies one change value by its sign. The duration picks the grid column and the pair
        /// of counters to update. Any duration other than the seven listed ones matches no case, so
        /// no image is set and both totals gain zero.
        /// </summary>
        public void CompareValues(double f_nValue1, DataGridViewRow f_objDataRow, int f_nDuration)
        {
            // Each call takes at most one branch, so these locals end at 0 or 1 and each call adds
            // at most one to the shared totals.
            int nUpTickCount = 0, nDownTickCount = 0;
            // Durations are in minutes: 60 is one hour, 1440 is 24 × 60 (a day), and 10080 is 7 ×
            // 1440 (a week).
            switch (f_nDuration)
            {
                // in acsending order
                case 5:
                    // A positive value goes to the up counter and a negative one to the down
                    // counter. Exactly 0 touches no counter but still sets the cell, with the flag
                    // pair (false, true). A NaN fails both comparisons, so it takes the zero
                    // branch too.
                    if (f_nValue1 > 0)
                    {
                        ++m_n5MinUpCount;
                        ++nUpTickCount;
                        // Control.Invoke runs SetImage on the UI thread and blocks the caller
                        // until it returns. The object array must match SetImage's parameters in
                        // order: column, row, then the two flags.
                        Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, true, false });
                    }
                    else if (f_nValue1 < 0)
                    {
                        ++m_n5MinDownCount;
                        ++nDownTickCount;
                        Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, false });
                    }
                    else
                        Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, true });
                    // Every case ends with break, because C# does not allow one case to fall
                    // through into the next.
                    break;
                case 10:
                    if (f_nValue1 > 0)
                    {
                        ++m_n10MinUpCount;
                        ++nUpTickCount;
                        Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, true, false });
                    }
                    else if (f_nValue1 < 0)
                    {
                        ++m_n10MinDownCount;
                        ++nDownTickCount;
                        Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, false });
                    }
                    else
                        Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, true });
                    break;
                case 15:
                    if (f_nValue1 > 0)
                    {
                        ++m_n15MinUpCount;
                        ++nUpTickCount;
                        Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, true, false });
                    }
                    else if (f_nValue1 < 0)
                    {
                        ++m_n15MinDownCount;
                        ++nDownTickCount;
                        Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, false }); 
                    }
                    else
                        Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, true });
                    break;
                case 30:
                    if (f_nValue1 > 0)
                    {
                        ++m_n30MinUpCount;
                        ++nUpTickCount;
                        Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, true, false });
                    }
                    else if (f_nValue1 < 0)
                    {
                        ++m_n30MinDownCount;
                        ++nDownTickCount;
                        Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, false });
                    }
                    else
                        Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, true });
                    break;
                case 60:
                    if (f_nValue1 > 0)
                    {
                        ++m_n1HourUpCount;
                        ++nUpTickCount;
                        Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, true, false });
                    }
                    else if (f_nValue1 < 0)
                    {
                        ++m_n1HourDownCount;
                        ++nDownTickCount;
                        Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, false }); 
                    }
                    else
                        Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, true });
                    break;
                // Only the column constant and the counter pair differ between cases, so a new
                // time frame needs a new case with its own counters and column.
                case 1440:
                    if (f_nValue1 > 0)
                    {
                        ++m_nDailyUpCount;
                        ++nUpTickCount;
                        Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, true, false });
                    }
                    else if (f_nValue1 < 0)
                    {
                        ++m_nDailyDownCount;
                        ++nDownTickCount;
                        Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, false });
                    }
                    else
                        Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, true });
                    break;
                case 10080:
                    if (f_nValue1 > 0)
                    {
                        ++m_nWeeklyUpCount;
                        ++nUpTickCount;
                        Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, true, false });
                    }
                    else if (f_nValue1 < 0)
                    {
                        ++m_nWeeklyDownCount;
                        ++nDownTickCount;
                        Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, false });
                    }
                    else
                        Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, true });
                    break;
            }
            // The shared totals are only ever added to here. CallBackOnMainThread sets them back
            // to zero before each candle build.
            m_nUpArrowCount += nUpTickCount;
            m_nDownArrowCount += nDownTickCount;
        }
        /// <summary>
        /// Looks at the last three values of the series. If the newest lies in the lower band
        /// [f_nLine1, f_nMidLine] and the series rose twice in a row, the cell is marked up. If it
        /// lies in the upper band (f_nMidLine, f_nLine2) and the series fell twice in a row, the
        /// cell is marked down. If it lies outside both bands, the neutral pair (false, true) is
        /// set. Example with limits 20, 50 and 80: ...30, 35, 40 is up, ...70, 65, 60 is down, and
        /// ...85 is neutral.
        /// </summary>
        public void CompareValues(ArrayList f_objArrayList, DataGridViewRow f_objDataRow, int f_nDuration, int f_nLine1, int f_nLine2, int f_nMidLine)
        {
            // As in the single-value form, each of these locals ends at 0 or 1 per call.
            int nUpTickCount = 0, nDownTickCount = 0;
            // This is only a second reference to the caller's list, not a copy.
            ArrayList objList = f_objArrayList;
            // With fewer than three values there is no pattern to test, so the call sets no image
            // and adds zero to both totals.
            if (objList.Count >= 3)
            {
                switch (f_nDuration)
                {
                    // in acsending order
                    case 5:
                        // The lower band includes both ends. A newest value equal to f_nMidLine
                        // counts as lower band and is never tested for a fall.
                        if (Convert.ToDouble(objList[objList.Count-1]) >= f_nLine1 && Convert.ToDouble(objList[objList.Count - 1]) <= f_nMidLine)
                        {
                            // Both steps must rise strictly. For ...30, 45, 40 the value 40 is in
                            // the band, but 45 < 40 is false, so no image is set and no counter
                            // moves. That cell keeps whatever it showed before.
                            if (Convert.ToDouble(objList[objList.Count - 2]) < Convert.ToDouble(objList[objList.Count - 1]) && Convert.ToDouble(objList[objList.Count - 3]) < Convert.ToDouble(objList[objList.Count - 2]))
                            {
                                ++m_n5MinUpCount;
                                ++nUpTickCount;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, true, false });
                            }
                        }
                        else if (Convert.ToDouble(objList[objList.Count - 1]) > f_nMidLine && Convert.ToDouble(objList[objList.Count - 1]) < f_nLine2)
                        {
                            // The upper band excludes both ends, so a newest value equal to
                            // f_nLine2 gets the neutral pair. Both steps must fall strictly here;
                            // a flat step such as ...70, 70, 60 marks nothing.
                            if (Convert.ToDouble(objList[objList.Count - 2]) > Convert.ToDouble(objList[objList.Count - 1]) && Convert.ToDouble(objList[objList.Count - 3]) > Convert.ToDouble(objList[objList.Count - 2]))
                            {
                                ++m_n5MinDownCount;
                                ++nDownTickCount;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, false });
                            }
                        }
                        else
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_5MINS, f_objDataRow, false, true });
                        // The neutral image is set only in the outside-both-bands branch, never
                        // when a value is in a band but lacks the two-step trend.
                        break;
                    case 10:
                        if (Convert.ToDouble(objList[objList.Count - 1]) >= f_nLine1 && Convert.ToDouble(objList[objList.Count - 1]) <= f_nMidLine)
                        {
                            if (Convert.ToDouble(objList[objList.Count - 2]) < Convert.ToDouble(objList[objList.Count - 1]) && Convert.ToDouble(objList[objList.Count - 3]) < Convert.ToDouble(objList[objList.Count - 2]))
                            {
                                ++m_n10MinUpCount;
                                ++nUpTickCount;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, true, false });
                            }
                        }
                        else if (Convert.ToDouble(objList[objList.Count - 1]) > f_nMidLine && Convert.ToDouble(objList[objList.Count - 1]) < f_nLine2)
                        {
                            if (Convert.ToDouble(objList[objList.Count - 2]) > Convert.ToDouble(objList[objList.Count - 1]) && Convert.ToDouble(objList[objList.Count - 3]) > Convert.ToDouble(objList[objList.Count - 2]))
                            {
                                ++m_n10MinDownCount;
                                ++nDownTickCount;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, false });
                            }
                        }
                        else
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_10MINS, f_objDataRow, false, true });
                        break;
                    case 15:
                        if (Convert.ToDouble(objList[objList.Count - 1]) >= f_nLine1 && Convert.ToDouble(objList[objList.Count - 1]) <= f_nMidLine)
                        {
                            if (Convert.ToDouble(objList[objList.Count - 2]) < Convert.ToDouble(objList[objList.Count - 1]) && Convert.ToDouble(objList[objList.Count - 3]) < Convert.ToDouble(objList[objList.Count - 2]))
                            {
                                ++m_n15MinUpCount;
                                ++nUpTickCount;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, true, false });
                            }
                        }
                        else if (Convert.ToDouble(objList[objList.Count - 1]) > f_nMidLine && Convert.ToDouble(objList[objList.Count - 1]) < f_nLine2)
                        {
                            if (Convert.ToDouble(objList[objList.Count - 2]) > Convert.ToDouble(objList[objList.Count - 1]) && Convert.ToDouble(objList[objList.Count - 3]) > Convert.ToDouble(objList[objList.Count - 2]))
                            {
                                ++m_n15MinDownCount;
                                ++nDownTickCount;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, false }); 
                            }
                        }
                        else
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_15MINS, f_objDataRow, false, true });
                        break;
                    case 30:
                        if (Convert.ToDouble(objList[objList.Count - 1]) >= f_nLine1 && Convert.ToDouble(objList[objList.Count - 1]) <= f_nMidLine)
                        {
                            if (Convert.ToDouble(objList[objList.Count - 2]) < Convert.ToDouble(objList[objList.Count - 1]) && Convert.ToDouble(objList[objList.Count - 3]) < Convert.ToDouble(objList[objList.Count - 2]))
                            {
                                ++m_n30MinUpCount;
                                ++nUpTickCount;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, true, false });
                            }
                        }
                        else if (Convert.ToDouble(objList[objList.Count - 1]) > f_nMidLine && Convert.ToDouble(objList[objList.Count - 1]) < f_nLine2)
                        {
                            if (Convert.ToDouble(objList[objList.Count - 2]) > Convert.ToDouble(objList[objList.Count - 1]) && Convert.ToDouble(objList[objList.Count - 3]) > Convert.ToDouble(objList[objList.Count - 2]))
                            {
                                ++m_n30MinDownCount;
                                ++nDownTickCount;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, false });
                            }
                        }
                        else
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_30MINS, f_objDataRow, false, true });
                        break;
                    case 60:
                        if (Convert.ToDouble(objList[objList.Count - 1]) >= f_nLine1 && Convert.ToDouble(objList[objList.Count - 1]) <= f_nMidLine)
                        {
                            if (Convert.ToDouble(objList[objList.Count - 2]) < Convert.ToDouble(objList[objList.Count - 1]) && Convert.ToDouble(objList[objList.Count - 3]) < Convert.ToDouble(objList[objList.Count - 2]))
                            {
                                ++m_n1HourUpCount;
                                ++nUpTickCount;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, true, false });
                            }
                        }
                        else if (Convert.ToDouble(objList[objList.Count - 1]) > f_nMidLine && Convert.ToDouble(objList[objList.Count - 1]) < f_nLine2)
                        {
                            if (Convert.ToDouble(objList[objList.Count - 2]) > Convert.ToDouble(objList[objList.Count - 1]) && Convert.ToDouble(objList[objList.Count - 3]) > Convert.ToDouble(objList[objList.Count - 2]))
                            {
                                ++m_n1HourDownCount;
                                ++nDownTickCount;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, false });
                            }
                        }
                        else
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_1HOUR, f_objDataRow, false, true });
                        break;
                    case 1440:
                        if (Convert.ToDouble(objList[objList.Count - 1]) >= f_nLine1 && Convert.ToDouble(objList[objList.Count - 1]) <= f_nMidLine)
                        {
                            if (Convert.ToDouble(objList[objList.Count - 2]) < Convert.ToDouble(objList[objList.Count - 1]) && Convert.ToDouble(objList[objList.Count - 3]) < Convert.ToDouble(objList[objList.Count - 2]))
                            {
                                ++m_nDailyUpCount;
                                ++nUpTickCount;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, true, false });
                            }
                        }
                        else if (Convert.ToDouble(objList[objList.Count - 1]) > f_nMidLine && Convert.ToDouble(objList[objList.Count - 1]) < f_nLine2)
                        {
                            if (Convert.ToDouble(objList[objList.Count - 2]) > Convert.ToDouble(objList[objList.Count - 1]) && Convert.ToDouble(objList[objList.Count - 3]) > Convert.ToDouble(objList[objList.Count - 2]))
                            {
                                ++m_nDailyDownCount;
                                ++nDownTickCount;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, false }); 
                            }
                        }
                        else
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_DAILY, f_objDataRow, false, true });
                        break;
                    case 10080:
                        if (Convert.ToDouble(objList[objList.Count - 1]) >= f_nLine1 && Convert.ToDouble(objList[objList.Count - 1]) <= f_nMidLine)
                        {
                            if (Convert.ToDouble(objList[objList.Count - 2]) < Convert.ToDouble(objList[objList.Count - 1]) && Convert.ToDouble(objList[objList.Count - 3]) < Convert.ToDouble(objList[objList.Count - 2]))
                            {
                                ++m_nWeeklyUpCount;
                                ++nUpTickCount;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, true, false });
                            }
                        }
                        else if (Convert.ToDouble(objList[objList.Count - 1]) > f_nMidLine && Convert.ToDouble(objList[objList.Count - 1]) < f_nLine2)
                        {
                            if (Convert.ToDouble(objList[objList.Count - 2]) > Convert.ToDouble(objList[objList.Count - 1]) && Convert.ToDouble(objList[objList.Count - 3]) > Convert.ToDouble(objList[objList.Count - 2]))
                            {
                                ++m_nWeeklyDownCount;
                                ++nDownTickCount;
                                Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, false });
                            }
                        }
                        else
                            Invoke(m_DelSetImage, new object[] { TERMINAL_COLUMN_WEEKLY, f_objDataRow, false, true });
                        // The weekly case ends the switch. Any other duration leaves the row
                        // unchanged even when three or more values exist.
                        break;
                }
            }
            // This update runs even when the list was too short, in which case it adds zero.
            m_nUpArrowCount += nUpTickCount;
            m_nDownArrowCount += nDownTickCount;
        }
        /// <summary>
        /// Runs when an asynchronous request completes. It rebuilds per-load state before anything
        /// reads it, then either hands work to CandleCreation or finishes the empty-data display
        /// directly.
        /// </summary>
        public override void CallBackOnMainThread() // used for passing message as a result of asynchronous request
        {
            // Each callback starts from a fresh, empty period table rather than clearing the old
            // one.
            m_objDataTablePeriodCount = new DataTable();
            // ArrayList.Remove removes only the first "ALL" entry, so a second copy would stay in
            // the list.
            if (m_ArrayListCheck.Contains("ALL"))
                m_ArrayListCheck.Remove("ALL");
            // The callback counter restarts at zero for every load.
            m_nCallBackCount = 0;
            // The delegate must exist before CandleCreation starts, since both CompareValues forms
            // call Invoke with it.
            m_DelSetImage = new DelgateSetImage(SetImage);
            m_strIndicator = new StringBuilder();
            m_strIndicatorValues = new StringBuilder();
            // This is overwritten in the finally block, so the value taken here is not the one the
            // title code uses.
            string l_strActual = m_strActualKeyInfo;
            try
            {
                // Counters are cleared and the column hash is refreshed before the grid is built.
                // The workspace step below then adjusts columns that CreateGridStructure has just
                // made.
                ClearCounter();
                UpdateColumnHash();
                CreateGridStructure();

                // Saved column settings are applied only when a workspace load is flagged;
                // otherwise the grids keep the layout CreateGridStructure gave them.
                if (CheckWorkSpaceLoad)
                {
                    UpdateColumnProfileFromWorkspace(m_dgvGridView, m_objColumnInfo);
                    UpdateColumnsBoolishBearishFromWorkspace(m_dgvGridViewBearish_Bullish, m_objColumnInfo);
                }

                // Rows are bound before the period structure is created, and both steps finish
                // before the data set is inspected.
                BindRow();
                CreatePeriodStructure();
                // When the data set has no tables, neither branch runs: no candle build starts and
                // the front panel is left as it is.
                if (m_objDataSet.Tables.Count > 0)
                {
                    // A candle build starts when either table has rows. Only when both are empty
                    // does the code take the synchronous finish path.
                    if (m_objDataSet.Tables[0].Rows.Count > 0 || m_objDataSet.Tables[1].Rows.Count > 0)
                    {
                        // DataTable.NewRow gives a row with table 0's schema but does not add it
                        // to the table.
                        m_objDatarow = m_objDataSet.Tables[0].NewRow();
                        // The arrow totals that CompareValues adds to are reset here, before the
                        // background work can begin.
                        m_nDownArrowCount = 0;
                        m_nUpArrowCount = 0;
                        // The delegate is kept in a field and also passed as the async state, so
                        // EndFormCandle can cast it back and call EndInvoke on the same instance.
                        m_DelFormCandle = new FormCandle(CandleCreation);
                        // BeginInvoke runs CandleCreation on a thread-pool thread and does not
                        // wait for it, so the refresh timer below can start while that work is
                        // still running; EndFormCandle completes the call when it ends.
                        m_DelFormCandle.BeginInvoke(EndFormCandle, m_DelFormCandle);
                    }
                    else
                    {
                        // Only this empty-data branch clears the in-progress flag in this method.
                        l_bIsInProgress = false;
                        CreatePeriodTable();
                        BindBearishBullishDataTable();
                        m_PanelFront.SendToBack();
                        // The panel is sent back and hidden only in this branch. The finally block
                        // may still bring it to the front.
                        m_PanelFront.Visible = false; // everything done showing up ( means visible remain false)
                    }
                }
                // The timer check runs after both branches, so auto-refresh starts whether data
                // existed or not.
                if (m_TPChkAutoRefresh.Checked)
                    m_objRefreshTimer.Start();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                // Runs whether or not the body threw, so the title is still updated after a failed
                // load. The body catches every exception and shows its message.
                l_strActual = m_strActualKeyInfo;
                // The whole title update is skipped when the key info is empty.
                if (m_strActualKeyInfo != "")
                {
                    // To Change the TektonPro Title.. 
                    m_PanelFront.BringToFront(); // to make panel visible in-case of empty workspace from the file logic.

                    // When the separator constant appears, only the piece after its first
                    // occurrence is kept. For example, "X" + separator + "Y" yields "Y"; with a
                    // second separator, anything after it is dropped.
                    if (m_strActualKeyInfo.Contains(Constants.CONSTANT_DoubleAt.ToString()))
                        l_strActual = m_strActualKeyInfo.Split(new string[1]{Constants.CONSTANT_DoubleAt}, StringSplitOptions.None)[1];
                        
                    // The title is changed only when a handler is attached to m_delGetChartTitle; otherwise the
                    // form keeps its current title.
                    if (m_delGetChartTitle != null)
                    { 
                        // The lookup key is rebuilt as the trimmed key info, then the separator,
                        // then the message type.
                        string l_strTPKey = l_strActual + Constants.CONSTANT_DoubleAt + m_nMsgType;
                        string l_strResponse = "";
                        // The handler writes its answer into l_strResponse through the ref
                        // parameter. If it writes nothing, the title ends with " : " and an empty
                        // string.
                        m_delGetChartTitle(l_strTPKey, ref l_strResponse);
                        string l_strTitle = m_strFormTitle + " : " + l_strResponse;
                        // The visible caption changes only when the title is shown, but Tag is
                        // always set, so the composed title stays available either way.
                        if (IsTitleVisible)
                            this.Text = l_strTitle;
                        this.Tag = l_strTitle;
                    }
                }
            }
        }
        /// <summary>
        /// Runs when CandleCreation finishes, on the thread that completed it rather than the UI
        /// thread.
        /// </summary>
        private void EndFormCandle(IAsyncResult f_objResult)
        {
            // EndInvoke must be called on the same delegate instance that BeginInvoke used. It
            // rethrows any exception CandleCreation raised, which lands in the catch below.
            try
            {
                ((FormCandle)f_objResult.AsyncState).EndInvoke(f_objResult);
            }
            catch (Exception ex)
            {
                // The message box is queued to the UI thread with BeginInvoke, and only when the
                // form has a handle and is not disposed. If the form has closed, the error is
                // dropped without a message.
                if (IsHandleCreated && !IsDisposed)
                    BeginInvoke(new MethodInvoker(() => MessageBox.Show(ex.Message)));
            }
        }
    }
}
