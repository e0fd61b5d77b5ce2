/*
 * Implements the main MDI terminal's window-menu and startup actions: showing or hiding the
 * message and status bars, arranging child windows, closing them, opening the login form, opening
 * a custom-index portfolio dialog, creating a market watch window and exiting. Most handlers first
 * check that the application is initialised (m_nAppInitialised) and, where needed, logged in
 * (m_nLoginStatus), and they return without action otherwise. The cascade and tile handlers share
 * one sequence: clear each child's maximise flag, give caption-less visible children a control
 * box, call LayoutMdi, then take it away again while keeping their new size. A new market watch
 * reads its portfolio, column profile and display settings from per-user XML files under the
 * startup path. It is then chained onto the shared data, news and window-state delegates, so every
 * open market watch receives the same broadcasts.
 */
using System;
using System.IO;

using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml;
using System.Configuration;
using System.Collections;


namespace BriroDor
{
    partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens the custom-index portfolio form and returns -1 if the application is not
        /// initialised or the form could not be created, otherwise 0. Only one instance is kept in
        /// m_objfrmCustomIndexPortfolio. If that field is already set, the existing form is focused
        /// instead of a new one being built.
        /// </summary>
        private Int16 LoadCustomIndexPortfolio(string f_strProfileName, Int16 f_nCheck, string f_strViewType)
        {
         
            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " LoadPortfolio()", " Application is not initialised.", 1);
                return -1;
            }

            // The form's lookups (index names, sector codes, group series, master records,
            // timestamps, web service messages) are answered by this class through the events
            // wired below. All handlers must be attached before ShowDialog, because ShowDialog
            // blocks until the form is closed.
            if (m_objfrmCustomIndexPortfolio == null)
            {
                m_objfrmCustomIndexPortfolio = new TickerPlant_UI.FrmCompSharePortfolio(m_stInfoFeedUserLogOnResponse,f_strProfileName,  f_nCheck, f_strViewType);

                if (m_objfrmCustomIndexPortfolio == null)
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " LoadPortfolio()", " m_objfrmCustomIndexPortfolio is Null.", 1);
                    return -1;
                }
                // The profile name is passed to the constructor and is also assigned to
                // PortfolioName here.
                m_objfrmCustomIndexPortfolio.PortfolioName = f_strProfileName;
                m_objfrmCustomIndexPortfolio.m_eventGetCustomIndexWebService += new TickerPlant_UI.FrmCompSharePortfolio.m_objGetCustomIndexWebService(GetMessageFromWebServiceInterface);
                m_objfrmCustomIndexPortfolio.FormClosed += new FormClosedEventHandler(m_objfrmCustomIndexPortfolio_FormClosed);
                m_objfrmCustomIndexPortfolio.m_eventProfileSearch += new TickerPlant_UI.FrmCompSharePortfolio.m_objProfileSearch(m_objfrmCustomIndexPortfolio_m_eventProfileSearch);
                m_objfrmCustomIndexPortfolio.m_objEventGetProfileData += new TickerPlant_UI.FrmCompSharePortfolio.m_objGetProfileData(m_objfrmCustomIndexPortfolio_m_objEventGetProfileData);
                m_objfrmCustomIndexPortfolio.m_eventProcessMenutItemWindow += new TickerPlant_UI.FrmCompSharePortfolio.m_objProcessMenuItemWindow(m_objfrmPortfolio_m_eventProcessMenutItemWindow);
                m_objfrmCustomIndexPortfolio.m_eventGetTimeStamp += new TickerPlant_UI.FrmCompSharePortfolio.m_objGetTimeStamp(m_objfrmPortfolio_m_eventGetTimeStamp);
                // Picture-change and z-order events feed the shared z-order bookkeeping
                // (AddOrUpdateMdiChildrenZOrderHash), which the window-arrangement handlers below
                // also use.
                m_objfrmCustomIndexPortfolio.OnUIPictureChangeEvent += new TickerPlant_UI.FrmCompSharePortfolio.UIPictureChange(AddOrUpdateMdiChildrenZOrderHash);
                m_objfrmCustomIndexPortfolio.MDIChildrenZOrderChangeEvent += new TickerPlant_UI.FrmCompSharePortfolio.MDIChildrenZOrderChange(GeneralWindow_MDIChildrenZOrderChangeEvent);
                m_objfrmCustomIndexPortfolio.m_eventGetGarnoTecNames += new TickerPlant_UI.FrmCompSharePortfolio.m_objGetGarnoTecNames(m_objfrmPortfolio_m_eventGetGarnoTecNames);
                m_objfrmCustomIndexPortfolio.m_eventGetGarnoTecMasterRecord += new TickerPlant_UI.FrmCompSharePortfolio.m_objGetGarnoTecMasterRecord(m_objfrmPortfolio_m_eventGetGarnoTecMasterRecord);
                m_objfrmCustomIndexPortfolio.m_eventGetNSEEQIndexMasterRecord += new TickerPlant_UI.FrmCompSharePortfolio.m_objGetNSEEQIndexMasterRecord(m_objfrmPortfolio_m_eventGetNSEEQIndexMasterRecord);
                m_objfrmCustomIndexPortfolio.m_eventGetMCXSEEQIndexMasterRecord += new TickerPlant_UI.FrmCompSharePortfolio.m_objGetMCXSEEQIndexMasterRecord(m_objfrmPortfolio_m_eventGetMCXSEEQIndexMasterRecord);
                m_objfrmCustomIndexPortfolio.m_eventGetSectorName += new TickerPlant_UI.FrmCompSharePortfolio.m_objGetSectorName(m_objfrmPortfolio_m_eventGetSectorName);
                m_objfrmCustomIndexPortfolio.m_eventGetSectorCode += new TickerPlant_UI.FrmCompSharePortfolio.m_objGetSectorCode(m_objfrmPortfolio_m_eventGetSectorCode);
                m_objfrmCustomIndexPortfolio.m_eventGetBSEGroupSeries += new TickerPlant_UI.FrmCompSharePortfolio.m_objGetBSEGroupSeries(m_objfrmPortfolio_m_eventGetBSEGroupSeries);
                m_objfrmCustomIndexPortfolio.m_eventGetNSEIndexNames += new TickerPlant_UI.FrmCompSharePortfolio.m_objGetNSEIndexNames(m_objfrmPortfolio_m_eventGetNSEIndexNames);
                m_objfrmCustomIndexPortfolio.m_eventGetNSEEQGroupSeries += new TickerPlant_UI.FrmCompSharePortfolio.m_objGetNSEEQGroupSeries(m_objfrmPortfolio_m_eventGetNSEEQGroupSeries);
                m_objfrmCustomIndexPortfolio.m_eventGetMCXSEEQGroupSeries += new TickerPlant_UI.FrmCompSharePortfolio.m_objGetMCXSEEQGroupSeries(m_objfrmPortfolio_m_eventGetMCXSEEQGroupSeries);
                m_objfrmCustomIndexPortfolio.m_eventFillCustomIndex  += new TickerPlant_UI.FrmCompSharePortfolio.m_objFillCustomIndex(m_objfrmCustomIndexPortfolio_m_eventFillCustomIndex );
                m_objfrmCustomIndexPortfolio.m_eventUpdateCustomIndex += new TickerPlant_UI.FrmCompSharePortfolio.m_objUpdateCustomIndex(m_objfrmCustomIndexPortfolio_m_eventUpdateCustomIndex);
                m_objfrmCustomIndexPortfolio.m_eventCustomIndexApplied += new TickerPlant_UI.FrmCompSharePortfolio.m_objCustomIndexApplied(m_objfrmCustomIndexPortfolio_m_eventCustomIndexApplied);
                m_objfrmCustomIndexPortfolio.m_eventGetMCXSEIndexNames += new TickerPlant_UI.FrmCompSharePortfolio.m_objGetMCXSEIndexNames(m_objfrmPortfolio_m_eventGetMCXSEIndexNames);
                // Shown modally, so this method returns only after the user closes the dialog.
                m_objfrmCustomIndexPortfolio.ShowDialog();
            }
            else
                m_objfrmCustomIndexPortfolio.Focus();
            return 0;
                                   
        }



        /// <summary>
        /// Shows or hides the status list view and its splitter together, so the splitter is never
        /// left visible without the panel it resizes. The choice is stored as 1 or 0 in
        /// m_nShowMessageBar.
        /// </summary>
        private void m_MenuItemMessageBar_CheckedChanged(object sender, System.EventArgs e)
        {
            if (m_MenuItemMessageBar.Checked == false)
            {
                m_ListViewShowStatus.Visible = false;
                m_SplitterStatus.Visible = false;
                m_nShowMessageBar = 0;
            }
            else
            {
                m_ListViewShowStatus.Visible = true;
                m_SplitterStatus.Visible = true;
                m_nShowMessageBar = 1;
            }
            // Called after the flag is updated, so SetScreenLastPoint sees the new value.
            SetScreenLastPoint();
        }

        /// <summary>
        /// Same pattern as the message bar: the status bar's visibility is mirrored into
        /// m_nShowStatusBar as 1 (shown) or 0 (hidden) before SetScreenLastPoint runs.
        /// </summary>
        private void m_MenuItemStatusBar_CheckedChanged(object sender, System.EventArgs e)
        {


            if (m_MenuItemStatusBar.Checked == false)
            {
                m_StatBar.Visible = false;
                m_nShowStatusBar = 0;
            }
            else
            {
                m_StatBar.Visible = true;
                m_nShowStatusBar = 1;
            }
            SetScreenLastPoint();
        }

        /// <summary>
        /// Cascades all MDI children. The handler runs only when the app is initialised, the user
        /// is logged in and the Window menu is enabled; a login failure is logged, the other two
        /// cases return silently.
        /// </summary>
        private void m_MenuItemCascade_Click(object sender, System.EventArgs e)
        {
            if (m_nAppInitialised == 0)
                return;

            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCascade_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (m_MenuItemWindow.Enabled == false)
                return;
            // Holds each caption-less child's size as it stands just after LayoutMdi, so it can be
            // reapplied after the control box is removed.
            System.Drawing.Size szOrginalSizeOfForm = new System.Drawing.Size();
            foreach (Form objFormTobeSet in this.MdiChildren)
            {
                // Children are matched by Name, and the maximise flag is cleared so that none of
                // them stays marked as maximised once the layout is applied. The spread-config and
                // headlines-filter windows are closed instead of arranged. News-buzz detail and
                // corporate-search windows are left untouched. Any other child reaches the default
                // case and must derive from frmUIBase, otherwise the cast throws
                // InvalidCastException.
                switch (objFormTobeSet.Name)
                {
                    case "CFrmMarketDepth":
                        ((TickerPlant_UI.CFrmMarketDepth)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CfrmMarketWatch":
                        ((TickerPlant_UI.CfrmMarketWatch)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CfrmArbitrageWatch":
                        ((TickerPlant_UI.CfrmArbitrageWatch)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CFrmSelectChart":
                        ((VelviNor.CFrmSelectChart)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CFrmPerformanceChart":
                        ((VelviNor.CFrmPerformanceChart)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CFrmFilteredNewsBuzz":
                        ((NorviNor.CFrmFilteredNewsBuzz)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CFrmContentCurve":
                        ((VelviNor.CFrmContentCurve)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CFrmCustomIndexChart":
                        ((VelviNor.CFrmCustomIndexChart)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CFrmSpreadConfig":
                        ((VelviNor.CFrmSpreadConfig)objFormTobeSet).Close();
                        break;
                    case "CFrmNewsHeadlinesFilterList":
                        ((TickerPlant_UI.CFrmNewsHeadlinesFilterList)objFormTobeSet).Close();
                        break;
                    case "CFrmCompareCurve":
                        ((VelviNor.CFrmCompareCurve)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CFrmExpiredContractSelectChart":
                        ((VelviNor.CFrmExpiredContractSelectChart)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CFrmNewsBuzzDetail":
                        break;
                    case "CFrmCorpSearchWindow":
                        break;
                    default:
                        ((TickerPlant_UI.frmUIBase)objFormTobeSet).m_bMaximize = false;
                        break;
                }

                // Caption-less visible children get a control box only for the duration of the
                // LayoutMdi call.
                if (objFormTobeSet.Text == "" && objFormTobeSet.Visible == true)
                    objFormTobeSet.ControlBox = true;  
              

            }

            // Arranges the children by the standard Windows Forms MDI cascade.
            this.LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);

            // Removing the control box again can change a form's size, so the size just set by
            // LayoutMdi is saved first and reassigned afterwards.
            foreach (Form objFormTobeSet in this.MdiChildren)
            {

                if (objFormTobeSet.Text == "" && objFormTobeSet.Visible == true)
                {
                    szOrginalSizeOfForm = objFormTobeSet.Size;
                    objFormTobeSet.ControlBox = false;  
                    objFormTobeSet.Size = szOrginalSizeOfForm;
                }
            }           
            this.Refresh();
            // When no child is active, the entry stored at index 1 of m_objMDIChildrenInZOrder is
            // re-registered instead, if the collection is not empty. Otherwise the active child is
            // re-registered so the z-order record matches what is on screen after the arrangement.
            if (this.ActiveMdiChild == null)
            {
                if (this.m_objMDIChildrenInZOrder.Count > 0)
                    AddOrUpdateMdiChildrenZOrderHash(m_objMDIChildrenInZOrder[1]);

                return;
            }
            AddOrUpdateMdiChildrenZOrderHash(this.ActiveMdiChild);
           
        }

        /// <summary>
        /// Tiles children horizontally, following the same guards and the same four steps as the
        /// cascade handler: clear the maximise flags, enable control boxes, lay out, then restore
        /// the control boxes while keeping each form's size.
        /// </summary>
        private void m_MenuItemTileHorizontal_Click(object sender, System.EventArgs e)
        {
            if (m_nAppInitialised == 0)
                return;

            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTileHorizontal_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (m_MenuItemWindow.Enabled == false)
                return;
            System.Drawing.Size szOrginalSizeOfForm = new System.Drawing.Size();

            foreach (Form objFormTobeSet in this.MdiChildren)
            {
                // Same per-type handling as in the cascade handler. Any type added to one of these
                // switches needs adding to all three arrangement handlers, or it falls into the
                // default frmUIBase cast.
                switch (objFormTobeSet.Name)
                {
                    case "CFrmMarketDepth":
                        ((TickerPlant_UI.CFrmMarketDepth)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CfrmMarketWatch":
                        ((TickerPlant_UI.CfrmMarketWatch)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CfrmArbitrageWatch":
                        ((TickerPlant_UI.CfrmArbitrageWatch)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CFrmSelectChart":
                        ((VelviNor.CFrmSelectChart)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CFrmFilteredNewsBuzz":
                        ((NorviNor.CFrmFilteredNewsBuzz)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CFrmPerformanceChart":
                        ((VelviNor.CFrmPerformanceChart)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CFrmContentCurve":
                        ((VelviNor.CFrmContentCurve)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CFrmCustomIndexChart":
                        ((VelviNor.CFrmCustomIndexChart)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CFrmSpreadConfig":
                        ((VelviNor.CFrmSpreadConfig)objFormTobeSet).Close();
                        break;
                    case "CFrmNewsHeadlinesFilterList":
                        ((TickerPlant_UI.CFrmNewsHeadlinesFilterList)objFormTobeSet).Close();
                        break;
                    case "CFrmCompareCurve":
                        ((VelviNor.CFrmCompareCurve)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CFrmExpiredContractSelectChart":
                        ((VelviNor.CFrmExpiredContractSelectChart)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CFrmNewsBuzzDetail":
                        break;
                    case "CFrmCorpSearchWindow":
                        break;
                    default:
                        ((TickerPlant_UI.frmUIBase)objFormTobeSet).m_bMaximize = false;
                        break;
                }

                if (objFormTobeSet.Text == "" && objFormTobeSet.Visible == true)
                    objFormTobeSet.ControlBox = true;

            }
            // TileHorizontal stacks the children one above another, each spanning the client
            // area's width.
            this.LayoutMdi(System.Windows.Forms.MdiLayout.TileHorizontal);
            foreach (Form objFormTobeSet in this.MdiChildren)
            {

                if (objFormTobeSet.Text == "" && objFormTobeSet.Visible == true)
                {
                    szOrginalSizeOfForm = objFormTobeSet.Size;
                    objFormTobeSet.ControlBox = false;
                    objFormTobeSet.Size = szOrginalSizeOfForm;
                }
            }
            this.Refresh();
            // Same z-order re-registration as after cascading.
            if (this.ActiveMdiChild == null)
            {
                if (this.m_objMDIChildrenInZOrder.Count > 0)
                    AddOrUpdateMdiChildrenZOrderHash(m_objMDIChildrenInZOrder[1]);

                return;

            }
            AddOrUpdateMdiChildrenZOrderHash(this.ActiveMdiChild);


        }

        /// <summary>
        /// Tiles children vertically, side by side. Unlike the other two arrangement handlers, this
        /// one refreshes the frame before the loop rather than after the layout.
        /// </summary>
        private void m_MenuItemTileVertical_Click(object sender, System.EventArgs e)
        {
            if (m_nAppInitialised == 0)
                return;

            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemTileVertical_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (m_MenuItemWindow.Enabled == false)
                return;
            // Here the repaint happens before the children are changed. Nothing repaints after
            // LayoutMdi, and the z-order update follows directly.
            this.Refresh();
            System.Drawing.Size szOrginalSizeOfForm = new System.Drawing.Size();
            foreach (Form objFormTobeSet in this.MdiChildren)
            {
                switch (objFormTobeSet.Name)
                {
                    case "CFrmMarketDepth":
                        ((TickerPlant_UI.CFrmMarketDepth)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CfrmMarketWatch":
                        ((TickerPlant_UI.CfrmMarketWatch)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CfrmArbitrageWatch":
                        ((TickerPlant_UI.CfrmArbitrageWatch)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CFrmSelectChart":
                        ((VelviNor.CFrmSelectChart)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CFrmPerformanceChart":
                        ((VelviNor.CFrmPerformanceChart)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CFrmFilteredNewsBuzz":
                        ((NorviNor.CFrmFilteredNewsBuzz)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CFrmContentCurve":
                        ((VelviNor.CFrmContentCurve)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CFrmCustomIndexChart":
                        ((VelviNor.CFrmCustomIndexChart)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CFrmSpreadConfig":
                        ((VelviNor.CFrmSpreadConfig)objFormTobeSet).Close();
                        break;
                    case "CFrmNewsHeadlinesFilterList":
                        ((TickerPlant_UI.CFrmNewsHeadlinesFilterList)objFormTobeSet).Close();
                        break;
                    case "CFrmCompareCurve":
                        ((VelviNor.CFrmCompareCurve)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CFrmExpiredContractSelectChart":
                        ((VelviNor.CFrmExpiredContractSelectChart)objFormTobeSet).m_bMaximize = false;
                        break;
                    case "CFrmNewsBuzzDetail":
                        break;
                    case "CFrmCorpSearchWindow":
                        break;
                    default:
                        ((TickerPlant_UI.frmUIBase)objFormTobeSet).m_bMaximize = false;
                        break;
                }

                if (objFormTobeSet.Text == "" && objFormTobeSet.Visible == true)
                    objFormTobeSet.ControlBox = true;   
            }

            // TileVertical places the children side by side, each spanning the client area's
            // height.
            this.LayoutMdi(System.Windows.Forms.MdiLayout.TileVertical);
            foreach (Form objFormTobeSet in this.MdiChildren)
            {

                if (objFormTobeSet.Text == "" && objFormTobeSet.Visible == true)
                {
                    szOrginalSizeOfForm = objFormTobeSet.Size;
                    objFormTobeSet.ControlBox = false;
                    objFormTobeSet.Size = szOrginalSizeOfForm;
                }
            }
            // Same z-order re-registration as in the other arrangement handlers.
            if (this.ActiveMdiChild == null)
            {
                if (this.m_objMDIChildrenInZOrder.Count > 0)
                    AddOrUpdateMdiChildrenZOrderHash(m_objMDIChildrenInZOrder[1]);

                return;
            }
            AddOrUpdateMdiChildrenZOrderHash(this.ActiveMdiChild);
        }

        /// <summary>
        /// Closes every visible MDI child, then every visible floating window. Each form's Name is
        /// first removed from m_objMarketDepthKeyInfoHashTable. Hidden windows are left open. The
        /// repaint at the top runs even when the guards below make the handler return early.
        /// </summary>
        private void m_MenuItemCloseAll_Click(Object sender, System.EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
                return;

            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemCloseAll_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (m_MenuItemCloseAll.Enabled == false)
                return;

            // MdiChildren returns an array, so closing a child inside the loop does not disturb
            // the iteration.
            foreach (Form objFormTobeSet in this.MdiChildren)
            {
                if (objFormTobeSet != null)
                {
                    if (objFormTobeSet.Visible == true)
                    {
                        m_objMarketDepthKeyInfoHashTable.Remove(objFormTobeSet.Name);
                        objFormTobeSet.Close();
                    }
                }
            }
            {

                // The loop runs over a shallow copy of the floating-window table. If closing a
                // window removes it from m_objFloatWindowsCollection, enumerating the original
                // Hashtable would then throw.
                System.Collections.Hashtable tempWinCollection = (Hashtable)m_objFloatWindowsCollection.Clone(); 
                        foreach (DictionaryEntry entry in tempWinCollection)
                {

                    Form objFormTobeSet = (Form)entry.Value;
                    if (objFormTobeSet != null)
                    {
                        if (objFormTobeSet.Visible == true)
                        {
                            m_objMarketDepthKeyInfoHashTable.Remove(objFormTobeSet.Name);
                            objFormTobeSet.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Closes only the active MDI child. When that child is named as a market depth window, the
        /// key of m_objfrmMarketDepth is dropped from m_objMarketDepthKeyInfoHashTable first. The
        /// key used there is KeyInfo, not the form Name used by Close All. Nothing happens if no
        /// child is active.
        /// </summary>
        private void m_MenuItemClose_Click(Object sender, System.EventArgs e)
        {
            if (m_nAppInitialised == 0)
                return;

            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemClose_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (this.ActiveMdiChild != null)
            {
                if (this.ActiveMdiChild.Name == TickerPlant_UI.CFrmMarketDepth.GetMarketDepthString())
                {
                    if (m_objfrmMarketDepth != null)
                        m_objMarketDepthKeyInfoHashTable.Remove(m_objfrmMarketDepth.KeyInfo);
                }
                this.ActiveMdiChild.Close();

            }

        }



        /// <summary>
        /// Starts a login: clears the log-off request flag, the login status and the market-watch
        /// broadcast flag. It then creates and shows the login form once, or re-shows and focuses
        /// the existing one. The log-off flag is cleared even when the app is not initialised; the
        /// other two flags are reset only after both guards pass.
        /// </summary>
        private void m_MenuItemLogin_Click(System.Object sender, System.EventArgs e)
        {
            m_nLogOffRequestStatus = 0;
            if (m_nAppInitialised == 0)
                return;

            if (this.m_MenuItemFile.Enabled == false)
                return;

            m_nLoginStatus = 0;
            m_nBCastSentForMarketWatch = 0;

            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLogin_Click()", " Application is not initialised.", 1);
                return;
            }

            if (m_objFrmLogin == null)
            {
                m_objFrmLogin = new TickerPlant_UI.CFrmLogin();
                if (m_objFrmLogin == null)
                {
                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemLogin_Click()", " m_objFrmLogin is Null.", 1);
                    return;
                }
                try
                {

                    // The login-process and decompression events must be wired before the form is
                    // shown, because LoginButtonClick may start the login at once.
                    m_objFrmLogin.m_eventLoginProcess += new TickerPlant_UI.CFrmLogin.m_LoginProcess(m_objFrmLogin_m_eventLoginProcess);
                    m_objFrmLogin.FormClosed += new FormClosedEventHandler(m_objLorvaDexLogin_FormClosed);
                    m_objFrmLogin.m_eventUnCompressData += new TickerPlant_UI.CFrmLogin.m_objUnCompressData(m_objFrmLogin_m_eventUnCompressData);
                    try
                    {
                        // The presence of TempLoginInfo.dat in the startup folder decides the
                        // mode: a modeless form whose login is triggered straight away, or a modal
                        // dialog the user fills in.
                        if (File.Exists(TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\TempLoginInfo.dat"))
                        {

                            m_objFrmLogin.Show();
                            //Returning users skip the first sign-on form.
                            m_objFrmLogin.LoginButtonClick();
                        }
                        else
                            m_objFrmLogin.ShowDialog();
                    }
                    catch (Exception ex)
                    {

                        // Errors while showing or auto-submitting the form are logged and
                        // swallowed, so the menu handler itself never throws. m_objFrmLogin stays
                        // assigned either way.
                        TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemLogin_Click()", " m_MenuItemLogin_Click " + ex.Message, 1);

                    }
                    

                }
                catch (Exception ex)
                {

                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemLogin_Click()", " m_MenuItemLogin_Click " + ex.Message, 1);

                }
               
            }
            else
            {
                // Reached when a login form already exists. It is made visible and focused rather
                // than recreated, so its wired events are not attached a second time.
                m_objFrmLogin.Visible = true;
                m_objFrmLogin.Focus();

            }
        }

        /// <summary>
        /// Empty handler: choosing this menu item has no effect.
        /// </summary>
        private void m_MenuItemArbitragewatch_Click(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Opens a new market watch window. After the usual guards, it stops if the Market menu is
        /// hidden or disabled, if the Market Watch item is disabled, or if
        /// CheckMaxWindowsLimitInWorkSheet returns -1. It then resolves the portfolio and column
        /// profile from the user's files, builds the window, joins it to the shared broadcast
        /// delegates and shows it.
        /// </summary>
        private void m_MenuItemMarketwatch_Click(System.Object sender, System.EventArgs e)
        {
            if (m_nAppInitialised == 0)
                return;
            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketwatch_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            if (m_MenuItemMarket.Visible == false)
                return;

            if (m_MenuItemMarket.Enabled == false)
                return;

            if (m_MenuItemMarketwatch.Enabled == false)
                return;

            if (-1 == CheckMaxWindowsLimitInWorkSheet())
                return;

            m_nMarketWatch = 0;
            // Set to 1 only when the portfolio file named in the preferences exists; it decides
            // whether that name is passed to the window.
            Int16 nPflag = 0;

            string sColumnProfileName = "";
            string sPortfolioName = "";

            string sTimeFormatFromPref = "";
            string sShowGridFromPref = "";


            XmlDocument doc = new XmlDocument();
            // With no resolver, external entities and DTDs referenced by the loaded files are not
            // fetched.
            doc.XmlResolver = null;
            string sPortfolioPath = "";
            string sPortfolioFilePath = "";
            string sColumnProfileFilePath = "";
            string sPortfolioNameInPref = "";

            string sDefColProfileFromPref = "";
            string sDefColProfileFromPort = "";
            // All three locations sit under a per-user folder named after the logged-on user id,
            // with trailing null characters removed from the id.
            sPortfolioPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\Portfolio" + "\\Market Watch";
            string sPrefFile = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\Preferences.dat";
            string sCpPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedUserLogOnResponse.UserId) + "\\COLUMNPROFILE";
            if (File.Exists(sPrefFile))
            {
                //Read XML Configuration file
                try
                {
                    // Any exception here, such as malformed XML or a missing attribute (the
                    // attribute indexer then yields null and .Value throws), is caught below. The
                    // preferences file is then deleted, and the method continues with whatever
                    // values were read before the failure.
                    doc.LoadXml(File.ReadAllText(sPrefFile));
                    XmlElement docRoot = doc.DocumentElement;
                    if (docRoot.ChildNodes.Count > 0)
                    {
                        foreach (XmlNode docNode in docRoot.ChildNodes)
                        {
                            switch (docNode.Name)
                            {
                                case "Portfolio":
                                    // In each section only the first child is examined, and it
                                    // must be named Setting; other children are ignored.
                                    if (docNode.HasChildNodes && docNode.ChildNodes[0].Name == "Setting")
                                        sPortfolioNameInPref = docNode.ChildNodes[0].Attributes["Marketwatch"].Value;
                                    break;
                                case "ColumnProfile":
                                    if (docNode.HasChildNodes && docNode.ChildNodes[0].Name == "Setting")
                                        sDefColProfileFromPref = docNode.ChildNodes[0].Attributes["DefaultColumnProfile"].Value;
                                    break;
                                case "General":
                                    if (docNode.HasChildNodes && docNode.ChildNodes[0].Name == "Setting")
                                    {
                                        sTimeFormatFromPref = docNode.ChildNodes[0].Attributes["TimeFormat"].Value;
                                        sShowGridFromPref = docNode.ChildNodes[0].Attributes["ShowGrid"].Value;
                                        // Time format and grid settings are applied globally
                                        // through CUIFunctions, and only when non-empty, so an
                                        // empty attribute keeps the current global value.
                                        if (sTimeFormatFromPref != "")
                                            TickerPlant_UI.CUIFunctions.SetTimeFormat(sTimeFormatFromPref);

                                        if (sShowGridFromPref != "")
                                            TickerPlant_UI.CUIFunctions.SetShowGrid(sShowGridFromPref);
                                    }
                                    break;
                            }
                        }
                    }
                }
                catch (Exception planException1)
                {

                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketwatch_Click()", planException1.Message, 1);
                    System.IO.File.Delete(sPrefFile);
                }
            }

            // The portfolio file is the preference name plus .pf in the Market Watch folder. An
            // empty name gives a file called just .pf. This load is not guarded by a try, so a
            // malformed portfolio file throws out of the handler.
            sPortfolioFilePath = sPortfolioPath + "\\" + (sPortfolioNameInPref + ".pf");
            if (File.Exists(sPortfolioFilePath))
            {
                doc.LoadXml(File.ReadAllText(sPortfolioFilePath));
                nPflag = 1;
                // The column profile is read from the portfolio only when the root element's name
                // equals the portfolio name. In that case the first attribute of the first
                // ColumnProfile element is taken.
                if (doc.DocumentElement.Name == sPortfolioNameInPref)
                {
                    XmlNodeList xmlNodelist = doc.GetElementsByTagName("ColumnProfile");
                    if (xmlNodelist.Count > 0 && xmlNodelist.Item(0).Name == "ColumnProfile" && xmlNodelist.Item(0).Attributes[0].Value != null)
                        sDefColProfileFromPort = xmlNodelist.Item(0).Attributes[0].Value;
                }
            }

            // Resolution order for the column profile: the portfolio's own profile, if its file
            // exists in COLUMNPROFILE. Otherwise it is the preference default, unless that is
            // empty or "NONE". Example: the portfolio names "Equity", COLUMNPROFILE\Equity.pf is
            // missing and the preference default is "Basic", so the profile becomes "Basic".
            if (sDefColProfileFromPort != "")
            {
                sColumnProfileFilePath = sCpPath + "\\" + sDefColProfileFromPort + ".pf";

                if (!File.Exists(sColumnProfileFilePath))
                    sColumnProfileName = "";
                else
                    sColumnProfileName = sDefColProfileFromPort;
            }
            if ((sDefColProfileFromPref != "") && (sDefColProfileFromPref != "NONE") && (sColumnProfileName == ""))
                sColumnProfileName = sDefColProfileFromPref;

            TickerPlant_UI.CColumnInfo stColumnInfoData = new TickerPlant_UI.CColumnInfo();
            TickerPlant_UI.CColumnProfileReader clsColProfile = new TickerPlant_UI.CColumnProfileReader(m_stInfoFeedUserLogOnResponse, sColumnProfileName);
            TickerPlant_UI.CMarketWatchAttribute stAttrib = new TickerPlant_UI.CMarketWatchAttribute();

            // Fills stColumnInfoData from the resolved profile. An empty name is passed through
            // unchanged when no profile was found.
            clsColProfile.GetColumnInfo(sColumnProfileName, ref stColumnInfoData);

            stAttrib.ColumnProfileName = sColumnProfileName;
            stAttrib.ShowGrid = TickerPlant_UI.CUIFunctions.ShowGrid;
            if (nPflag == 1)
                stAttrib.PortFolioName = sPortfolioNameInPref;
            else
            {
                // In this branch nPflag is always 0, so the check reduces to the name being empty
                // or "NONE". Both cases mean no portfolio and show no message. Any other name
                // means its file was missing, and the user is told before the window opens with no
                // portfolio.
                if (sPortfolioNameInPref == "" || sPortfolioNameInPref == "NONE" && nPflag == 0)
                {
                    sPortfolioNameInPref = "";
                    stAttrib.PortFolioName = sPortfolioNameInPref;
                }
                else
                {
                    stAttrib.PortFolioName = "";
                    TickerPlant_Common.CTopMostMessageBox.Show("Portfolio Not Exist . " + sPortfolioNameInPref, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    sPortfolioNameInPref = "";
                }
            }
            // The new window takes the resolved columns and attributes and is hosted inside this
            // MDI frame.
            TickerPlant_UI.CfrmMarketWatch theNewMarketWatch = new TickerPlant_UI.CfrmMarketWatch(stColumnInfoData, stAttrib, 0, m_stMarketWatchProperties);
            theNewMarketWatch.MdiParent = this;
            theNewMarketWatch.TickColorForBackGround = TickerPlant_UI.CUIFunctions.MktWatchTickColorForBackGround;

            // Each new market watch is appended to these multicast delegates, so one invocation
            // reaches every open market watch window in the order they were created.
            if (m_objDelThreadMWForMiniMaxi == null)
                m_objDelThreadMWForMiniMaxi = new m_objDelegateToPumpDataToMWForMiniMaxi(theNewMarketWatch.WindowStateMaximised);
            else
                m_objDelThreadMWForMiniMaxi += new m_objDelegateToPumpDataToMWForMiniMaxi(theNewMarketWatch.WindowStateMaximised);

            if (m_objMasterDelegateToPumpData == null)
                m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(theNewMarketWatch.ProcessMessage);
            else
            {
                m_objMasterDelegateToPumpData += new m_objDelegateToPumpData(theNewMarketWatch.ProcessMessage);
            }

            if (m_objMasterDelegateToPumpNewsData == null)
                m_objMasterDelegateToPumpNewsData = new m_objDelegateToPumpNewsData(theNewMarketWatch.ProcessNewsMessage);
            else
            {
                m_objMasterDelegateToPumpNewsData += new m_objDelegateToPumpNewsData(theNewMarketWatch.ProcessNewsMessage);
            }



            // News subscription requests are sent each time a market watch is opened.
            SendDJNewsAddRequestToInfofeedServer(6, 1);
            SendTPNewsAddRequestToInfofeedServer(11, 1); //Send News CCID request for LorvaDex News

            AttachMarketWatchEvents(theNewMarketWatch);
            this.Refresh();
            // If the portfolio cannot be applied, the failure is logged and the window is never
            // shown. Its delegates and events are attached by this point.
            if (-1 == ProcessPortfolioInfo(theNewMarketWatch, sPortfolioNameInPref))
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMarketwatch_Click()", " ProcessPortfolioInfo() Failed.", 1);
                return;
            }

            EnableColumnProfile(true);

            // The Excel button follows the ExportToExcel setting only when the privilege check
            // returns 1; otherwise its state is left as it was.
            if (1 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(19, 21))
            {
                if (true == TickerPlant_UI.CUIFunctions.ExportToExcel)
                    m_ToolStripButtonExcel.Enabled = true;
                else
                    m_ToolStripButtonExcel.Enabled = false;

            }

            m_ToolStripButtonTimeNSales.Enabled = true;

            m_ToolStripButtonMarketDepth.Enabled = true;

            // m_objfrmMarketWatch always refers to the most recently opened market watch.
            m_objfrmMarketWatch = theNewMarketWatch;
            theNewMarketWatch.Show();
            // MaximizeBox is set only after Show.
            theNewMarketWatch.MaximizeBox = true;
           
            
        }

        /// <summary>
        /// Exits the application when it is initialised. m_nLogOffRequestStatus is set to 1 before
        /// Close(), so it already holds that value while the frame's closing sequence runs.
        /// </summary>
        private void m_MenuItemExit_Click(Object sender, System.EventArgs e)
        {
            if (m_nAppInitialised == 0)
                return;
            m_nLogOffRequestStatus = 1;
            Close();
        }

    }

}
