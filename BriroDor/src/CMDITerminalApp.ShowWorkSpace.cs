/*
 * Restores the windows of one named worksheet in the terminal's MDI main form. It looks up the
 * worksheet's table of form records, orders the records by their z-order value and shows each
 * form, with extra setup for some kinds of form. m_objHashTableWorkSheetInfo maps a worksheet name
 * to a Hashtable of tagTerminalFormsInfo records, each carrying a form object (m_ObjForm) and a
 * z-order number (l_nZOrder). While it walks the sorted records it counts them in m_nWindowsCount.
 * Once its position passes the size of m_objMDIChildrenInZOrder, it hands the previously handled
 * form to AddOrUpdateMdiChildrenZOrderHash. Any exception ends the restore and goes to the
 * workspace error log, and the method returns 0 on every path.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Configuration.Install;
using TickerPlant_Common;
using TickerPlant_UI;
using VelviNor;
using SelveLor;
using MeldaNor;
using TickerPlant_QueryModule;
using BelbeNor;
using DalvaRix;
using NorviNor;
using TorveZo;
using TordaVia;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        /// <summary>
        /// Takes the worksheet name used as the key into m_objHashTableWorkSheetInfo. The short
        /// result is 0 on every path, so callers learn nothing from it. Afterwards m_nWindowsCount
        /// holds how many records were reached, and a failure shows only in the log. Lookup,
        /// showing and the z-order bookkeeping all sit in one try block, so the first exception
        /// from any form stops every window after it.
        /// </summary>
        private short ShowWorkSpace(string f_strWorkSheetName)
        {
            try
            {
                // The reset comes first so that each early return below leaves the count at 0,
                // because only the show loop raises it. Example: an empty info table returns at
                // once with m_nWindowsCount 0, even if an earlier call had left it at 5.
                m_nWindowsCount = 0;
               
                // A missing table and an empty one are treated alike: no worksheet is known, so
                // the method leaves even the tab strip untouched. This check runs before any tab
                // handling.
                if (m_objHashTableWorkSheetInfo == null || m_objHashTableWorkSheetInfo.Count == 0)
                    return 0;

                // Tab handling applies only while the tab control has exactly one page, which is
                // relabelled to the requested worksheet and selected. With zero pages or with two
                // or more, nothing here changes. This runs before the worksheet is checked, so a
                // name missing from the table still renames the single tab before the method
                // returns.
                if (m_TabControlWorkSheet.TabCount == 1)
                {
                    // C# string inequality is ordinal, so a name that differs only in letter case
                    // still replaces the label.
                    if (m_TabControlWorkSheet.TabPages[0].Text != f_strWorkSheetName)
                    {
                        m_TabControlWorkSheet.TabPages[0].Text = f_strWorkSheetName;

                        // Selection happens in both branches; the branches differ only in whether
                        // the label is replaced first.
                        m_TabControlWorkSheet.TabPages[0].Select();
                    }
                    else 
                    {
                        m_TabControlWorkSheet.TabPages[0].Select();
                    }
                }
                // Hashtable's indexer returns null for an absent key, so an unknown worksheet name
                // exits here with 0 windows counted. A null name makes the indexer throw
                // ArgumentNullException, which the outer catch logs. The cast on the next
                // statement also requires the stored value to be a Hashtable, or it throws and is
                // logged.
                if (m_objHashTableWorkSheetInfo[f_strWorkSheetName] == null)
                    return 0;

                //Get the workssheet form details
                Hashtable objFormList = (Hashtable)m_objHashTableWorkSheetInfo[f_strWorkSheetName];

                //To get the sorted order of the forms based on z-order
                if (objFormList != null && objFormList.Count > 0)
                {
                    // The enumerator walks the worksheet's form table in the Hashtable's internal
                    // bucket order, which is neither insertion order nor z-order, so the records
                    // are re-sorted below before any form is shown.
                    IDictionaryEnumerator myEnumerator = objFormList.GetEnumerator();
                    // Collects the distinct z-order values that the comparer will sort; these
                    // values, not the original table keys, drive the show loop.
                    ArrayList objFormsZOrderList = new ArrayList();
                    // Maps each kept z-order value back to the first record seen with it, so that
                    // after sorting each value leads straight to its record.
                    Hashtable objTempFormList = new Hashtable();

                    // One pass over every entry of the worksheet table. The existing skip test
                    // uses Equals(0), which matches only a key that is a boxed Int32 holding 0; a
                    // zero key of another numeric type would not match and would be processed like
                    // any record.
                    while (myEnumerator.MoveNext())
                    {
                        //To skip the tag 0 object
                        if (!(myEnumerator.Key.Equals(0)))
                        {
                         // The direct cast requires every value other than the skipped one to be a
                         // tagTerminalFormsInfo; any other value throws, and the outer catch ends
                         // the restore before a single form is shown.
                         tagTerminalFormsInfo objTerminalForms = (tagTerminalFormsInfo)myEnumerator.Value;
                        // Records are deduplicated by z-order: only the first record met for a
                        // given l_nZOrder is kept. Because Hashtable order is unspecified, which
                        // of two records with equal z-order survives is not fixed. A dropped
                        // record's form is neither shown nor counted. Example: forms with z-orders
                        // 2, 5 and 2 give the list [2, 5], and only one of the two z-order-2 forms
                        // is restored.
                        if (!(objTempFormList.Contains(objTerminalForms.l_nZOrder)))
                        {
                            objFormsZOrderList.Add(objTerminalForms.l_nZOrder);
                            // Hashtable.Add throws ArgumentException on a repeated key, and the
                            // Contains test above rules that out. The list and the table therefore
                            // always hold the same set of z-order values, one entry each.
                            objTempFormList.Add(objTerminalForms.l_nZOrder, myEnumerator.Value);
                        }

                        }
                    }

                    // The order of the restore comes entirely from myComparerClass, whose Compare
                    // decides which record is handled first. The list holds boxed l_nZOrder
                    // values, so those objects are what the comparer receives.
                    myComparerClass objComparer = new myComparerClass();
                    // ArrayList.Sort is not stable, but the values were made unique above, so no
                    // two equal values exist whose relative order could be lost.
                    objFormsZOrderList.Sort(objComparer);
                  
                    // Counts the records handled so far in sorted order. It is compared with the
                    // size of m_objMDIChildrenInZOrder before each record and once more after the
                    // loop.
                    int i = 0;
                    // Holds the form of the previous record, so the call inside the loop always
                    // refers to the form handled one step earlier, not the current one. It starts
                    // as null, but on the first pass i is 0 and a collection count is never
                    // negative, so the test i > Count cannot pass null then.
                    object oLastComponent = null;

                    // Walks the sorted z-order values; each one is the key of its record in
                    // objTempFormList.
                    IEnumerator FormHashValueenum = objFormsZOrderList.GetEnumerator();
                    while (FormHashValueenum.MoveNext())
                    {
                        // The strict greater-than passes the previous form on only once more
                        // records have been handled than m_objMDIChildrenInZOrder holds. Example
                        // with Count 2 and four records: at the starts of the first three
                        // iterations i is 0, 1 and 2, so nothing is called. At the fourth, i is 3
                        // and the third form is passed. Whether later tests fire depends on how
                        // AddOrUpdateMdiChildrenZOrderHash changes that count.
                        if (i > m_objMDIChildrenInZOrder.Count)
                        {
                            AddOrUpdateMdiChildrenZOrderHash(oLastComponent);
                        }
                        // Incremented before the record lookup and the switch, so i counts every
                        // sorted value, including records whose case shows nothing or skips with
                        // continue.
                        i++;

                        // Every value in the sorted list was also added to objTempFormList with a
                        // record read from the worksheet table, so this lookup finds the record
                        // the list entry came from.
                        if (objTempFormList[FormHashValueenum.Current] != null)
                        {
                            tagTerminalFormsInfo objTerminalFormInfo = (tagTerminalFormsInfo)objTempFormList[FormHashValueenum.Current];

                            // The count rises before the switch. A record whose form name matches
                            // no case, a chart data window held back by its setting, or a
                            // derivative pricer refused by the privilege checks is still counted
                            // although its form stays hidden.
                            this.m_nWindowsCount++;

                            // objForm must not be null, because the switch reads its Name and a
                            // null form throws NullReferenceException there, which ends the
                            // restore.
                            Form objForm = objTerminalFormInfo.m_ObjForm;
                            // Stored before the switch, so even a form that is not shown becomes
                            // the one passed to the z-order bookkeeping on the next iteration or
                            // after the loop.
                            oLastComponent = objForm;

                            // Dispatch is on the form's Name property, a plain string that a form
                            // can carry independently of its class. Several cases below therefore
                            // cast to a class whose name differs from the label, and one class can
                            // serve many labels. A name with no case leaves the switch with no
                            // effect. Each case ends in continue, which starts the next record
                            // because the switch is the last statement of the loop body.
                            switch (objForm.Name)
                            {
                                case "CfrmMarketWatch":
                                    {
                                        // Every case uses a direct cast, so a form whose Name
                                        // matches a label but whose class differs from the cast
                                        // type throws InvalidCastException, and all remaining
                                        // windows stay hidden.
                                        CfrmMarketWatch objfrmMarketWatch = (CfrmMarketWatch)objForm;

                                         if (null != objfrmMarketWatch)
                                        {
                                            // Show comes first, so the two follow-up calls act on
                                            // a form that is already visible. Form.Show on a form
                                            // that is already visible leaves it visible; a
                                            // repeated restore of the same worksheet reuses the
                                            // form objects held in the table instead of creating
                                            // new windows.
                                            objfrmMarketWatch.Show();
                                            objfrmMarketWatch.SetFloatCheck();
                                            // The market watch is the only form here that gets
                                            // both SetFloatCheck and SetTopMostCheck. The
                                            // arbitrage watch gets only the first, and the
                                            // filtered news buzz only the second.
                                            objfrmMarketWatch.SetTopMostCheck();
                                        }
                                    }
                                    continue;
                                case "CfrmArbitrageWatch":
                                    {
                                        CfrmArbitrageWatch objfrmArbitrageWatch = (CfrmArbitrageWatch)objForm;

                                        if (null != objfrmArbitrageWatch)
                                        {
                                            // Shown and then given the SetFloatCheck call shared
                                            // with the market watch, without the top-most call.
                                            objfrmArbitrageWatch.Show();
                                            objfrmArbitrageWatch.SetFloatCheck();
                                        }
                                    }
                                    continue;
                                case "CFrmMarketDepth":
                                    {
                                        // Market depth is the only window that gets an event
                                        // handler attached during the restore.
                                        CFrmMarketDepth objfrmMarketDepth = (CFrmMarketDepth)objForm;

                                        if (null != objfrmMarketDepth)
                                        {
                                            objfrmMarketDepth.Show();
                                            // The closing handler is attached after Show on every
                                            // pass through this case. Restoring this worksheet
                                            // again shows the same form object, so each pass adds
                                            // another subscription, and
                                            // m_objfrmMarketDepth_FormClosing then runs once per
                                            // subscription when that form closes.
                                            objfrmMarketDepth.FormClosing += new FormClosingEventHandler(m_objfrmMarketDepth_FormClosing);
                                        }
                                    }
                                    continue;
                                case "CFrmTopGainers":
                                    {
                                        // A plain show, which most cases below share: the form
                                        // needs no extra step after becoming visible, and only its
                                        // Name and class distinguish it.
                                        CFrmTopGainers objfrmTopGainers = (CFrmTopGainers)objForm;

                                        if (null != objfrmTopGainers)
                                        {
                                            // Form.Show is modeless and returns at once, so the
                                            // loop moves to the next record without waiting for
                                            // the user to touch this window.
                                            objfrmTopGainers.Show();
                                        }
                                    }
                                    continue;

                                case "FrmNSEBSETopGainers":
                                    {
                                        // The NSE and BSE gainers window is a separate class from
                                        // CFrmTopGainers with its own label, so the two never
                                        // share a case and each cast names its own type.
                                        FrmNSEBSETopGainers objfrmNSEBSETopGainers = (FrmNSEBSETopGainers)objForm;

                                        if (null != objfrmNSEBSETopGainers)
                                        {
                                            objfrmNSEBSETopGainers.Show();
                                        }
                                    }
                                    continue;

                                case "CFrmIntradayHistory":
                                    {
                                        // Intraday history takes the plain show path; unlike the
                                        // chart forms below, it gets no activation call.
                                        CFrmIntradayHistory objfrmIntradayHistory = (CFrmIntradayHistory)objForm;

                                        if (null != objfrmIntradayHistory)
                                        {
                                            objfrmIntradayHistory.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmSelectChart":
                                    {
                                        // First of four chart forms that take the same three
                                        // steps: an optional visibility push, Show, then a
                                        // class-specific activate call.
                                        CFrmSelectChart objfrmSelectChart = (CFrmSelectChart)objForm;

                                        if (null != objfrmSelectChart)
                                        {
                                            // The visibility push runs only while
                                            // m_bIsactiveWorkSheetApplied is false; when the flag
                                            // is true the chart is shown and activated without it.
                                            // The push comes before Show, so the chart page
                                            // receives it before the form is made visible.
                                            if (!m_bIsactiveWorkSheetApplied)
                                            {
                                                // The Document test skips the push whenever the
                                                // browser holds no document, so the chart is still
                                                // shown and activated. The form is passed as the
                                                // argument to its own PrePushvisiblityCall.
                                                if (objfrmSelectChart.m_objWebBrowserChart.Document != null)
                                                    objfrmSelectChart.PrePushvisiblityCall(objfrmSelectChart);

                                            
                                            }
                                            objfrmSelectChart.Show();
                                            // Activation follows Show, so ActivateSelectChart acts
                                            // on a visible form. Each chart class is activated
                                            // through its own method name.
                                            objfrmSelectChart.ActivateSelectChart();
                                        }
                                    }
                                    continue;
                                case "CFrmExpiredContractSelectChart":
                                    {
                                        // The expired contract chart repeats the select chart
                                        // sequence on a different class: the same flag guard, the
                                        // same Document test, then its own activate method.
                                        CFrmExpiredContractSelectChart objfrmExpiredContractsSelectChart = (CFrmExpiredContractSelectChart)objForm;

                                        if (null != objfrmExpiredContractsSelectChart)
                                        {
                                            if (!m_bIsactiveWorkSheetApplied)
                                            {
                                                if (objfrmExpiredContractsSelectChart.m_objWebBrowserChart.Document != null)
                                                    objfrmExpiredContractsSelectChart.PrePushvisiblityCall(objfrmExpiredContractsSelectChart);
                                            }
                                            objfrmExpiredContractsSelectChart.Show();
                                            // Called after Show whether or not the push ran,
                                            // matching the order of the other chart cases.
                                            objfrmExpiredContractsSelectChart.ActivateExpiredContractSelectChart();
                                        }
                                    }
                                    continue;
                                case "CFrmPerformanceChart":
                                    {
                                        // The third chart form of this group. Because the activate
                                        // method name differs per class, a new chart form needs
                                        // its own case even when its steps match these.
                                        CFrmPerformanceChart objfrmPerformance = (CFrmPerformanceChart)objForm;

                                        if (null != objfrmPerformance)
                                        {
                                            if (!m_bIsactiveWorkSheetApplied)
                                            {
                                                if (objfrmPerformance.m_objWebBrowserChart.Document != null)
                                                    objfrmPerformance.PrePushvisiblityCall(objfrmPerformance);
                                            }

                                            objfrmPerformance.Show();
                                            // ActivatePerformanceChart runs on every restore of
                                            // this form; only the push before Show depends on
                                            // m_bIsactiveWorkSheetApplied.
                                            objfrmPerformance.ActivatePerformanceChart();

                                        }
                                    }
                                    continue;
                                case "CFrmCustomIndexChart":
                                    {
                                        // The last form that goes through PrePushvisiblityCall;
                                        // the curve forms after it call the page script directly
                                        // instead.
                                        CFrmCustomIndexChart objfrmCustomIndices = (CFrmCustomIndexChart)objForm;

                                        if (null != objfrmCustomIndices)
                                        {
                                            if (!m_bIsactiveWorkSheetApplied)
                                            {
                                                if (objfrmCustomIndices.m_objWebBrowserChart.Document != null)
                                                    objfrmCustomIndices.PrePushvisiblityCall(objfrmCustomIndices);
                                            }
                                            objfrmCustomIndices.Show();
                                            // ActivateCustomChart follows Show, as in the three
                                            // chart cases above.
                                            objfrmCustomIndices.ActivateCustomChart();
                                        }
                                    }
                                    continue;
                                // Like the chart cases above, the push is made only once a
                                // document is loaded. A missing "Chart" element throws, and the
                                // outer catch stops all later windows.
                                case "CFrmContentCurve":
                                    {
                                        // The content curve has no PrePushvisiblityCall step. Its
                                        // browser control is m_objWebBrowserFwdCurve, not the
                                        // m_objWebBrowserChart used by the chart forms.
                                        CFrmContentCurve objfrmContentCurve = (CFrmContentCurve)objForm;

                                        if (null != objfrmContentCurve)
                                        {
                                            if (!m_bIsactiveWorkSheetApplied)
                                            {
                                                // InvokeMember calls the script function
                                                // PushVisibilityStatus on the page element whose id
                                                // is Chart. It passes the string "1" as its single
                                                // argument, a string, not a number.
                                                if (objfrmContentCurve.m_objWebBrowserFwdCurve.Document != null)
                                                    objfrmContentCurve.m_objWebBrowserFwdCurve.Document.GetElementById("Chart").InvokeMember("PushVisibilityStatus", new object[] { "1" });
                                            }

                                            objfrmContentCurve.Show();
                                            // ActivateContentCurve runs after Show whether or not
                                            // the push ran.
                                            objfrmContentCurve.ActivateContentCurve();
                                        }
                                    }
                                    continue;
                                case "CFrmChartDataWindow":
                                    {
                                        CFrmChartDataWindow objfrmChartDataWindow = (CFrmChartDataWindow)objForm;

                                        // The chart data window is shown only when the common data
                                        // window setting converts to true through
                                        // Convert.ToBoolean. Otherwise the form stays hidden,
                                        // although it was already counted and stored as
                                        // oLastComponent. A setting value that Convert.ToBoolean
                                        // cannot convert throws and ends the restore.
                                        if (null != objfrmChartDataWindow && Convert.ToBoolean(CCommonFunctions.IsCommonDataWindowAllowed))
                                        {
                                            objfrmChartDataWindow.Show();
                                        }
                                    }
                                    continue;
                                // This is the same pattern as CFrmContentCurve: a push on the
                                // "Chart" element when a document exists, then Show and activation.
                                case "CFrmCompareCurve":
                                    {
                                        // The compare curve uses the same browser control name and
                                        // script call as the content curve, with its own activate
                                        // method.
                                        CFrmCompareCurve objfrmCompareCurve = (CFrmCompareCurve)objForm;

                                        if (null != objfrmCompareCurve)
                                        {
                                            if (!m_bIsactiveWorkSheetApplied)
                                            {
                                                // A failure in this call ends the restore of the
                                                // remaining windows.
                                                if (objfrmCompareCurve.m_objWebBrowserFwdCurve.Document != null)
                                                    objfrmCompareCurve.m_objWebBrowserFwdCurve.Document.GetElementById("Chart").InvokeMember("PushVisibilityStatus", new object[] { "1" });
                                            }

                                            objfrmCompareCurve.Show();
                                            // ActivateCompareCurve runs after Show on every
                                            // restore, whether or not the visibility push ran.
                                            objfrmCompareCurve.ActivateCompareCurve();
                                        }
                                    }
                                    continue;
                                case "CFrmTopLosers":
                                    {
                                        // Top losers takes the plain show, like top gainers; its
                                        // NSE/BSE counterpart just below is again a separate class
                                        // with its own label.
                                        CFrmTopLosers objfrmTopLosers = (CFrmTopLosers)objForm;

                                        if (null != objfrmTopLosers)
                                        {
                                            objfrmTopLosers.Show();
                                        }
                                    }
                                    continue;
                                case "FrmNSEBSETopLosers":
                                    {
                                        FrmNSEBSETopLosers objfrmNSEBSETopLosers = (FrmNSEBSETopLosers)objForm;

                                        if (null != objfrmNSEBSETopLosers)
                                        {
                                            objfrmNSEBSETopLosers.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmVolumeToppers":
                                    {
                                        // Volume toppers is one of three separate classes for
                                        // volume-based lists here: equity, debt money, and the
                                        // low-price high-volume screen further on.
                                        CFrmVolumeToppers objfrmVolumeToppers = (CFrmVolumeToppers)objForm;

                                        if (null != objfrmVolumeToppers)
                                        {
                                            objfrmVolumeToppers.Show();
                                        }
                                    }
                                    continue;
                               
                                case "CFrmTurnOverToppers":
                                    {
                                        // Turnover toppers is a separate class from the market
                                        // turnover forms for equity, derivatives and commodity
                                        // that appear later.
                                        CFrmTurnOverToppers objfrmTurnOverToppers = (CFrmTurnOverToppers)objForm;

                                        if (null != objfrmTurnOverToppers)
                                        {
                                            objfrmTurnOverToppers.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmEQPivotPointReport":
                                    {
                                        // Pivot point windows exist as separate classes for
                                        // equity, F&O, commodity and forex, each with its own
                                        // case; the pivot point calculator is yet another class.
                                        CFrmEQPivotPointReport objfrmEQPivotPointReport = (CFrmEQPivotPointReport)objForm;

                                        if (null != objfrmEQPivotPointReport)
                                        {
                                            objfrmEQPivotPointReport.Show();
                                        }
                                    }
                                    continue;

                                case "CFrmMarketWideOpenPosition":
                                    {
                                        // The market-wide open position window takes the plain
                                        // show path with no follow-up call.
                                        CFrmMarketWideOpenPosition objpCFrmMarketWideOpenPosition = (CFrmMarketWideOpenPosition)objForm;

                                        if (null != objpCFrmMarketWideOpenPosition)
                                        {
                                            objpCFrmMarketWideOpenPosition.Show();
                                        }
                                    }
                                    continue;

                                case "CFrmBarReversal":
                                    {
                                        // This equity bar reversal class is distinct from
                                        // CFrmDerivativeBarReversal further down, which declares a
                                        // local with the same name in its own block. The braces
                                        // around each case body keep such names from clashing.
                                        CFrmBarReversal objpCFrmBarReversal = (CFrmBarReversal)objForm;

                                        if (null != objpCFrmBarReversal)
                                        {
                                            objpCFrmBarReversal.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmStockTrend":
                                    {
                                        CFrmStockTrend objpCFrmStockTrend = (CFrmStockTrend)objForm;

                                        if (null != objpCFrmStockTrend)
                                        {
                                            objpCFrmStockTrend.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmStockScreener":
                                    {
                                        // The stock screener is a different class from
                                        // CFrmScreeners and CFrmMutualFundScreener, both of which
                                        // have their own labels below.
                                        CFrmStockScreener objfrmCFrmStockScreener = (CFrmStockScreener)objForm;

                                        if (null != objfrmCFrmStockScreener)
                                        {
                                            objfrmCFrmStockScreener.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmLowPriceHighVolume":
                                    {
                                        CFrmLowPriceHighVolume objfrmLowPriceHighVolume = (CFrmLowPriceHighVolume)objForm;

                                        if (null != objfrmLowPriceHighVolume)
                                        {
                                            objfrmLowPriceHighVolume.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmUnusualVolumeStocks":
                                    {
                                        // Unusual volume stocks is shown as is; the unusual
                                        // crashers windows for commodity and derivatives are
                                        // separate classes further down.
                                        CFrmUnusualVolumeStocks objfrmUnusualVolumes = (CFrmUnusualVolumeStocks)objForm;

                                        if (null != objfrmUnusualVolumes)
                                        {
                                            objfrmUnusualVolumes.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmAdvanceDeclines":
                                    {
                                        // Advance declines takes the plain show path, like the
                                        // equity statistics windows around it.
                                        CFrmAdvanceDeclines objfrmAdvanceDeclines = (CFrmAdvanceDeclines)objForm;

                                        if (null != objfrmAdvanceDeclines)
                                        {
                                            objfrmAdvanceDeclines.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmMarketTurnOver":
                                    {
                                        // The equity market turnover form; derivative and
                                        // commodity turnover are separate classes with their own
                                        // cases near the end of the switch.
                                        CFrmMarketTurnOver objfrmMarketTurnOver = (CFrmMarketTurnOver)objForm;

                                        if (null != objfrmMarketTurnOver)
                                        {
                                            objfrmMarketTurnOver.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmOnlyBuyersSellers":
                                    {
                                        CFrmOnlyBuyersSellers objfrmOnlyBuyersSellers = (CFrmOnlyBuyersSellers)objForm;

                                        if (null != objfrmOnlyBuyersSellers)
                                        {
                                            objfrmOnlyBuyersSellers.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmSectorGainers":
                                    {
                                        CFrmSectorGainers objfrmSectorGainers = (CFrmSectorGainers)objForm;

                                        if (null != objfrmSectorGainers)
                                        {
                                            objfrmSectorGainers.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmSectorLosers":
                                    {
                                        CFrmSectorLosers objfrmSectorLosers = (CFrmSectorLosers)objForm;

                                        if (null != objfrmSectorLosers)
                                        {
                                            objfrmSectorLosers.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmIndexDrivers":
                                    {
                                        CFrmIndexDrivers objfrmIndexDrivers = (CFrmIndexDrivers)objForm;

                                        if (null != objfrmIndexDrivers)
                                        {
                                            objfrmIndexDrivers.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmIntradayBlockDeals":
                                    {
                                        // Intraday block deals and intraday bulk deals are two
                                        // different classes, each selected only by its own label.
                                        CFrmIntradayBlockDeals objfrmIntradayBlockDeals = (CFrmIntradayBlockDeals)objForm;

                                        if (null != objfrmIntradayBlockDeals)
                                        {
                                            objfrmIntradayBlockDeals.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmOnlineBulkDeal":
                                    {
                                        // Among the bulk deal windows, online bulk deal, F&O bulk
                                        // deal, bulk deals and market watch bulk deal are four
                                        // separate classes with separate labels.
                                        CFrmOnlineBulkDeal objfrmOnlineBulkDeal = (CFrmOnlineBulkDeal)objForm;

                                        if (null != objfrmOnlineBulkDeal)
                                        {
                                            objfrmOnlineBulkDeal.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmProfileBasedMarketEye":
                                    {
                                        // The profile-based market eye is one of three
                                        // profile-based classes; the mutual fund and insurance
                                        // ones have their own cases later.
                                        CFrmProfileBasedMarketEye objfrmProfileBasedMarketEye = (CFrmProfileBasedMarketEye)objForm;

                                        if (null != objfrmProfileBasedMarketEye)
                                        {
                                            objfrmProfileBasedMarketEye.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmBSEAnnouncements":
                                    {
                                        // The BSE announcements class is distinct from
                                        // CFrmBSEAnnouncementOnline just below; the labels differ,
                                        // so a form's Name alone picks between them.
                                        CFrmBSEAnnouncements objfrmBSEAnnouncements = (CFrmBSEAnnouncements)objForm;

                                        if (null != objfrmBSEAnnouncements)
                                        {
                                            objfrmBSEAnnouncements.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmBSEAnnouncementOnline":
                                    {
                                        CFrmBSEAnnouncementOnline objfrmBSEAnnouncementOnline = (CFrmBSEAnnouncementOnline)objForm;

                                        if (null != objfrmBSEAnnouncementOnline)
                                        {
                                            objfrmBSEAnnouncementOnline.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmNSEAnnouncements":
                                    {
                                        // NSE announcements gets the same plain show as the two
                                        // BSE announcement cases.
                                        CFrmNSEAnnouncements objfrmNSEAnnouncements = (CFrmNSEAnnouncements)objForm;

                                        if (null != objfrmNSEAnnouncements)
                                        {
                                            objfrmNSEAnnouncements.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmFAOBulkDeal":
                                    {
                                        CFrmFAOBulkDeal objfrmFAOBulkDeal = (CFrmFAOBulkDeal)objForm;

                                        if (null != objfrmFAOBulkDeal)
                                        {
                                            objfrmFAOBulkDeal.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmNewListing":
                                    {
                                        CFrmNewListing objfrmNewListing = (CFrmNewListing)objForm;

                                        if (null != objfrmNewListing)
                                        {
                                            objfrmNewListing.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmADRPrices":
                                    {
                                        // ADR prices needs only Show; the window gets no extra
                                        // setup during the restore.
                                        CFrmADRPrices objfrmADRPrices = (CFrmADRPrices)objForm;

                                        if (null != objfrmADRPrices)
                                        {
                                            objfrmADRPrices.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmActiveContract":
                                    {
                                        // Active contract is one of the plain-show commodity
                                        // windows that begin here.
                                        CFrmActiveContract objfrmActiveContract = (CFrmActiveContract)objForm;

                                        if (null != objfrmActiveContract)
                                        {
                                            objfrmActiveContract.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCommodityTopGainers":
                                    {
                                        // CFrmCommodityTopGainers serves four labels: this one and
                                        // the commodity top losers, OI gainers and OI losers cases
                                        // all cast to this type.
                                        CFrmCommodityTopGainers objfrmCommodityTopGainers = (CFrmCommodityTopGainers)objForm;

                                        if (null != objfrmCommodityTopGainers)
                                        {
                                            objfrmCommodityTopGainers.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCommodityTopLosers":
                                    {
                                        // The losers label casts to CFrmCommodityTopGainers as
                                        // well. Nothing in this case tells the views apart, since
                                        // all four labels get the same single Show call.
                                        CFrmCommodityTopGainers objfrmCommodityTopLosers = (CFrmCommodityTopGainers)objForm;

                                        if (null != objfrmCommodityTopLosers)
                                        {
                                            objfrmCommodityTopLosers.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCommodityOIGainers":
                                    {
                                        // OI gainers is the third label sharing the commodity
                                        // gainers class; its block declares its own local, scoped
                                        // by the braces.
                                        CFrmCommodityTopGainers objfrmCommodityOIGainers = (CFrmCommodityTopGainers)objForm;

                                        if (null != objfrmCommodityOIGainers)
                                        {
                                            objfrmCommodityOIGainers.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCommodityOILosers":
                                    {
                                        // The last of the four labels mapped to
                                        // CFrmCommodityTopGainers.
                                        CFrmCommodityTopGainers objfrmCommodityOILosers = (CFrmCommodityTopGainers)objForm;

                                        if (null != objfrmCommodityOILosers)
                                        {
                                            objfrmCommodityOILosers.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCommodityUnderlying":
                                    {
                                        // Commodity underlying is a class of its own and is shown
                                        // without follow-up.
                                        CFrmCommodityUnderlying objfrmCommodityUnderlying = (CFrmCommodityUnderlying)objForm;

                                        if (null != objfrmCommodityUnderlying)
                                        {
                                            objfrmCommodityUnderlying.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmBullionReport":
                                    {
                                        CFrmBullionReport objfrmBullionReport = (CFrmBullionReport)objForm;

                                        if (null != objfrmBullionReport)
                                        {
                                            objfrmBullionReport.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCommodityWareHouseReport":
                                    {
                                        // The warehouse report takes the plain show path like the
                                        // bullion report above.
                                        CFrmCommodityWareHouseReport objfrmCommodityWareHouseReport = (CFrmCommodityWareHouseReport)objForm;

                                        if (null != objfrmCommodityWareHouseReport)
                                        {
                                            objfrmCommodityWareHouseReport.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCommodityLMECashPriceReport":
                                    {
                                        // The label carries a Commodity prefix that the class name
                                        // lacks. That does not matter, because dispatch compares
                                        // the Name string and the cast then requires
                                        // CFrmLMECashPriceReport.
                                        CFrmLMECashPriceReport objfrmLMECashPriceReport = (CFrmLMECashPriceReport)objForm;

                                        if (null != objfrmLMECashPriceReport)
                                        {
                                            objfrmLMECashPriceReport.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmLMESummaryReport":
                                    {
                                        // The LME summary starts a run of LME report windows, each
                                        // a separate class with a plain Show.
                                        CFrmLMESummaryReport objfrmLMESummaryReport = (CFrmLMESummaryReport)objForm;

                                        if (null != objfrmLMESummaryReport)
                                        {
                                            objfrmLMESummaryReport.Show();
                                        }
                                    }
                                    continue;

                                case "CFrmLMEReportPromptDates":
                                    {
                                        CFrmLMEReportPromptDates objfrmLMEReportPromptDates = (CFrmLMEReportPromptDates)objForm;

                                        if (null != objfrmLMEReportPromptDates)
                                        {
                                            objfrmLMEReportPromptDates.Show();
                                        }
                                    }
                                    continue;

                                case "CFrmLMEReportCompositeEvaluation":
                                    {
                                        // The composite evaluation report is one of several LME
                                        // evaluation classes (composite, morning, evening), each
                                        // matched by its own label.
                                        CFrmLMEReportCompositeEvaluation objfrmLMEReportCompositeEvaluation = (CFrmLMEReportCompositeEvaluation)objForm;

                                        if (null != objfrmLMEReportCompositeEvaluation)
                                        {
                                            objfrmLMEReportCompositeEvaluation.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmLMEReport":
                                    {
                                        CFrmLMEReport objfrmLMEReport = (CFrmLMEReport)objForm;

                                        if (null != objfrmLMEReport)
                                        {
                                            objfrmLMEReport.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmLMEReport24HrsInterofficeComposite":
                                    {
                                        // The 24-hour interoffice composite and the 24-hour
                                        // brokers quote below are separate classes despite their
                                        // shared prefix.
                                        CFrmLMEReport24HrsInterofficeComposite objfrmLMEReport24HrsInterofficeComposite = (CFrmLMEReport24HrsInterofficeComposite)objForm;

                                        if (null != objfrmLMEReport24HrsInterofficeComposite)
                                        {
                                            objfrmLMEReport24HrsInterofficeComposite.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmLMEReport24HrsBrokersQuote":
                                    {
                                        CFrmLMEReport24HrsBrokersQuote objfrmLMEReport24HrsBrokersQuote = (CFrmLMEReport24HrsBrokersQuote)objForm;

                                        if (null != objfrmLMEReport24HrsBrokersQuote)
                                        {
                                            objfrmLMEReport24HrsBrokersQuote.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmLMEReportRing":
                                    {
                                        // The LME ring report needs only Show during the restore.
                                        CFrmLMEReportRing objfrmLMEReportRing = (CFrmLMEReportRing)objForm;

                                        if (null != objfrmLMEReportRing)
                                        {
                                            objfrmLMEReportRing.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmLMEReportMorningEvaluation":
                                    {
                                        CFrmLMEReportMorningEvaluation objfrmLMEReportMorningEvaluation = (CFrmLMEReportMorningEvaluation)objForm;

                                        if (null != objfrmLMEReportMorningEvaluation)
                                        {
                                            objfrmLMEReportMorningEvaluation.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmLMEReportMonthlyAvg":
                                    {
                                        // The monthly average report takes the same plain show as
                                        // the other LME reports.
                                        CFrmLMEReportMonthlyAvg objfrmLMEReportMonthlyAvg = (CFrmLMEReportMonthlyAvg)objForm;

                                        if (null != objfrmLMEReportMonthlyAvg)
                                        {
                                            objfrmLMEReportMonthlyAvg.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmLMEReportEveningEvaluation":
                                    {
                                        CFrmLMEReportEveningEvaluation objfrmLMEReportEveningEvaluation = (CFrmLMEReportEveningEvaluation)objForm;

                                        if (null != objfrmLMEReportEveningEvaluation)
                                        {
                                            objfrmLMEReportEveningEvaluation.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCommoditySpotPricesReport":
                                    {
                                        // The label lacks the Report suffix the class name has
                                        // only in part; dispatch is still by exact Name string.
                                        CFrmCommoditySpotPricesReport objfrmCommoditySpotPrices = (CFrmCommoditySpotPricesReport)objForm;

                                        if (null != objfrmCommoditySpotPrices)
                                        {
                                            objfrmCommoditySpotPrices.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmMostActiveUnderlyings":
                                    {
                                        // Most active underlyings is shown as is; the derivative
                                        // contract windows that share a class start just below.
                                        CFrmMostActiveUnderlyings objfrmMostActiveUnderlyings = (CFrmMostActiveUnderlyings)objForm;

                                        if (null != objfrmMostActiveUnderlyings)
                                        {
                                            objfrmMostActiveUnderlyings.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDerivativeAllContracts":
                                    {
                                        // CFrmDerivativeAllContracts serves this label and the
                                        // twelve futures and options labels that follow. Each of
                                        // those blocks declares a local with the same name, which
                                        // compiles only because each case body sits in its own
                                        // braces.
                                        CFrmDerivativeAllContracts objCFrmDerivativeAllContracts = (CFrmDerivativeAllContracts)objForm;

                                        if (null != objCFrmDerivativeAllContracts)
                                        {
                                            objCFrmDerivativeAllContracts.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDerivativeNiftyFutures":
                                    {
                                        // Index futures label sharing the all-contracts class; it
                                        // receives the same lone Show call.
                                        CFrmDerivativeAllContracts objCFrmDerivativeAllContracts = (CFrmDerivativeAllContracts)objForm;

                                        if (null != objCFrmDerivativeAllContracts)
                                        {
                                            objCFrmDerivativeAllContracts.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDerivativeNiftyOptions":
                                    {
                                        // Options label on the same shared class; no case among
                                        // the thirteen passes anything to the form beyond showing
                                        // it.
                                        CFrmDerivativeAllContracts objCFrmDerivativeAllContracts = (CFrmDerivativeAllContracts)objForm;

                                        if (null != objCFrmDerivativeAllContracts)
                                        {
                                            objCFrmDerivativeAllContracts.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDerivativeCNXNiftyJrFutures":
                                    {
                                        CFrmDerivativeAllContracts objCFrmDerivativeAllContracts = (CFrmDerivativeAllContracts)objForm;

                                        if (null != objCFrmDerivativeAllContracts)
                                        {
                                            objCFrmDerivativeAllContracts.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDerivativeCNXNiftyJrOptions":
                                    {
                                        CFrmDerivativeAllContracts objCFrmDerivativeAllContracts = (CFrmDerivativeAllContracts)objForm;

                                        if (null != objCFrmDerivativeAllContracts)
                                        {
                                            objCFrmDerivativeAllContracts.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDerivativeCNXITFutures":
                                    {
                                        // The IT index futures label is another of the thirteen
                                        // names mapped to the all-contracts class.
                                        CFrmDerivativeAllContracts objCFrmDerivativeAllContracts = (CFrmDerivativeAllContracts)objForm;

                                        if (null != objCFrmDerivativeAllContracts)
                                        {
                                            objCFrmDerivativeAllContracts.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDerivativeCNXITOptions":
                                    {
                                        CFrmDerivativeAllContracts objCFrmDerivativeAllContracts = (CFrmDerivativeAllContracts)objForm;

                                        if (null != objCFrmDerivativeAllContracts)
                                        {
                                            objCFrmDerivativeAllContracts.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDerivativeBankNiftyFutures":
                                    {
                                        // The bank index futures label casts to the shared class
                                        // like the others in this run.
                                        CFrmDerivativeAllContracts objCFrmDerivativeAllContracts = (CFrmDerivativeAllContracts)objForm;

                                        if (null != objCFrmDerivativeAllContracts)
                                        {
                                            objCFrmDerivativeAllContracts.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDerivativeBankNiftyOptions":
                                    {
                                        CFrmDerivativeAllContracts objCFrmDerivativeAllContracts = (CFrmDerivativeAllContracts)objForm;

                                        if (null != objCFrmDerivativeAllContracts)
                                        {
                                            objCFrmDerivativeAllContracts.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDerivativeCNX100Futures":
                                    {
                                        // The 100-stock index futures label belongs to the same
                                        // shared-class run.
                                        CFrmDerivativeAllContracts objCFrmDerivativeAllContracts = (CFrmDerivativeAllContracts)objForm;

                                        if (null != objCFrmDerivativeAllContracts)
                                        {
                                            objCFrmDerivativeAllContracts.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDerivativeCNX100Options":
                                    {
                                        CFrmDerivativeAllContracts objCFrmDerivativeAllContracts = (CFrmDerivativeAllContracts)objForm;

                                        if (null != objCFrmDerivativeAllContracts)
                                        {
                                            objCFrmDerivativeAllContracts.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDerivativeStockFutures":
                                    {
                                        // Stock futures is the second-to-last of the labels mapped
                                        // to CFrmDerivativeAllContracts.
                                        CFrmDerivativeAllContracts objCFrmDerivativeAllContracts = (CFrmDerivativeAllContracts)objForm;

                                        if (null != objCFrmDerivativeAllContracts)
                                        {
                                            objCFrmDerivativeAllContracts.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDerivativeStockOptions":
                                    {
                                        // Stock options closes the run of labels sharing
                                        // CFrmDerivativeAllContracts.
                                        CFrmDerivativeAllContracts objCFrmDerivativeAllContracts = (CFrmDerivativeAllContracts)objForm;

                                        if (null != objCFrmDerivativeAllContracts)
                                        {
                                            objCFrmDerivativeAllContracts.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmMostActivePutsAllContracts":
                                    {
                                        // CFrmMostActivePutsAllContracts serves this label and the
                                        // six puts labels that follow; each casts to this class
                                        // and only shows it.
                                        CFrmMostActivePutsAllContracts objCFrmMostActivePutsAllContracts = (CFrmMostActivePutsAllContracts)objForm;

                                        if (null != objCFrmMostActivePutsAllContracts)
                                        {
                                            objCFrmMostActivePutsAllContracts.Show();
                                        }
                                    }
                                    continue;

                                case "CFrmNIFTYPuts":
                                    {
                                        // First of the six labels sharing the most active puts
                                        // class.
                                        CFrmMostActivePutsAllContracts objCFrmMostActivePutsAllContracts = (CFrmMostActivePutsAllContracts)objForm;

                                        if (null != objCFrmMostActivePutsAllContracts)
                                        {
                                            objCFrmMostActivePutsAllContracts.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCNXNIFTYJuniorPuts":
                                    {
                                        CFrmMostActivePutsAllContracts objCFrmMostActivePutsAllContracts = (CFrmMostActivePutsAllContracts)objForm;

                                        if (null != objCFrmMostActivePutsAllContracts)
                                        {
                                            objCFrmMostActivePutsAllContracts.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCNXITPuts":
                                    {
                                        // The IT index puts label uses the same shared class and
                                        // call.
                                        CFrmMostActivePutsAllContracts objCFrmMostActivePutsAllContracts = (CFrmMostActivePutsAllContracts)objForm;

                                        if (null != objCFrmMostActivePutsAllContracts)
                                        {
                                            objCFrmMostActivePutsAllContracts.Show();
                                        }
                                    }
                                    continue;

                                case "CFrmBANKNIFTYPuts":
                                    {
                                        CFrmMostActivePutsAllContracts objCFrmMostActivePutsAllContracts = (CFrmMostActivePutsAllContracts)objForm;

                                        if (null != objCFrmMostActivePutsAllContracts)
                                        {
                                            objCFrmMostActivePutsAllContracts.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCNX100Puts":
                                    {
                                        CFrmMostActivePutsAllContracts objCFrmMostActivePutsAllContracts = (CFrmMostActivePutsAllContracts)objForm;

                                        if (null != objCFrmMostActivePutsAllContracts)
                                        {
                                            objCFrmMostActivePutsAllContracts.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmStockPuts":
                                    {
                                        // Stock puts is the last label mapped to the most active
                                        // puts class.
                                        CFrmMostActivePutsAllContracts objCFrmMostActivePutsAllContracts = (CFrmMostActivePutsAllContracts)objForm;

                                        if (null != objCFrmMostActivePutsAllContracts)
                                        {
                                            objCFrmMostActivePutsAllContracts.Show();
                                        }
                                    }
                                    continue;

                                case "CFrmMostActiveCallsAllContracts":
                                    {
                                        // CFrmMostActiveCallsAllContracts serves this label and
                                        // the six calls labels that follow, mirroring the puts
                                        // group above.
                                        CFrmMostActiveCallsAllContracts objCFrmMostActiveCallsAllContracts = (CFrmMostActiveCallsAllContracts)objForm;

                                        if (null != objCFrmMostActiveCallsAllContracts)
                                        {
                                            objCFrmMostActiveCallsAllContracts.Show();
                                        }
                                    }
                                    continue;

                                case "CFrmNIFTYCalls":
                                    {
                                        // First of the six labels sharing the most active calls
                                        // class.
                                        CFrmMostActiveCallsAllContracts objCFrmMostActiveCallsAllContracts = (CFrmMostActiveCallsAllContracts)objForm;

                                        if (null != objCFrmMostActiveCallsAllContracts)
                                        {
                                            objCFrmMostActiveCallsAllContracts.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCNXNIFTYJuniorCalls":
                                    {
                                        CFrmMostActiveCallsAllContracts objCFrmMostActiveCallsAllContracts = (CFrmMostActiveCallsAllContracts)objForm;

                                        if (null != objCFrmMostActiveCallsAllContracts)
                                        {
                                            objCFrmMostActiveCallsAllContracts.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCNXITCalls":
                                    {
                                        CFrmMostActiveCallsAllContracts objCFrmMostActiveCallsAllContracts = (CFrmMostActiveCallsAllContracts)objForm;

                                        if (null != objCFrmMostActiveCallsAllContracts)
                                        {
                                            objCFrmMostActiveCallsAllContracts.Show();
                                        }
                                    }
                                    continue;

                                case "CFrmBANKNIFTYCalls":
                                    {
                                        // The bank index calls label follows the same shared-class
                                        // pattern as the other calls labels.
                                        CFrmMostActiveCallsAllContracts objCFrmMostActiveCallsAllContracts = (CFrmMostActiveCallsAllContracts)objForm;

                                        if (null != objCFrmMostActiveCallsAllContracts)
                                        {
                                            objCFrmMostActiveCallsAllContracts.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCNX100Calls":
                                    {
                                        CFrmMostActiveCallsAllContracts objCFrmMostActiveCallsAllContracts = (CFrmMostActiveCallsAllContracts)objForm;

                                        if (null != objCFrmMostActiveCallsAllContracts)
                                        {
                                            objCFrmMostActiveCallsAllContracts.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmStockCalls":
                                    {
                                        // Stock calls is the last label mapped to the most active
                                        // calls class.
                                        CFrmMostActiveCallsAllContracts objCFrmMostActiveCallsAllContracts = (CFrmMostActiveCallsAllContracts)objForm;

                                        if (null != objCFrmMostActiveCallsAllContracts)
                                        {
                                            objCFrmMostActiveCallsAllContracts.Show();
                                        }
                                    }
                                    continue;

                                case "CFrmDerivativesTopGainers":
                                    {
                                        // CFrmDerivativesTopGainers serves four labels: top
                                        // gainers, OI gainers, top losers and OI losers.
                                        CFrmDerivativesTopGainers objCFrmDerivativesTopGainers = (CFrmDerivativesTopGainers)objForm;

                                        if (null != objCFrmDerivativesTopGainers)
                                        {
                                            objCFrmDerivativesTopGainers.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDerivativesOIGainers":
                                    {
                                        // OI gainers casts to the derivatives gainers class and
                                        // only shows it.
                                        CFrmDerivativesTopGainers objCFrmDerivativesTopGainers = (CFrmDerivativesTopGainers)objForm;

                                        if (null != objCFrmDerivativesTopGainers)
                                        {
                                            objCFrmDerivativesTopGainers.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDerivativesTopLosers":
                                    {
                                        // The losers label shares the gainers class, as the
                                        // commodity losers label does above.
                                        CFrmDerivativesTopGainers objCFrmDerivativesTopGainers = (CFrmDerivativesTopGainers)objForm;

                                        if (null != objCFrmDerivativesTopGainers)
                                        {
                                            objCFrmDerivativesTopGainers.Show();
                                        }
                                    }
                                    continue;

                                case "CFrmDerivativeBarReversal":
                                    {
                                        // The derivative bar reversal sits between the derivatives
                                        // loser labels but uses its own class. Its position in the
                                        // switch has no effect on the restore order, which comes
                                        // only from the sorted z-order values.
                                        CFrmDerivativeBarReversal objpCFrmBarReversal = (CFrmDerivativeBarReversal)objForm;

                                        if (null != objpCFrmBarReversal)
                                        {
                                            objpCFrmBarReversal.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDerivativesOILosers":
                                    {
                                        // The last of the four labels sharing
                                        // CFrmDerivativesTopGainers. Case order in a C# switch
                                        // carries no meaning because its labels must be distinct
                                        // constants.
                                        CFrmDerivativesTopGainers objCFrmDerivativesTopGainers = (CFrmDerivativesTopGainers)objForm;

                                        if (null != objCFrmDerivativesTopGainers)
                                        {
                                            objCFrmDerivativesTopGainers.Show();
                                        }
                                    }
                                    continue;

                                case "CFrmForexReport":
                                    {
                                        // The forex report opens the currency windows; each class
                                        // in this run has its own label and a plain Show.
                                        CFrmForexReport objfrmForexReport = (CFrmForexReport)objForm;

                                        if (null != objfrmForexReport)
                                        {
                                            objfrmForexReport.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmMandiSpotMarketReport":
                                    {
                                        // The mandi spot market report and the mandi spot
                                        // composite report below are separate classes.
                                        CFrmMandiSpotMarketReport objfrmMandiSpotMarketReport = (CFrmMandiSpotMarketReport)objForm;

                                        if (null != objfrmMandiSpotMarketReport)
                                        {
                                            objfrmMandiSpotMarketReport.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmMandiSpotCompositeReport":
                                    {
                                        CFrmMandiSpotCompositeReport objCFrmMandiSpotCompositeReport = (CFrmMandiSpotCompositeReport)objForm;

                                        if (null != objCFrmMandiSpotCompositeReport)
                                        {
                                            objCFrmMandiSpotCompositeReport.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCommodityOverViewReport":
                                    {
                                        CFrmCommodityOverViewReport objfrmCommodityOverViewReport = (CFrmCommodityOverViewReport)objForm;

                                        if (null != objfrmCommodityOverViewReport)
                                        {
                                            objfrmCommodityOverViewReport.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmWorldCurrencyForwards":
                                    {
                                        // World currency forwards and world currencies in INR are
                                        // two classes with two labels.
                                        CFrmWorldCurrencyForwards objfrmWorldCurrencyForwards = (CFrmWorldCurrencyForwards)objForm;

                                        if (null != objfrmWorldCurrencyForwards)
                                        {
                                            objfrmWorldCurrencyForwards.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmWorldCurrenciesInINR":
                                    {
                                        CFrmWorldCurrenciesInINR objfrmWorldCurrenciesInINR = (CFrmWorldCurrenciesInINR)objForm;

                                        if (null != objfrmWorldCurrenciesInINR)
                                        {
                                            objfrmWorldCurrenciesInINR.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmFOREXFutureReport":
                                    {
                                        CFrmFOREXFutureReport objCFrmFOREXFutureReport = (CFrmFOREXFutureReport)objForm;

                                        if (null != objCFrmFOREXFutureReport)
                                        {
                                            objCFrmFOREXFutureReport.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmFEDAIReport":
                                    {
                                        // CFrmFEDAIReport and CfrmFedaiReport_New further down are
                                        // different classes whose labels differ in letter case. A
                                        // C# string switch compares case-sensitively, so each
                                        // label selects only its own class.
                                        CFrmFEDAIReport objfrmFEDAIReport = (CFrmFEDAIReport)objForm;

                                        if (null != objfrmFEDAIReport)
                                        {
                                            objfrmFEDAIReport.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCrossCurrencyMatrix":
                                    {
                                        // The cross currency matrix takes the plain show path.
                                        CFrmCrossCurrencyMatrix objfrmCrossCurrencyMatrix = (CFrmCrossCurrencyMatrix)objForm;

                                        if (null != objfrmCrossCurrencyMatrix)
                                        {
                                            objfrmCrossCurrencyMatrix.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDebtMoneyMostActive":
                                    {
                                        // Debt money most active opens a run of debt and money
                                        // market windows, each a separate class shown without
                                        // follow-up.
                                        CFrmDebtMoneyMostActive objfrmDebtMoneyMostActive = (CFrmDebtMoneyMostActive)objForm;

                                        if (null != objfrmDebtMoneyMostActive)
                                        {
                                            objfrmDebtMoneyMostActive.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmPrimaryIssuances":
                                    {
                                        CFrmPrimaryIssuances objfrmPrimaryIssuances = (CFrmPrimaryIssuances)objForm;

                                        if (null != objfrmPrimaryIssuances)
                                        {
                                            objfrmPrimaryIssuances.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDebtMoneyTopGainers":
                                    {
                                        // Debt money top gainers and top losers are two classes,
                                        // unlike the equity-derivative and commodity gainers that
                                        // share one class across labels.
                                        CFrmDebtMoneyTopGainers objfrmDebtMoneyTopGainers = (CFrmDebtMoneyTopGainers)objForm;

                                        if (null != objfrmDebtMoneyTopGainers)
                                        {
                                            objfrmDebtMoneyTopGainers.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDebtMoneyTopLosers":
                                    {
                                        CFrmDebtMoneyTopLosers objfrmDebtMoneyTopLosers = (CFrmDebtMoneyTopLosers)objForm;

                                        if (null != objfrmDebtMoneyTopLosers)
                                        {
                                            objfrmDebtMoneyTopLosers.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDebtMoneyVolumeToppers":
                                    {
                                        CFrmDebtMoneyVolumeToppers objfrmDebtMoneyVolumeToppers = (CFrmDebtMoneyVolumeToppers)objForm;

                                        if (null != objfrmDebtMoneyVolumeToppers)
                                        {
                                            objfrmDebtMoneyVolumeToppers.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDebtMoneyBenchMarkRates":
                                    {
                                        // Benchmark rates is a separate debt money class; the
                                        // LIBOR and RBI reports below are separate classes too.
                                        CFrmDebtMoneyBenchMarkRates objfrmDebtMoneyBenchMarkRates = (CFrmDebtMoneyBenchMarkRates)objForm;

                                        if (null != objfrmDebtMoneyBenchMarkRates)
                                        {
                                            objfrmDebtMoneyBenchMarkRates.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDebtMoneyLIBORReport":
                                    {
                                        CFrmDebtMoneyLIBORReport objfrmDebtMoneyLIBORReport = (CFrmDebtMoneyLIBORReport)objForm;

                                        if (null != objfrmDebtMoneyLIBORReport)
                                        {
                                            objfrmDebtMoneyLIBORReport.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDebtMoneyRBIReport":
                                    {
                                        CFrmDebtMoneyRBIReport objfrmDebtMoneyRBIReport = (CFrmDebtMoneyRBIReport)objForm;

                                        if (null != objfrmDebtMoneyRBIReport)
                                        {
                                            objfrmDebtMoneyRBIReport.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCorporateInfo":
                                    {
                                       // Corporate info is shown as is during the restore.
                                       CFrmCorporateInfo objfrmCorporateInfo = (CFrmCorporateInfo)objForm;

                                       if (null != objfrmCorporateInfo)
                                       {
                                           objfrmCorporateInfo.Show();
                                       }
                                    }
                                    continue;
                                case "CFrmInitialPublicOffer":
                                    {
                                       CFrmInitialPublicOffer objfrmInitialPublicOffer = (CFrmInitialPublicOffer)objForm;

                                       if (null != objfrmInitialPublicOffer)
                                       {
                                           objfrmInitialPublicOffer.Show();
                                       }
                                    }
                                    continue;
                                case "CFrmTimeSales":
                                    {
                                        // Time and sales needs only Show.
                                        CFrmTimeSales objfrmTimeSales = (CFrmTimeSales)objForm;

                                        if (null != objfrmTimeSales)
                                        {
                                            objfrmTimeSales.Show();
                                        }
                                    }
                                    continue;

                                case "FrmDashBoard":
                                    {
                                        // The dashboard is restored like any other plain window;
                                        // nothing marks it as special here.
                                        FrmDashBoard objDashBoard = (FrmDashBoard)objForm;

                                        if (null != objDashBoard)
                                        {
                                            objDashBoard.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmWorldIndices":
                                    {
                                        // World indices, key indices, index beta values and the
                                        // two domestic indices windows are five separate classes.
                                        CFrmWorldIndices objCFrmWorldIndices = (CFrmWorldIndices)objForm;

                                        if (null != objCFrmWorldIndices)
                                        {
                                            objCFrmWorldIndices.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmKeyIndices":
                                    {
                                        CFrmKeyIndices objCFrmKeyIndices = (CFrmKeyIndices)objForm;

                                        if (null != objCFrmKeyIndices)
                                        {
                                            objCFrmKeyIndices.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmIndexBetaValues":
                                    {
                                        CFrmIndexBetaValues objCFrmIndexBetaValues = (CFrmIndexBetaValues)objForm;

                                        if (null != objCFrmIndexBetaValues)
                                        {
                                            objCFrmIndexBetaValues.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDomesticIndicesIndexWatch":
                                    {
                                        // The domestic indices index watch and index chart are
                                        // separate classes, and the chart form gets no push or
                                        // activation step unlike the browser-based charts above.
                                        CFrmDomesticIndicesIndexWatch objCFrmDomesticIndicesIndexWatch = (CFrmDomesticIndicesIndexWatch)objForm;

                                        if (null != objCFrmDomesticIndicesIndexWatch)
                                        {
                                            objCFrmDomesticIndicesIndexWatch.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDomesticIndicesIndexChart":
                                    {
                                        CFrmDomesticIndicesIndexChart objCFrmDomesticIndicesIndexChart = (CFrmDomesticIndicesIndexChart)objForm;

                                        if (null != objCFrmDomesticIndicesIndexChart)
                                        {
                                            objCFrmDomesticIndicesIndexChart.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmNAVReport":
                                    {
                                        // The NAV report starts the mutual fund windows; each has
                                        // its own class and label.
                                        CFrmNAVReport objCFrmNAVReport = (CFrmNAVReport)objForm;

                                        if (null != objCFrmNAVReport)
                                        {
                                            objCFrmNAVReport.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmNewFundOffer":
                                    {
                                        CFrmNewFundOffer objfrmNewFundOffer = (CFrmNewFundOffer)objForm;

                                        if (null != objfrmNewFundOffer)
                                        {
                                            objfrmNewFundOffer.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmAUMReport":
                                    {
                                        CFrmAUMReport objfrmAUMReport = (CFrmAUMReport)objForm;

                                        if (null != objfrmAUMReport)
                                        {
                                            objfrmAUMReport.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmMutualFundRankingsTopGainers":
                                    {
                                        // Mutual fund top gainers and laggards are separate
                                        // classes, not one class serving two labels.
                                        CFrmMutualFundRankingsTopGainers objfrmMutualFundRankingsTopGainers = (CFrmMutualFundRankingsTopGainers)objForm;

                                        if (null != objfrmMutualFundRankingsTopGainers)
                                        {
                                            objfrmMutualFundRankingsTopGainers.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmMutualFundRankingsLaggards":
                                    {
                                        CFrmMutualFundRankingsLaggards objfrmMutualFundRankingsLaggards = (CFrmMutualFundRankingsLaggards)objForm;

                                        if (null != objfrmMutualFundRankingsLaggards)
                                        {
                                            objfrmMutualFundRankingsLaggards.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmMutualFundSchemeCompare":
                                    {
                                        CFrmMutualFundSchemeCompare objfrmMutualFundSchemeCompare = (CFrmMutualFundSchemeCompare)objForm;

                                        if (null != objfrmMutualFundSchemeCompare)
                                        {
                                            objfrmMutualFundSchemeCompare.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmMutualFundScreener":
                                    {
                                        // The mutual fund screener is distinct from the equity
                                        // stock screener earlier and CFrmScreeners later.
                                        CFrmMutualFundScreener objfrmMutualFundScreener = (CFrmMutualFundScreener)objForm;

                                        if (null != objfrmMutualFundScreener)
                                        {
                                            objfrmMutualFundScreener.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmGetQuotes":
                                    {
                                        // Get quotes and the forex quote window below are separate
                                        // classes.
                                        CFrmGetQuotes objCFrmGetQuotes = (CFrmGetQuotes)objForm;

                                        if (null != objCFrmGetQuotes)
                                        {
                                            objCFrmGetQuotes.Show();
                                        }
                                    }
                                    continue;
                                case "FrmForexQuote":
                                    {
                                        FrmForexQuote objFrmForexQuote = (FrmForexQuote)objForm;

                                        if (null != objFrmForexQuote)
                                        {
                                            objFrmForexQuote.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmMarketReport":
                                    {
                                        // The market report takes the plain show path.
                                        CFrmMarketReport objfrmMarketReport = (CFrmMarketReport)objForm;

                                        if (null != objfrmMarketReport)
                                        {
                                            objfrmMarketReport.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmFilteredNewsBuzz":
                                    {
                                        CFrmFilteredNewsBuzz objfrmFilteredNewsBuzz = (CFrmFilteredNewsBuzz)objForm;
                                        if (null != objfrmFilteredNewsBuzz)
                                        {
                                            // This is the only case with its own try block. Any
                                            // exception from Show, the flag assignment or
                                            // SetTopMostCheck is swallowed, so a failure here
                                            // neither stops later windows nor reaches the error
                                            // log.
                                            try
                                            {
                                                objfrmFilteredNewsBuzz.Show();                                                
                                                // IsLoadFromWorkSpace is cleared only after Show
                                                // returns, so during Show the form still sees its
                                                // earlier value. If Show throws, the flag stays as
                                                // it was and the top-most call is skipped.
                                                objfrmFilteredNewsBuzz.IsLoadFromWorkSpace = false;
                                                objfrmFilteredNewsBuzz.SetTopMostCheck();
                                            }
                                            catch (Exception)
                                            {

                                            }

                                        }
                                    }
                                    continue;
                                case "CFrmTopNews":
                                    {
                                        // Top news gets a plain Show without the inner try block
                                        // used for the filtered news buzz.
                                        CFrmTopNews objfrmTopNews = (CFrmTopNews)objForm;
                                        if (null != objfrmTopNews)
                                        {
                                            objfrmTopNews.Show();                                            
                                        }
                                    }
                                    continue;
                                case "CFrmEventTracker":
                                    {
                                        // Event tracker, its equity index variant and its F&O
                                        // variant are three classes selected by three labels.
                                        CFrmEventTracker objfrmEventTracker = (CFrmEventTracker)objForm;
                                        if (null != objfrmEventTracker)
                                        {
                                            objfrmEventTracker.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmEventTrackerEquityIndex":
                                    {
                                        CFrmEventTrackerEquityIndex objfrmEventTrackerEquityIndex = (CFrmEventTrackerEquityIndex)objForm;
                                        if (null != objfrmEventTrackerEquityIndex)
                                        {
                                            objfrmEventTrackerEquityIndex.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmEventTrackerFAO":
                                    {
                                        CFrmEventTrackerFAO objfrmEventTrackerFAO = (CFrmEventTrackerFAO)objForm;
                                        if (null != objfrmEventTrackerFAO)
                                        {
                                            objfrmEventTrackerFAO.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmWPIReport":
                                    {
                                        // The WPI and CPI reports are separate classes with plain
                                        // shows.
                                        CFrmWPIReport objfrmWPIReport = (CFrmWPIReport)objForm;

                                        if (null != objfrmWPIReport)
                                        {
                                            objfrmWPIReport.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCPIReport":
                                    {
                                        CFrmCPIReport objfrmCPIReport = (CFrmCPIReport)objForm;

                                        if (null != objfrmCPIReport)
                                        {
                                            objfrmCPIReport.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmFWDRateCalculator":
                                    {
                                        // Forward rate calculator, whose flag handling below sets
                                        // it apart from the plain windows.
                                        CFrmFWDRateCalculator objFrmFWDRateCalculator = (CFrmFWDRateCalculator)objForm;

                                        if (null != objFrmFWDRateCalculator)
                                        {
                                            objFrmFWDRateCalculator.Show();
                                            // CheckWorkSpaceLoad is cleared after Show, so code
                                            // the form runs during Show still sees the previous
                                            // value; a form's Load event fires on its first Show.
                                            // The historical calculator below uses the same order.
                                            objFrmFWDRateCalculator.CheckWorkSpaceLoad = false;
                                        }
                                    }
                                    continue;
                                case "CFrmFWDRateCalculatorHistorical":
                                    {
                                        CFrmFWDRateCalculatorHistorical objCFrmFWDRateCalculatorHisorical = (CFrmFWDRateCalculatorHistorical)objForm;

                                        if (null != objCFrmFWDRateCalculatorHisorical)
                                        {
                                            objCFrmFWDRateCalculatorHisorical.Show();
                                            // The historical forward rate calculator clears its
                                            // flag after Show, just as the forward rate calculator
                                            // above does.
                                            objCFrmFWDRateCalculatorHisorical.CheckWorkSpaceLoad = false;
                                        }
                                    }
                                    continue;
                                case "CFrmParityCalculator":
                                    {
                                        CFrmParityCalculator objCFrmParityCalculator = (CFrmParityCalculator)objForm;

                                        if (null != objCFrmParityCalculator)
                                        {
                                            // The parity calculator has no such flag step and is
                                            // only shown.
                                            objCFrmParityCalculator.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmEQMarketStatistic":
                                    {
                                        CFrmEQMarketStatistic objCFrmEQMARKETTick = (CFrmEQMarketStatistic)objForm;

                                        if (null != objCFrmEQMARKETTick)
                                        {
                                            // The equity market statistics window is one of
                                            // several statistics classes; pre-market, derivative,
                                            // commodity and forex F&O statistics each have their
                                            // own case.
                                            objCFrmEQMARKETTick.Show();
                                        }
                                    }
                                    continue;
                                case "FrmSelectAudio":
                                    {
                                        FrmSelectAudio objFrmSelectAudio = (FrmSelectAudio)objForm;

                                        if (null != objFrmSelectAudio)
                                        {
                                            // The audio selection window is restored with the same
                                            // plain Show as the report windows.
                                            objFrmSelectAudio.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmEQPreMarketStatistic":
                                    {
                                        CFrmEQPreMarketStatistic objCFrmEQPreMarketTick = (CFrmEQPreMarketStatistic)objForm;

                                        if (null != objCFrmEQPreMarketTick)
                                        {
                                            objCFrmEQPreMarketTick.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCallAuction":
                                    {
                                        CFrmCallAuction objCFrmCallAuction = (CFrmCallAuction)objForm;

                                        if (null != objCFrmCallAuction)
                                        {
                                            objCFrmCallAuction.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCandleStickPatterns":
                                    {
                                        // Candlestick patterns for equity and for commodity are
                                        // separate classes with separate labels.
                                        CFrmCandleStickPatterns objCFrmCandleStickPatterns = (CFrmCandleStickPatterns)objForm;

                                        if (null != objCFrmCandleStickPatterns)
                                        {
                                            objCFrmCandleStickPatterns.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCandlestickPatternsCommodity":
                                    {
                                        CFrmCandlestickPatternsCommodity objCFrmCandlestickPatternsCommodity = (CFrmCandlestickPatternsCommodity)objForm;

                                        if (null != objCFrmCandlestickPatternsCommodity)
                                        {
                                            objCFrmCandlestickPatternsCommodity.Show();
                                        }
                                    }
                                    continue;

       
                                case "CFrmBankDepositRateSavingsRates":
                                     {
                                         // The savings rates window is one of three bank deposit
                                         // classes; deposit rates and MCLR have their own cases
                                         // further down.
                                         CFrmBankDepositRateSavingsRates objfrmBankDepositRateSavingsRates = (CFrmBankDepositRateSavingsRates)objForm;

                                         if (null != objfrmBankDepositRateSavingsRates)
                                         {
                                             objfrmBankDepositRateSavingsRates.Show();
                                         }
                                     }
                                     continue;
                                case "CFrmEQDeliveryReport":
                                    {
                                        // The equity delivery report takes the plain show path.
                                        CFrmEQDeliveryReport objCFrmEQDeliveryReport = (CFrmEQDeliveryReport)objForm;

                                        if (null != objCFrmEQDeliveryReport)
                                        {
                                            objCFrmEQDeliveryReport.Show();
                                        }
                                    }
                                    continue;

                                case "CFrmDerivativeMarketStatistic":
                                    {
                                        CFrmDerivativeMarketStatistic objCFrmDerivativeMktTick = (CFrmDerivativeMarketStatistic)objForm;

                                        if (null != objCFrmDerivativeMktTick)
                                        {
                                            objCFrmDerivativeMktTick.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmSpotRateCalculator":
                                    {
                                        // The spot rate calculator is only shown, without the
                                        // after-Show flag clearing of the forward rate
                                        // calculators.
                                        CFrmSpotRateCalculator objCFrmSpotRateCalculator = (CFrmSpotRateCalculator)objForm;

                                        if (null != objCFrmSpotRateCalculator)
                                        {
                                            objCFrmSpotRateCalculator.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCommodityMarketStatistics":
                                    {
                                        CFrmCommodityMarketStatistics objCFrmComMktTick = (CFrmCommodityMarketStatistics)objForm;

                                        if (null != objCFrmComMktTick)
                                        {
                                            objCFrmComMktTick.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCottonAssociationIndia":
                                    {
                                        // The cotton association and metal exchange windows are
                                        // separate classes with plain shows.
                                        CFrmCottonAssociationIndia objCFrmCottonAssociationIndia = (CFrmCottonAssociationIndia)objForm;

                                        if (null != objCFrmCottonAssociationIndia)
                                        {
                                            objCFrmCottonAssociationIndia.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmBombayMetalExchange":
                                    {
                                        CFrmBombayMetalExchange objCFrmBombayMetalExchange = (CFrmBombayMetalExchange)objForm;

                                        if (null != objCFrmBombayMetalExchange)
                                        {
                                            objCFrmBombayMetalExchange.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmFOREXFAOMarketStatistic":
                                    {
                                        CFrmFOREXFAOMarketStatistic objCFrmFOREXFAOMktTick = (CFrmFOREXFAOMarketStatistic)objForm;

                                        if (null != objCFrmFOREXFAOMktTick)
                                        {
                                            objCFrmFOREXFAOMktTick.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmBoardMeeting":
                                    {
                                        // Board meeting and book closure are two classes restored
                                        // with a plain Show.
                                        CFrmBoardMeeting objfrmBoardMeeting = (CFrmBoardMeeting)objForm;

                                        if (null != objfrmBoardMeeting)
                                        {
                                            objfrmBoardMeeting.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmBookClosure":
                                    {
                                        CFrmBookClosure objfrmBookClosure = (CFrmBookClosure)objForm;

                                        if (null != objfrmBookClosure)
                                        {
                                            objfrmBookClosure.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmBulkDeals":
                                    {
                                        // CFrmBulkDeals is separate from the other bulk deal
                                        // classes above.
                                        CFrmBulkDeals objfrmBulkDeals = (CFrmBulkDeals)objForm;

                                        if (null != objfrmBulkDeals)
                                        {
                                            objfrmBulkDeals.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmMarketWatchBulkDeal":
                                    {
                                        CFrmMarketWatchBulkDeal objfrmMarketWatchBulkDeal = (CFrmMarketWatchBulkDeal)objForm;

                                        if (null != objfrmMarketWatchBulkDeal)
                                        {
                                            objfrmMarketWatchBulkDeal.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmMFInvestments":
                                    {
                                        // Mutual fund and FII investment windows are two separate
                                        // classes.
                                        CFrmMFInvestments objfrmMFInvestments = (CFrmMFInvestments)objForm;

                                        if (null != objfrmMFInvestments)
                                        {
                                            objfrmMFInvestments.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmFIIInvestments":
                                    {
                                        CFrmFIIInvestments objfrmFIIInvestments = (CFrmFIIInvestments)objForm;

                                        if (null != objfrmFIIInvestments)
                                        {
                                            objfrmFIIInvestments.Show();
                                        }
                                    }
                                    continue;
                                case "LorvaDex_CorpPlus_DIITrading":
                                    {
                                        // Here the label and the class name have different
                                        // prefixes. The case is chosen by the Name string stored
                                        // on the form, and the cast then requires the
                                        // TickerPlant_CorpPlus_DIITrading class.
                                        TickerPlant_CorpPlus_DIITrading objfrmFIITrading = (TickerPlant_CorpPlus_DIITrading)objForm;

                                        if (null != objfrmFIITrading)
                                        {
                                            objfrmFIITrading.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmEventCalendar":
                                    {
                                        // The event calendar is separate from the event tracker
                                        // classes above.
                                        CFrmEventCalendar objfrmEventCalendar = (CFrmEventCalendar)objForm;

                                        if (null != objfrmEventCalendar)
                                        {
                                            objfrmEventCalendar.Show();
                                        }
                                    }
                                    continue;

                                case "CFrmBankDepositRates":
                                    {
                                        // Bank deposit rates and MCLR complete the bank deposit
                                        // windows begun with the savings rates case.
                                        CFrmBankDepositRates objfrmBankDepositRates = (CFrmBankDepositRates)objForm;

                                        if (null != objfrmBankDepositRates)
                                        {
                                            objfrmBankDepositRates.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmBankDepositRateMCLR":
                                    {
                                        CFrmBankDepositRateMCLR objfrmBankDepositRateMCLR = (CFrmBankDepositRateMCLR)objForm;

                                        if (null != objfrmBankDepositRateMCLR)
                                        {
                                            objfrmBankDepositRateMCLR.Show();
                                        }
                                    }
                                    continue;

                                case "CFrmFIIsDerivativeTrades":
                                    {
                                        // The FII derivative trades window is shown without
                                        // follow-up.
                                        CFrmFIIsDerivativeTrades objfrmFIITrades = (CFrmFIIsDerivativeTrades)objForm;

                                        if (null != objfrmFIITrades)
                                        {
                                            objfrmFIITrades.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDerivativesTrends":
                                    {
                                        // Derivatives trends and commodity trends are separate
                                        // classes.
                                        CFrmDerivativesTrends objfrmDerivativesTrends = (CFrmDerivativesTrends)objForm;

                                        if (null != objfrmDerivativesTrends)
                                        {
                                            objfrmDerivativesTrends.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCommodityTrends":
                                    {
                                        CFrmCommodityTrends objfrmCommodityTrends = (CFrmCommodityTrends)objForm;

                                        if (null != objfrmCommodityTrends)
                                        {
                                            objfrmCommodityTrends.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmIntradayBulkDeals":
                                    {
                                        CFrmIntradayBulkDeals objfrmIntradayBulkDeals = (CFrmIntradayBulkDeals)objForm;

                                        if (null != objfrmIntradayBulkDeals)
                                        {
                                            objfrmIntradayBulkDeals.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCreditRating":
                                    {
                                        // Credit rating takes the plain show path.
                                        CFrmCreditRating objfrmCreditRating = (CFrmCreditRating)objForm;

                                        if (null != objfrmCreditRating)
                                        {
                                            objfrmCreditRating.Show();
                                        }
                                    }
                                    continue;

                                case "CFrmDebtMoneyMarketStastics":
                                    {
                                        // The debt money market statistics window is another
                                        // statistics class, selected only by its own label.
                                        CFrmDebtMoneyMarketStastics objfrmDebtMoneyMrtStastics = (CFrmDebtMoneyMarketStastics)objForm;

                                        if (null != objfrmDebtMoneyMrtStastics)
                                        {
                                            objfrmDebtMoneyMrtStastics.Show();
                                        }
                                    }
                                    continue;

                                case "CFrmInsuranceLatestNAVReport":
                                    {
                                        // Latest insurance NAV and insurance top gainers/losers
                                        // are separate insurance classes.
                                        CFrmInsuranceLatestNAVReport objfrmInsuranceLatestNAVReport = (CFrmInsuranceLatestNAVReport)objForm;

                                        if (null != objfrmInsuranceLatestNAVReport)
                                        {
                                            objfrmInsuranceLatestNAVReport.Show();
                                        }
                                    }
                                    continue;

                                case "CFrmInsuranceTopGainersLosers":
                                    {
                                        CFrmInsuranceTopGainersLosers objfrmInsuranceTopGainersLosers = (CFrmInsuranceTopGainersLosers)objForm;

                                        if (null != objfrmInsuranceTopGainersLosers)
                                        {
                                            objfrmInsuranceTopGainersLosers.Show();
                                        }
                                    }
                                    continue;

                                case "CFrmGeneralFeedReport":
                                    {
                                        // The general feed report is restored with a plain Show.
                                        CFrmGeneralFeedReport objfrmGeneralFeedReport = (CFrmGeneralFeedReport)objForm;

                                        if (null != objfrmGeneralFeedReport)
                                        {
                                            objfrmGeneralFeedReport.Show();
                                        }
                                    }
                                    continue;

                                case "CFrmOptionCalculator":
                                    {
                                        // The option calculator is one of several calculators here
                                        // that, unlike the forward rate calculators, get no flag
                                        // step.
                                        CFrmOptionCalculator objfrmOptionCalc = (CFrmOptionCalculator)objForm;

                                        if (null != objfrmOptionCalc)
                                        {
                                            objfrmOptionCalc.Show();
                                        }
                                    }
                                    continue;
                                case "FrmHedgeRatioCalculator":
                                    {
                                        // The hedge ratio calculator is only shown.
                                        FrmHedgeRatioCalculator objFrmHedgeRatioCalc = (FrmHedgeRatioCalculator)objForm;

                                        if (null != objFrmHedgeRatioCalc)
                                        {
                                            objFrmHedgeRatioCalc.Show();
                                        }
                                    }
                                    continue;
                                case "FrmDerivativePricer":
                                    {
                                        // The derivative pricer is restored only if all five
                                        // privilege checks return exactly 1. The first check that
                                        // returns any other value skips the window with continue
                                        // and leaves it hidden. The checks run in the order
                                        // written, so none after a failing one is called. The
                                        // record was already counted and stored in oLastComponent,
                                        // so the z-order bookkeeping still treats it as handled.
                                        if (CUIFunctions.IsUserPrivilegesAllowed(19, 25) != 1)
                                            continue;
                                        // Second of the five checks, reached only when the first
                                        // returned 1.
                                        if (CUIFunctions.IsUserPrivilegesAllowed(17, 1) != 1)
                                            continue;
                                        if (CUIFunctions.IsUserPrivilegesAllowed(17, 3) != 1)
                                            continue;
                                        // Fourth check; a refusal here also skips the window
                                        // without any log entry.
                                        if (CUIFunctions.IsUserPrivilegesAllowed(47, 5) != 1)
                                            continue;
                                        if (CUIFunctions.IsUserPrivilegesAllowed(26, 2) != 1)
                                            continue;

                                        // The cast comes only after all checks pass, so a refused
                                        // window never has its class checked.
                                        FrmDerivativePricer objFrmDerivativePricer = (FrmDerivativePricer)objForm;

                                        if (null != objFrmDerivativePricer)
                                        {
                                            objFrmDerivativePricer.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmFairValueCalculator":
                                    {
                                        // The fair value calculator is shown without privilege
                                        // checks, unlike the derivative pricer just above.
                                        CFrmFairValueCalculator objfrmFairValueCalc = (CFrmFairValueCalculator)objForm;

                                        if (null != objfrmFairValueCalc)
                                        {
                                            objfrmFairValueCalc.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmQueryModuleOutput":
                                    {
                                        // The query module output window takes the plain show
                                        // path.
                                        CFrmQueryModuleOutput objfrmCFrmQueryModuleOutput = (CFrmQueryModuleOutput)objForm;

                                        if (null != objfrmCFrmQueryModuleOutput)
                                        {
                                            objfrmCFrmQueryModuleOutput.Show();
                                        }
                                    }
                                    continue;

                                case "CFrmStrategyReport":
                                    {
                                        // The strategy report is separate from the option strategy
                                        // windows further down.
                                        CFrmStrategyReport objfrmCFrmStrategyReport = (CFrmStrategyReport)objForm;

                                        if (null != objfrmCFrmStrategyReport)
                                        {
                                            objfrmCFrmStrategyReport.Show();
                                        }
                                    }
                                    continue;

                                case "CFrmDerivativeMarketTurnOver":
                                    {
                                        // Derivative market turnover is separate from the equity
                                        // market turnover class earlier.
                                        CFrmDerivativeMarketTurnOver objfrmDerivativeMarketTurnOver = (CFrmDerivativeMarketTurnOver)objForm;

                                        if (null != objfrmDerivativeMarketTurnOver)
                                        {
                                            objfrmDerivativeMarketTurnOver.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCommodityMarketTurnOver":
                                    {
                                        // Commodity market turnover completes the three turnover
                                        // classes.
                                        CFrmCommodityMarketTurnOver objfrmCommodityMarketTurnOver = (CFrmCommodityMarketTurnOver)objForm;

                                        if (null != objfrmCommodityMarketTurnOver)
                                        {
                                            objfrmCommodityMarketTurnOver.Show();
                                        }
                                    }
                                    continue;
                                case "FrmPutCallRatio":
                                    {
                                        // The put-call ratio window is only shown.
                                        FrmPutCallRatio objFrmPutCallRatio = (FrmPutCallRatio)objForm;

                                        if (null != objFrmPutCallRatio)
                                        {
                                            objFrmPutCallRatio.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmInsuranceComparePolicies":
                                    {
                                        // Compare policies and life insurers first-year premium
                                        // are two insurance classes with plain shows.
                                        CFrmInsuranceComparePolicies objfrmInsuranceComparePolicies = (CFrmInsuranceComparePolicies)objForm;

                                        if (null != objfrmInsuranceComparePolicies)
                                        {
                                            objfrmInsuranceComparePolicies.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmLifeInsurersFirstYrPremium":
                                    {
                                        CFrmLifeInsurersFirstYrPremium objfrmLifeInsurersFirstYrPremium = (CFrmLifeInsurersFirstYrPremium)objForm;

                                        if (null != objfrmLifeInsurersFirstYrPremium)
                                        {
                                            objfrmLifeInsurersFirstYrPremium.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCommodityUnusualCrashers":
                                    {
                                        // Commodity unusual crashers and derivatives unusual
                                        // crashers are separate classes with their own labels.
                                        CFrmCommodityUnusualCrashers objfrmCommodityUnusualCrashers = (CFrmCommodityUnusualCrashers)objForm;

                                        if (null != objfrmCommodityUnusualCrashers)
                                        {
                                            objfrmCommodityUnusualCrashers.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDerivativesUnusualsCrashers":
                                    {
                                        CFrmDerivativesUnusualsCrashers objfrmDerivativesUnusualsCrashers = (CFrmDerivativesUnusualsCrashers)objForm;
                                        if (null != objfrmDerivativesUnusualsCrashers)
                                        {
                                            objfrmDerivativesUnusualsCrashers.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmPivotPointCalculator":
                                    {
                                        // The pivot point calculator is distinct from the four
                                        // pivot point report classes.
                                        CFrmPivotPointCalculator objfrmPivotPointCalculator = (CFrmPivotPointCalculator)objForm;
                                        if (null != objfrmPivotPointCalculator)
                                        {
                                            objfrmPivotPointCalculator.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDebtMoneyBPLR":
                                    {
                                        // CFrmDebtMoneyBPLR is separate from FrmDebtMoneyBASERATE
                                        // below.
                                        CFrmDebtMoneyBPLR objfrmDebtMoneyBPLR = (CFrmDebtMoneyBPLR)objForm;
                                        if (null != objfrmDebtMoneyBPLR)
                                        {
                                            objfrmDebtMoneyBPLR.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmBondCalculator":
                                    {
                                        // The bond calculator and the bond calculator view are two
                                        // classes with two labels.
                                        CFrmBondCalculator objfrmBondCalculator = (CFrmBondCalculator)objForm;
                                        if (null != objfrmBondCalculator)
                                        {
                                            objfrmBondCalculator.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmBondCalcView":
                                    {
                                        CFrmBondCalcView objfrmBondCalcView = (CFrmBondCalcView)objForm;
                                        if (null != objfrmBondCalcView)
                                        {
                                            objfrmBondCalcView.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmProfileBasedMutualFund":
                                    {
                                        // The profile-based mutual fund and insurance windows pair
                                        // with the profile-based market eye earlier.
                                        CFrmProfileBasedMutualFund objfrmProfileBasedMutualFund = (CFrmProfileBasedMutualFund)objForm;
                                        if (null != objfrmProfileBasedMutualFund)
                                        {
                                            objfrmProfileBasedMutualFund.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmProfileBasedInsurance":
                                    {
                                        CFrmProfileBasedInsurance objfrmProfileBasedInsurance = (CFrmProfileBasedInsurance)objForm;
                                        if (null != objfrmProfileBasedInsurance)
                                        {
                                            objfrmProfileBasedInsurance.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmLMEFuturesAndOptionReport":
                                    {
                                        // The LME futures and options report is one more LME
                                        // class, apart from the LME run above.
                                        CFrmLMEFuturesAndOptionReport objfrmLMEFuturesAndOptionReport = (CFrmLMEFuturesAndOptionReport)objForm;
                                        if (null != objfrmLMEFuturesAndOptionReport)
                                        {
                                            objfrmLMEFuturesAndOptionReport.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmLASReport":
                                    {
                                        // The LAS report takes the plain show path.
                                        CFrmLASReport objfrmLASReport = (CFrmLASReport)objForm;
                                        if (null != objfrmLASReport)
                                        {
                                            objfrmLASReport.Show();
                                        }
                                    }
                                    continue;
                                case "FrmDebtMoneyBASERATE":
                                    {
                                        FrmDebtMoneyBASERATE objfrmdebtmoneybaserate = (FrmDebtMoneyBASERATE)objForm;

                                        if (null != objfrmdebtmoneybaserate)
                                        {
                                            objfrmdebtmoneybaserate.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmScreeners":
                                    {
                                        // CFrmScreeners is separate from the stock and mutual fund
                                        // screeners.
                                        CFrmScreeners objfrmScreeners = (CFrmScreeners)objForm;
                                        if (null != objfrmScreeners)
                                        {
                                            objfrmScreeners.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmScripWatch":
                                    {
                                        // The scrip watch is restored with a plain Show under the
                                        // local named results.
                                        CFrmScripWatch results = (CFrmScripWatch)objForm;
                                        if (null != results)
                                        {
                                            results.Show();
                                        }
                                    }
                                    continue;
                                case "FrmStatisticAnalysis":
                                    {
                                        // The statistic analysis window is only shown.
                                        FrmStatisticAnalysis objFrmStatisticAnalysis = (FrmStatisticAnalysis)objForm;

                                        if (null != objFrmStatisticAnalysis)
                                        {
                                            objFrmStatisticAnalysis.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmMarketProfile":
                                    {
                                        // Market profile and daily price trend are separate
                                        // classes with plain shows.
                                        CFrmMarketProfile objCFrmMarketProfile = (CFrmMarketProfile)objForm;

                                        if (null != objCFrmMarketProfile)
                                        {
                                            objCFrmMarketProfile.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDailyPriceTrend":
                                    {
                                        CFrmDailyPriceTrend objCFrmDailyPriceTrend = (CFrmDailyPriceTrend)objForm;

                                        if (null != objCFrmDailyPriceTrend)
                                        {
                                            objCFrmDailyPriceTrend.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmForexSourceList":
                                    {
                                        // The forex source list takes the plain show path.
                                        CFrmForexSourceList objCFrmForexSourceList = (CFrmForexSourceList)objForm;

                                        if (null != objCFrmForexSourceList)
                                        {
                                            objCFrmForexSourceList.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmTechnical":
                                    {
                                        // The technical window and the index trend window are two
                                        // plain-show classes.
                                        CFrmTechnical objCFrmTechnical = (CFrmTechnical)objForm;

                                        if (null != objCFrmTechnical)
                                        {
                                            objCFrmTechnical.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmIndexTrend":
                                    {
                                        CFrmIndexTrend objCFrmIndexTrend = (CFrmIndexTrend)objForm;

                                        if (null != objCFrmIndexTrend)
                                        {
                                            objCFrmIndexTrend.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmFAOPivotPointReport":
                                    {
                                        // The F&O pivot point report is one of the four pivot
                                        // report classes.
                                        CFrmFAOPivotPointReport objCFrmFAOPivotPointReport = (CFrmFAOPivotPointReport)objForm;
                                        if (null != objCFrmFAOPivotPointReport)
                                        {
                                            objCFrmFAOPivotPointReport.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmCommodityPivotPoint":
                                    {
                                        CFrmCommodityPivotPoint objCFrmCommodityPivotPoint = (CFrmCommodityPivotPoint)objForm;
                                        if (null != objCFrmCommodityPivotPoint)
                                        {
                                            objCFrmCommodityPivotPoint.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmForexPivotPoint":
                                    {
                                        // The forex pivot point class completes the pivot report
                                        // set.
                                        CFrmForexPivotPoint objCFrmForexPivotPoint = (CFrmForexPivotPoint)objForm;
                                        if (null != objCFrmForexPivotPoint)
                                        {
                                            objCFrmForexPivotPoint.Show();
                                        }
                                    }
                                    continue;
                                case "FrmStrategyOptimizer":
                                    {
                                        // The strategy optimizer is only shown.
                                        FrmStrategyOptimizer objFrmStrategyOptimizer = (FrmStrategyOptimizer)objForm;
                                        if (null != objFrmStrategyOptimizer)
                                        {
                                            objFrmStrategyOptimizer.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmDebtMoneySpreadAnalysis":
                                    {
                                        // Debt money spread analysis takes the plain show path.
                                        CFrmDebtMoneySpreadAnalysis objfrmDebtMoneySpreadAnalysis = (CFrmDebtMoneySpreadAnalysis)objForm;
                                        if (null != objfrmDebtMoneySpreadAnalysis)
                                        {
                                            objfrmDebtMoneySpreadAnalysis.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmOptionStrategy":
                                    {
                                        // Option strategy and option strategy details are separate
                                        // classes.
                                        CFrmOptionStrategy objfrmOptionStrategy = (CFrmOptionStrategy)objForm;
                                        if (null != objfrmOptionStrategy)
                                        {
                                            objfrmOptionStrategy.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmOptionStrategyDetails":
                                    {
                                        CFrmOptionStrategyDetails objfrmOptionStrategyDetails = (CFrmOptionStrategyDetails)objForm;
                                        if (null != objfrmOptionStrategyDetails)
                                        {
                                            objfrmOptionStrategyDetails.Show();
                                        }
                                    }
                                    continue;

                                case "CfrmFedaiReport_New":
                                    {
                                        // The label differs from the FEDAI report label above only
                                        // in letter case and suffix; the case-sensitive switch
                                        // keeps the two apart.
                                        CfrmFedaiReport_New objfrmFedaiReport_New = (CfrmFedaiReport_New)objForm;
                                        if (null != objfrmFedaiReport_New)
                                        {
                                            objfrmFedaiReport_New.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmRolloverReport":
                                    {
                                        // The rollover report is only shown.
                                        CFrmRolloverReport objfrmRolloverReport = (CFrmRolloverReport)objForm;
                                        if (null != objfrmRolloverReport)
                                        {
                                            objfrmRolloverReport.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmOptionOIAnalysis":
                                    {
                                        // OI analysis and change-in-OI analysis are two classes
                                        // with two labels.
                                        CFrmOptionOIAnalysis objfrmOptionOIAnalysis = (CFrmOptionOIAnalysis)objForm;
                                        if (null != objfrmOptionOIAnalysis)
                                        {
                                            objfrmOptionOIAnalysis.Show();
                                        }
                                    }
                                    continue;
                                case "CFrmOptionChgInOIAnalysis":
                                    {
                                        CFrmOptionChgInOIAnalysis objfrmOptionChgInOIAnalysis = (CFrmOptionChgInOIAnalysis)objForm;
                                        if (null != objfrmOptionChgInOIAnalysis)
                                        {
                                            objfrmOptionChgInOIAnalysis.Show();
                                        }
                                    }
                                    continue;
                                case "FrmRSSNews":
                                    {
                                        // The RSS news window takes the plain show path.
                                        FrmRSSNews objfrmRSSNews = (FrmRSSNews)objForm;
                                        if (null != objfrmRSSNews)
                                        {
                                            objfrmRSSNews.Show();
                                        }
                                    }
                                    continue;
                                // The Bangladesh report and Dhaka exchange cases are the last
                                // labels. A form Name listed nowhere in this switch leaves it
                                // without being shown.
                                case "CFrmBangladeshReport":
                    {
                        CFrmBangladeshReport objfrmBangladeshReport = (CFrmBangladeshReport)objForm;
                        if (null != objfrmBangladeshReport)
                        {
                            objfrmBangladeshReport.Show();
                        }
                    }
                    continue;
                case "FrmDhakaStockExchange":
                                    {
                                        // The last case; like the rest, it ends with continue into
                                        // the next sorted record.
                                        FrmDhakaStockExchange objFrmDhakaStockExchange = (FrmDhakaStockExchange)objForm;
                                        if (null != objFrmDhakaStockExchange)
                                        {
                                            objFrmDhakaStockExchange.Show();
                                        }
                                    }
                                    continue;
                            }
                        }
                    }

                    // After the loop the same test runs once more, so the last handled form can be
                    // passed on. Without it the final record would never reach
                    // AddOrUpdateMdiChildrenZOrderHash. Example with Count 2 and three records: i
                    // is 2 at the third start without a call and ends at 3, and here 3 > 2 passes
                    // the third form. If all entries were skipped, i stays 0 and nothing is
                    // called.
                    if (i > m_objMDIChildrenInZOrder.Count)
                    {
                        AddOrUpdateMdiChildrenZOrderHash(oLastComponent);
                    }

                }
            }
            catch (Exception objException)
            {
                // Logs only the exception message, tagged with the method name and the value 1, to
                // the log named by TERMINAL_FILE_NAME_WORK_SPACE_APP. Windows shown before the
                // failure stay visible, and m_nWindowsCount keeps the number reached so far.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, "ShowWorkSpace()", objException.Message, 1);
            }
            // Reached after a normal finish and after the catch, and the early returns above also
            // give 0, so the result never signals failure.
            return 0;
        }
	}
}
