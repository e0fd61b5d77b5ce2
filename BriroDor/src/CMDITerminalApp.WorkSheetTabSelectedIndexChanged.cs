/*
 * Handles a switch between worksheet tabs by hiding the windows of the worksheet being left and
 * showing the saved windows of the one selected. Visible MDI children and float windows are
 * recorded per worksheet in m_objHashTableWorkSheetInfo, keyed by tab caption. Each entry is a
 * Hashtable from a form's hash code to a tagTerminalFormsInfo holding the form and its stacking
 * position. On return to a worksheet its entries are shown in the order set by their stored
 * positions. Chart, curve, spread-config, news-filter and market-watch forms get extra steps
 * around hiding and showing, including unhooking and rehooking the market-watch data-pump
 * delegate. The m_bIsWorkSheetSwitchingStart flag is raised for the whole switch and cleared on
 * every exit path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Runtime.CompilerServices;

using System.Windows.Forms;


using TickerPlant_Common;
using TickerPlant_UI;
using VelviNor;

using TickerPlant_LME;
using TickerPlant_INTL_FOREX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_BSECOM;
using TickerPlant_NSECOM;
using TickerPlant_BSEINX;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_NCDEX;
using TickerPlant_MCX;
using TickerPlant_ICEX;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_NCX;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_CCIL;

using TickerPlant_NorviNor;
using TickerPlant_DowJonesNews;
using NorviNor;
using TickerPlant_TPContentsNews;

# region Newly added regions
using TickerPlant_TPContributors;
using TickerPlant_AgriWatch;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_Insurance;
using TickerPlant_MCX_SE;
using TickerPlant_Tullett;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using SelveLor;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using DalvaRix;
#endregion


namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        # region Event Handlers
        /// <summary>
        /// Runs on the tab control's SelectedIndexChanged event. It has two phases, and their order
        /// matters: first save and hide the previous worksheet's windows, then restore the newly
        /// selected worksheet's windows. If the order were reversed, windows shown for the new
        /// sheet would be recorded as belonging to the old one. State shared with the rest of the
        /// class includes m_strPreviousWorkSheet, m_objHashTableWorkSheetInfo,
        /// m_objSpreadConfigHash, m_objFrmNewsHeadlinesFilterList and
        /// m_objMasterDelegateToPumpData.
        /// </summary>
        private void m_TabControlWorkSheet_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The flag is raised before any early return, so every return below must lower it
            // again. Each one does, and so does the final line of the method.
            m_bIsWorkSheetSwitchingStart = true;
            // Reset here and incremented once per restored form in the restore loop. After the
            // switch it holds the number of windows shown for the selected worksheet, or 0 when
            // nothing was restored.
            m_nWindowsCount = 0;
            // A fresh table is needed on each switch. On a first visit this object itself becomes
            // the stored value for the previous worksheet, so reusing an older instance would
            // merge two worksheets' windows.
            m_objHashTableFormsDetailInfo = new Hashtable();
            // Reset scratch record, filled for each form before it is added to a worksheet table.
            // The restore loop also reads stored entries through this field.
            m_stFormsInfo = new tagTerminalFormsInfo();

            // The Excel button stays disabled for the whole switch. No code here enables it again,
            // including after restore.
            m_ToolStripButtonExcel.Enabled = false; 
            // When tab selection changes are being ignored, the handler does nothing except lower
            // the switching flag.
            if (!m_bTabSelectIndexChanged)
            {
                m_bIsWorkSheetSwitchingStart = false;
                return;
            }
            // With no MDI children and no float windows there is nothing to save or restore. The
            // selected worksheet's saved windows are therefore also not reshown in this case.
            if (this.MdiChildren.Length == 0 && this.m_objFloatWindowsCollection.Count == 0)
            {
                m_bIsWorkSheetSwitchingStart = false;
                return;
            }
            // Without a previous worksheet name there is no key to save windows under. This method
            // reads m_strPreviousWorkSheet but never assigns it.
            if (m_strPreviousWorkSheet == null)
            {
                m_bIsWorkSheetSwitchingStart = false;
                return;
            }
            // Win32Exception and other exceptions are logged separately. Either way, an exception
            // ends the switch at the point it occurred, so some forms can be left hidden while
            // others have been shown.
            try
            {
                # region Push Into HashTable
                // The two branches differ in how they record windows. This branch builds a new
                // table for the previous worksheet. The else branch updates the existing table: it
                // refreshes positions of known forms and adds new ones, but leaves entries for
                // forms that are no longer visible.
                if (!m_objHashTableWorkSheetInfo.Contains(m_strPreviousWorkSheet)) // first time when application loads
                {
                    // Pass 1 of 2 for a first visit: record positions only. Hiding is done in a
                    // separate pass afterwards. Positions are therefore read while every window is
                    // still visible and stacked as the user left it.
                    foreach (System.Windows.Forms.Form childform in MdiChildren)
                    {
                        if (childform.Visible)   // if window is visible then only the position in the zorder is taken otherwise not needed.
                        {
                            // Spread-config and news-filter forms are kept out of the position
                            // table. They are tracked in m_objSpreadConfigHash and
                            // m_objFrmNewsHeadlinesFilterList, and are restored after the ordered
                            // restore loop.
                            if (childform.GetType().Name == "CFrmSpreadConfig")
                                continue;
                            if (childform.GetType().Name == "CFrmNewsHeadlinesFilterList")
                                continue;
                            // The same scratch record is filled for each form just before it is
                            // added. Whatever it holds at the moment of Add becomes that form's
                            // entry.
                            m_stFormsInfo.m_ObjForm = childform;
                            m_stFormsInfo.l_nZOrder = GetObjectPositionInZOrder(childform);
                            // The key is the form's GetHashCode value, and it is later compared
                            // with Contains and used as an indexer key. Hashtable.Add throws if
                            // the key is already present, so a repeated key ends in the general
                            // catch below.
                            m_objHashTableFormsDetailInfo.Add(childform.GetHashCode(), m_stFormsInfo);
                        }
                    }
                    // Float windows are stored as DictionaryEntry values in
                    // m_objFloatWindowsCollection. The form is taken from each entry's Value, and
                    // the entry's Key is not used here.
                    foreach (object obj in m_objFloatWindowsCollection)
                    {
                        // The cast assumes the collection enumerates DictionaryEntry items. Any
                        // other element type would throw InvalidCastException and be caught by the
                        // general handler.
                        DictionaryEntry de = (DictionaryEntry)(obj);
                        System.Windows.Forms.Form floatForm = (System.Windows.Forms.Form)de.Value;
                        if (floatForm.Visible)   // if window is visible then only the position in the zorder is taken otherwise not needed.
                        {
                            m_stFormsInfo.m_ObjForm = floatForm;
                            m_stFormsInfo.l_nZOrder = GetObjectPositionInZOrder(floatForm);
                            m_objHashTableFormsDetailInfo.Add(floatForm.GetHashCode(), m_stFormsInfo);
                        }
                    }
                    // The table is stored under the tab caption of the worksheet being left.
                    // Worksheets are therefore identified by caption text, and two tabs with the
                    // same caption would share one entry.
                    m_objHashTableWorkSheetInfo.Add(m_strPreviousWorkSheet, m_objHashTableFormsDetailInfo);
                    // Pass 2: hide every visible MDI child. Forms are matched by runtime type
                    // name, either against strings returned by the chart classes or against
                    // literal names, and each known type gets its own cleanup before Visible is
                    // set false.
                    foreach (System.Windows.Forms.Form childform in MdiChildren)  // to set the visiblity as false when closing the window.
                    {
                        if (childform.Visible)  // as in case of destroying the window, first we push in hashtable, only valid window are taken, so here .
                        {
                            // With Manual start position the form's Location governs where it
                            // appears when shown again. Otherwise Windows Forms could reposition
                            // it on the next show.
                            childform.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                            // The type name is compared with the string
                            // CFrmSelectChart.GetSelectChartString returns. If that string ever
                            // differs from the class name, the form drops through to the generic
                            // hide at the end of the chain.
                            if (childform.GetType().Name == VelviNor.CFrmSelectChart.GetSelectChartString())
                            {
                                VelviNor.CFrmSelectChart objFrmSelectChart = (VelviNor.CFrmSelectChart)childform;
                                // Chart forms are notified through PushVisiblityFor0 and detached
                                // with RemovePanel before being hidden. On restore, AddPanel and
                                // Visible = true reverse this.
                                objFrmSelectChart.PushVisiblityFor0(objFrmSelectChart);
                                objFrmSelectChart.RemovePanel();
                                objFrmSelectChart.Visible = false;
                            }
                            else if (childform.GetType().Name == VelviNor.CFrmExpiredContractSelectChart.GetExpiredContractSelectChartString())
                            {
                                VelviNor.CFrmExpiredContractSelectChart objCFrmExpiredContractSelectChart = (VelviNor.CFrmExpiredContractSelectChart)childform;
                                // This form's chart is notified by invoking PushVisibilityStatus
                                // with the argument "0" on its browser element named Chart.
                                // GetElementById returns null when no such element exists, which
                                // would throw and be caught below.
                                objCFrmExpiredContractSelectChart.m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("PushVisibilityStatus",new object[] { "0" });
                                objCFrmExpiredContractSelectChart.RemovePanel();
                                objCFrmExpiredContractSelectChart.Visible = false;
                            }
                            else if (childform.GetType().Name == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
                            {
                                VelviNor.CFrmPerformanceChart objFrmPerformanceChart = (VelviNor.CFrmPerformanceChart)childform;
                                objFrmPerformanceChart.PushVisiblityFor0(objFrmPerformanceChart);
                                objFrmPerformanceChart.RemovePanel();
                                objFrmPerformanceChart.Visible = false;
                            }
                            else if (childform.GetType().Name == VelviNor.CFrmCustomIndexChart.GetCustomChartString())
                            {
                                VelviNor.CFrmCustomIndexChart objCFrmCustomIndexChart = (VelviNor.CFrmCustomIndexChart)childform;
                                objCFrmCustomIndexChart.PushVisiblityFor0(objCFrmCustomIndexChart);
                                objCFrmCustomIndexChart.RemovePanel();
                                objCFrmCustomIndexChart.Visible = false;
                            }
                            else if (childform.GetType().Name == "CFrmContentCurve")
                            {
                                // Curve forms call PushVisibilityStatus with the argument "1" on
                                // the browser element named Curve, and then call RemovePanel.
                                VelviNor.CFrmContentCurve objCFrmContentCurve = (VelviNor.CFrmContentCurve)childform;
                                objCFrmContentCurve.m_objWebBrowserFwdCurve.Document.GetElementById("Curve").InvokeMember("PushVisibilityStatus",new object[] { "1" });
                                objCFrmContentCurve.RemovePanel();
                                objCFrmContentCurve.Visible = false;
                            }
                            else if (childform.GetType().Name == "CFrmChartDataWindow")
                            {
                                // Data windows are only hidden. No visibility call or panel change
                                // is made, and the restore branch matches this by just setting
                                // Visible back to true.
                                VelviNor.CFrmChartDataWindow objFrmChartDataWindow = (VelviNor.CFrmChartDataWindow)childform;
                                objFrmChartDataWindow.Visible = false;
                            }
                            else if (childform.GetType().Name == "CFrmCompareCurve")
                            {
                                VelviNor.CFrmCompareCurve objCFrmCompareCurve = (VelviNor.CFrmCompareCurve)childform;
                                objCFrmCompareCurve.m_objWebBrowserFwdCurve.Document.GetElementById("CompareCurve").InvokeMember("PushVisibilityStatus",new object[] { "1" });
                                objCFrmCompareCurve.RemovePanel();
                                objCFrmCompareCurve.Visible = false;
                            }
                            else if (childform.GetType().Name == "CFrmSpreadConfig")
                            {
                                // Only the first spread-config form seen for a worksheet is
                                // remembered. If the worksheet already has one in the hash, a
                                // later form is hidden but not recorded, so it is not reshown by
                                // this method.
                                VelviNor.CFrmSpreadConfig objCFrmSpreadConfig = (VelviNor.CFrmSpreadConfig)childform;
                                if (!m_objSpreadConfigHash.ContainsKey(m_strPreviousWorkSheet))
                                {
                                    m_objSpreadConfigHash.Add(m_strPreviousWorkSheet, objCFrmSpreadConfig);
                                }
                                objCFrmSpreadConfig.Visible = false;
                            }
                            else if (childform.GetType().Name == "CFrmNewsHeadlinesFilterList")
                            {
                                // A single field holds the news filter list. Its ParentWorksheet
                                // records which worksheet it belongs to, and the restore step
                                // reshows it only when that worksheet is selected again.
                                m_objFrmNewsHeadlinesFilterList = (TickerPlant_UI.CFrmNewsHeadlinesFilterList)childform;
                                m_objFrmNewsHeadlinesFilterList.ParentWorksheet = m_strPreviousWorkSheet;
                                m_objFrmNewsHeadlinesFilterList.Visible = false;
                            }
                            else
                            {
                                // Market-watch forms are unhooked from the data pump only when
                                // both RTD flags are set. The same condition guards rehooking on
                                // restore, so subscriptions stay balanced while the flags stay
                                // unchanged.
                                if (childform.GetType().Name == "CfrmMarketWatch")
                                    if (CUIFunctions.ExportToExcelRTD == true && CUIFunctions.UseTPExcelRTDUtil == true)
                                    {
                                        CfrmMarketWatch objMktWatch = (CfrmMarketWatch)childform;
                                        if (m_objMasterDelegateToPumpData != null)
                                        {
                                            // GetInvocationList returns an array snapshot, so
                                            // removing a delegate from the master delegate inside
                                            // this loop does not disturb the iteration.
                                            Delegate[] arrDelegate = m_objMasterDelegateToPumpData.GetInvocationList();
                                            foreach (Delegate item in arrDelegate)
                                            {
                                                // The cast assumes every invocation in the master
                                                // delegate is of type m_objDelegateToPumpData. Any
                                                // other delegate type would throw.
                                                m_objDelegateToPumpData delObj = (m_objDelegateToPumpData)item;
                                                if (delObj.Target.Equals(objMktWatch))
                                                {
                                                    // Removes only the first invocation whose target is
                                                    // this form, then stops. Removing the last
                                                    // invocation leaves the master delegate null, which
                                                    // the restore code handles by creating a new one.
                                                    m_objMasterDelegateToPumpData -= delObj;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                // Every other form type, market watch included, is simply hidden
                                // after any unhooking.
                                childform.Visible = false;
                            }
                        }
                    }
                    // Float windows get the same hide handling as MDI children, but this
                    // first-visit pass has no branches for
                    // CFrmChartDataWindow, CFrmSpreadConfig or CFrmNewsHeadlinesFilterList, so
                    // those fall through to the plain hide.
                    foreach (object obj in m_objFloatWindowsCollection)
                    {
                        DictionaryEntry de = (DictionaryEntry)(obj);
                        System.Windows.Forms.Form floatForm = (System.Windows.Forms.Form)de.Value;
                        if (floatForm.Visible)  // as in case of destroying the window, first we push in hashtable, only valid window are taken, so here .
                        {
                            // First-visit float pass. The expired-contract chart here is notified
                            // through PushVisiblityFor0, whereas the MDI-child pass above invokes
                            // PushVisibilityStatus on the browser element directly.
                            floatForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                            if (floatForm.GetType().Name == VelviNor.CFrmSelectChart.GetSelectChartString())
                            {
                                VelviNor.CFrmSelectChart objFrmSelectChart = (VelviNor.CFrmSelectChart)floatForm;
                                objFrmSelectChart.PushVisiblityFor0(objFrmSelectChart);
                                objFrmSelectChart.RemovePanel();
                                objFrmSelectChart.Visible = false;
                            }
                            else if (floatForm.GetType().Name == VelviNor.CFrmExpiredContractSelectChart.GetExpiredContractSelectChartString())
                            {
                                // Float chart forms follow the same pattern as MDI children:
                                // notify, RemovePanel, then hide.
                                VelviNor.CFrmExpiredContractSelectChart objFrmExpiredContractSelectChart = (VelviNor.CFrmExpiredContractSelectChart)floatForm;
                                objFrmExpiredContractSelectChart.PushVisiblityFor0(objFrmExpiredContractSelectChart);
                                objFrmExpiredContractSelectChart.RemovePanel();
                                objFrmExpiredContractSelectChart.Visible = false;
                            }
                            else if (floatForm.GetType().Name == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
                            {
                                VelviNor.CFrmPerformanceChart objFrmPerformanceChart = (VelviNor.CFrmPerformanceChart)floatForm;
                                objFrmPerformanceChart.PushVisiblityFor0(objFrmPerformanceChart);
                                objFrmPerformanceChart.RemovePanel();
                                objFrmPerformanceChart.Visible = false;
                            }
                            else if (floatForm.GetType().Name == VelviNor.CFrmCustomIndexChart.GetCustomChartString())
                            {
                                VelviNor.CFrmCustomIndexChart objCFrmCustomIndexChart = (VelviNor.CFrmCustomIndexChart)floatForm;
                                objCFrmCustomIndexChart.PushVisiblityFor0(objCFrmCustomIndexChart);
                                objCFrmCustomIndexChart.RemovePanel();
                                objCFrmCustomIndexChart.Visible = false;
                            }
                            else if (floatForm.GetType().Name == "CFrmContentCurve")
                            {
                                VelviNor.CFrmContentCurve objCFrmContentCurve = (VelviNor.CFrmContentCurve)floatForm;
                                // The same browser call as for the MDI curve form, sending "1" to
                                // the element named Curve.
                                objCFrmContentCurve.m_objWebBrowserFwdCurve.Document.GetElementById("Curve").InvokeMember("PushVisibilityStatus", new object[] { "1" });
                                objCFrmContentCurve.RemovePanel();
                                objCFrmContentCurve.Visible = false;
                            }
                            else if (floatForm.GetType().Name == "CFrmCompareCurve")
                            {
                                VelviNor.CFrmCompareCurve objCFrmCompareCurve = (VelviNor.CFrmCompareCurve)floatForm;
                                objCFrmCompareCurve.m_objWebBrowserFwdCurve.Document.GetElementById("CompareCurve").InvokeMember("PushVisibilityStatus", new object[] { "1" });
                                objCFrmCompareCurve.RemovePanel();
                                objCFrmCompareCurve.Visible = false;
                            }
                            else
                            {
                                // A floating market watch is unhooked from the data pump in the
                                // same way as an MDI one, under the same RTD flags.
                                if (floatForm.GetType().Name == "CfrmMarketWatch")
                                    if (CUIFunctions.ExportToExcelRTD == true && CUIFunctions.UseTPExcelRTDUtil == true)
                                    {
                                        CfrmMarketWatch objMktWatch = (CfrmMarketWatch)floatForm;
                                        if (m_objMasterDelegateToPumpData != null)
                                        {
                                            Delegate[] arrDelegate = m_objMasterDelegateToPumpData.GetInvocationList();
                                            foreach (Delegate item in arrDelegate)
                                            {
                                                m_objDelegateToPumpData delObj = (m_objDelegateToPumpData)item;
                                                if (delObj.Target.Equals(objMktWatch))
                                                {
                                                    m_objMasterDelegateToPumpData -= delObj;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                // In this pass, float forms of any type not matched above reach
                                // this plain hide.
                                floatForm.Visible = false;
                            }
                        }
                    }
                }
                else
                {
                    // The worksheet's existing table is updated in place. Because the same object
                    // is stored in m_objHashTableWorkSheetInfo, the changes are saved without
                    // storing it again.
                    Hashtable h = (Hashtable)(m_objHashTableWorkSheetInfo[m_strPreviousWorkSheet]);
                    foreach (System.Windows.Forms.Form childform in this.MdiChildren)
                    {
                        if (childform.Visible)   // if window is visible then only the position in the zorder is taken otherwise not needed.
                        {
                            if (childform.GetType().Name == "CFrmSpreadConfig")
                                continue;
                            if (childform.GetType().Name == "CFrmNewsHeadlinesFilterList")
                                continue;
                            // A visible form not yet in the table is added with its current
                            // position. A form already listed has only its position refreshed, and
                            // its stored form reference and delete flag are kept.
                            if (!h.Contains(childform.GetHashCode()))
                            {
                                m_stFormsInfo.m_ObjForm = childform;
                                m_stFormsInfo.l_nZOrder = GetObjectPositionInZOrder(childform);
                                h.Add(childform.GetHashCode(), m_stFormsInfo);
                            }
                            else
                            {
                                // The entry is read, changed and written back through the indexer.
                                // The write-back is what puts the new position into the table.
                                tagTerminalFormsInfo info = (tagTerminalFormsInfo)(h[childform.GetHashCode()]);
                                info.l_nZOrder = GetObjectPositionInZOrder(childform);
                                h[childform.GetHashCode()] = info;
                            }
                        }
                    }
                    #region Loop for Float Forms
                    // Float windows are recorded the same way, in the same table as MDI children,
                    // and keyed by form hash code.
                    foreach (object obj in m_objFloatWindowsCollection)
                    {
                        DictionaryEntry de = (DictionaryEntry)(obj);
                        System.Windows.Forms.Form floatForm = (System.Windows.Forms.Form)de.Value;
                        if (floatForm.Visible)   // if window is visible then only the position in the zorder is taken otherwise not needed.
                        {
                            // The same add-or-refresh rule as for MDI children: a new form is
                            // added, and a known form gets only its position refreshed.
                            if (!h.Contains(floatForm.GetHashCode()))
                            {
                                m_stFormsInfo.m_ObjForm = floatForm;
                                m_stFormsInfo.l_nZOrder = GetObjectPositionInZOrder(floatForm);
                                h.Add(floatForm.GetHashCode(), m_stFormsInfo);
                            }
                            else
                            {
                                tagTerminalFormsInfo info = (tagTerminalFormsInfo)(h[floatForm.GetHashCode()]);
                                info.l_nZOrder = GetObjectPositionInZOrder(floatForm);
                                h[floatForm.GetHashCode()] = info;
                            }
                        }
                    }
                    #endregion
                    // Once positions are refreshed, the hide pass for MDI children repeats the
                    // first-visit cleanup type by type.
                    foreach (System.Windows.Forms.Form childform in this.MdiChildren) // to set the visiblity as false when closing the window.
                    {
                        if (childform.Visible) // as in case of destroying the window, first we push in hashtable, only valid window are taken, so here .
                        {
                            // Manual start position keeps each hidden form's Location for when it
                            // is shown again.
                            childform.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                            if (childform.GetType().Name == VelviNor.CFrmSelectChart.GetSelectChartString())
                            {
                                VelviNor.CFrmSelectChart objFrmSelectChart = (VelviNor.CFrmSelectChart)childform;
                                objFrmSelectChart.PushVisiblityFor0(objFrmSelectChart);
                                objFrmSelectChart.RemovePanel();
                                objFrmSelectChart.Visible = false;
                            }
                            else if (childform.GetType().Name == VelviNor.CFrmExpiredContractSelectChart.GetExpiredContractSelectChartString())
                            {
                                VelviNor.CFrmExpiredContractSelectChart objCFrmExpiredContractSelectChart = (VelviNor.CFrmExpiredContractSelectChart)childform;
                                objCFrmExpiredContractSelectChart.PushVisiblityFor0(objCFrmExpiredContractSelectChart);
                                objCFrmExpiredContractSelectChart.RemovePanel();
                                objCFrmExpiredContractSelectChart.Visible = false;
                            }
                            else if (childform.GetType().Name == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
                            {
                                VelviNor.CFrmPerformanceChart objFrmPerformanceChart = (VelviNor.CFrmPerformanceChart)childform;
                                objFrmPerformanceChart.PushVisiblityFor0(objFrmPerformanceChart);
                                objFrmPerformanceChart.RemovePanel();
                                objFrmPerformanceChart.Visible = false;
                            }
                            else if (childform.GetType().Name == VelviNor.CFrmCustomIndexChart.GetCustomChartString())
                            {
                                VelviNor.CFrmCustomIndexChart objCFrmCustomIndexChart = (VelviNor.CFrmCustomIndexChart)childform;
                                objCFrmCustomIndexChart.PushVisiblityFor0(objCFrmCustomIndexChart);
                                objCFrmCustomIndexChart.RemovePanel();
                                objCFrmCustomIndexChart.Visible = false;
                            }
                            else if (childform.GetType().Name == "CFrmContentCurve")
                            {
                                VelviNor.CFrmContentCurve objCFrmContentCurve = (VelviNor.CFrmContentCurve)childform;
                                objCFrmContentCurve.m_objWebBrowserFwdCurve.Document.GetElementById("Curve").InvokeMember("PushVisibilityStatus", new object[] { "1" });
                                objCFrmContentCurve.RemovePanel();
                                objCFrmContentCurve.Visible = false;
                            }
                            else if (childform.GetType().Name == "CFrmChartDataWindow")
                            {
                                VelviNor.CFrmChartDataWindow objFrmChartDataWindow = (VelviNor.CFrmChartDataWindow)childform;
                                objFrmChartDataWindow.Visible = false;
                            }
                            else if (childform.GetType().Name == "CFrmCompareCurve")
                            {
                                VelviNor.CFrmCompareCurve objCFrmCompareCurve = (VelviNor.CFrmCompareCurve)childform;
                                objCFrmCompareCurve.m_objWebBrowserFwdCurve.Document.GetElementById("CompareCurve").InvokeMember("PushVisibilityStatus", new object[] { "1" });
                                objCFrmCompareCurve.RemovePanel();
                                objCFrmCompareCurve.Visible = false;
                            }
                            else if (childform.GetType().Name == "CFrmSpreadConfig")
                            {
                                VelviNor.CFrmSpreadConfig objCFrmSpreadConfig = (VelviNor.CFrmSpreadConfig)childform;
                                // The first spread-config form recorded for this worksheet is
                                // kept. Restoring a worksheet removes its entry from the hash, so
                                // leaving it again records the form afresh.
                                if (!m_objSpreadConfigHash.ContainsKey(m_strPreviousWorkSheet))
                                {
                                    m_objSpreadConfigHash.Add(m_strPreviousWorkSheet, objCFrmSpreadConfig);
                                }
                                objCFrmSpreadConfig.Visible = false;
                            }
                            else if (childform.GetType().Name == "CFrmNewsHeadlinesFilterList")
                            {
                                // The field is overwritten by whichever filter list form this loop
                                // meets last.
                                m_objFrmNewsHeadlinesFilterList = (TickerPlant_UI.CFrmNewsHeadlinesFilterList)childform;
                                m_objFrmNewsHeadlinesFilterList.ParentWorksheet = m_strPreviousWorkSheet;
                                m_objFrmNewsHeadlinesFilterList.Visible = false;
                            }
                            else
                            {
                                // The same data-pump unhooking as in the first-visit pass, guarded
                                // by both RTD flags.
                                if (childform.GetType().Name == "CfrmMarketWatch")
                                    if (CUIFunctions.ExportToExcelRTD == true && CUIFunctions.UseTPExcelRTDUtil == true)
                                    {
                                        CfrmMarketWatch objMktWatch = (CfrmMarketWatch)childform;
                                        if (m_objMasterDelegateToPumpData != null)
                                        {
                                            Delegate[] arrDelegate = m_objMasterDelegateToPumpData.GetInvocationList();
                                            foreach (Delegate item in arrDelegate)
                                            {
                                                m_objDelegateToPumpData delObj = (m_objDelegateToPumpData)item;
                                                if (delObj.Target.Equals(objMktWatch))
                                                {
                                                    m_objMasterDelegateToPumpData -= delObj;
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                // After any unhooking, the form is hidden.
                                childform.Visible = false;
                            }
                        }
                    }

                    #region Fetch Float Forms Information

                    // This float-window hide pass includes the
                    // CFrmChartDataWindow branch that the first-visit float pass lacks.
                    foreach (object obj in m_objFloatWindowsCollection)
                    {
                        // Float windows are read from the same collection as in the recording loop
                        // above, so each visible float form recorded there is hidden here.
                        DictionaryEntry de = (DictionaryEntry)(obj);
                        System.Windows.Forms.Form floatForm = (System.Windows.Forms.Form)de.Value;
                        if (floatForm.Visible)   // if window is visible then only the position in the zorder is taken otherwise not needed.
                        {
                            floatForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                            if (floatForm.GetType().Name == VelviNor.CFrmSelectChart.GetSelectChartString())
                            {
                                VelviNor.CFrmSelectChart objFrmSelectChart = (VelviNor.CFrmSelectChart)floatForm;
                                objFrmSelectChart.PushVisiblityFor0(objFrmSelectChart);
                                objFrmSelectChart.RemovePanel();
                                objFrmSelectChart.Visible = false;
                            }
                            else if (floatForm.GetType().Name == VelviNor.CFrmExpiredContractSelectChart.GetExpiredContractSelectChartString())
                            {
                                VelviNor.CFrmExpiredContractSelectChart objFrmExpiredContractSelectChart = (VelviNor.CFrmExpiredContractSelectChart)floatForm;
                                objFrmExpiredContractSelectChart.PushVisiblityFor0(objFrmExpiredContractSelectChart);
                                objFrmExpiredContractSelectChart.RemovePanel();
                                objFrmExpiredContractSelectChart.Visible = false;
                            }
                            else if (floatForm.GetType().Name == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
                            {
                                VelviNor.CFrmPerformanceChart objFrmPerformanceChart = (VelviNor.CFrmPerformanceChart)floatForm;
                                objFrmPerformanceChart.PushVisiblityFor0(objFrmPerformanceChart);
                                objFrmPerformanceChart.RemovePanel();
                                objFrmPerformanceChart.Visible = false;
                            }
                            else if (floatForm.GetType().Name == VelviNor.CFrmCustomIndexChart.GetCustomChartString())
                            {
                                VelviNor.CFrmCustomIndexChart objCFrmCustomIndexChart = (VelviNor.CFrmCustomIndexChart)floatForm;
                                objCFrmCustomIndexChart.PushVisiblityFor0(objCFrmCustomIndexChart);
                                objCFrmCustomIndexChart.RemovePanel();
                                objCFrmCustomIndexChart.Visible = false;
                            }
                            else if (floatForm.GetType().Name == "CFrmContentCurve")
                            {
                                VelviNor.CFrmContentCurve objCFrmContentCurve = (VelviNor.CFrmContentCurve)floatForm;
                                objCFrmContentCurve.m_objWebBrowserFwdCurve.Document.GetElementById("Curve").InvokeMember("PushVisibilityStatus", new object[] { "1" });
                                objCFrmContentCurve.RemovePanel();
                                objCFrmContentCurve.Visible = false;
                            }
                            else if (floatForm.GetType().Name == "CFrmChartDataWindow")
                            {
                                // A floating data window is only hidden, matching its MDI-child
                                // handling.
                                VelviNor.CFrmChartDataWindow objFrmChartDataWindow = (VelviNor.CFrmChartDataWindow)floatForm;
                                objFrmChartDataWindow.Visible = false;
                            }
                            else if (floatForm.GetType().Name == "CFrmCompareCurve")
                            {
                                VelviNor.CFrmCompareCurve objCFrmCompareCurve = (VelviNor.CFrmCompareCurve)floatForm;
                                objCFrmCompareCurve.m_objWebBrowserFwdCurve.Document.GetElementById("CompareCurve").InvokeMember("PushVisibilityStatus", new object[] { "1" });
                                objCFrmCompareCurve.RemovePanel();
                                objCFrmCompareCurve.Visible = false;
                            }
                            else
                            {
                                // A floating market watch is unhooked from the data pump before it
                                // is hidden.
                                if (floatForm.GetType().Name == "CfrmMarketWatch")
                                    if (CUIFunctions.ExportToExcelRTD == true && CUIFunctions.UseTPExcelRTDUtil == true)
                                    {
                                        CfrmMarketWatch objMktWatch = (CfrmMarketWatch)floatForm;
                                        if (m_objMasterDelegateToPumpData != null)
                                        {
                                            Delegate[] arrDelegate = m_objMasterDelegateToPumpData.GetInvocationList();
                                            foreach (Delegate item in arrDelegate)
                                            {
                                                m_objDelegateToPumpData delObj = (m_objDelegateToPumpData)item;
                                                if (delObj.Target.Equals(objMktWatch))
                                                {
                                                    m_objMasterDelegateToPumpData -= delObj;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                // Float forms of any type not matched above are simply hidden.
                                floatForm.Visible = false;
                            }
                        }
                    }
                    #endregion

                }
                // Called with false after every window of the worksheet being left is hidden, and
                // before any window of the new worksheet is shown.
                EnableColumnProfile(false);
                // Repaints the tab strip between the hide and restore phases.
                m_TabControlWorkSheet.Refresh();
                # endregion Push Into HashTable

                # region Push From HashTable
                // The caption of the newly selected tab is the lookup key. If the tab's text
                // differs from the key used when saving, no windows are restored.
                string strSelectedWorkSheet = m_TabControlWorkSheet.SelectedTab.Text;
                // Disabled again at the start of the restore phase, as at the start of the
                // handler.
                m_ToolStripButtonExcel.Enabled = false;  
                // A worksheet with no saved table shows no windows. The previous worksheet's
                // windows have already been hidden by this point.
                if (m_objHashTableWorkSheetInfo.Contains(strSelectedWorkSheet))
                {
                    // Step one builds a table keyed by stacking position, holding each form to be
                    // restored. Step two sorts those positions and shows the forms in sorted
                    // order.
                    Hashtable h = (Hashtable)(m_objHashTableWorkSheetInfo[strSelectedWorkSheet]);
                    // Stored entries are read through the non-generic enumerator, whose order is
                    // not defined. The stacking order therefore comes only from the sort below.
                    IDictionaryEnumerator ide = h.GetEnumerator();
                    // Maps each stacking position to the form to show at that position.
                    Hashtable temp = new Hashtable();
                    while (ide.MoveNext())
                    {
                        // A key equal to the boxed integer 0 is skipped. That entry is never
                        // restored and never becomes a candidate for a position slot.
                        if (ide.Key.Equals(0))
                        {
                            continue;
                        }
                        m_stFormsInfo = (tagTerminalFormsInfo)(ide.Value);
                        System.Windows.Forms.Form childform = m_stFormsInfo.m_ObjForm;
                        // One form per stacking position. If two entries report the same position,
                        // only the one enumerated first is kept, and the other is not shown.
                        if (!temp.Contains(m_stFormsInfo.l_nZOrder))
                        {
                            // Entries flagged l_bDeleteForm stay in the worksheet table but are
                            // never shown.
                            if (!(m_stFormsInfo.l_bDeleteForm))
                            {
                                temp.Add(m_stFormsInfo.l_nZOrder, childform);
                            }
                        }
                    }
                    // The positions are copied into an ArrayList so they can be sorted.
                    ArrayList stemp = new System.Collections.ArrayList((temp.Keys));
                    // myComparerClass decides the show order, and so which form ends up on top
                    // after the loop.
                    myComparerClass objComp = new myComparerClass();
                    stemp.Sort(objComp);   
                    // Restores one form at a time, in sorted position order. Each chart type
                    // reverses its hide-time cleanup: AddPanel reattaches its panel before or
                    // after the visibility call, depending on the branch.
                    foreach (Object obj in stemp)
                    {
                        // Fetches the form through its position key, which is guaranteed to be in
                        // temp because the keys came from temp itself.
                        System.Windows.Forms.Form childform = (System.Windows.Forms.Form)(temp[obj]);
                        if (childform.GetType().Name == VelviNor.CFrmSelectChart.GetSelectChartString())
                        {
                            VelviNor.CFrmSelectChart objFrmSelectChart = (VelviNor.CFrmSelectChart)childform;
                            
                             // For this chart the panel is reattached and the form shown before
                             // the visibility notification, which happens only when either load
                             // flag is set.
                             objFrmSelectChart.AddPanel();
                             objFrmSelectChart.Visible = true;                            
                             // m_bPrepublishCheck is set only when one of the two load flags is
                             // true. The following call runs under the same condition.
                             if (objFrmSelectChart.m_bWindowLoadCheck || objFrmSelectChart.m_bWindowLoadCheckForPrev)
                             {
                                 objFrmSelectChart.m_bPrepublishCheck = true;
                             }
                             // PrePushvisiblityCall runs after the form is already visible in this
                             // branch.
                             if (objFrmSelectChart.m_bWindowLoadCheck || objFrmSelectChart.m_bWindowLoadCheckForPrev)
                             {
                                 objFrmSelectChart.PrePushvisiblityCall(objFrmSelectChart);
                             }
                        }
                        else if (childform.GetType().Name == VelviNor.CFrmExpiredContractSelectChart.GetExpiredContractSelectChartString())
                        {
                            // Expired-contract charts are restored in the same sequence as select
                            // charts: AddPanel, show, then conditional prepublish and visibility
                            // calls.
                            VelviNor.CFrmExpiredContractSelectChart objCFrmExpiredContractSelectChart = (VelviNor.CFrmExpiredContractSelectChart)childform;

                            objCFrmExpiredContractSelectChart.AddPanel();
                            objCFrmExpiredContractSelectChart.Visible = true;
                            if (objCFrmExpiredContractSelectChart.m_bWindowLoadCheck || objCFrmExpiredContractSelectChart.m_bWindowLoadCheckForPrev)
                            {
                                objCFrmExpiredContractSelectChart.m_bPrepublishCheck = true;
                            }
                            if (objCFrmExpiredContractSelectChart.m_bWindowLoadCheck || objCFrmExpiredContractSelectChart.m_bWindowLoadCheckForPrev)
                            {
                                objCFrmExpiredContractSelectChart.PrePushvisiblityCall(objCFrmExpiredContractSelectChart);
                            }
                        }
                        else if (childform.GetType().Name == VelviNor.CFrmPerformanceChart.GetPerformanceChartString())
                        {
                            // In the performance-chart branch the order differs: the conditional
                            // visibility call comes before AddPanel and showing, and
                            // m_bPrepublishCheck is not set.
                            VelviNor.CFrmPerformanceChart objFrmPerformanceChart = (VelviNor.CFrmPerformanceChart)childform;
                            // The visibility call is made only when the chart has a load flag set.
                            if (objFrmPerformanceChart.m_bWindowLoadCheck || objFrmPerformanceChart.m_bWindowLoadCheckForPrev)
                            {
                                objFrmPerformanceChart.PrePushvisiblityCall(objFrmPerformanceChart);
                            }
                            // The panel is reattached and the form shown after the visibility
                            // call.
                            objFrmPerformanceChart.AddPanel();
                            objFrmPerformanceChart.Visible = true;
                        }
                        else if (childform.GetType().Name == VelviNor.CFrmCustomIndexChart.GetCustomChartString())
                        {
                            // Custom index charts follow the select-chart sequence: AddPanel,
                            // show, set the prepublish flag, then the visibility call.
                            VelviNor.CFrmCustomIndexChart objCFrmCustomIndexChart = (VelviNor.CFrmCustomIndexChart)childform;
                            objCFrmCustomIndexChart.AddPanel();
                            objCFrmCustomIndexChart.Visible = true;
                            if (objCFrmCustomIndexChart.m_bWindowLoadCheck || objCFrmCustomIndexChart.m_bWindowLoadCheckForPrev)
                            {
                                objCFrmCustomIndexChart.m_bPrepublishCheck = true;
                            }
                            if (objCFrmCustomIndexChart.m_bWindowLoadCheck || objCFrmCustomIndexChart.m_bWindowLoadCheckForPrev)
                            {
                                objCFrmCustomIndexChart.PrePushvisiblityCall(objCFrmCustomIndexChart);
                            }
                        }
                        else if (childform.GetType().Name == "CFrmContentCurve")
                        {
                            // Curve forms get the browser call only when the workspace is not
                            // loading for the first time and the browser has a document.
                            VelviNor.CFrmContentCurve objCFrmContentCurve = (VelviNor.CFrmContentCurve)childform;
                            // The Document null check prevents a NullReferenceException when the
                            // browser has not yet loaded a page. The element lookup can still
                            // fail.
                            if (!m_bActiveworkspaceLoadingFirstTime && objCFrmContentCurve.m_objWebBrowserFwdCurve.Document != null)
                            {
                                objCFrmContentCurve.m_objWebBrowserFwdCurve.Document.GetElementById("Curve").InvokeMember("PushVisibilityStatus", new object[] { "1" });
                            }
                            objCFrmContentCurve.AddPanel();
                            objCFrmContentCurve.Visible = true;
                        }
                        else if (childform.GetType().Name == "CFrmChartDataWindow")
                        {
                            // Data windows need nothing beyond being shown again.
                            VelviNor.CFrmChartDataWindow objFrmChartDataWindow = (VelviNor.CFrmChartDataWindow)childform;
                            objFrmChartDataWindow.Visible = true;
                        }
                        else if (childform.GetType().Name == "CFrmCompareCurve")
                        {
                            // Compare-curve forms use the same two guards as the content curve
                            // before invoking PushVisibilityStatus with "1".
                            VelviNor.CFrmCompareCurve objCFrmCompareCurve = (VelviNor.CFrmCompareCurve)childform;
                            if (!m_bActiveworkspaceLoadingFirstTime && objCFrmCompareCurve.m_objWebBrowserFwdCurve.Document != null)
                            {
                                objCFrmCompareCurve.m_objWebBrowserFwdCurve.Document.GetElementById("CompareCurve").InvokeMember("PushVisibilityStatus", new object[] { "1" });
                            }
                            objCFrmCompareCurve.AddPanel();
                            objCFrmCompareCurve.Visible = true;
                        }
                        else
                        {
                            // The generic branch shows the form first. The checks below compare
                            // the Control.Name property, not the runtime type name used everywhere
                            // else in this method.
                            childform.Visible = true;
                            // This check stands alone. The else-if chain starts at the next if, so
                            // a form with this name is still tested against the remaining names.
                            if (childform.Name == "CFrmFWDRateCalculator")
                            {
                                TickerPlant_UI.CFrmFWDRateCalculator objFWDRateCalc = (TickerPlant_UI.CFrmFWDRateCalculator)childform;
                                objFWDRateCalc.CheckWorkSpaceLoad = false;
                            }

                            // Restoring a form by switching tabs sets CheckWorkSpaceLoad to false,
                            // and the FilteredNewsBuzz branch below clears IsLoadFromWorkSpace in
                            // the same way.
                            if (childform.Name == "CFrmFWDRateCalculatorHistorical")
                            {
                                TickerPlant_UI.CFrmFWDRateCalculatorHistorical objFWDRateCalcHist = (TickerPlant_UI.CFrmFWDRateCalculatorHistorical)childform;
                                objFWDRateCalcHist.CheckWorkSpaceLoad = false;
                            }
                            else if (childform.Name == "FrmFilteredNewsBuzz.cs")
                            {
                                // The matched Name here includes a file extension. Only a form
                                // whose Name is set to exactly that string takes this branch.
                                NorviNor.CFrmFilteredNewsBuzz FilteredNewsBuzz = (NorviNor.CFrmFilteredNewsBuzz)childform;
                                FilteredNewsBuzz.IsLoadFromWorkSpace = false;
                            }
                            else if (childform.Name == "CfrmMarketWatch")
                            {
                                // The market watch is cast to TickerPlant_UI.CfrmMarketWatch and
                                // its SetFloatCheck is called whether or not RTD export is on.
                                TickerPlant_UI.CfrmMarketWatch objWatch = (TickerPlant_UI.CfrmMarketWatch)childform;
                                objWatch.SetFloatCheck();

                                // Rehooking runs under the same two RTD flags that controlled
                                // unhooking on hide.
                                if (CUIFunctions.ExportToExcelRTD == true && CUIFunctions.UseTPExcelRTDUtil == true)
                                {

                                    // The message codes are the keys of the watch's
                                    // m_objMarketPictureHashforOwnerDraw table, copied into a list
                                    // for the calls below.
                                    ArrayList arrMsgCode = new ArrayList();
                                    arrMsgCode.AddRange(objWatch.m_objMarketPictureHashforOwnerDraw.Keys);

                                    // If unhooking emptied the master delegate, or no delegate
                                    // exists yet, this watch's ProcessMessage becomes the only
                                    // invocation.
                                    if (m_objMasterDelegateToPumpData == null)
                                    {
                                        m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(objWatch.ProcessMessage);
                                    }
                                    else
                                    {
                                        // Any existing invocation targeting this watch is removed
                                        // before one is added again. While all such entries are
                                        // ProcessMessage, this leaves exactly one subscription for
                                        // the watch.
                                        Delegate[] arrDelegate = m_objMasterDelegateToPumpData.GetInvocationList();
                                        foreach (Delegate item in arrDelegate)
                                        {
                                            if (item.Target == objWatch)
                                            {
                                                // A new delegate with the same target and method
                                                // compares equal to the existing one, so -= removes
                                                // one matching invocation each time the loop finds a
                                                // match.
                                                m_objMasterDelegateToPumpData -= new m_objDelegateToPumpData(objWatch.ProcessMessage);
                                            }
                                        }
                                        // A single ProcessMessage subscription is then added for
                                        // this watch.
                                        m_objDelegateToPumpData objDel = new m_objDelegateToPumpData(objWatch.ProcessMessage);
                                        m_objMasterDelegateToPumpData += objDel;
                                    }

                                    // The message-code list is passed by reference, so
                                    // InsertMsgCode may replace or change it before the portfolio
                                    // call reads it.
                                    objWatch.InsertMsgCode(ref arrMsgCode);

                                    // ProcessPortfolioForAttach receives the watch together with
                                    // the message-code list as it stands after InsertMsgCode.
                                    ProcessPortfolioForAttach(objWatch, arrMsgCode);
                                }

                            }
                            else if (childform.Name == "CfrmArbitrageWatch")
                            {
                                // Arbitrage watches only get SetFloatCheck. They are never
                                // attached to the data pump in this method.
                                TickerPlant_UI.CfrmArbitrageWatch objArbWatch = (TickerPlant_UI.CfrmArbitrageWatch)childform;
                                objArbWatch.SetFloatCheck();
                            }
                        }

                        // Counts each restored form of any type, including those whose Name
                        // matches none of the checks above.
                        m_nWindowsCount++;
                        // A minimized form is activated after being shown. Forms in other window
                        // states are only made visible.
                        if (childform.WindowState == FormWindowState.Minimized)
                        {
                            childform.Activate();
                        }
                    }

                    # region shows predefined Graphs Controls On Workbook Tab.
                    // Shows the worksheet's spread-config form outside the ordered restore, and so
                    // after every form in the position table.
                    if (m_objSpreadConfigHash.ContainsKey(strSelectedWorkSheet))
                    {
                        VelviNor.CFrmSpreadConfig objCFrmSpreadConfig = (VelviNor.CFrmSpreadConfig)(m_objSpreadConfigHash[strSelectedWorkSheet]);
                        objCFrmSpreadConfig.Visible = true;
                        // The entry is removed once shown, so the form must be recorded again when
                        // this worksheet is next left.
                        m_objSpreadConfigHash.Remove(strSelectedWorkSheet);
                    }
                    #endregion
                    // The filter list is restored only for the worksheet recorded as its parent,
                    // and its list is refilled after it is shown.
                    if (m_objFrmNewsHeadlinesFilterList != null && m_objFrmNewsHeadlinesFilterList.ParentWorksheet == strSelectedWorkSheet)
                    {
                        m_objFrmNewsHeadlinesFilterList.Visible = true;
                        // The headline list is refilled each time the form is reshown on its own
                        // worksheet.
                        m_objFrmNewsHeadlinesFilterList.FillHeadlineFilterList();
                    }
                }
                # endregion Push From HashTable
            }
            catch (Win32Exception ex)
            {
                // This handler logs only. The switching flag is lowered by the last line of the
                // method.
                CErrorLog.WriteLog("WorkspaceApp", " m_TabControlWorkSheet_SelectedIndexChanged", ex.Message.ToString(), 1);
            }
            catch (Exception ex)
            {
                // Any other exception is logged and ends the switch part-way, so some windows may
                // remain hidden or unrestored. Win32Exception is logged by its own handler.
                m_bIsWorkSheetSwitchingStart = false;
                // The same log call as for Win32Exception, after lowering the flag here as well.
                CErrorLog.WriteLog("WorkspaceApp", " m_TabControlWorkSheet_SelectedIndexChanged", ex.Message.ToString(), 1);
            }
            // Reached after normal completion and after either catch, so the flag is lowered
            // unless logging itself throws.
            m_bIsWorkSheetSwitchingStart = false;
        }

        #endregion Event Handlers
    }
}
