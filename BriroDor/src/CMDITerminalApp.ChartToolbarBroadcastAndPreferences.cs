/*
 * Part of the main MDI terminal form: it forwards chart toolbar messages to chart windows, opens a
 * single chart data window, recolours one toolbar button for the black skin, and writes the
 * per-user Preferences.dat XML file. Whether a chart message goes only to the active MDI child or
 * to every visible MDI child and floating window that implements IChartToolbar depends on the
 * apply-type button's tooltip text. CreatePreferencesFile builds the file only when it is absent,
 * filling a General and a ToolBars Setting element from default fields, privilege checks and
 * current toolbar widths. SavePreferences later rewrites that ToolBars Setting element in place
 * from the live toolbar state, so it needs the attributes the create step wrote. On failure each
 * method removes Preferences.dat, so the next CreatePreferencesFile call writes a fresh default
 * file.
 */
namespace BriroDor
{
    #region References
    using System;
    using System.IO;
    using System.Xml;
    using System.Drawing;
    using System.Timers;
    using System.Net.Sockets;
    using System.Windows.Forms;
    using System.Collections;
    using Microsoft.Win32;

    using TickerPlant_Global;
    using TickerPlant_UI;
    using VelviNor;
    using TickerPlant_Common;
    using NorviNor;
    using TorveZo;
    using TordaVia;
    using DalvaRix;
    using SelveLor;

    #endregion

    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sends one chart toolbar message to chart windows without waiting for them. Each target's
        /// ProcessChartToolbarMsg is started through delMethodInvoker.BeginInvoke, so this method
        /// returns before any window has handled the message.
        /// </summary>
        private void BroadcastChartToolbarMsgToChartWindow(ChartToolbarMsgArgs f_objChartToolbarMsgArgs)
        {
            // Any exception here is swallowed. A failure part way through a loop, such as a
            // non-Form value in the floating window collection, stops delivery to the windows that
            // come after it.
            try
            {
                delMethodInvoker l_objDelMethodInvoker = null;
                IChartToolbar l_objIChartToolbar;

                // The tooltip text selects the mode: the exact text "Active Window" targets only
                // the active MDI child, and any other text broadcasts to every visible chart
                // window.
                if (m_ToolStripButtonChartToolMenuApplyType.ToolTipText == "Active Window")
                {
                    if (this.ActiveMdiChild != null)
                    {
                        if (this.ActiveMdiChild is IChartToolbar)
                        {
                            l_objIChartToolbar = this.ActiveMdiChild as IChartToolbar;
                            l_objDelMethodInvoker = new delMethodInvoker(l_objIChartToolbar.ProcessChartToolbarMsg);
                            // BeginInvoke runs the call on a thread pool thread. EndInvoke is
                            // never called, so the call's result and any exception it throws stay
                            // with that asynchronous call and never reach this method.
                            l_objDelMethodInvoker.BeginInvoke(f_objChartToolbarMsgArgs, null, null);
                        }
                    }
                }
                else
                {
                    // Broadcast mode first covers docked MDI children. Hidden forms and forms
                    // without IChartToolbar are skipped.
                    foreach (Form l_objForm in MdiChildren)
                    {
                        if (l_objForm.Visible == true)
                        {
                            if (l_objForm is IChartToolbar)
                            {
                                l_objIChartToolbar = l_objForm as IChartToolbar;
                                l_objDelMethodInvoker = new delMethodInvoker(l_objIChartToolbar.ProcessChartToolbarMsg);
                                l_objDelMethodInvoker.BeginInvoke(f_objChartToolbarMsgArgs, null, null);
                            }
                        }
                    }

                    // Floating windows are not in MdiChildren, so they are walked separately. Each
                    // value in the collection is cast to Form, and the same visibility and
                    // interface checks apply.
                    foreach (System.Collections.DictionaryEntry l_objDictionaryEntry in m_objFloatWindowsCollection)
                    {
                        Form l_objFormToFloat = (Form)l_objDictionaryEntry.Value;

                        if (l_objFormToFloat.Visible == true)
                        {
                            if (l_objFormToFloat is IChartToolbar)
                            {
                                l_objIChartToolbar = l_objFormToFloat as IChartToolbar;
                                l_objDelMethodInvoker = new delMethodInvoker(l_objIChartToolbar.ProcessChartToolbarMsg);
                                l_objDelMethodInvoker.BeginInvoke(f_objChartToolbarMsgArgs, null, null);
                            }
                        }
                    }
                }
            }
            catch(Exception l_objException)
            { }
        }

        /// <summary>
        /// Opens the chart data window only after every guard passes, and never while a visible one
        /// already exists.
        /// </summary>
        private void m_MenuItemChartDataWindow_Click(object sender, EventArgs e)
        {
            // Does nothing until the application has finished initialising; m_nAppInitialised is 0
            // until then.
            if (m_nAppInitialised == 0)
            {
                return;
            }

            // A login status of 0 is logged and ends the click. The earlier initialisation check
            // returns without logging.
            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuitemChartDataWindow_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            // The Market menu's enabled state gates this window, so the click is ignored while
            // that menu is disabled.
            if (m_MenuItemMarket.Enabled == false)
            {
                return;
            }

            // CheckMaxWindowsLimitInWorkSheet returns -1 when no more windows may be opened in the
            // worksheet.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            // Keeps one visible instance. A chart data window that exists but is hidden does not
            // count, so in that case a new one is created.
            foreach (Form m_objFormBase in MdiChildren)
            {
                if (m_objFormBase.Visible == true)
                {
                    if (m_objFormBase is CFrmChartDataWindow)
                    {
                        return;
                    }
                }
            }

            // A floating chart data window also counts as already open.
            foreach (System.Collections.DictionaryEntry l_objDictionaryEntry in m_objFloatWindowsCollection)
            {
                Form l_objFormToFloat = (Form)l_objDictionaryEntry.Value;

                if (l_objFormToFloat.Visible == true)
                {
                    if (l_objFormToFloat is CFrmChartDataWindow)
                    {
                        return;
                    }
                }
            }

            CFrmChartDataWindow l_objFrmChartDataWindow = new CFrmChartDataWindow();
            // The new window's UpdateData is subscribed to aa, so that event's data reaches this
            // window from now on.
            aa += new DataChartWindowLoad(l_objFrmChartDataWindow.UpdateData);
            l_objFrmChartDataWindow.StartPosition = FormStartPosition.CenterScreen;
            // Setting MdiParent before Show places the window inside this MDI frame.
            l_objFrmChartDataWindow.MdiParent = this;
            l_objFrmChartDataWindow.OnCloseInitiatedeEvent += new CFrmChartDataWindow.CloseInitiated(l_objFrmChartDataWindow_OnCloseInitiatedeEvent);
            // AttachUIFormEvents is called before Show, so its handlers are in place when the
            // window first appears.
            AttachUIFormEvents(l_objFrmChartDataWindow);
            l_objFrmChartDataWindow.Show();
        }

        /// <summary>
        /// Has no body, so the chart data window's close-initiated event has no effect in this
        /// form.
        /// </summary>
        void l_objFrmChartDataWindow_OnCloseInitiatedeEvent()
        {
        }

        /// <summary>
        /// Only Skin.BLACK changes anything here: it sets the apply-type button's background to
        /// white. Every other skin value leaves the current colour as it is.
        /// </summary>
        public void ChartBlackSkin(Skin sColor)
        {
            switch (sColor)
            {
                case Skin.BLACK:
                    m_ToolStripButtonChartToolMenuApplyType.BackColor = Color.White;
                    break;
            }
        }
        #region CreatePreferencesFile
        /// <summary>
        /// This method is to create the Preferences file.
        /// </summary>
        /// <returns>return 0</returns>
        private short CreatePreferencesFile()
        {
            // These two fields are zeroed before the existence check, so they end up 0 even when
            // the file already exists and the method returns early.
            m_nShowGrid = 0;
            m_nAllowSizeColumn = 0;
            // The file sits in a folder named after the user id under the startup path. That
            // folder must already exist, or the FileStream below throws outside the try block.
            string l_strCreatePreferencesFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\Preferences.dat";
            XmlDocument l_objDocument = new XmlDocument();

            // An existing file is never overwritten. Only a missing file is created and filled
            // with defaults.
            if (File.Exists(l_strCreatePreferencesFilePath) == false)
            {
                if (File.Exists(l_strCreatePreferencesFilePath) == false)
                {
                    // The file is first created empty and then written with an empty Preferences
                    // root, which gives the XML load below a valid document.
                    FileStream l_objFileStream = new FileStream(l_strCreatePreferencesFilePath, FileMode.Create, FileAccess.Write, FileShare.Write);
                    l_objFileStream.Close();
                    StreamWriter l_objStreamWriter = new StreamWriter(l_strCreatePreferencesFilePath);
                    l_objStreamWriter.Write("<Preferences></Preferences>");
                    l_objStreamWriter.Close();
                }
            }
            else
            {
                // With an existing file, none of the defaults below are applied and nothing is
                // read. Only the two zeroed fields above have changed.
                return 0;
            }

            // Defaults for a new file. These fields are also changed in memory, not only written
            // to the file.
            m_nShowGrid = 0;
            m_nAllowSizeColumn = 0;
            m_nTickerOn = 0;
            m_nShowMessageBar = 0;
            m_nShowStatusBar = 1;
            m_bShowModuleListToolBar = true;
            m_bShowQuickWatch = true;
            m_bShowWorkSpaceToolBar = false;
            m_bShowToolBarToolTips = true;
            m_bUseLargeIcons = false;
            m_bShowTimeWatchToolBar = false;
            m_bShowIndexWatch = true;
            m_bShowChartToolBar = true;
            // Collects the module ids allowed on the index toolbar as a '~'-separated list, always
            // in the order 3, 2, 9, 4. For example, with privileges only for (3,5) and (9,1) the
            // value becomes "3~9". With no matching privilege it stays "", and an empty
            // IndexToolBarData is written.
            String l_strIndexBarDataModulesCSV = "";

            // Check for privelages 
            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1) == 1 || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 5) == 1)
            {
                l_strIndexBarDataModulesCSV = 3.ToString();
            }

            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 1) == 1)
            {
                if (l_strIndexBarDataModulesCSV == "")
                {
                    l_strIndexBarDataModulesCSV = 2.ToString();
                }
                else
                {
                    l_strIndexBarDataModulesCSV = l_strIndexBarDataModulesCSV + '~' + 2.ToString();
                }
            }

            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 1) == 1)
            {
                if (l_strIndexBarDataModulesCSV == "")
                {
                    l_strIndexBarDataModulesCSV = 9.ToString();
                }
                else
                {
                    l_strIndexBarDataModulesCSV = l_strIndexBarDataModulesCSV + '~' + 9.ToString();
                }
            }

            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1) == 1 || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 7) == 1)
            {
                if (l_strIndexBarDataModulesCSV == "")
                {
                    l_strIndexBarDataModulesCSV = 4.ToString();
                }
                else
                {
                    l_strIndexBarDataModulesCSV = l_strIndexBarDataModulesCSV + '~' + 4.ToString();
                }
            }

            try
            {
                // Through a file stream, as LoadPreferences reads it (XmlDocument.Load(string) takes the name as a URL).
                using (FileStream l_objStream = new FileStream(l_strCreatePreferencesFilePath, FileMode.Open, FileAccess.Read))
                {
                    l_objDocument.Load(l_objStream);
                }

                // The root element is the Preferences element written just above.
                XmlElement l_tempPortfolioEl = l_objDocument.DocumentElement;

                // RemoveAll clears the root's children and attributes only when its name equals
                // the user id. The root written here is named Preferences.
                if (m_strUserId == l_tempPortfolioEl.Name)
                {
                    l_tempPortfolioEl.RemoveAll();
                }

                // Set Toolbar initial Positions and Sizes
                String l_strModuleListHeight = "24";
                // Border offset in pixels. It is added to the toolbar positions built below.
                int l_nBoarder = 3;

                // General holds the bare Setting flags. The time, market time and market date
                // formats come from the fields and fixed patterns given here.
                XmlNode l_objXmlNodeGeneral = l_objDocument.CreateNode(XmlNodeType.Element, "General", "");
                XmlNode l_objXmlNodeGeneralSettings = l_objDocument.CreateNode(XmlNodeType.Element, "Setting", "");
                XmlAttribute l_objXmlAttrib;
                l_objXmlAttrib = l_objDocument.CreateAttribute("TimeFormat");
                l_objXmlAttrib.Value = m_strTimeFormat;
                l_objXmlNodeGeneralSettings.Attributes.Append(l_objXmlAttrib);
                l_objXmlAttrib = l_objDocument.CreateAttribute("MktTimeFormat");
                l_objXmlAttrib.Value = "HH:mm:ss";
                l_objXmlNodeGeneralSettings.Attributes.Append(l_objXmlAttrib);
                l_objXmlAttrib = l_objDocument.CreateAttribute("MktDateTimeFormat");
                l_objXmlAttrib.Value = "MM/dd/yyyy";
                l_objXmlNodeGeneralSettings.Attributes.Append(l_objXmlAttrib);
                l_objXmlAttrib = l_objDocument.CreateAttribute("PreferredExchange");
                l_objXmlAttrib.Value = m_strPreferredExchange;
                l_objXmlNodeGeneralSettings.Attributes.Append(l_objXmlAttrib);
                l_objXmlAttrib = l_objDocument.CreateAttribute("ShowGrid");
                l_objXmlAttrib.Value = m_nShowGrid.ToString();
                l_objXmlNodeGeneralSettings.Attributes.Append(l_objXmlAttrib);
                l_objXmlAttrib = l_objDocument.CreateAttribute("ShowTicker");
                l_objXmlAttrib.Value = m_nTickerOn.ToString();
                l_objXmlNodeGeneralSettings.Attributes.Append(l_objXmlAttrib);
                l_objXmlAttrib = l_objDocument.CreateAttribute("ShowNewsTicker");
                // The news ticker flag comes from the menu item's check, written as 1 or 0.
                l_objXmlAttrib.Value = (m_ToolStripMenuItemNewsTicker.Checked == true ? (short)1 : (short)0).ToString();
                l_objXmlNodeGeneralSettings.Attributes.Append(l_objXmlAttrib);
                l_objXmlAttrib = l_objDocument.CreateAttribute(CMDITerminalApp.WORKSPACE_XML_ATTRIBUTE_ALLOW_SIZE_COLUMN);
                l_objXmlAttrib.Value = m_nAllowSizeColumn.ToString();
                l_objXmlNodeGeneralSettings.Attributes.Append(l_objXmlAttrib);
                l_objXmlAttrib = l_objDocument.CreateAttribute("AlertNotifications");
                // Alert notifications are always on in a new file.
                l_objXmlAttrib.Value = 1.ToString();
                l_objXmlNodeGeneralSettings.Attributes.Append(l_objXmlAttrib);
                l_objXmlNodeGeneral.AppendChild(l_objXmlNodeGeneralSettings);
                l_tempPortfolioEl.AppendChild(l_objXmlNodeGeneral);

                // ToolBars/Setting is the element SavePreferences later finds as the first child
                // of the first ToolBars element and rewrites.
                XmlNode l_objXmlNodeTools = l_objDocument.CreateNode(XmlNodeType.Element, "ToolBars", "");
                XmlNode l_objXmlNodeToolsSettings = l_objDocument.CreateNode(XmlNodeType.Element, "Setting", "");
                l_objXmlAttrib = l_objDocument.CreateAttribute("ShowToolTips");

                if (m_bShowToolBarToolTips)
                {
                    l_objXmlAttrib.Value = (1).ToString();
                }
                else
                {
                    l_objXmlAttrib.Value = (0).ToString();
                }

                l_objXmlNodeToolsSettings.Attributes.Append(l_objXmlAttrib);
                l_objXmlAttrib = l_objDocument.CreateAttribute("UseLargeIcons");

                if (m_bUseLargeIcons)
                {
                    l_objXmlAttrib.Value = (1).ToString();
                }
                else
                {
                    l_objXmlAttrib.Value = (0).ToString();
                }

                l_objXmlNodeToolsSettings.Attributes.Append(l_objXmlAttrib);
                // Stores the '~' list built from the privileges above. SavePreferences later
                // overwrites it from m_ArrayListToolBarItems.
                l_objXmlAttrib = l_objDocument.CreateAttribute("IndexToolBarData");
                l_objXmlAttrib.Value = l_strIndexBarDataModulesCSV;
                l_objXmlNodeToolsSettings.Attributes.Append(l_objXmlAttrib);
                l_objXmlAttrib = l_objDocument.CreateAttribute("ShowStatusBar");
                l_objXmlAttrib.Value = m_nShowStatusBar.ToString();
                l_objXmlNodeToolsSettings.Attributes.Append(l_objXmlAttrib);
                l_objXmlAttrib = l_objDocument.CreateAttribute("ShowMessageBar");
                l_objXmlAttrib.Value = m_nShowMessageBar.ToString();
                l_objXmlNodeToolsSettings.Attributes.Append(l_objXmlAttrib);
                l_objXmlAttrib = l_objDocument.CreateAttribute("ShowModuleList");

                // Toolbar values take the form "flag|1|offset|height", where only the first field
                // depends on the show flag. For example, with an index watch width of 200,
                // ShowModuleList becomes "1|1|203|24".
                if (m_bShowModuleListToolBar)
                {
                    l_objXmlAttrib.Value = (1).ToString() + '|' + (1).ToString() + '|' + Convert.ToString(m_ToolStripIndexWatch.Width + l_nBoarder) + '|' + l_strModuleListHeight;
                }
                else
                {
                    l_objXmlAttrib.Value = (0).ToString() + '|' + (1).ToString() + '|' + Convert.ToString(m_ToolStripIndexWatch.Width + l_nBoarder) + '|' + l_strModuleListHeight;
                }

                l_objXmlNodeToolsSettings.Attributes.Append(l_objXmlAttrib);
                l_objXmlAttrib = l_objDocument.CreateAttribute("ShowWorkSpace");

                if (m_bShowWorkSpaceToolBar)
                {
                    // The workspace toolbar's offset is based on the module list tools' width.
                    // With the default m_bShowWorkSpaceToolBar false and that width at 180, the
                    // value is "0|1|183|24".
                    l_objXmlAttrib.Value = (1).ToString() + '|' + (1).ToString() + '|' + Convert.ToString(m_ToolStripModuleListTools.Width + l_nBoarder) + '|' + l_strModuleListHeight;
                }
                else
                {
                    l_objXmlAttrib.Value = (0).ToString() + '|' + (1).ToString() + '|' + Convert.ToString(m_ToolStripModuleListTools.Width + l_nBoarder) + '|' + l_strModuleListHeight;
                }

                l_objXmlNodeToolsSettings.Attributes.Append(l_objXmlAttrib);
                l_objXmlAttrib = l_objDocument.CreateAttribute("ShowQuickWatch");

                if (m_bShowQuickWatch)
                {
                    // The quick watch uses just the border of 3 as its offset and a fixed height
                    // of 49.
                    l_objXmlAttrib.Value = (1).ToString() + '|' + (1).ToString() + '|' + Convert.ToString(l_nBoarder) + '|' + "49";
                }
                else
                {
                    l_objXmlAttrib.Value = (0).ToString() + '|' + (1).ToString() + '|' + Convert.ToString(l_nBoarder) + '|' + "49";
                }

                l_objXmlNodeToolsSettings.Attributes.Append(l_objXmlAttrib);
                l_objXmlAttrib = l_objDocument.CreateAttribute("ShowTimeWatch");

                if (m_bShowTimeWatchToolBar)
                {
                    // The time watch's offset sits 50 pixels past the quick watch. With a quick
                    // watch width of 150 and the default false flag, this gives "0|1|203|49".
                    l_objXmlAttrib.Value = (1).ToString() + '|' + (1).ToString() + '|' + Convert.ToString(l_nBoarder + m_ToolStripQuickWatch.Width + 50) + '|' + "49";
                }
                else
                {
                    l_objXmlAttrib.Value = (0).ToString() + '|' + (1).ToString() + '|' + Convert.ToString(l_nBoarder + m_ToolStripQuickWatch.Width + 50) + '|' + "49";
                }

                l_objXmlNodeToolsSettings.Attributes.Append(l_objXmlAttrib);
                l_objXmlAttrib = l_objDocument.CreateAttribute("ShowIndexWatch");

                if (m_bShowIndexWatch)
                {
                    l_objXmlAttrib.Value = (1).ToString() + '|' + (1).ToString() + '|' + Convert.ToString(l_nBoarder) + '|' + l_strModuleListHeight;
                }
                else
                {
                    l_objXmlAttrib.Value = (0).ToString() + '|' + (1).ToString() + '|' + Convert.ToString(l_nBoarder) + '|' + l_strModuleListHeight;
                }

                l_objXmlNodeToolsSettings.Attributes.Append(l_objXmlAttrib);
                l_objXmlAttrib = l_objDocument.CreateAttribute("ShowChartToolBar");

                if (m_bShowChartToolBar)
                {
                    // The chart toolbar's offset sits 50 pixels past the index watch. With an
                    // index watch width of 200 this is "1|1|253|24".
                    l_objXmlAttrib.Value = (1).ToString() + '|' + (1).ToString() + '|' + Convert.ToString(l_nBoarder + m_ToolStripIndexWatch.Width + 50) + '|' + l_strModuleListHeight;
                }
                else
                {
                    l_objXmlAttrib.Value = (0).ToString() + '|' + (1).ToString() + '|' + Convert.ToString(l_nBoarder + m_ToolStripIndexWatch.Width + 50) + '|' + l_strModuleListHeight;
                }

                l_objXmlNodeToolsSettings.Attributes.Append(l_objXmlAttrib);
                // ShowTicker and ShowNewsTicker also appear under General. Here they carry the
                // extra layout fields that SavePreferences expects.
                l_objXmlAttrib = l_objDocument.CreateAttribute("ShowTicker");
                l_objXmlAttrib.Value = m_nTickerOn.ToString() + '|' + (1).ToString() + '|' + l_nBoarder.ToString() + '|' + l_strModuleListHeight;
                l_objXmlNodeToolsSettings.Attributes.Append(l_objXmlAttrib);
                l_objXmlAttrib = l_objDocument.CreateAttribute("ShowNewsTicker");
                l_objXmlAttrib.Value = (m_ToolStripMenuItemNewsTicker.Checked == true ? (short)1 : (short)0).ToString() + '|' + (1).ToString() + '|' + l_nBoarder.ToString() + '|' + l_strModuleListHeight;
                l_objXmlNodeToolsSettings.Attributes.Append(l_objXmlAttrib);
                l_objXmlAttrib = l_objDocument.CreateAttribute("ToolBarLocked");

                // m_bToolBarLocked is not among the defaults set above, so the lock state already
                // held in memory is written.
                if (m_bToolBarLocked)
                {
                    l_objXmlAttrib.Value = (1).ToString();
                }
                else
                {
                    l_objXmlAttrib.Value = (0).ToString();
                }

                l_objXmlNodeToolsSettings.Attributes.Append(l_objXmlAttrib);
                l_objXmlNodeTools.AppendChild(l_objXmlNodeToolsSettings);
                l_tempPortfolioEl.AppendChild(l_objXmlNodeTools);
                // Saving goes back to the same path, replacing the skeleton file.
                l_objDocument.Save(l_strCreatePreferencesFilePath);
                // The grid and column-sizing flags reach CUIFunctions only after a successful
                // save.
                CUIFunctions.SetShowGrid(m_nShowGrid.ToString());
                CUIFunctions.SetAllowSizeColumn(m_nAllowSizeColumn.ToString());
            }
            catch(Exception l_objException)
            {
                CErrorLog.WriteLog(CMDITerminalApp.TERMINAL_PREFERENCEAPP_FILENAME, "CreatePreferencesFile()", l_objException.Message, 1);
                // A failed build deletes the partial file, so the next call finds no file and
                // builds it again from scratch.
                File.Delete(l_strCreatePreferencesFilePath);
            }

            // Always returns 0, whether the file existed, was created, or failed and was deleted.
            return 0;
        }
        #endregion
        #region SavePreferences
        /// <summary>
        /// Updates the ToolBars Setting attributes of an existing Preferences.dat from the current
        /// toolbar state. For each toolbar it keeps the stored show flag, except for the time
        /// watch. Without a file it does nothing and returns 0, and it never creates one.
        /// </summary>
        private short SavePreferences()
        {
            // The user folder, used only for the backup copy made on failure.
            string l_strApplicationDataPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId;
            string l_strPreferencesFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\Preferences.dat";
            XmlDocument l_objDocument = new XmlDocument();

            if (File.Exists(l_strPreferencesFilePath) == false)
            {
                return 0;
            }

            try
            {
                l_objDocument.LoadXml(File.ReadAllText(l_strPreferencesFilePath));
                XmlNodeList l_oXmlNodeList;
                XmlNode childnode;
                // If the file has no ToolBars element, indexing [0] yields null and the FirstChild
                // access throws, which leads to the backup-and-delete path.
                l_oXmlNodeList = l_objDocument.GetElementsByTagName("ToolBars");

                if (l_oXmlNodeList != null)
                {
                    // The first child is expected to be the Setting element written by
                    // CreatePreferencesFile.
                    childnode = l_oXmlNodeList[0].FirstChild;

                    if (childnode != null)
                    {
                        // ShowQuickWatch, ShowModuleList, ShowWorkSpace, ShowTimeWatch,
                        // ShowIndexWatch, ToolBarLocked and IndexToolBarData must all exist. A
                        // missing one throws and ends in the catch. Only the first '|' field, the
                        // show flag, is kept from each stored value.
                        String l_strShowQuickWatch = childnode.Attributes["ShowQuickWatch"].Value;
                        String l_strShowQuickWatchToolBar = l_strShowQuickWatch.Split('|')[0].ToString();
                        String l_strShowModuleList = childnode.Attributes["ShowModuleList"].Value;
                        String l_strShowModuleListToolBar = l_strShowModuleList.Split('|')[0].ToString();
                        String l_strShowChartToolBar = "";
                        // ShowChartToolBar is optional. When it is missing, the flag stays "" and
                        // the attribute is created further down.
                        if (childnode.Attributes["ShowChartToolBar"] != null)
                        {
                            String l_strShowChartToolBarTemp = childnode.Attributes["ShowChartToolBar"].Value;
                            l_strShowChartToolBar = l_strShowChartToolBarTemp.Split('|')[0].ToString();
                        }
                        String l_strShowWorkSpace = childnode.Attributes["ShowWorkSpace"].Value;
                        String l_strShowWorkSpaceToolBar = l_strShowWorkSpace.Split('|')[0].ToString();
                        String l_strShowTimeWatch = childnode.Attributes["ShowTimeWatch"].Value;
                        // The time watch's flag is the View menu's check, which its Preferences tick and View item set.
                        String l_strShowTimeWatchToolBar = (m_MenuItemTimeWatch.Checked ? 1 : 0).ToString();
                        String l_strShowIndexWatch = childnode.Attributes["ShowIndexWatch"].Value;
                        String l_strShowIndexWatchToolBar = l_strShowIndexWatch.Split('|')[0].ToString();
                        String l_strShowTicker;
                        String l_strShowTickerToolBar = "";
                        String l_strShowNewsTicker;
                        String l_strShowNewsTickerToolBar = "";
                        String l_strToolBarLocked = "";
                        // The lock value is read here and written back unchanged at the end.
                        l_strToolBarLocked = childnode.Attributes["ToolBarLocked"].Value.ToString();
                        // A missing ShowTicker is added with the default layout "flag|1|3|24", but
                        // only while the ticker is visible. If it is missing and the ticker is
                        // hidden, the else branch reads a null attribute and throws.
                        if (childnode.Attributes["ShowTicker"] == null && m_bIsTickerVisible == true)
                        {
                            XmlAttribute l_xmlAttribute = l_objDocument.CreateAttribute("ShowTicker");
                            l_xmlAttribute.Value = m_nTickerOn.ToString() + '|' + (1).ToString() + '|' + "3" + '|' + "24";
                            childnode.Attributes.Append(l_xmlAttribute);
                            l_strShowTicker = childnode.Attributes["ShowTicker"].Value;
                            l_strShowTickerToolBar = l_strShowTicker.Split('|')[0].ToString();
                        }
                        else
                        {
                            l_strShowTicker = childnode.Attributes["ShowTicker"].Value;
                            l_strShowTickerToolBar = l_strShowTicker.Split('|')[0].ToString();
                        }
                        // Same rule for ShowNewsTicker, with its new value built from the news
                        // ticker menu check.
                        if (childnode.Attributes["ShowNewsTicker"] == null && m_bIsNewsTickerVisible == true)
                        {
                            XmlAttribute l_xmlAttribute = l_objDocument.CreateAttribute("ShowNewsTicker");
                            l_xmlAttribute.Value = m_ToolStripMenuItemNewsTicker.Checked == true ? ((short)1).ToString() : ((short)0).ToString() + '|' + ((short)1).ToString() + '|' + "3" + '|' + "24";
                            childnode.Attributes.Append(l_xmlAttribute);
                            l_strShowNewsTicker = childnode.Attributes["ShowNewsTicker"].Value;
                            l_strShowNewsTickerToolBar = l_strShowNewsTicker.Split('|')[0].ToString();
                        }
                        else
                        {
                            l_strShowNewsTicker = childnode.Attributes["ShowNewsTicker"].Value;
                            l_strShowNewsTickerToolBar = l_strShowNewsTicker.Split('|')[0].ToString();
                        }
                        String l_IndexToolBarDataModulesCSV = "";
                        String l_FlareNewsTickerDataCSV = "";
                        String l_strInfo = "";

                        // Save the Toolbar properties
                        m_objFrmPreferences_m_eventGetToolBarProperties("ModuleList ToolBar", ref l_strInfo);
                        // Each saved value becomes the stored flag, then '|', then the text filled
                        // in by m_objFrmPreferences_m_eventGetToolBarProperties for that toolbar
                        // name. For example, a flag of "1" and info of "X" give "1|X".
                        l_strShowModuleListToolBar = l_strShowModuleListToolBar + '|' + l_strInfo;
                        // l_strInfo is reset before each call because it is passed by ref. A
                        // handler that leaves it untouched would otherwise pass the previous
                        // toolbar's info on to the next one.
                        l_strInfo = "";
                        m_objFrmPreferences_m_eventGetToolBarProperties("Chart ToolBar", ref l_strInfo);
                        l_strShowChartToolBar = l_strShowChartToolBar + '|' + l_strInfo;
                        l_strInfo = "";
                        m_objFrmPreferences_m_eventGetToolBarProperties("Quick Watch", ref l_strInfo);
                        l_strShowQuickWatchToolBar = l_strShowQuickWatchToolBar + '|' + l_strInfo;
                        l_strInfo = "";
                        m_objFrmPreferences_m_eventGetToolBarProperties("WorkSpace ToolBar", ref l_strInfo);
                        l_strShowWorkSpaceToolBar = l_strShowWorkSpaceToolBar + '|' + l_strInfo;
                        l_strInfo = "";
                        m_objFrmPreferences_m_eventGetToolBarProperties("TimeWatch ToolBar", ref l_strInfo);
                        l_strShowTimeWatchToolBar = l_strShowTimeWatchToolBar + '|' + l_strInfo;
                        l_strInfo = "";
                        m_objFrmPreferences_m_eventGetToolBarProperties("Index Watch", ref l_strInfo);
                        l_strShowIndexWatchToolBar = l_strShowIndexWatchToolBar + '|' + l_strInfo;
                        l_strInfo = "";
                        m_objFrmPreferences_m_eventGetToolBarProperties("Ticker", ref l_strInfo);
                        l_strShowTickerToolBar = l_strShowTickerToolBar + '|' + l_strInfo;
                        l_strInfo = "";
                        m_objFrmPreferences_m_eventGetToolBarProperties("NewsTicker", ref l_strInfo);
                        l_strShowNewsTickerToolBar = l_strShowNewsTickerToolBar + '|' + l_strInfo;
                        // Joins the toolbar items with '~', for example items 3 and 9 give "3~9".
                        // A null or empty list writes "".
                        if (m_ArrayListToolBarItems != null && m_ArrayListToolBarItems.Count > 0)
                        {
                            l_IndexToolBarDataModulesCSV = m_ArrayListToolBarItems[0].ToString();

                            for (int counter = 1; counter < m_ArrayListToolBarItems.Count; counter++)
                            {
                                l_IndexToolBarDataModulesCSV = l_IndexToolBarDataModulesCSV + '~' + m_ArrayListToolBarItems[counter].ToString();
                            }
                        }

                        // Stores the news ticker back colour and label fore colour as ARGB
                        // integers followed by a trailing '|'. For example, black on white gives
                        // "-16777216|-1|".
                        l_FlareNewsTickerDataCSV = m_ToolStripNewsTickerTools.BackColor.ToArgb().ToString() + '|' + m_LabelNewsTicker.ForeColor.ToArgb().ToString() + '|';
                        childnode.Attributes["ShowModuleList"].Value = l_strShowModuleListToolBar;

                        // The two attributes CreatePreferencesFile never writes, ShowChartToolBar
                        // and FlareNewsTickerToolBarData, are created on first save. The others
                        // are assumed present.
                        if (childnode.Attributes["ShowChartToolBar"] != null)
                        {
                            childnode.Attributes["ShowChartToolBar"].Value = l_strShowChartToolBar;
                        }
                        else
                        {
                            XmlAttribute newAttribute = l_objDocument.CreateAttribute("ShowChartToolBar");
                            newAttribute.Value = l_strShowChartToolBar;
                            childnode.Attributes.Append(newAttribute);
                        }

                        childnode.Attributes["ShowQuickWatch"].Value = l_strShowQuickWatchToolBar;
                        childnode.Attributes["ShowWorkSpace"].Value = l_strShowWorkSpaceToolBar;
                        // The time watch value starts from the View menu check read above, not
                        // from the stored flag.
                        childnode.Attributes["ShowTimeWatch"].Value = l_strShowTimeWatchToolBar;
                        childnode.Attributes["ShowIndexWatch"].Value = l_strShowIndexWatchToolBar;
                        childnode.Attributes["IndexToolBarData"].Value = l_IndexToolBarDataModulesCSV;

                        if (childnode.Attributes["FlareNewsTickerToolBarData"] != null)
                        {
                            childnode.Attributes["FlareNewsTickerToolBarData"].Value = l_FlareNewsTickerDataCSV;
                        }
                        else
                        {
                            XmlAttribute newAttrib = l_objDocument.CreateAttribute("FlareNewsTickerToolBarData");
                            newAttrib.Value = l_FlareNewsTickerDataCSV;
                            childnode.Attributes.Append(newAttrib);
                        }

                        childnode.Attributes["ShowTicker"].Value = l_strShowTickerToolBar;
                        childnode.Attributes["ShowNewsTicker"].Value = l_strShowNewsTickerToolBar;
                        childnode.Attributes["ToolBarLocked"].Value = l_strToolBarLocked;
                        // The whole document is saved back over the original file, keeping any
                        // elements this method did not touch.
                        l_objDocument.Save(l_strPreferencesFilePath);
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_PREFERENCEAPP_FILENAME, "SavePreferences()", objException.Message, 1);
                // On any failure the current file is copied to TempPreferences.dat in the user
                // folder, overwriting any earlier copy. It is then deleted, so the next
                // CreatePreferencesFile call writes fresh defaults.
                File.Copy(l_strPreferencesFilePath, l_strApplicationDataPath + "\\TempPreferences.dat", true);
                File.Delete(l_strPreferencesFilePath);
            }

            // Always returns 0, whether the save succeeded, the file was missing, or it was backed
            // up and deleted.
            return 0;
        }
        #endregion
    }
}
