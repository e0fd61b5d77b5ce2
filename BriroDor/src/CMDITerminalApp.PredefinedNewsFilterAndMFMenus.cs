/*
 * Builds the per-source news submenus from a predefined-filter XML file, opens filtered news
 * windows when those items are clicked, and handles a few equity and mutual-fund menu items.
 * ReadPredefinedNewsFilterFile first calls AttachNewsClickEvents to return each source parent to
 * its plain state. It then loads the XML into the shared m_objDataSetPredefinedFilter and adds one
 * item per filter row under the parent chosen by nNewsSourceId. Each filter item carries its
 * source id in Tag and sends clicks to l_ob_Click, which looks the name up again in that same
 * DataSet and opens a window fed by the form's data-pump delegates. When the file is missing,
 * unreadable or lacks the expected columns, RemoveAllredefinedFilterNodes strips "_predef" nodes
 * from the user's NewsFilter.dat.
 */
using System;
using System.Xml;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using System.IO;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds the predefined-filter entries under each news source menu and returns 0, or -1
        /// when an exception reaches the outer handler. The DataSet it fills stays in
        /// m_objDataSetPredefinedFilter, where l_ob_Click reads it later, so a reload also changes
        /// what later clicks resolve to.
        /// </summary>
        private Int16 ReadPredefinedNewsFilterFile()
        {
            try
            {
                // The folder and file name are built again in l_ob_Click, so a change to either
                // path must be made in both places.
                String f_strNewsFilterDir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
                String f_strNewsFilterFilePath = f_strNewsFilterDir + "\\NewsPreDefinedFilterMaster.xml";
                XmlDocument f_objXMLDocument = new XmlDocument();

                // A missing folder returns 0 before AttachNewsClickEvents and
                // RemoveAllredefinedFilterNodes run, so the menus and NewsFilter.dat are left
                // exactly as they were.
                if (!System.IO.Directory.Exists(f_strNewsFilterDir))
                    return 0;


                Int32 f_nDisplayLocation = 0;
                Int32 f_nNewsSourceId = 0;

                String f_strNewsFilterName = "";

                // This resets every source parent and clears earlier drop-down items before rows
                // are added, so calling this method again does not duplicate filter items or
                // handlers.
                AttachNewsClickEvents();
                if (System.IO.File.Exists(f_strNewsFilterFilePath))
                {
                    try
                    {
                        // The DataSet is created before ReadXml, so a parse failure leaves an
                        // empty DataSet rather than the previous one; its table count of zero then
                        // routes to RemoveAllredefinedFilterNodes below.
                        m_objDataSetPredefinedFilter = new System.Data.DataSet();
                        
                        //get the dataset of the xml
                        XmlReaderSettings f_objReaderSettings = new XmlReaderSettings();
                        // With DTD processing set to Ignore and no resolver, a DOCTYPE in the file
                        // is skipped rather than processed, and no external entity or resource is
                        // fetched while reading.
                        f_objReaderSettings.DtdProcessing = DtdProcessing.Ignore;
                        f_objReaderSettings.XmlResolver = null;
                        using (XmlReader f_objReader = XmlReader.Create(f_strNewsFilterFilePath, f_objReaderSettings))
                        {
                            // ReadXml infers tables and columns from the elements when no schema
                            // is present, so the column checks below rely on element names in the
                            // file.
                            m_objDataSetPredefinedFilter.ReadXml(f_objReader);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A read failure is only logged here; control carries on to the checks
                        // below, which treat the empty DataSet as corrupt content.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "ReadPredefinedNewsFilterFile()", ex.Message, 3);
                    }
                    // The three nested checks cover a null DataSet, no tables and an empty first
                    // table; each failing case goes to one of the matching else branches, and all
                    // of them call RemoveAllredefinedFilterNodes.
                    if (m_objDataSetPredefinedFilter != null) 
                        if (m_objDataSetPredefinedFilter.Tables.Count != 0)
                            if (m_objDataSetPredefinedFilter.Tables[0].Rows.Count != 0)
                            {
                                DataView fl_objPreDefineNewsFilterListView = new DataView();
                                // The filter is set on the table's DefaultView, so it stays on
                                // that shared view; l_ob_Click reads Rows directly and is not
                                // affected by it.
                                fl_objPreDefineNewsFilterListView = m_objDataSetPredefinedFilter.Tables[0].DefaultView;

                                // Only these two columns are checked. If nNewsSourceId is absent,
                                // its indexer below throws, and the outer catch logs the error and
                                // returns -1 after some items may already have been added.
                                if (m_objDataSetPredefinedFilter.Tables[0].Columns.Contains("sFilterName") &&
                                    m_objDataSetPredefinedFilter.Tables[0].Columns.Contains("nDisplayLocation"))
                                {
                                    // The concatenation gives "nDisplayLocation = 1 OR
                                    // nDisplayLocation = 3", so rows with any other display
                                    // location never reach the loop.
                                    fl_objPreDefineNewsFilterListView.RowFilter = "nDisplayLocation = " + 1 + " OR nDisplayLocation = " + 3;
                                    if (fl_objPreDefineNewsFilterListView.Count != 0)
                                    {
                                        for (int f_nRowCounter = 0; f_nRowCounter < fl_objPreDefineNewsFilterListView.Count; f_nRowCounter++)
                                        {
                                            // Rows with an empty display location are skipped
                                            // without error, but an empty or non-numeric
                                            // nNewsSourceId makes Convert.ToInt32 throw to the
                                            // outer catch.
                                            if (fl_objPreDefineNewsFilterListView[f_nRowCounter]["nDisplayLocation"] != null &&
                                                fl_objPreDefineNewsFilterListView[f_nRowCounter]["nDisplayLocation"].ToString() != "")
                                            {
                                                ToolStripMenuItem f_objFilterMenuItem;

                                                f_strNewsFilterName = fl_objPreDefineNewsFilterListView[f_nRowCounter]["sFilterName"].ToString();
                                                f_nDisplayLocation = Convert.ToInt32(fl_objPreDefineNewsFilterListView[f_nRowCounter]["nDisplayLocation"].ToString());
                                                // The source id picks the parent menu in the switch
                                                // below; an id with no matching case adds nothing
                                                // for that row.
                                                f_nNewsSourceId = Convert.ToInt32(fl_objPreDefineNewsFilterListView[f_nRowCounter]["nNewsSourceId"].ToString());
                                                if (f_nDisplayLocation == 1 || f_nDisplayLocation == 3)
                                                {
                                                    // Every case follows one pattern. On the first
                                                    // filter for an empty parent, it adds a leading
                                                    // entry (and for ids 1 and 2 a profile-based entry)
                                                    // and then a separator. After that it appends an
                                                    // item named after the filter, with Tag set to the
                                                    // source id and Click routed to l_ob_Click.
                                                    switch (f_nNewsSourceId)
                                                    {
                                                        case 5:
                                                            // An empty parent means this is the first filter for
                                                            // source 5. The parent's own click handler and
                                                            // shortcut move to a new first child, because once
                                                            // the parent has children a click on it only opens
                                                            // the submenu.
                                                            if (m_MenuItemAllNews.DropDownItems.Count == 0)
                                                            {
                                                                // Removing the handler that AttachNewsClickEvents
                                                                // attached stops the parent from opening the
                                                                // unfiltered view as well as its submenu.
                                                                m_MenuItemAllNews.Click -= new EventHandler(m_MenuItemAllNews_Click);
                                                                m_MenuItemAllNews.ShowShortcutKeys = false;
                                                                ToolStripMenuItem   f_objToolStripMenuItem = new ToolStripMenuItem();
                                                                ToolStripSeparator s1 = new ToolStripSeparator();
                                                                f_objToolStripMenuItem.Name = "m_objToolStripMenuItemAdditionalAllNews";
                                                                f_objToolStripMenuItem.Text = "All News";
                                                                this.m_MenuItemAllNews.DropDownItems.Add(f_objToolStripMenuItem);
                                                                f_objToolStripMenuItem.Click += new EventHandler(m_MenuItemAllNews_Click);
                                                                f_objToolStripMenuItem.ShortcutKeys = Keys.F12;
                                                                f_objToolStripMenuItem.ShowShortcutKeys = true;
                                                                m_MenuItemAllNews.DropDownItems.Add(s1);
                                                            }
                                                            // Name and Text are both the filter name; l_ob_Click
                                                            // later matches Name against sFilterName to find the
                                                            // row again.
                                                            f_objFilterMenuItem = new ToolStripMenuItem();
                                                            f_objFilterMenuItem.Name = f_strNewsFilterName;
                                                            f_objFilterMenuItem.Text = f_strNewsFilterName;
                                                            f_objFilterMenuItem.Tag = Convert.ToString(5);
                                                            m_MenuItemAllNews.DropDownItems.Add(f_objFilterMenuItem);
                                                            // The Tag string "5" is compared by l_ob_Click with
                                                            // the row's source id, so two filters with the same
                                                            // name under different sources only open for their
                                                            // own menu.
                                                            f_objFilterMenuItem.Click += new EventHandler(l_ob_Click);
                                                            m_MenuItemAllNews.ShowShortcutKeys = false;
                                                            break;
                                                        case 1:
                                                            // AttachNewsClickEvents adds two items to this
                                                            // parent before the loop, so the count is then two
                                                            // and this block is skipped; filter items then
                                                            // follow those two items without a separator. The
                                                            // parent's click is not detached here, unlike
                                                            // sources 5, 4, 3, 7 and 6.
                                                            if (m_MenuItemDowJonesNews.DropDownItems.Count == 0)
                                                            {
                                                                ToolStripMenuItem dowJonesNews = new ToolStripMenuItem();
                                                                dowJonesNews.Name = "m_MenuItemDowJonesNewsReport";
                                                                dowJonesNews.Text = "&DowJonesNews";
                                                                this.m_MenuItemDowJonesNews.DropDownItems.Add(dowJonesNews);
                                                                dowJonesNews.Click += new EventHandler(m_MenuItemDowJonesNews_Click1);
                                                                dowJonesNews.ShortcutKeys = Keys.F9;
                                                                dowJonesNews.ShowShortcutKeys = true;


                                                                ToolStripMenuItem dowJonesNewsProfileBased = new ToolStripMenuItem();
                                                                dowJonesNewsProfileBased.Name = "m_MenuItemDowJonesNewsProfilebased";
                                                                dowJonesNewsProfileBased.Text = "&Profile-based News";
                                                                this.m_MenuItemDowJonesNews.DropDownItems.Add(dowJonesNewsProfileBased);
                                                                dowJonesNewsProfileBased.Click += new EventHandler(profilebasedNewsToolStripMenuItem_Click);
                                                                dowJonesNewsProfileBased.ShowShortcutKeys = false;
                                                                
                                                                // The separator divides the fixed entries from the
                                                                // filter items appended after it.
                                                                ToolStripSeparator seperator = new ToolStripSeparator();
                                                                this.m_MenuItemDowJonesNews.DropDownItems.Add(seperator);

                                                            }
                                                            ToolStripMenuItem f_objToolStripMenuItemDJ = new ToolStripMenuItem();

                                                            f_objToolStripMenuItemDJ.Name = f_strNewsFilterName;
                                                            f_objToolStripMenuItemDJ.Text = f_strNewsFilterName;
                                                            f_objToolStripMenuItemDJ.Tag = Convert.ToString(1);
                                                            this.m_MenuItemDowJonesNews.DropDownItems.Add(f_objToolStripMenuItemDJ);
                                                            f_objToolStripMenuItemDJ.Click += new EventHandler(l_ob_Click);
                                                            m_MenuItemDowJonesNews.ShowShortcutKeys = false;
                                                            break;

                                                        case 4:
                                                            // For source 4 the parent's handler and shortcut
                                                            // move to a new first child, in the same way as for
                                                            // source 5.
                                                            if (m_MenuItemAgriWatchNews.DropDownItems.Count == 0)
                                                            {
                                                                m_MenuItemAgriWatchNews.Click -= new EventHandler(m_MenuItemAgriWatchNews_Click);
                                                                m_MenuItemAgriWatchNews.ShowShortcutKeys = false;
                                                                ToolStripMenuItem   f_objToolStripMenuItemAgri = new ToolStripMenuItem();

                                                                ToolStripSeparator s2 = new ToolStripSeparator();
                                                                f_objToolStripMenuItemAgri.Name = "m_objToolStripMenuItemAdditionalAgriwatchNews";
                                                                f_objToolStripMenuItemAgri.Text = "&Agriwatch";
                                                                this.m_MenuItemAgriWatchNews.DropDownItems.Add(f_objToolStripMenuItemAgri);
                                                                f_objToolStripMenuItemAgri.Click += new EventHandler(m_MenuItemAgriWatchNews_Click);
                                                                f_objToolStripMenuItemAgri.ShortcutKeys = Keys.F11;
                                                                f_objToolStripMenuItemAgri.ShowShortcutKeys = true;
                                                                m_MenuItemAgriWatchNews.DropDownItems.Add(s2);
                                                            }
                                                            ToolStripMenuItem f_objToolStripMenuItemAgriPred = new ToolStripMenuItem();
                                                            f_objToolStripMenuItemAgriPred.Name = f_strNewsFilterName;
                                                            f_objToolStripMenuItemAgriPred.Text = f_strNewsFilterName;
                                                            f_objToolStripMenuItemAgriPred.Tag = Convert.ToString(4);
                                                            this.m_MenuItemAgriWatchNews.DropDownItems.Add(f_objToolStripMenuItemAgriPred);
                                                            f_objToolStripMenuItemAgriPred.Click += new EventHandler(l_ob_Click);
                                                            m_MenuItemAgriWatchNews.ShowShortcutKeys = false;
                                                            break;

                                                        case 3:
                                                            // For source 3 the parent's handler and shortcut
                                                            // move to a new first child, in the same way as for
                                                            // source 5.
                                                            if (m_MenuItemPTINews.DropDownItems.Count == 0)
                                                            {
                                                                m_MenuItemPTINews.Click -= new EventHandler(m_MenuItemPTINews_Click);
                                                                m_MenuItemPTINews.ShowShortcutKeys = false;
                                                                ToolStripMenuItem f_objToolStripMenuItem1 = new ToolStripMenuItem();

                                                                ToolStripSeparator s3 = new ToolStripSeparator();

                                                                f_objToolStripMenuItem1.Name = "m_objToolStripMenuItemAdditionalPTINews";
                                                                f_objToolStripMenuItem1.Text = "&PTI";
                                                                this.m_MenuItemPTINews.DropDownItems.Add(f_objToolStripMenuItem1);
                                                                f_objToolStripMenuItem1.Click += new EventHandler(m_MenuItemPTINews_Click);
                                                                f_objToolStripMenuItem1.ShortcutKeys = Keys.F10;
                                                                f_objToolStripMenuItem1.ShowShortcutKeys = true;
                                                                m_MenuItemPTINews.DropDownItems.Add(s3);
                                                            }
                                                            ToolStripMenuItem f_objToolStripMenuItem1P = new ToolStripMenuItem();

                                                            f_objToolStripMenuItem1P.Name = f_strNewsFilterName;
                                                            f_objToolStripMenuItem1P.Text = f_strNewsFilterName;
                                                            f_objToolStripMenuItem1P.Tag = Convert.ToString(3);
                                                            this.m_MenuItemPTINews.DropDownItems.Add(f_objToolStripMenuItem1P);
                                                            f_objToolStripMenuItem1P.Click += new EventHandler(l_ob_Click);
                                                            m_MenuItemPTINews.ShowShortcutKeys = false;
                                                            break;

                                                        case 2:
                                                            // For source 2 this block is skipped for the same
                                                            // reason as for source 1: AttachNewsClickEvents has
                                                            // already added two items to this parent. This case
                                                            // also never changes the parent's ShowShortcutKeys.
                                                            if (m_MenuItemTickerwireAndProfiled.DropDownItems.Count == 0)
                                                            {
                                                                ToolStripMenuItem f_objToolStripMenuItem1tickerwire_Additional = new ToolStripMenuItem();
                                                                f_objToolStripMenuItem1tickerwire_Additional.Name = "m_objToolStripMenuItemAdditionalTPNNews";
                                                                f_objToolStripMenuItem1tickerwire_Additional.Text = "&TickerNews";
                                                                this.m_MenuItemTickerwireAndProfiled.DropDownItems.Add(f_objToolStripMenuItem1tickerwire_Additional);
                                                                f_objToolStripMenuItem1tickerwire_Additional.Click += new EventHandler(m_MenuItemTickerWireNews_Click);
                                                                f_objToolStripMenuItem1tickerwire_Additional.ShortcutKeys = Keys.F8;
                                                                f_objToolStripMenuItem1tickerwire_Additional.ShowShortcutKeys = true;

                                                                ToolStripMenuItem m_MenuItemTickerWireProfiledNews = new ToolStripMenuItem();
                                                                m_MenuItemTickerWireProfiledNews.Name = "m_objToolStripMenuItemAdditionalProfileBasedTPNNews";
                                                                m_MenuItemTickerWireProfiledNews.Text = "&Profile-based News";
                                                                this.m_MenuItemTickerwireAndProfiled.DropDownItems.Add(m_MenuItemTickerWireProfiledNews);
                                                                m_MenuItemTickerWireProfiledNews.Click += new EventHandler(profiledNewsToolStripMenuItem_Click);

                                                                ToolStripSeparator s4 = new ToolStripSeparator();
                                                                 this.m_MenuItemTickerwireAndProfiled.DropDownItems.Add(s4);
                                                            }
                                                            // Apart from that, the filter item for source 2 is
                                                            // built like the others, with Tag "2".
                                                            ToolStripMenuItem f_objToolStripMenuItem1tickerwireFilter = new ToolStripMenuItem();
                                                            f_objToolStripMenuItem1tickerwireFilter.Name = f_strNewsFilterName;
                                                            f_objToolStripMenuItem1tickerwireFilter.Text = f_strNewsFilterName;
                                                            f_objToolStripMenuItem1tickerwireFilter.Tag = Convert.ToString(2);
                                                            this.m_MenuItemTickerwireAndProfiled.DropDownItems.Add(f_objToolStripMenuItem1tickerwireFilter);
                                                            f_objToolStripMenuItem1tickerwireFilter.Click += new EventHandler(l_ob_Click);
                                                            break;

                                                        case 7:
                                                            // For source 7 the parent's handler moves to a new
                                                            // first child, but that child gets no shortcut,
                                                            // which matches the parent's own Keys.None setting
                                                            // in AttachNewsClickEvents.
                                                            if (m_MenuItemMoneyLifeNews.DropDownItems.Count == 0)
                                                            {
                                                                m_MenuItemMoneyLifeNews.Click -= new EventHandler(m_MenuItemMoneyLifeNews_Click);
                                                                m_MenuItemMoneyLifeNews.ShowShortcutKeys = false;
                                                                ToolStripMenuItem f_objToolStripMenuItemMoneyLife = new ToolStripMenuItem();

                                                                ToolStripSeparator s4 = new ToolStripSeparator();

                                                                f_objToolStripMenuItemMoneyLife.Name = "m_objToolStripMenuItemAdditionalTPCONTENTSNews";
                                                                f_objToolStripMenuItemMoneyLife.Text = "Moneylife";
                                                                this.m_MenuItemMoneyLifeNews.DropDownItems.Add(f_objToolStripMenuItemMoneyLife);
                                                                f_objToolStripMenuItemMoneyLife.Click += new EventHandler(m_MenuItemMoneyLifeNews_Click);
                                                                f_objToolStripMenuItemMoneyLife.ShortcutKeys = Keys.None;
                                                                f_objToolStripMenuItemMoneyLife.ShowShortcutKeys = false;
                                                                this.m_MenuItemMoneyLifeNews.DropDownItems.Add(s4);
                                                            }
                                                            ToolStripMenuItem f_objToolStripMenuItemMoneyLifeFilter = new ToolStripMenuItem();
                                                            f_objToolStripMenuItemMoneyLifeFilter.Name = f_strNewsFilterName;
                                                            f_objToolStripMenuItemMoneyLifeFilter.Text = f_strNewsFilterName;
                                                            f_objToolStripMenuItemMoneyLifeFilter.Tag = Convert.ToString(7);
                                                            this.m_MenuItemMoneyLifeNews.DropDownItems.Add(f_objToolStripMenuItemMoneyLifeFilter);
                                                            f_objToolStripMenuItemMoneyLifeFilter.Click += new EventHandler(l_ob_Click);
                                                            // This sets the flag on the parent this case adds to.
                                                            m_MenuItemMoneyLifeNews.ShowShortcutKeys = false;
                                                            break;

                                                        case 6:
                                                            // For source 6 the parent's handler moves to a new
                                                            // first child, in the same way as for source 5.
                                                            if (m_MenuItemBSENews.DropDownItems.Count == 0)
                                                            {
                                                                m_MenuItemBSENews.Click -= new EventHandler(m_ToolStripMenuItemBSENews_Click);
                                                                m_MenuItemBSENews.ShowShortcutKeys = false;
                                                                ToolStripMenuItem   f_objToolStripMenuItem1BSE = new ToolStripMenuItem();

                                                                ToolStripSeparator s3 = new ToolStripSeparator();

                                                                f_objToolStripMenuItem1BSE.Name = "m_objToolStripMenuItemAdditionalBSENews";
                                                                f_objToolStripMenuItem1BSE.Text = "&BSE";
                                                                this.m_MenuItemBSENews.DropDownItems.Add(f_objToolStripMenuItem1BSE);
                                                                f_objToolStripMenuItem1BSE.Click += new EventHandler(m_ToolStripMenuItemBSENews_Click);

                                                               // The child gets the same combined key value that
                                                               // AttachNewsClickEvents gives this parent, so the
                                                               // shortcut stays the same after the move.
                                                               f_objToolStripMenuItem1BSE.ShortcutKeys = Keys.LButton | Keys.RButton | Keys.ShiftKey
                                                                    | Keys.Space | Keys.Shift | Keys.Control;

                                                                f_objToolStripMenuItem1BSE.ShowShortcutKeys = true;
                                                                this.m_MenuItemBSENews.DropDownItems.Add(s3);
                                                            }
                                                            ToolStripMenuItem f_objToolStripMenuItem1BSEF = new ToolStripMenuItem();
                                                            f_objToolStripMenuItem1BSEF.Name = f_strNewsFilterName;
                                                            f_objToolStripMenuItem1BSEF.Text = f_strNewsFilterName;
                                                            // The Tag is "6", matching the nNewsSourceId of the
                                                            // row this item came from.
                                                            f_objToolStripMenuItem1BSEF.Tag = Convert.ToString(6);
                                                            this.m_MenuItemBSENews.DropDownItems.Add(f_objToolStripMenuItem1BSEF);
                                                            f_objToolStripMenuItem1BSEF.Click += new EventHandler(l_ob_Click);
                                                            m_MenuItemBSENews.ShowShortcutKeys = false;
                                                            break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    //If Filter file format is changed,filter File is removed
                                    RemoveAllredefinedFilterNodes();
                                }
                            }
                            else
                            {
                                //If corrupt xml is in contents
                                RemoveAllredefinedFilterNodes();
                            }
                        else
                        {
                            //If File contents are corrupted ,all Filter file removed
                            RemoveAllredefinedFilterNodes();
                        }
                    else
                    {
                        //If File contents are corrupted ,all Filter file removed
                        RemoveAllredefinedFilterNodes();
                    }
                }
                else
                {
                    //If file is manually Deleted,Filter Tree nodes are removed.
                    RemoveAllredefinedFilterNodes();
                }
                // A missing file, or content that fails one of the checks, still returns 0; only
                // an exception that reaches the outer catch gives -1.
                return 0;

            }
            catch (Exception f_oException)
            {
                // Any uncaught failure is logged with severity 3, and the menus keep whatever
                // items were added before the exception.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "ReadPredefinedNewsFilterFile()", f_oException.Message, 3);
                return -1;
            }
        }

        /// <summary>
        /// Puts each news source parent back into its plain state. Their drop-down items are
        /// cleared, the fixed entries are restored, and each click handler is attached exactly once
        /// with its shortcut.
        /// </summary>
        private void AttachNewsClickEvents()
        {
            try
            {
                try
                {
                    // The foreach casts every entry to ToolStripMenuItem. An entry of another type
                    // throws, the empty catch below swallows it, clearing stops at that entry, and
                    // the resets after the catch still run.
                    foreach (ToolStripMenuItem toolItem in this.m_MenuItemNews.DropDownItems)
                    {
                        // These four named entries keep their drop-down items; every other entry
                        // in the News menu loses its submenu, including filter items added by
                        // earlier loads.
                        if (toolItem.Name != "newsGridViewToolStripMenuItem" && toolItem.Name != "m_MenuItemFilterManager" && toolItem.Name != "m_MenuItemNewsAlerts" && toolItem.Name != "m_MenuItemNewsPredefinedFilter")
                        {
                            toolItem.DropDownItems.Clear();
                        }
                    }
                }
                catch (Exception)
                { 
                
                }
                // Removing a handler before adding it leaves exactly one subscription. This holds
                // whether the handler was attached before, or was detached when
                // ReadPredefinedNewsFilterFile moved it to a child.
                m_MenuItemAllNews.Click -= new EventHandler(m_MenuItemAllNews_Click);
                m_MenuItemAllNews.ShortcutKeys = Keys.F12;
                m_MenuItemAllNews.ShowShortcutKeys = true;
                m_MenuItemAllNews.Click += new EventHandler(m_MenuItemAllNews_Click);


                // The BSE parent gets back the same combined key value that
                // ReadPredefinedNewsFilterFile copies to its first child.
                m_MenuItemBSENews.Click -= new EventHandler(m_ToolStripMenuItemBSENews_Click);
                m_MenuItemBSENews.ShowShortcutKeys = true;
                m_MenuItemBSENews.ShortcutKeys = Keys.LButton | Keys.RButton | Keys.ShiftKey | Keys.Space | Keys.Shift | Keys.Control;
                m_MenuItemBSENews.Click += new EventHandler(m_ToolStripMenuItemBSENews_Click);

                m_MenuItemPTINews.Click -= new EventHandler(m_MenuItemPTINews_Click);
                m_MenuItemPTINews.ShortcutKeys = Keys.F10;
                m_MenuItemPTINews.ShowShortcutKeys = true;
                m_MenuItemPTINews.Click += new EventHandler(m_MenuItemPTINews_Click);

                m_MenuItemAgriWatchNews.Click -= new EventHandler(m_MenuItemAgriWatchNews_Click);
                m_MenuItemAgriWatchNews.ShortcutKeys = Keys.F11;
                m_MenuItemAgriWatchNews.ShowShortcutKeys = true;
                m_MenuItemAgriWatchNews.Click += new EventHandler(m_MenuItemAgriWatchNews_Click);

                // For source 1 the fixed report entry and the profile-based entry are added back
                // as children, so this parent has two items before any filter row is read.
                m_MenuItemDowJonesNewsReport.Click -= new EventHandler(m_MenuItemDowJonesNews_Click1);
                m_MenuItemDowJonesNewsReport.ShortcutKeys = Keys.F9;
                m_MenuItemDowJonesNewsReport.ShowShortcutKeys = true;
                m_MenuItemDowJonesNewsReport.Click += new EventHandler(m_MenuItemDowJonesNews_Click1);
                // Adding the existing field item takes it into this parent's drop-down; because
                // the parent was cleared above, it ends up with just these two entries.
                m_MenuItemDowJonesNews.DropDownItems.Add(m_MenuItemDowJonesNewsReport);

                m_MenuItemDowJonesNewsProfilebased.Click -= new EventHandler(profilebasedNewsToolStripMenuItem_Click);
                m_MenuItemDowJonesNews.DropDownItems.Add(m_MenuItemDowJonesNewsProfilebased);
                m_MenuItemDowJonesNewsProfilebased.Click += new EventHandler(profilebasedNewsToolStripMenuItem_Click);
                

                // For source 2 the ticker entry and its profile-based companion are added back
                // into m_MenuItemTickerwireAndProfiled in the same way as for source 1.
                m_MenuItemTickerWireNews.Click -= new EventHandler(m_MenuItemTickerWireNews_Click);
                m_MenuItemTickerWireNews.ShortcutKeys = Keys.F8;
                m_MenuItemTickerWireNews.ShowShortcutKeys = true;
                m_MenuItemTickerWireNews.Click += new EventHandler(m_MenuItemTickerWireNews_Click);
               
                // After this Add and the one below, source 2's parent holds two items, which is
                // why its first-filter block in ReadPredefinedNewsFilterFile is skipped.
                m_MenuItemTickerwireAndProfiled.DropDownItems.Add(m_MenuItemTickerWireNews);

              
                m_MenuItemTickerWireProfiledNews.Click -= new EventHandler(profiledNewsToolStripMenuItem_Click);
                m_MenuItemTickerwireAndProfiled.DropDownItems.Add(m_MenuItemTickerWireProfiledNews);
                m_MenuItemTickerWireProfiledNews.Click += new EventHandler(profiledNewsToolStripMenuItem_Click);
               

                // MoneyLife keeps no shortcut, so its parent has Keys.None and no shortcut text.
                m_MenuItemMoneyLifeNews.Click -= new EventHandler(m_MenuItemMoneyLifeNews_Click);
                m_MenuItemMoneyLifeNews.ShortcutKeys = Keys.None;
                m_MenuItemMoneyLifeNews.ShowShortcutKeys = false;
                m_MenuItemMoneyLifeNews.Click += new EventHandler(m_MenuItemMoneyLifeNews_Click);
            }
            catch (Exception f_oException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "AttachNewsClickEvents()", f_oException.Message, 3);
            }
        }
        /// <summary>
        /// Handles every predefined-filter item. It finds the filter row by the clicked item's
        /// Name, checks that the row's source matches the item's Tag, and opens a filtered news
        /// window as an MDI child.
        /// </summary>
        private void l_ob_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicks before initialisation are logged and ignored; clicks while logged out or
                // with the News menu disabled return silently.
                if (m_nAppInitialised == 0)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " l_ob_Click()", " Application not initialised.", 1);
                    return;
                }
                if (m_nLoginStatus == 0)
                {
                    return;
                }
                if (!m_MenuItemNews.Enabled)
                {
                    return;
                }

                // Rows are read straight from the first table, not the filtered DefaultView, so
                // rows with any display location are searched.
                if (m_objDataSetPredefinedFilter != null)
                    if (m_objDataSetPredefinedFilter.Tables.Count != 0)
                        for (int i = 0; i < m_objDataSetPredefinedFilter.Tables[0].Rows.Count; i++)
                        {
                            // The loop does not stop at the first match, so every row with this
                            // name and a matching source opens its own window.
                            if (m_objDataSetPredefinedFilter.Tables[0].Rows[i]["sFilterName"].ToString() == ((ToolStripMenuItem)sender).Name)
                            {
                                Int32 f_nNewsSourceId = Convert.ToInt32(m_objDataSetPredefinedFilter.Tables[0].Rows[i]["nNewsSourceId"].ToString());
                                String f_sFrmNewsSource = "";
                                // The name is trimmed, every '#' is removed and "_predef" is
                                // appended; for example " Top #1 " becomes "Top 1_predef".
                                // RemoveAllredefinedFilterNodes deletes nodes that end with this
                                // same suffix.
                                String f_sFrmFilterName = ((ToolStripMenuItem)sender).Name.Trim().Replace('#'.ToString(), "") + "_predef";

                                // GetNewsSource fills f_sFrmNewsSource from the numeric id through
                                // the ref parameter; that string is passed to both forms below.
                                GetNewsSource(f_nNewsSourceId, ref f_sFrmNewsSource);

                                // A null Tag skips the row. Otherwise a row whose source differs
                                // from the item's Tag is skipped, so a name used under sources 1
                                // and 3 opens only the one that was clicked.
                                if (((ToolStripMenuItem)sender).Tag != null &&
                                    f_nNewsSourceId == Convert.ToInt32(((ToolStripMenuItem)sender).Tag.ToString()))
                                {
                                    // The filter manager is created only to call
                                    // CheckAndUpdateNewsFilterFile for this source and is released
                                    // straight after.
                                    m_objFrmFilterManager = new NorviNor.CFrmFilterManager(m_stInfoFeedUserLogOnResponse,
                                                                                                   f_sFrmNewsSource, f_sFrmFilterName,
                                                                                                   m_objDataSetPredefinedFilter);

                                    m_objFrmFilterManager.CheckAndUpdateNewsFilterFile(f_sFrmNewsSource);
                                    String f_strNewsFilterDir = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
                                    String f_strNewsFilterFilePath = f_strNewsFilterDir + "\\NewsPreDefinedFilterMaster.xml";

                                    // Setting the field to null drops the form's reference to the
                                    // temporary manager, so nothing later sees this instance.
                                    m_objFrmFilterManager = null;

                                    NorviNor.CFrmFilteredNewsBuzz fl_objFrmFilteredNewsBuzz = new NorviNor.CFrmFilteredNewsBuzz(m_stInfoFeedUserLogOnResponse,
                                                                                                             f_strNewsFilterFilePath,
                                                                                                             f_sFrmFilterName,
                                                                                                             m_objDataSetPredefinedFilter,
                                                                                                             f_sFrmNewsSource);

                                    fl_objFrmFilteredNewsBuzz.IndexName = "FrmFilterNewsBuzz";

                                    // The first window becomes the pump delegate; later windows
                                    // are combined into it with +=, so invoking it calls
                                    // ProcessMessage on every open filtered window in subscription
                                    // order.
                                    if (m_objMasterDelegateToPumpData == null)
                                    {
                                        m_objMasterDelegateToPumpData = new m_objDelegateToPumpData(fl_objFrmFilteredNewsBuzz.ProcessMessage);
                                    }
                                    else
                                    {
                                        m_objDelegateToPumpData objSlaveDelegateToPumpData = new m_objDelegateToPumpData(fl_objFrmFilteredNewsBuzz.ProcessMessage);
                                        m_objMasterDelegateToPumpData += objSlaveDelegateToPumpData;
                                    }
                                    fl_objFrmFilteredNewsBuzz.NewsSource = f_sFrmNewsSource;

                                    fl_objFrmFilteredNewsBuzz.MdiParent = this;

                                    // The dataset event is chained the same way, so each window's
                                    // OnlineDataSet runs when the combined delegate is invoked.
                                    if (m_objNewsDelegateToPumpDataSetEvent == null)
                                    {
                                        m_objNewsDelegateToPumpDataSetEvent = new m_objNewsDelegateToPumpDataSet(fl_objFrmFilteredNewsBuzz.OnlineDataSet);
                                    }
                                    else
                                    {
                                        m_objNewsDelegateToPumpDataSet objmNewsDelegateToPumpDataSet = new m_objNewsDelegateToPumpDataSet(fl_objFrmFilteredNewsBuzz.OnlineDataSet);
                                        m_objNewsDelegateToPumpDataSetEvent += objmNewsDelegateToPumpDataSet;
                                    }

                                    // AttachNewsEvents runs before Show, so the window is wired to
                                    // the form's events before it is displayed.
                                    AttachNewsEvents(fl_objFrmFilteredNewsBuzz);
                                    fl_objFrmFilteredNewsBuzz.Show();
                                    
                                }
                            }
                        }
            }
            catch (Exception f_oException)
            {
                // Any failure, including a sender that is not a ToolStripMenuItem, is logged and
                // the click is dropped.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "l_ob_Click()", f_oException.Message, 3);
            }
        }

        /// <summary>
        /// Makes sure a filter file exists at the given path, returning 0 when it already exists or
        /// was written, and -1 on any exception.
        /// </summary>
        private Int16 CheckIfFileExist(String f_strNewsFilterFilePath)
        {
            try
            {
                if (!System.IO.File.Exists(f_strNewsFilterFilePath))
                {
                    // Creating the file with FileMode.Create and then closing it leaves an empty
                    // file that the StreamWriter overwrites.
                    System.IO.FileStream f_objFS = new FileStream(f_strNewsFilterFilePath, FileMode.Create, FileAccess.Write, FileShare.Write);
                    f_objFS.Close();
                    System.IO.StreamWriter filewriter = new StreamWriter(f_strNewsFilterFilePath);
                    // The file's only content is an empty root element named after the user id;
                    // for user id "u1" it is "<u1></u1>".
                    filewriter.Write("<" + m_strUserId + "></" + m_strUserId + ">");
                    filewriter.Close();
                }
                return 0;
            }
            catch (Exception)
            {
                // Failures are not logged; the caller sees only -1.
                return -1;
            }
        }
        /// <summary>
        /// Removes every "_predef" node from the user's NewsFilter.dat and saves the file,
        /// returning 0, or -1 on any exception without logging.
        /// </summary>
        private Int16 RemoveAllredefinedFilterNodes()
        {
            try
            { 
                // This per-user file sits under a folder named after m_strUserId, not in
                // MarketViewTerminalMasters where the predefined master file is read.
                String f_strNewsFilterFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\NewsFilter.dat";
                XmlDocument f_objXmlDocument = new XmlDocument();
                f_objXmlDocument.XmlResolver = null;

                // When the file is absent, no nodes are removed, but Save below is still attempted
                // on the empty document.
                if (System.IO.File.Exists(f_strNewsFilterFilePath))
                {
                    f_objXmlDocument.LoadXml(File.ReadAllText(f_strNewsFilterFilePath));
                    XmlNode f_objXmlNode = null;
                    XmlElement elememt = f_objXmlDocument.DocumentElement;

                    // Only two levels are scanned: the root's children and their direct children.
                    // "_predef" nodes nested any deeper are left in place.
                    foreach (XmlNode lookupNode1 in elememt.ChildNodes)
                    {
                        // SelectSingleNode looks the child up again by its name; for a child whose
                        // name is unique under the root, this is the child itself.
                        f_objXmlNode = elememt.SelectSingleNode(lookupNode1.Name);

                        if (f_objXmlNode != null)
                        {
                            // Scanning from the last index down means each removal only shifts
                            // nodes that have already been checked. For example, with A_predef, B,
                            // C_predef: C_predef is removed at i=2, B is kept at i=1, A_predef is
                            // removed at i=0, and the loop ends at i=-1 leaving B.
                            Int32 i = f_objXmlNode.ChildNodes.Count - 1;
                            while (f_objXmlNode.HasChildNodes)
                            {
                                // The suffix test matches the "_predef" that l_ob_Click appends to
                                // filter names, so user-defined nodes without that suffix survive.
                                if (f_objXmlNode.ChildNodes[i].Name.EndsWith("_predef"))
                                {
                                    f_objXmlNode.RemoveChild(f_objXmlNode.ChildNodes[i]);
                                }
                                i--;
                                if (i < 0)
                                    break;
                            }
                        }
                    }
                }
                // The document is written back in full, replacing the file's previous content.
                f_objXmlDocument.Save(f_strNewsFilterFilePath);
                return 0;
            }
            catch (Exception)
            {
                // Errors from reading, parsing, node removal or saving all end here and give -1.
                return -1;
            }
        }

        /// <summary>
        /// The click is passed to the bond sensitivity handler with an empty string argument and
        /// none of the guard checks that the other handlers here use.
        /// </summary>
        private void m_ToolStripMenuItemBondSensitiveAnalysis_Click(object sender, EventArgs e)
        {
            f_objfrmMarketWatch_m_eventBondSensitiveAnalysis("");
        }

        /// <summary>
        /// Opens the equity delivery report. Guards run in order: initialised, logged in, Equities
        /// menu visible, Equities menu enabled, this item enabled, then the window limit.
        /// </summary>
        private void m_ToolStripMenuItemDeliveryReport_Click(object sender, EventArgs e)
        {
            // Refresh redraws the form before the checks, so the menu is repainted even when a
            // guard returns early.
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemDeliveryReport_Click()", " Application not initialised.", 1);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemDeliveryReport_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }

            // Only the first two guards are logged; the menu-state guards and the window-limit
            // guard return silently.
            if (!m_MenuItemEquities.Visible)
            {
                return;
            }

            if (!m_MenuItemEquities.Enabled)
            {
                return;
            }
            if (!m_ToolStripMenuItemDeliveryReport.Enabled)
            {
                return;
            }
            // CheckMaxWindowsLimitInWorkSheet returns -1 when no further window may open, and then
            // nothing is created.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            // Column profiles are disabled only after every guard has passed.
            EnableColumnProfile(false);
            CFrmEQDeliveryReport l_CFrmEQDeliveryReport  = new CFrmEQDeliveryReport();
            l_CFrmEQDeliveryReport.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_CFrmEQDeliveryReport);
            // The report's portfolio-profile event is routed to this form's handler, in addition
            // to the events attached by AttachUIFormEvents.
            l_CFrmEQDeliveryReport.m_eventApplyPorfolioProfile += new CFrmEQDeliveryReport.ApplyPortfolioProfile(l_objFrmEQDeliveryReport_m_eventApplyPorfolioProfile);
            l_CFrmEQDeliveryReport.MdiParent = this;
            l_CFrmEQDeliveryReport.Show();
        }

        /// <summary>
        /// Opens the mutual fund screener behind the same guard sequence as the delivery report,
        /// but checks the Mutual Fund menu and this item instead of the Equities menu.
        /// </summary>
        private void m_MenuItemMFScreener_Click(object sender, EventArgs e)
        {
            this.Refresh();
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMFScreener_Click()", " Application not initialised.", 1);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_MenuItemMFScreener_Click()", " m_nLoginStatus Failed.", 1);
                return;
            }
            // A hidden or disabled Mutual Fund menu blocks the screener without logging, just as a
            // disabled screener item does.
            if (!m_MenuItemMutualFund.Visible)
            {
                return;
            }
            if (!m_MenuItemMutualFund.Enabled)
            {
                return;
            }
            if (!m_MenuItemMFScreener.Enabled)
            {
                return;
            }
            // The window limit is checked last, after all the menu-state checks.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            EnableColumnProfile(false);
            // The screener subscribes to no events of its own; it is wired only through
            // AttachUIFormEvents before being shown as an MDI child.
            TorveZo.CFrmMutualFundScreener l_objFrmMutualFundScreener = new TorveZo.CFrmMutualFundScreener();
            l_objFrmMutualFundScreener.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            AttachUIFormEvents(l_objFrmMutualFundScreener);
            l_objFrmMutualFundScreener.MdiParent = this;
            l_objFrmMutualFundScreener.Show();
        }

        /// <summary>
        /// Opens the profile-based mutual fund form. It checks initialisation, login, Mutual Fund
        /// menu state and the window limit, but not whether this item itself is enabled.
        /// </summary>
        private void m_MenuItemProfileBasedMutualFund_Click(object sender, EventArgs e)
        {
            // Unlike the two handlers above, column profiles are disabled before any guard, so
            // they stay disabled even when a guard returns early.
            EnableColumnProfile(false);
            if (m_nAppInitialised == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemProfileBasedMutualFund_Click()", " Application not initialised.", 1);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, "m_MenuItemProfileBasedMutualFund_Click()", " m_nLginStatus Failed.", 1);
                return;
            }
            if (!m_MenuItemMutualFund.Visible)
            {
                return;
            }
            if (!m_MenuItemMutualFund.Enabled)
            {
                return;
            }

            // The window limit is checked after the menu-state guards, as in the other handlers.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }

            TorveZo.CFrmProfileBasedMutualFund f_objFrmProfileBasedMutualFund = new TorveZo.CFrmProfileBasedMutualFund();
            f_objFrmProfileBasedMutualFund.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            AttachUIFormEvents(f_objFrmProfileBasedMutualFund);
            // The form's apply-profile event is routed to this form's handler before the form is
            // shown.
            f_objFrmProfileBasedMutualFund.m_eventApplyProfile += new TorveZo.CFrmProfileBasedMutualFund.m_objApplyProfile(f_objFrmProfileBasedMutualFund_m_eventApplyProfile);

            f_objFrmProfileBasedMutualFund.MdiParent = this;
            f_objFrmProfileBasedMutualFund.Show();
           
        }
    }
}
