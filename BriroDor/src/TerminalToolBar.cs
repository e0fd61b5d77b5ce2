/*
 * Manages movable toolbars on a main window and repaints menus and toolbars for a chosen color
 * skin. The constructor that takes panel flags creates up to four ToolStripPanels on the main
 * form. AddToolBarCtrl then registers each ToolStrip, or a wrapped control, by name in
 * m_objContolHostMap and puts it in a panel. Dragging a strip onto the MDI client area floats it
 * in a DockFrm via ShowDockForm; moving that form over a panel or closing it returns the strip
 * through l_objForm_FormClosing. Logging in adds a show/hide button to each strip whose entries
 * forward clicks to the master menu items in m_objMapControlNameToContextMenu. The constructor
 * that takes colors builds a plain renderer that SelectSkin installs as the ToolStripManager
 * renderer, and it only colors arrows and menu text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;


namespace BriroDor
{
    /// <summary>
    /// This is used for creating Dkocking functionality in the Terminal.
    /// </summary>
    public class TerminalToolBar : ToolStripProfessionalRenderer
    {
        #region Events
        /// <summary>
        /// Raised at the end of the LogIn setter with the new value, after the show/hide buttons
        /// have been rebuilt and every IDoc strip has received the new Login value.
        /// </summary>
        public event LoginChangeHandler OnLoginChange;
        /// <summary>
        /// ShowDockForm raises this through Invoke with no null check, so at least one handler must
        /// be attached before any strip is floated; l_objForm_FormClosing checks for null before
        /// raising it.
        /// </summary>
        public event DockFormEnabled OnDockFormEnabled;
        #endregion
        #region Private Member Variables

        /// <summary>
        /// Maps each skin to the text shown in the skin menu. Only the constructor that takes panel
        /// flags fills it, so an instance built from colors has an empty map and AddSkinTooolBar
        /// adds no skin entries.
        /// </summary>
        private Dictionary<Skin, string> m_objMapSkinNameToSetting = new Dictionary<Skin, string>();

        // This is use as a flag for holding state.
        private Skin m_objSkinStyle = Skin.MANGERRENDERMODE;

        // This holds the relation between the control name and its checkable menu.
        private Dictionary<string, ToolStripMenuItem> m_objMapControlNameToContextMenu = new Dictionary<string, ToolStripMenuItem>();

        // This is the master context menu which hold all the checkable menu.
        private ContextMenuStrip m_objCntStrip = new ContextMenuStrip();

        // This map holds the relation between controlname and its visual representation.
        private Dictionary<string, ToolStrip> m_objContolHostMap = new Dictionary<string, ToolStrip>();

        // For adding context menu to each toolbar.
        private ToolStripSplitButton m_objContextSkinToolButton = new ToolStripSplitButton();
        /// <summary>
        /// Reassigned for every strip in AddContextMenuToEachToolBar, so after that loop it refers
        /// only to the button on the last strip processed; the buttons themselves are found again
        /// later by their "contextToolButton" name.
        /// </summary>
        private ToolStripSplitButton m_objcontextToolButton = new ToolStripSplitButton();
        /// <summary>
        /// Scratch reference used by AttachContextMenuToToolStrip to hold the show/hide button it
        /// has just looked up on each registered strip.
        /// </summary>
        private ToolStripSplitButton l_objContextIToolButton = new ToolStripSplitButton();

        /// <summary>
        /// The PanelType flag combination given to the constructor; each flag that is set creates
        /// one panel, so for example TOP | LEFT creates the top and left panels and leaves the
        /// other two null.
        /// </summary>
        PanelType m_objPanelPosition;
        /// <summary>
        /// The main window. SelectSkin casts it to CMDITerminalApp, and most methods read its
        /// MainMenuStrip, so that property must be set before skins are applied or the client
        /// rectangle is measured.
        /// </summary>
        Form m_objMdiParent;

        /// <summary>
        /// Null unless the TOP flag was passed. The private AddToolBarCtrl starts with this panel
        /// as its target and falls back to it when the position or destination is invalid.
        /// </summary>
        public ToolStripPanel m_objTopToolStripPanel;
        /// <summary>
        /// Vertical panel, capped at 100 pixels wide. Null unless the LEFT flag was passed;
        /// GetClientRect subtracts its width when present.
        /// </summary>
        ToolStripPanel m_objLeftToolStripPanel;
        /// <summary>
        /// Vertical panel, capped at 100 pixels wide like the left one. Null unless the RIGHT flag
        /// was passed.
        /// </summary>
        ToolStripPanel m_objRightToolStripPanel;
        /// <summary>
        /// Horizontal panel docked at the bottom. Null unless the BOTTOM flag was passed, and it is
        /// the target for PanelPostion.BOTTOM when no destination control is named.
        /// </summary>
        ToolStripPanel m_objBottomToolStripPanel;
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public TerminalToolBar(CustomProfessionalColors l_objCustomColor)
            : base((ProfessionalColorTable) l_objCustomColor)
        {
            // Color.Name is "Black" only for a color created from the known color or its name; an
            // ARGB-equal color made with Color.FromArgb has a hex name and leaves the default skin
            // in place.
            if (l_objCustomColor.ToolStripDropDownBackground.Name == "Black")
            {
                // With BLACK, OnRenderArrow and OnRenderMenuItemBackground paint white arrows and
                // text. This instance has no panels, no main form and no skin map, so it is used
                // only for rendering.
                m_objSkinStyle = Skin.BLACK;
            }
           
        }
        /// <summary>
        /// Reading returns the stored flag. Writing rebuilds the show/hide buttons, passes the
        /// value to every IDoc strip and raises OnLoginChange.
        /// </summary>
        public bool LogIn
        {
            get { return m_bIsLogin; }
            set
            {
                // Stored first because the menu handlers reached while rebuilding check LogIn, and
                // m_objCntMenu_CheckedChanged returns early while it is false.
                m_bIsLogin = value;
                if (!value)
                {
                    // Logging out removes the "contextToolButton" items and detaches their click
                    // handlers, so strips lose their show/hide entries.
                    RemoveContextMenuToEachToolBar();
                }
                else
                {
                    // Logging in adds a fresh "contextToolButton" to each strip that can overflow,
                    // with one entry per registered master menu item and its current check state.
                    AddContextMenuToEachToolBar();
                }
                // Only strips that implement IDoc are told the new value; both branches below
                // assign the same value, so the result does not depend on the flag.
                foreach (ToolStrip l_objStrip in m_objContolHostMap.Values)
                {
                   
                        if (l_objStrip is IDoc)
                        {
                            IDoc l_objDoc = l_objStrip as IDoc;
                            if (m_bIsLogin)
                            {
                                l_objDoc.Login = value;
                            }
                             else
                            {
                                l_objDoc.Login = value;
                            }
                        }
                    
                }
                // Raised only when a handler is attached; listeners see the new state after all
                // strips are updated.
                if (OnLoginChange != null)
                {
                    OnLoginChange(value);
                }
            }
        }
        /// <summary>
        /// Reading returns the enum name, for example "BLACK". Writing accepts the uppercase names
        /// listed below; any other string, including lowercase text or "PROFESSIONAL", leaves the
        /// skin unchanged. Writing does not repaint anything until SelectSkin runs.
        /// </summary>
        public string SkinStyle
        {
            get { return m_objSkinStyle.ToString(); }

            set
            {
                switch (value)
                {
                    case "SYSTEM":
                        m_objSkinStyle = Skin.SYSTEM;
                        break;
                    case "MANGERRENDERMODE":
                        m_objSkinStyle = Skin.MANGERRENDERMODE;
                        break;
                    case "OLIVE":
                        m_objSkinStyle = Skin.OLIVE;
                        break;
                    case "BROWN":
                        m_objSkinStyle = Skin.BROWN;
                        break;
                    case "MAROON":
                        m_objSkinStyle = Skin.MAROON;
                        break;
                    case "CYAN":
                        m_objSkinStyle = Skin.CYAN;
                        break;
                    case "BLACK":
                        m_objSkinStyle = Skin.BLACK;
                        break;
                }
            }
        }
        /// <summary>
        /// Builds the docking panels on the main form, and fills the skin map used by
        /// AddSkinTooolBar. The base renderer keeps default professional colors because no color
        /// table is passed here.
        /// </summary>
        public TerminalToolBar(PanelType f_objPanelPosition, Form f_objMdiParent)
        {
            m_objMdiParent = f_objMdiParent;
            // Each key gets the label shown in the skin drop-down; Dictionary.Add would throw if a
            // skin were added twice.
            m_objMapSkinNameToSetting.Add(Skin.SYSTEM, "Normal type SkinMode");
            m_objMapSkinNameToSetting.Add(Skin.MANGERRENDERMODE, "XPStyle SkinMode");
            m_objMapSkinNameToSetting.Add(Skin.OLIVE, "Olive Skin");
            m_objMapSkinNameToSetting.Add(Skin.BROWN, "Brown Skin");
            m_objMapSkinNameToSetting.Add(Skin.MAROON, "Maroon Skin");
            m_objMapSkinNameToSetting.Add(Skin.CYAN, "Cyan Skin");
            m_objMapSkinNameToSetting.Add(Skin.BLACK, "Black Skin");

            m_objPanelPosition = f_objPanelPosition;
            // Bitwise test of one flag; with f_objPanelPosition = TOP | BOTTOM this branch and the
            // bottom branch run, and the left and right panels stay null.
            if ((f_objPanelPosition & PanelType.TOP) == PanelType.TOP)
            {
                m_objTopToolStripPanel = new ToolStripPanel();
                // Every panel shares the same context menu strip, so right-clicking any panel
                // shows the same menu.
                m_objTopToolStripPanel.ContextMenuStrip = m_objCntStrip;
                m_objTopToolStripPanel.Dock = DockStyle.Top;
                m_objTopToolStripPanel.Name = "toptoolStripPanel";
                m_objTopToolStripPanel.Orientation = Orientation.Horizontal;
                m_objTopToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);
                // The panel becomes a child of the main form, which lets GetChildAtPoint on the
                // main form find it in l_objForm_LocationChanged and objToolStrip_EndDrag.
                f_objMdiParent.Controls.Add(m_objTopToolStripPanel);
            }

            // Same setup as the top panel, docked at the bottom and still laid out horizontally.
            if ((f_objPanelPosition & PanelType.BOTTOM) == PanelType.BOTTOM)
            {
                m_objBottomToolStripPanel = new ToolStripPanel();
                m_objBottomToolStripPanel.ContextMenuStrip = m_objCntStrip;
                m_objBottomToolStripPanel.Dock = DockStyle.Bottom;
                m_objBottomToolStripPanel.Name = "bottomToolStripPanel";
                m_objBottomToolStripPanel.Orientation = Orientation.Horizontal;
                m_objBottomToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);
                f_objMdiParent.Controls.Add(m_objBottomToolStripPanel);
            }

            // Vertical panels get a 100 by 5000 maximum size so docked strips cannot widen them
            // beyond 100 pixels.
            if ((f_objPanelPosition & PanelType.LEFT) == PanelType.LEFT)
            {
                m_objLeftToolStripPanel = new ToolStripPanel();
                m_objLeftToolStripPanel.ContextMenuStrip = m_objCntStrip;
                m_objLeftToolStripPanel.MaximumSize = new Size(100, 5000);
                m_objLeftToolStripPanel.Dock = DockStyle.Left;
                m_objLeftToolStripPanel.Name = "leftToolStripPanel";
                m_objLeftToolStripPanel.Orientation = Orientation.Vertical;
                m_objLeftToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);
                f_objMdiParent.Controls.Add(m_objLeftToolStripPanel);
            }

            // Mirrors the left panel on the right edge of the main form.
            if ((f_objPanelPosition & PanelType.RIGHT) == PanelType.RIGHT)
            {
                m_objRightToolStripPanel = new ToolStripPanel();
                m_objRightToolStripPanel.ContextMenuStrip = m_objCntStrip;
                m_objRightToolStripPanel.MaximumSize = new Size(100, 5000);
                m_objRightToolStripPanel.Dock = DockStyle.Right;
                m_objRightToolStripPanel.Name = "rightToolStripPanel";
                m_objRightToolStripPanel.Orientation = Orientation.Vertical;
                m_objRightToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);
                f_objMdiParent.Controls.Add(m_objRightToolStripPanel);
            }
            // Requires the main form to already have a ContextMenuStrip assigned; that menu's
            // Visible property is set to false here.
            f_objMdiParent.ContextMenuStrip.Visible = false;
        }

        /// <summary>
        /// This is used to add skin context menu to each toolbar.
        /// </summary>
        public void AddSkinTooolBar(ToolStrip f_objNewStrip)
        {
            // Creates a new split button on each call; the field keeps only the most recent one,
            // and the button is later found by its "contextSkinButton" name in ResetNormalSkin.
            m_objContextSkinToolButton = new ToolStripSplitButton();
            m_objContextSkinToolButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            // Overflow.Always places the button in the strip's overflow drop-down, not on the
            // visible bar.
            m_objContextSkinToolButton.Overflow = ToolStripItemOverflow.Always;
            m_objContextSkinToolButton.Name = "contextSkinButton";
            m_objContextSkinToolButton.Text = "SelectSkin";
            f_objNewStrip.Items.Add(m_objContextSkinToolButton);

            // One entry per skin in the map, each wired to l_objToolStripSkinCntMenu_Click.
            foreach (Skin l_objSkinStyle in m_objMapSkinNameToSetting.Keys)
            {
                String l_strDisplayName = m_objMapSkinNameToSetting[l_objSkinStyle];
                ToolStripMenuItem l_objToolStripSkinCntMenu = new ToolStripMenuItem();
                l_objToolStripSkinCntMenu.Click += new EventHandler(l_objToolStripSkinCntMenu_Click);
                l_objToolStripSkinCntMenu.DisplayStyle = ToolStripItemDisplayStyle.Text;
                // The item's Name is taken from the skin current at build time, so all items built
                // in one call share a Name; the click handler identifies the chosen skin from Tag,
                // not from Name.
                l_objToolStripSkinCntMenu.Name = m_objSkinStyle.ToString();
                l_objToolStripSkinCntMenu.Text = l_strDisplayName;
                // The Skin value stored here is cast back by l_objToolStripSkinCntMenu_Click to
                // set the skin.
                l_objToolStripSkinCntMenu.Tag = l_objSkinStyle;
                m_objContextSkinToolButton.DropDownItems.Add(l_objToolStripSkinCntMenu);
            }
        }

        /// <summary>
        /// This Will Help to Set Skin
        /// </summary>
        public void SetSelectSkin()
        {
            // Every step is inside one try, so the first exception, such as a failed cast below,
            // stops the remaining recoloring without reporting anything.
            try
            {
                // The black skin uses white text with a black background on the named text-box
                // menu items and white text on toolbar items; every other skin takes the else
                // branch.
                if (m_objSkinStyle == Skin.BLACK)
                {
                    {
                        // Indexes into the first main-menu item's drop-down at position 6. The
                        // cast needs that entry to be a ToolStripMenuItem, and the list needs at
                        // least 12 entries for positions 10 and 11 below.
                        ToolStripMenuItem tmpMenu = (ToolStripMenuItem)((ToolStripMenuItem)m_objMdiParent.MainMenuStrip.Items[0]).DropDownItems[6];//LayOutMenu
                        // Only the first sub-item is recolored, and only when its Name matches, so
                        // a reordered menu leaves this item unchanged.
                        if (tmpMenu.DropDownItems[0].Name == "m_ToolStripMenuItemTxtBoxSaveAsWorkSheet")
                        {
                            tmpMenu.DropDownItems[0].ForeColor = Color.White;
                            tmpMenu.DropDownItems[0].BackColor = Color.Black;
                        }
                    }
                    {
                        // Position 10 of the same drop-down, handled like position 6 with a
                        // different expected item name.
                        ToolStripMenuItem tmpMenu = (ToolStripMenuItem)((ToolStripMenuItem)m_objMdiParent.MainMenuStrip.Items[0]).DropDownItems[10];//Workspace Menu
                        if (tmpMenu.DropDownItems[0].Name == "m_ToolStripMenuItemTxtBoxSaveAsWorkSpace")
                        {
                            tmpMenu.DropDownItems[0].ForeColor = Color.White;
                            tmpMenu.DropDownItems[0].BackColor = Color.Black;
                        }
                    }
                    {
                        // Position 11, checked against the workspace-name text box item.
                        ToolStripMenuItem tmpMenu = (ToolStripMenuItem)((ToolStripMenuItem)m_objMdiParent.MainMenuStrip.Items[0]).DropDownItems[11];//Workspace Menu
                        if (tmpMenu.DropDownItems[0].Name == "m_MenuItemTextBoxWrkSpaceName")
                        {
                            tmpMenu.DropDownItems[0].ForeColor = Color.White;
                            tmpMenu.DropDownItems[0].BackColor = Color.Black;
                        }
                    }
                    // Walks every registered strip and recolors split buttons, drop-down buttons
                    // and labels; other item types keep their colors.
                    foreach (ToolStrip l_lstrp in m_objContolHostMap.Values)
                    {
                        for (int i = 0; i < l_lstrp.Items.Count; i++)
                        {

                            // Compares exact runtime types, so subclasses of ToolStripSplitButton
                            // are not matched; a throwaway instance is created for every
                            // comparison.
                            if (l_lstrp.Items[i].GetType() == new ToolStripSplitButton().GetType())
                            {
                                try
                                {
                                    // A failure here is swallowed for this one item so the loop
                                    // continues with the next item.
                                    l_lstrp.Items[i].ForeColor = Color.White;
                                }
                                catch (Exception)
                                {

                                }
                            }
                            // Drop-down buttons get white text; their child menu items are not
                            // touched here.
                            if (l_lstrp.Items[i].GetType() == new ToolStripDropDownButton().GetType())
                            {
                                l_lstrp.Items[i].ForeColor = Color.White;
                            }
                            // Labels get white text as well.
                            if (l_lstrp.Items[i].GetType() == new ToolStripLabel().GetType())
                            {
                                l_lstrp.Items[i].ForeColor = Color.White;
                            }
                        }
                    }
                }
                else
                {
                    {
                        // The non-black branch mirrors the block above with black text on a white
                        // background.
                        ToolStripMenuItem tmpMenu = (ToolStripMenuItem)((ToolStripMenuItem)m_objMdiParent.MainMenuStrip.Items[0]).DropDownItems[6];//LayOutMenu
                        if (tmpMenu.DropDownItems[0].Name == "m_ToolStripMenuItemTxtBoxSaveAsWorkSheet")
                        {
                            tmpMenu.DropDownItems[0].ForeColor = Color.Black;
                            tmpMenu.DropDownItems[0].BackColor = Color.White;
                        }
                    }
                    {
                        ToolStripMenuItem tmpMenu = (ToolStripMenuItem)((ToolStripMenuItem)m_objMdiParent.MainMenuStrip.Items[0]).DropDownItems[10];//Workspace Menu
                        if (tmpMenu.DropDownItems[0].Name == "m_ToolStripMenuItemTxtBoxSaveAsWorkSpace")
                        {
                            tmpMenu.DropDownItems[0].ForeColor = Color.Black;
                            tmpMenu.DropDownItems[0].BackColor = Color.White;
                        }
                    }
                    {
                        ToolStripMenuItem tmpMenu = (ToolStripMenuItem)((ToolStripMenuItem)m_objMdiParent.MainMenuStrip.Items[0]).DropDownItems[11];//Workspace Menu
                        if (tmpMenu.DropDownItems[0].Name == "m_MenuItemTextBoxWrkSpaceName")
                        {
                            tmpMenu.DropDownItems[0].ForeColor = Color.Black;
                            tmpMenu.DropDownItems[0].BackColor = Color.White;
                        }
                    }
                    // Same walk as the black branch, setting black text on split buttons,
                    // drop-down buttons and labels.
                    foreach (ToolStrip l_lstrp in m_objContolHostMap.Values)
                    {
                        for (int i = 0; i < l_lstrp.Items.Count; i++)
                        {

                            if (l_lstrp.Items[i].GetType() == new ToolStripSplitButton().GetType())
                            {
                                try
                                {
                                    l_lstrp.Items[i].ForeColor = Color.Black;
                                }
                                catch (Exception)
                                {

                                }

                            }
                            if (l_lstrp.Items[i].GetType() == new ToolStripDropDownButton().GetType())
                            {
                                l_lstrp.Items[i].ForeColor = Color.Black;
                            }
                            if (l_lstrp.Items[i].GetType() == new ToolStripLabel().GetType())
                            {
                                l_lstrp.Items[i].ForeColor = Color.Black;
                            }
                        }
                    }
                }

                // These three skins then pass through ResetNormalSkin, which repaints the
                // registered strips and main menu with black text.
                if (m_objSkinStyle == Skin.SYSTEM || m_objSkinStyle == Skin.PROFESSIONAL ||
                    m_objSkinStyle == Skin.MANGERRENDERMODE)
                {
                    ResetNormalSkin();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Overriden method for proper rendering of arrow at each toolbar for white skin.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            // Called by the framework whenever a drop-down arrow is painted; the arrow color is
            // set from the current skin before the base renderer draws it.
            try
            {
                if (m_objSkinStyle == Skin.BLACK)
                {
                    // White arrows contrast with the dark background of the black skin.
                    e.ArrowColor = Color.White;

                }
                else
                {
                    e.ArrowColor = Color.Black;
                }
            }
            catch (Exception)
            {
            }
            // The base renderer draws the arrow with the color set above.
            base.OnRenderArrow(e);
        }


        /// <summary>
        /// Overriden method for proper rendering of menuitem color at each toolbar for white skin.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            // Sets the item's ForeColor while its background is painted, so the text drawn after
            // it uses the skin's color.
            try
            {
                // The item with this Name gets its own color: khaki on the black skin, blue
                // otherwise.
                if (e.Item.Name == "m_MenuItemLiveSupport")
                {
                    if (m_objSkinStyle == Skin.BLACK)
                    {
                        e.Item.ForeColor = Color.Khaki;
                    }
                    else
                    {
                        e.Item.ForeColor = Color.Blue;
                    }

                }
                else
                {
                    // Every other item gets white text on the black skin and black text on all
                    // other skins.
                    if (m_objSkinStyle == Skin.BLACK)
                    {
                        e.Item.ForeColor = Color.White;

                    }
                    else
                    {
                        e.Item.ForeColor = Color.Black;
                    }
                }
            }
            catch (Exception)
            {
            }
            // The base renderer then paints the background with the color table passed to the
            // constructor.
            base.OnRenderMenuItemBackground(e);
        }

        /// <summary>
        /// Forces black text on the registered strips and the main menu, up to three levels deep,
        /// for the non-colored skins. Any exception ends the walk silently.
        /// </summary>
        public void ResetNormalSkin()
        {
            try
            {
                // Sets the main menu strip's own text color before its items are walked below.
                m_objMdiParent.MainMenuStrip.ForeColor = Color.Black;
                foreach (ToolStrip l_lstrp in m_objContolHostMap.Values)
                {
                    for (int i = 0; i < l_lstrp.Items.Count; i++)
                    {
                        // Items with these names are skipped and keep their own colors; one name
                        // appears twice in the list, which does not change the result.
                        if (l_lstrp.Items[i].Name != "m_ButtonBankNIFTYValue" && l_lstrp.Items[i].Name != "m_LabelBSEValue"
                           && l_lstrp.Items[i].Name != "m_LabelMCXValue" && l_lstrp.Items[i].Name != "m_LabelMCXSXValue"
                           && l_lstrp.Items[i].Name != "m_ButtonNSEIndexValue" && l_lstrp.Items[i].Name != "m_ButtonUSDINRValue"
                           && l_lstrp.Items[i].Name != "m_ButtonBankNIFTYValue" && l_lstrp.Items[i].Name != "m_ButtonGOLDValue"
                           && l_lstrp.Items[i].Name != "m_ButtonCRUDEValue")
                        {
                            // The item itself goes black before any of its children are visited.
                            l_lstrp.Items[i].ForeColor = Color.Black;

                            // Only exact ToolStripDropDownButton items have their two child levels
                            // recolored; separators and split buttons are skipped at each level.
                            if (l_lstrp.Items[i].GetType() == new ToolStripDropDownButton().GetType())
                            {
                                ToolStripDropDownButton l_objDropDownButton = l_lstrp.Items[i] as ToolStripDropDownButton;

                                for (int j = 0; j < l_objDropDownButton.DropDownItems.Count; j++)
                                {
                                    if (l_objDropDownButton.DropDownItems[j].GetType() != new ToolStripSeparator().GetType())
                                    {
                                        if (l_objDropDownButton.DropDownItems[j].GetType() != new ToolStripSplitButton().GetType())
                                        {
                                            l_objDropDownButton.DropDownItems[j].ForeColor = Color.Black;
                                            // The cast requires every other child to be a
                                            // ToolStripMenuItem; any other type throws and ends
                                            // the method through the outer catch.
                                            ToolStripMenuItem l_objToolMenu = (ToolStripMenuItem)l_objDropDownButton.DropDownItems[j];
                                           
                                            for (int k = 0; k < l_objToolMenu.DropDownItems.Count; k++)
                                            {

                                                if (l_objToolMenu.DropDownItems[k].GetType() != new ToolStripSeparator().GetType())
                                                {
                                                    if (l_objToolMenu.DropDownItems[k].GetType() != new ToolStripSplitButton().GetType())
                                                    {
                                                        l_objToolMenu.DropDownItems[k].ForeColor = Color.Black;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The show/hide button's entries are recolored whether or not the button
                        // passed the name filter above.
                        if (l_lstrp.Items[i].Name == "contextToolButton")
                        {
                            ToolStripSplitButton objToolButton = l_lstrp.Items[i] as ToolStripSplitButton;
                            // The foreach casts each drop-down entry to ToolStripMenuItem, so
                            // another entry type throws here.
                            foreach (ToolStripMenuItem l_cntMenu in objToolButton.DropDownItems)
                            {
                                l_cntMenu.ForeColor = Color.Black;
                            }
                        }
                        // The skin button's entries are handled the same way as the show/hide
                        // entries.
                        if (l_lstrp.Items[i].Name == "contextSkinButton")
                        {
                            ToolStripSplitButton objToolButton = l_lstrp.Items[i] as ToolStripSplitButton;
                            foreach (ToolStripMenuItem l_cntMenu in objToolButton.DropDownItems)
                            {
                                l_cntMenu.ForeColor = Color.Black;
                            }
                        }
                        // The combo box is matched by name and recolored directly.
                        if (l_lstrp.Items[i].Name == "m_ComboBoxExchange")
                        {
                            ToolStripComboBox objComboBoxExchange = l_lstrp.Items[i] as ToolStripComboBox;
                            objComboBoxExchange.ForeColor = Color.Black;

                        }
                    }
                }
                // Walks the top-level main menu items; split buttons and menu items take different
                // paths.
                for (int i = 0; i < m_objMdiParent.MainMenuStrip.Items.Count; i++)
                {
                    // For a split button, each non-separator child repeats the full recolor of all
                    // its children, so the result equals a single pass.
                    if (m_objMdiParent.MainMenuStrip.Items[i].GetType() == new ToolStripSplitButton().GetType())
                    {
                        for(int k=0;k<((ToolStripSplitButton)(m_objMdiParent.MainMenuStrip.Items[i])).DropDownItems.Count;k++)
                        { 

                            if(((ToolStripSplitButton)(m_objMdiParent.MainMenuStrip.Items[i])).DropDownItems[k].GetType() != new ToolStripSeparator().GetType()) 
                            {
                                ToolStripSplitButton l_objSplitButton = (ToolStripSplitButton)m_objMdiParent.MainMenuStrip.Items[i];
                                foreach (ToolStripMenuItem l_cntMenu in l_objSplitButton.DropDownItems)
                                {
                                    l_cntMenu.ForeColor = Color.Black;
                                }
                            }
                        }
                    }

                    else
                    {
                        // Every other top-level item is cast to ToolStripMenuItem, so another item
                        // type throws and ends the method.
                        ToolStripMenuItem l_cntMenu = (ToolStripMenuItem)m_objMdiParent.MainMenuStrip.Items[i];
                        for (int j = 0; j < l_cntMenu.DropDownItems.Count; j++)
                        {
                            if (l_cntMenu.DropDownItems[j].GetType() != new ToolStripSeparator().GetType())
                            {

                                if (l_cntMenu.DropDownItems[j].GetType() != new ToolStripSplitButton().GetType())
                                {
                                    l_cntMenu.DropDownItems[j].ForeColor = Color.Black;
                                    ToolStripMenuItem l_cntSubMenu = (ToolStripMenuItem)l_cntMenu.DropDownItems[j];

                                    // The item with this Name is set to blue after being set
                                    // black, matching its color in OnRenderMenuItemBackground.
                                    if (l_cntSubMenu.Name == "m_MenuItemLiveSupport")
                                    {
                                        l_cntSubMenu.ForeColor = Color.Blue;


                                    }
                                    // A third level is visited only when the submenu has children.
                                    if (l_cntSubMenu.DropDownItems.Count != 0)
                                    {
                                        for (int k = 0; k < l_cntSubMenu.DropDownItems.Count; k++)
                                        {
                                            if (l_cntSubMenu.DropDownItems[k].GetType() != new ToolStripSeparator().GetType())
                                            {
                                                if (l_cntSubMenu.DropDownItems[k].GetType() != new ToolStripSplitButton().GetType())
                                                {
                                                    l_cntSubMenu.DropDownItems[k].ForeColor = Color.Black;
                                                    // The four named text-box items also get a white
                                                    // background so they stay readable after the black
                                                    // skin.
                                                    if (l_cntSubMenu.DropDownItems[k].Name == "m_MenuItemTextBoxWrkSpaceName")
                                                    {
                                                        l_cntSubMenu.DropDownItems[k].ForeColor = Color.Black;
                                                        l_cntSubMenu.DropDownItems[k].BackColor = Color.White;
                                                    }
                                                    else if (l_cntSubMenu.DropDownItems[k].Name == "m_MenuItemRenameWrkSpace")
                                                    {
                                                        l_cntSubMenu.DropDownItems[k].ForeColor = Color.Black;
                                                        l_cntSubMenu.DropDownItems[k].BackColor = Color.White;
                                                    }
                                                    else if (l_cntSubMenu.DropDownItems[k].Name == "m_ToolStripMenuItemTxtBoxSaveAsWorkSpace")
                                                    {
                                                        l_cntSubMenu.DropDownItems[k].ForeColor = Color.Black;
                                                        l_cntSubMenu.DropDownItems[k].BackColor = Color.White;
                                                    }
                                                    else if (l_cntSubMenu.DropDownItems[k].Name == "m_ToolStripMenuItemTxtBoxSaveAsWorkSheet")
                                                    {
                                                        l_cntSubMenu.DropDownItems[k].ForeColor = Color.Black;
                                                        l_cntSubMenu.DropDownItems[k].BackColor = Color.White;
                                                    }
                                                    else
                                                    {
                                                        // Any other child is assumed to be a menu item whose
                                                        // own children get black text; a non-menu-item type
                                                        // throws here.
                                                        ToolStripMenuItem tmpMenu = (ToolStripMenuItem)l_cntSubMenu.DropDownItems[k];
                                                   
                                                        if (tmpMenu.DropDownItems.Count != 0)
                                                        {
                                                            for (int n = 0; n < tmpMenu.DropDownItems.Count; n++)
                                                            {
                                                                if (tmpMenu.DropDownItems[n].GetType() != new ToolStripSeparator().GetType())
                                                                {
                                                                    if (tmpMenu.DropDownItems[n].GetType() != new ToolStripSplitButton().GetType())
                                                                    {
                                                                
                                                                        tmpMenu.DropDownItems[n].ForeColor = Color.Black;
                                                                
                                                                    }
                                                                }
                                                            }
                                                        }
                                                
                                                    }
                                                }
                                            }
                                            }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        //Skin Selection Based on Skin Form
        public void SelectSkin()
        {
            // Recolors items first through SetSelectSkin, then sets renderers for the chosen skin,
            // then passes the skin to the main window's chart and index views.
            try
            {
                SetSelectSkin();
                switch (m_objSkinStyle)
                {
                    case Skin.SYSTEM:
                        {
                            // The system skin puts a professional renderer with the skin's colors
                            // on the top panel, while the main menu and the global manager switch
                            // to system rendering.
                            m_objTopToolStripPanel.Renderer = new ToolStripProfessionalRenderer(new CustomProfessionalColors(m_objSkinStyle));
                            m_objMdiParent.MainMenuStrip.RenderMode = ToolStripRenderMode.System;
                            ToolStripManager.RenderMode = ToolStripManagerRenderMode.System;
                        }
                        break;
                    case Skin.PROFESSIONAL:
                        {
                            // The professional skin changes only the render modes; the top panel
                            // is left as it is.
                            m_objMdiParent.MainMenuStrip.RenderMode = ToolStripRenderMode.Professional;
                            ToolStripManager.RenderMode = ToolStripManagerRenderMode.Professional;
                        }
                        break;
                    case Skin.MANGERRENDERMODE:
                        {
                            // Only this branch checks the top panel for null; the other branches
                            // read its Renderer directly.
                            if (m_objTopToolStripPanel != null)
                            {
                                m_objTopToolStripPanel.RenderMode = ToolStripRenderMode.ManagerRenderMode;    
                            }
                            m_objMdiParent.MainMenuStrip.RenderMode = ToolStripRenderMode.ManagerRenderMode;
                            // The global manager gets a new default professional renderer, so
                            // strips in manager mode use the stock colors.
                            ToolStripManager.Renderer = new ToolStripProfessionalRenderer();
                        }
                        break;
                    case Skin.OLIVE:
                        {
                            // Colored skins give the top panel a professional renderer built from
                            // the skin's color table.
                            m_objTopToolStripPanel.Renderer = new ToolStripProfessionalRenderer(new CustomProfessionalColors(m_objSkinStyle));
                            // The main menu's own renderer is cleared so it renders through the
                            // global manager renderer set on the next line.
                            m_objMdiParent.MainMenuStrip.Renderer = null;
                            // A new instance built from colors becomes the global renderer. Its
                            // arrow and menu text are white only when the table's drop-down
                            // background is named "Black"; otherwise they are black.
                            ToolStripManager.Renderer = new TerminalToolBar(new CustomProfessionalColors(m_objSkinStyle));
                        }
                        break;
                    case Skin.BROWN:
                        {
                            m_objTopToolStripPanel.Renderer = new ToolStripProfessionalRenderer(new CustomProfessionalColors(m_objSkinStyle));
                            m_objMdiParent.MainMenuStrip.Renderer = null;
                            ToolStripManager.Renderer = new TerminalToolBar(new CustomProfessionalColors(m_objSkinStyle));
                        }
                        break;
                    case Skin.MAROON:
                        {
                            m_objTopToolStripPanel.Renderer = new ToolStripProfessionalRenderer(new CustomProfessionalColors(m_objSkinStyle));
                            m_objMdiParent.MainMenuStrip.Renderer = null;
                            ToolStripManager.Renderer = new TerminalToolBar(new CustomProfessionalColors(m_objSkinStyle));
                        }
                        break;
                    case Skin.CYAN:
                        {
                            m_objTopToolStripPanel.Renderer = new ToolStripProfessionalRenderer(new CustomProfessionalColors(m_objSkinStyle));
                            m_objMdiParent.MainMenuStrip.Renderer = null;
                            ToolStripManager.Renderer = new TerminalToolBar(new CustomProfessionalColors(m_objSkinStyle));
                        }
                        break;

                    case Skin.BLACK:
                        {
                            m_objTopToolStripPanel.Renderer = new ToolStripProfessionalRenderer(new CustomProfessionalColors(m_objSkinStyle));
                            m_objMdiParent.MainMenuStrip.Renderer = null;
                            ToolStripManager.Renderer = new TerminalToolBar(new CustomProfessionalColors(m_objSkinStyle));
                        }
                        break;

                }
                ((CMDITerminalApp)m_objMdiParent).ChartBlackSkin(m_objSkinStyle);
                ((CMDITerminalApp)m_objMdiParent).IndexBlackSkin(m_objSkinStyle);
                
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Backing field for LogIn; it starts false, so menu check changes do nothing until the
        /// first login.
        /// </summary>
        bool m_bIsLogin;

        /// <summary>
        /// This is used to add control in the appropriate panel.
        /// </summary>
        public void AddToolBarCtrl(Control f_ctrlNewControl, PanelPostion f_objPanelPostion, string f_strDestinationCtrlName,
            ToolStripMenuItem f_objCntMenu, bool f_bIsStretch, bool f_bIsAddContextMenu)
        {
            // Strips are used as they are; any other control is wrapped in a new ToolStrip below.
            if (f_ctrlNewControl is ToolStrip)
            {
                ToolStrip l_objNewStrip = f_ctrlNewControl as ToolStrip;
                l_objNewStrip.Stretch = f_bIsStretch;
                // Without a context menu the strip cannot overflow, so
                // AddContextMenuToEachToolBar, which skips strips with CanOverflow false, never
                // gives it a show/hide button.
                if (f_bIsAddContextMenu == false)
                {
                    l_objNewStrip.CanOverflow = false;
                }
                else
                {
                    // With a context menu the strip also gets the skin selector in its overflow
                    // drop-down.
                    AddSkinTooolBar(l_objNewStrip);
                }
                // Places and registers the strip; a duplicate Name makes Dictionary.Add throw in
                // that call, before the drag handlers below are attached.
                AddToolBarCtrl(l_objNewStrip, f_objPanelPostion, f_strDestinationCtrlName);
                // Strips passed in directly get begin-drag, end-drag and visibility handlers;
                // wrapped controls get only end-drag and parent-changed handlers.
                l_objNewStrip.BeginDrag += new EventHandler(l_objNewStrip_BeginDrag);
                l_objNewStrip.EndDrag += new EventHandler(objToolStrip_EndDrag);
                l_objNewStrip.VisibleChanged += new EventHandler(l_objNewStrip_VisibleChanged);
            }
            else
            {
                // The wrapper takes the control's Name, so the host map and the menu map both use
                // the control's Name as key.
                ToolStrip l_objToolStrip = new ToolStrip();
                l_objToolStrip.Name = f_ctrlNewControl.Name;
                l_objToolStrip.Stretch = f_bIsStretch;
                // ToolBarHost carries the control inside the strip and is found again by its fixed
                // Name in l_objToolStrip_ParentChanged.
                ToolBarHost l_objtoolHost = new ToolBarHost(f_ctrlNewControl);
                if (l_objToolStrip.Stretch == true)
                {
                    // Stretched wrappers resize their hosted control whenever the strip's size
                    // changes.
                    l_objToolStrip.SizeChanged += new EventHandler(l_objToolStrip_SizeChanged);
                }
                // Every wrapper uses this same item Name; the lookup by Name is within one strip,
                // so it does not clash across strips.
                l_objtoolHost.Name = "FTToolBarHost";
                if (f_bIsAddContextMenu == false)
                {
                    l_objToolStrip.CanOverflow = false;
                }
                l_objToolStrip.Items.Add(l_objtoolHost);

                // Registration and placement follow the same path as a direct strip.
                AddToolBarCtrl(l_objToolStrip, f_objPanelPostion, f_strDestinationCtrlName);
                l_objToolStrip.EndDrag += new EventHandler(objToolStrip_EndDrag);
                l_objToolStrip.ParentChanged += new EventHandler(l_objToolStrip_ParentChanged);
            }
            // A supplied menu item becomes the master toggle for this control: clicks flip its
            // check and its CheckedChanged drives visibility.
            if (f_objCntMenu != null)
            {
                f_objCntMenu.CheckOnClick = true;
                // Keyed by the control's Name; a second registration under the same Name throws
                // ArgumentException.
                m_objMapControlNameToContextMenu.Add(f_ctrlNewControl.Name, f_objCntMenu);
                f_objCntMenu.CheckedChanged += new EventHandler(m_objCntMenu_CheckedChanged);
            }
        }

        /// <summary>
        /// Records where an IDoc strip sat when a drag started; l_objNewStrip_VisibleChanged reuses
        /// it as the location when the strip is shown again.
        /// </summary>
        private void l_objNewStrip_BeginDrag(object sender, EventArgs e)
        {
            ToolStrip l_objToolStrip = sender as ToolStrip;
            if (l_objToolStrip != null)
            {
                IDoc l_objTerminalCnt = sender as IDoc;
                if (l_objTerminalCnt != null)
                    l_objTerminalCnt.DragLocation = new Point(l_objToolStrip.Location.X, l_objToolStrip.Location.Y);
            }
        }

        /// <summary>
        /// Returns the main window's client rectangle shrunk by the panels and the menu strip; X
        /// and Y stay unchanged, only Width and Height are reduced.
        /// </summary>
        public Rectangle GetClientRect()
        {
            Rectangle rect = m_objMdiParent.ClientRectangle;
            if (m_objTopToolStripPanel != null)
                rect.Height -= m_objTopToolStripPanel.Height;
            if (m_objBottomToolStripPanel != null)
                rect.Height -= m_objBottomToolStripPanel.Height;
            // Example: a client height of 700 with a 50-pixel top panel and a 24-pixel menu strip
            // gives 700 - 50 - (24 + 5) = 621.
            rect.Height -= m_objMdiParent.MainMenuStrip.Height + 5;// Height of Originla MenuStrip
            if (m_objLeftToolStripPanel != null)
                rect.Width -= m_objLeftToolStripPanel.Width;
            if (m_objRightToolStripPanel != null)
                rect.Width -= m_objRightToolStripPanel.Width;
            return rect;
        }

        /// <summary>
        /// Keeps the show/hide check marks in step with a strip's visibility, and puts IDoc strips
        /// back in their remembered place when shown again.
        /// </summary>
        private void l_objNewStrip_VisibleChanged(object sender, EventArgs e)
        {
            ToolStrip l_objToolStrip = sender as ToolStrip;
            if ((l_objToolStrip != null) && (m_objContolHostMap.ContainsKey(l_objToolStrip.Name)))
            {

                // Uses the master menu item's Name when one is registered, since the copies in
                // each show/hide button carry that Name; otherwise it uses the strip's Name.
                string l_strCntMenuName = m_objMapControlNameToContextMenu.ContainsKey(l_objToolStrip.Name) ?
                    m_objMapControlNameToContextMenu[l_objToolStrip.Name].Name : l_objToolStrip.Name;
                SetCheckStatusForEachContextMenu(l_strCntMenuName, l_objToolStrip.Visible);

                IDoc l_objTerminalCnt = m_objContolHostMap[l_objToolStrip.Name] as IDoc;
                if (l_objTerminalCnt != null)
                {
                    if (l_objToolStrip.Visible)
                    {
                        // (-1, -1) is the value set at registration, meaning the strip has not
                        // been dragged; it rejoins the top panel at its original location.
                        if ((l_objTerminalCnt.DragLocation.X == -1) && (l_objTerminalCnt.DragLocation.Y == -1))
                        {
                            if (l_objTerminalCnt.OriginalPanel.Dock == DockStyle.Top)
                                l_objTerminalCnt.OriginalPanel.Join(l_objToolStrip, l_objTerminalCnt.OriginalLocation);
                        }
                        else
                        {
                            // For a dragged strip in mode NONE, the drag location becomes the new
                            // original location before the strip rejoins the top panel.
                            if (l_objTerminalCnt.DockMode == DockingMode.NONE)
                            {
                                l_objTerminalCnt.OriginalLocation = l_objTerminalCnt.DragLocation;
                                if (l_objTerminalCnt.OriginalPanel.Dock == DockStyle.Top)
                                    l_objTerminalCnt.OriginalPanel.Join(l_objToolStrip, l_objTerminalCnt.OriginalLocation);                               
                            }

                        }
                    }
                    else
                    {
                        // On hiding, a strip at (0, 0) keeps its stored locations; any other
                        // location is saved as both original and drag location when the mode is
                        // NONE.
                        if ((l_objToolStrip.Location.X != 0) || (l_objToolStrip.Location.Y != 0))
                        {
                            if (l_objTerminalCnt.DockMode == DockingMode.NONE)
                            {
                                l_objTerminalCnt.OriginalLocation = l_objToolStrip.Location;
                                l_objTerminalCnt.DragLocation = l_objToolStrip.Location;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles a master menu item's check change: it shows or hides the matching strip, updates
        /// every copy, may reopen the floating form and reapplies the skin.
        /// </summary>
        private void m_objCntMenu_CheckedChanged(object sender, EventArgs e)
        {

            // Ignored while logged out, so the check mark changes but no strip is shown or hidden.
            if (!LogIn)
            {
                return;
            }
            ToolStripMenuItem l_objMenu = sender as ToolStripMenuItem;
            if (l_objMenu != null)
            {
                // Disabled items do not change visibility either.
                if (!l_objMenu.Enabled)
                {
                    return;
                }
                // Linear search by Name; the key found is the control name, which is also the host
                // map key because wrappers take the control's Name.
                foreach (string l_strCntMenu in m_objMapControlNameToContextMenu.Keys)
                {
                    ToolStripMenuItem l_cntmenu = m_objMapControlNameToContextMenu[l_strCntMenu];
                    if (l_cntmenu.Name == l_objMenu.Name)
                    {
                        ToolStrip l_objHostStrip = m_objContolHostMap[l_strCntMenu];
                        // Changing Visible raises VisibleChanged, which for directly added strips
                        // also updates the copies through l_objNewStrip_VisibleChanged.
                        m_objContolHostMap[l_strCntMenu].Visible = l_objMenu.Checked;
                        SetCheckStatusForEachContextMenu(l_objMenu.Name, l_objMenu.Checked);
                        // The floating form is reopened for an IDoc strip inside a panel when it
                        // is visible and in ONDOCKFORM mode, or whenever it is in mode NONE.
                        if ((l_objHostStrip is IDoc) && (l_objHostStrip.Parent is ToolStripPanel) &&
                            (((l_objHostStrip.Visible) && (((IDoc)l_objHostStrip).DockMode == DockingMode.ONDOCKFORM)) || (((IDoc)l_objHostStrip).DockMode == DockingMode.NONE))
                            )
                        {
                            Point location = ((IDoc)l_objHostStrip).LocationOfDockForm;
                            // Example: a stored form location of (200, 150) and a strip 25 pixels
                            // high give (200, 175), which ShowDockForm then converts with
                            // PointToClient.
                            location.Y += l_objHostStrip.Height;

                            this.ShowDockForm((ToolStripPanel)l_objHostStrip.Parent, l_objHostStrip, location);
                        }
                        break;
                    }
                }
                try
                {
                     // Reapplies the current skin so a newly shown strip picks up its colors;
                     // failures are swallowed.
                     SelectSkin();
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Sizes every ToolBarHost on the strip to the strip's current width and height; this
        /// handler is attached only to stretched wrappers.
        /// </summary>
        private void l_objToolStrip_SizeChanged(object sender, EventArgs e)
        {
            ToolStrip l_objStrip = sender as ToolStrip;
            for (int i = 0; i < l_objStrip.Items.Count; i++)
            {
                if (l_objStrip.Items[i] is ToolBarHost)
                {
                    ToolBarHost l_objBarHost = l_objStrip.Items[i] as ToolBarHost;
                    l_objBarHost.SetSize(new Size(l_objStrip.Size.Width, l_objStrip.Size.Height));
                }
            }
        }

        /// <summary>
        /// When a wrapper lands in a panel, tells its hosted control to lay out horizontally or
        /// vertically; a parent that is not a ToolStripPanel is ignored.
        /// </summary>
        private void l_objToolStrip_ParentChanged(object sender, EventArgs e)
        {

            ToolStrip l_objStrip = sender as ToolStrip;
            if (l_objStrip != null)
            {

                ToolStripPanel l_objPanel = l_objStrip.Parent as ToolStripPanel;
                if (l_objPanel != null)
                {
                        if (l_objStrip.Items.ContainsKey("FTToolBarHost") == true)
                        {
                            ToolBarHost l_objHostStrp = (ToolBarHost)l_objStrip.Items["FTToolBarHost"];
                            if (l_objHostStrp != null)
                            {
                                IDocOrientation l_objBarHost = l_objHostStrp.Control as IDocOrientation;
                                if (l_objBarHost != null)
                                {
                                    // Matched by the panel names set in the constructor: left and
                                    // right map to PanelType.LEFT, top and bottom to
                                    // PanelType.TOP.
                                    if ((l_objPanel.Name == "leftToolStripPanel") || (l_objPanel.Name == "rightToolStripPanel"))
                                    {
                                        l_objBarHost.ToolStripContainerChange(PanelType.LEFT);
                                    }
                                    else if ((l_objPanel.Name == "toptoolStripPanel") || (l_objPanel.Name == "bottomToolStripPanel"))
                                    {
                                        l_objBarHost.ToolStripContainerChange(PanelType.TOP);
                                    }
                               }
                            }
                        }
                    }
                }
            
        }
        /// <summary>
        /// Adds a show/hide button to one strip with an entry for every registered master item plus
        /// f_objCntMenu, then adds an f_objCntMenu entry to every registered strip. Each registered
        /// strip must already carry a "contextToolButton", or the lookup returns null and the Add
        /// call throws.
        /// </summary>
        private void AttachContextMenuToToolStrip(ToolStrip f_objTlStrip, ToolStripMenuItem f_objCntMenu)
        {
            ToolStripSplitButton l_objContextToolButton = new ToolStripSplitButton();
            l_objContextToolButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            l_objContextToolButton.Overflow = ToolStripItemOverflow.Always;
            l_objContextToolButton.Name = "contextToolButton";
            l_objContextToolButton.Text = "Show Or Hide Docking Window";
            f_objTlStrip.Items.Add(l_objContextToolButton);
            // Copies take Name, Text and check state from the master items; a click on a copy
            // reaches the master through l_objToolStripCntMenu_Click.
            foreach (ToolStripMenuItem l_objMenu in m_objMapControlNameToContextMenu.Values)
            {
                ToolStripMenuItem l_objToolStripCntMenu = new ToolStripMenuItem();
                l_objToolStripCntMenu.Click += new EventHandler(l_objToolStripCntMenu_Click);
                l_objToolStripCntMenu.DisplayStyle = ToolStripItemDisplayStyle.Text;
                l_objToolStripCntMenu.Name = l_objMenu.Name;
                l_objToolStripCntMenu.Text = l_objMenu.Text;
                l_objToolStripCntMenu.Checked = l_objMenu.Checked;
                l_objContextToolButton.DropDownItems.Add(l_objToolStripCntMenu);
            }
            // f_objCntMenu must not be null; its entry is added after the copies of all registered
            // items.
            ToolStripMenuItem ll_objToolStripCntMenu = new ToolStripMenuItem();
            ll_objToolStripCntMenu.Click += new EventHandler(l_objToolStripCntMenu_Click);
            ll_objToolStripCntMenu.DisplayStyle = ToolStripItemDisplayStyle.Text;
            ll_objToolStripCntMenu.Name = f_objCntMenu.Name;
            ll_objToolStripCntMenu.Checked = f_objCntMenu.Checked;
            ll_objToolStripCntMenu.Text = f_objCntMenu.Text;
            l_objContextToolButton.DropDownItems.Add(ll_objToolStripCntMenu);
            // Adds the f_objCntMenu entry to the show/hide button already on each registered
            // strip.
            foreach (ToolStrip l_objCnt in m_objContolHostMap.Values)
            {
                l_objContextIToolButton = (ToolStripSplitButton)l_objCnt.Items["contextToolButton"];
                ToolStripMenuItem l_ObjToolStripCntMenu = new ToolStripMenuItem();
                l_ObjToolStripCntMenu.Click += new EventHandler(l_objToolStripCntMenu_Click);
                l_ObjToolStripCntMenu.DisplayStyle = ToolStripItemDisplayStyle.Text;
                l_ObjToolStripCntMenu.Name = f_objCntMenu.Name;
                l_ObjToolStripCntMenu.Checked = f_objCntMenu.Checked;
                l_ObjToolStripCntMenu.Text = f_objCntMenu.Text;
                l_objContextIToolButton.DropDownItems.Add(l_ObjToolStripCntMenu);
            }
        }

        /// <summary>
        /// Routes a click on a copy to the master item with the same Name; the master's
        /// CheckedChanged then does the work.
        /// </summary>
        private void l_objToolStripCntMenu_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem l_objMenu = sender as ToolStripMenuItem;
            if (l_objMenu != null)
            {
                foreach (ToolStripMenuItem l_cntmenu in m_objMapControlNameToContextMenu.Values)
                {
                    if (l_cntmenu.Name == l_objMenu.Name)
                    {
                        // The flag is true only while the toggle below and the CheckedChanged
                        // handlers it triggers run, then it is reset to false.
                        CToolBarConstants.QuickWatchChecked = true;
                        // Flipping Checked raises CheckedChanged synchronously, which may show or
                        // hide the strip and update every copy through
                        // SetCheckStatusForEachContextMenu.
                        l_cntmenu.Checked = !l_cntmenu.Checked;
                        CToolBarConstants.QuickWatchChecked = false;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the chosen skin from the item's Tag, set in AddSkinTooolBar, and applies it at
        /// once.
        /// </summary>
        private void l_objToolStripSkinCntMenu_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem l_objMenu = sender as ToolStripMenuItem;
            if (l_objMenu != null)
            {
                m_objSkinStyle = (Skin)l_objMenu.Tag;
                SelectSkin();
            }
        }

        /// <summary>
        /// At the end of a drag, if the cursor is over the main window's MDI client area, the strip
        /// is taken out of its panel and floated in a DockFrm at the cursor.
        /// </summary>
        private void objToolStrip_EndDrag(object sender, EventArgs e)
        {
            ToolStrip l_objToolStrip = sender as ToolStrip;
            if (l_objToolStrip != null)
            {
                ToolStripPanel l_objToolPanel = l_objToolStrip.Parent as ToolStripPanel;
                if (l_objToolPanel != null)
                {
                    Point l_objPoint = Cursor.Position;
                    // Cursor.Position is in screen coordinates and is converted to the main
                    // window's client coordinates for the hit test.
                    Control l_objCtrl = m_objMdiParent.GetChildAtPoint(m_objMdiParent.PointToClient(l_objPoint));
                    // The hit control is matched by type name, so only the MDI client area
                    // triggers floating; drops elsewhere leave the strip in its panel.
                    if ((l_objCtrl != null) && (l_objCtrl.GetType().Name == "MdiClient"))
                    {
                        IDoc l_objTerminlCtrl = l_objToolStrip as IDoc;
                        if (l_objTerminlCtrl != null)
                        {
                            // AddingInDockForm is true only while the strip is removed and handed
                            // to the new form, and is reset right after.
                            l_objTerminlCtrl.AddingInDockForm = true;
                        }
                        l_objToolPanel.Controls.Remove(l_objToolStrip);
                        this.ShowDockForm(l_objToolPanel, l_objToolStrip, l_objPoint);
                        if (l_objTerminlCtrl != null)
                        {
                            l_objTerminlCtrl.AddingInDockForm = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a DockFrm for the strip, clamps its position to the main window, records the
        /// form on the strip and shows it as an owned window.
        /// </summary>
        public void ShowDockForm(ToolStripPanel f_objParent, ToolStrip f_objToolStrip, Point f_objCurPoint)
        {
            DockFrm l_objForm = new DockFrm();
            l_objForm.AddContextMenu(m_objMapControlNameToContextMenu);
            l_objForm.m_objToolStripPanel = f_objParent;
            l_objForm.StartPosition = FormStartPosition.Manual;
            // The point is converted to main-window client coordinates before clamping against the
            // main window's size.
            f_objCurPoint = m_objMdiParent.PointToClient(f_objCurPoint);
            if (f_objCurPoint.X < 0)
            {
                f_objCurPoint.X = 0;
            }
            else if ((f_objCurPoint.X + f_objToolStrip.Width) > m_objMdiParent.Width)
            {
                // Example: a main window 1000 wide, a strip 300 wide and X = 850 give 850 + 300 >
                // 1000, so X becomes 700.
                f_objCurPoint.X = m_objMdiParent.Width - f_objToolStrip.Width;
            }
            if (f_objCurPoint.Y < 0)
            {
                f_objCurPoint.Y = 0;
            }
            else if (f_objCurPoint.Y > m_objMdiParent.Height)
            {
                // A point below the main window is moved to CUIFunctions.ScreenLastPoint minus the
                // form's height.
                f_objCurPoint.Y = CUIFunctions.ScreenLastPoint - l_objForm.Height;
            }
            l_objForm.Location = f_objCurPoint;
            l_objForm.Text = "";
            l_objForm.Owner = m_objMdiParent;
            // The form takes the strip's width so the floating strip keeps its size.
            l_objForm.Width = f_objToolStrip.Width;
            l_objForm.ToolCtrl = f_objToolStrip;
            // LocationChanged re-docks the form when it is moved over a panel; FormClosing returns
            // the strip to a panel.
            l_objForm.FormClosing += new FormClosingEventHandler(l_objForm_FormClosing);
            l_objForm.LocationChanged += new EventHandler(l_objForm_LocationChanged);
            // Mode NONE is kept; any other mode becomes ONDOCKFORM.
            if (((IDoc)f_objToolStrip).DockMode != DockingMode.NONE)
            {
                ((IDoc)f_objToolStrip).DockMode = DockingMode.ONDOCKFORM;
            }
            ((IDoc)f_objToolStrip).LocationOfDockForm = l_objForm.Location;
            ((IDoc)f_objToolStrip).DockingForm = l_objForm;
            // Gives the floating form a reference back to this instance.
            l_objForm.ToolBar = this;
            // Called before the form is shown, so listeners see the strip already attached to the
            // form.
            OnDockFormEnabled.Invoke(f_objToolStrip);
            l_objForm.Show();
            f_objToolStrip.ShowItemToolTips = false;
            // Focus returns to the main window after the floating form appears.
            m_objMdiParent.Focus();

        }
        /// <summary>
        /// Re-docks a floating strip when its form is moved so that the form's top-left corner lies
        /// over one of the docking panels.
        /// </summary>
        private void l_objForm_LocationChanged(object sender, EventArgs e)
        {
            DockFrm l_objForm = (DockFrm)sender;
            IDoc l_objDocCtl = l_objForm.GetAccessDirectlyToToolStrip() as IDoc;
            // Hit-tests the form's top-left corner against the main window's children.
            // Form.Location is in screen coordinates, so it is converted to the main window's
            // client coordinates that GetChildAtPoint expects.
            Control l_objCtrl = m_objMdiParent.GetChildAtPoint(m_objMdiParent.PointToClient(l_objForm.Location));
            // GetChildAtPoint returns only direct children of the main window, which the panels
            // are.
            if ((l_objCtrl != null) && (l_objCtrl is ToolStripPanel))
            {
                ToolStripPanel l_objPanel = l_objCtrl as ToolStripPanel;
                if (l_objPanel != null)
                {
                    // Strips in mode NONE never re-dock by moving: the form stays visible and
                    // open.
                    if (l_objDocCtl.DockMode == DockingMode.NONE)
                    {
                        l_objForm.Visible = true;
                        return;
                    }
                    // The hit panel becomes the target, and the OK result tells
                    // l_objForm_FormClosing to show the strip there.
                    l_objForm.m_objToolStripPanel = l_objPanel;
                    l_objForm.DialogResult = DialogResult.OK;
                    l_objForm.Close();
                }
            }
        }

        /// <summary>
        /// Returns the strip from a closing floating form into the form's target panel, visible on
        /// OK and hidden otherwise, and updates its docking mode, location and menu check.
        /// </summary>
        private void l_objForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DockFrm l_objForm = sender as DockFrm;
            l_objForm.Visible = false;
            if (l_objForm != null)
            {
                IDoc l_objDocCtl = l_objForm.GetAccessDirectlyToToolStrip() as IDoc;
                // AddingInDockForm stays true from here until the strip has been re-added and
                // listeners notified.
                if (l_objDocCtl != null)
                    l_objDocCtl.AddingInDockForm = true;

                ToolStrip l_objStrip = l_objForm.ToolCtrl;
                if (l_objForm.DialogResult == DialogResult.OK)
                {
                    // OK means the form closed by docking onto a panel, so the strip is shown.
                    l_objStrip.Visible = true;
                }
                else
                {
                    // Any other close hides the strip and clears its master menu check, which
                    // hides it through CheckedChanged when logged in.
                    l_objStrip.Visible = false;
                    if (m_objMapControlNameToContextMenu.ContainsKey(l_objStrip.Name) == true)
                        m_objMapControlNameToContextMenu[l_objStrip.Name].Checked = false;
                }
                l_objStrip.GripStyle = ToolStripGripStyle.Visible;
                l_objStrip.Dock = DockStyle.None;
                // Mode NONE is left alone; otherwise OK gives ONTOOLBAR and any other close gives
                // ONDOCKFORM.
                if (((IDoc)l_objStrip).DockMode != DockingMode.NONE)
                {
                    if (l_objForm.DialogResult == DialogResult.OK)
                    {
                        ((IDoc)l_objStrip).DockMode = DockingMode.ONTOOLBAR;
                    }
                    else
                    {
                        ((IDoc)l_objStrip).DockMode = DockingMode.ONDOCKFORM;
                    }
                }
                // The location is set only when the target panel already holds controls; in an
                // empty panel the strip keeps its current Location.
                if (l_objForm.m_objToolStripPanel.Controls.Count > 0)
                {
                    if (l_objForm.CloseOnDoubleClick)
                    {
                        // A close by double-click puts the strip back at its recorded drag
                        // location.
                        Point loc = ((IDoc)l_objStrip).DragLocation;
                        l_objStrip.Location = new Point(loc.X, loc.Y);
                    }
                    else
                    {
                        // Otherwise the strip goes where the cursor is, in panel coordinates,
                        // moved 5 pixels left.
                        l_objStrip.Location = l_objForm.m_objToolStripPanel.PointToClient(Cursor.Position);
                        l_objStrip.Left -= 5;
                    }
                }
                // Adding the strip to the panel changes its Parent, which for wrappers raises
                // ParentChanged and sets orientation.
                l_objForm.m_objToolStripPanel.Controls.Add(l_objStrip);
                // Clearing the strip's renderer drops any renderer it had while floating.
                l_objStrip.Renderer = null;
                ((IDoc)l_objStrip).DockingForm = null;
                // Starts a drag-and-drop operation with the strip itself as the data.
                l_objStrip.DoDragDrop(l_objStrip, DragDropEffects.All);
                if (OnDockFormEnabled != null)
                {
                    OnDockFormEnabled(l_objStrip);
                }
                if (l_objDocCtl != null)
                {
                    l_objDocCtl.AddingInDockForm = false;
                }
                // When the owner window is closing, the master item is checked again after the
                // non-OK path above cleared it.
                if ((e.CloseReason == CloseReason.FormOwnerClosing) && (m_objMapControlNameToContextMenu.ContainsKey(l_objStrip.Name)))
                    m_objMapControlNameToContextMenu[l_objStrip.Name].Checked = true;
                // Clears only the local reference; the form object is not used again here.
                l_objForm = null;
                m_objMdiParent.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// For the top panel, finds the lowest row of visible strips and returns the point just
        /// right of the rightmost strip in that row, or the start of a new row if there is no room.
        /// Bottom and other panels always get (0, 0).
        /// </summary>
        private Point GetLocationWhereDockCtrlPlace(ToolStripPanel f_objPanel, ToolStrip f_objDestCntrl)
        {
            if (f_objPanel.Dock == DockStyle.Top)
            {
                int l_nTop = -1;
                // The foreach casts each panel child to ToolStrip, so a different child type would
                // throw.
                foreach (ToolStrip l_objStrip in f_objPanel.Controls)
                {
                    if (l_objStrip.Visible == true)
                    {
                        // The largest Top among visible strips marks the last row; it stays -1
                        // when no strip is visible.
                        if (l_nTop < l_objStrip.Top)
                            l_nTop = l_objStrip.Top;
                    }
                }
                int l_nLeft = -1;
                foreach (ToolStrip l_objStrip in f_objPanel.Controls)
                {
                    if (l_objStrip.Visible == true)
                    {
                        // Current Strip is placed in same row so consider it.
                        if ((l_objStrip.Top >= l_nTop) && (l_nLeft < l_objStrip.Right))
                            l_nLeft = l_objStrip.Right;
                    }
                }
                // Is there place for putting the new control in the same panel or we need to add it in the panel of next row.
                int l_nWidthForNewCtrl = m_objMdiParent.Width - l_nLeft;
                // Example: last row ends at 640, main window 1000 wide and new strip 400 wide
                // gives 360 < 400, so the point becomes (0, panel height).
                if (l_nWidthForNewCtrl < f_objDestCntrl.Width)
                {
                    l_nTop = f_objPanel.Height;
                    l_nLeft = 0;
                }
                return new Point(l_nLeft, l_nTop);
            }
            if (f_objPanel.Dock == DockStyle.Bottom)
            {
                return new Point(0, 0);
            }
            return new Point(0, 0);
        }

        /// <summary>
        /// Picks a panel and location for a new strip, adds it, registers it by Name and, for IDoc
        /// strips, stores its original placement and row index.
        /// </summary>
        private void AddToolBarCtrl(ToolStrip f_ctrlNewControl, PanelPostion f_objPostion, string f_strDestinationCtrlName)
        {
            ToolStripPanel l_objTop = m_objTopToolStripPanel;

            Point l_objPoint = new Point(0, 0);
            // Without a destination, only TOP and BOTTOM are valid, both at (0, 0); any other
            // position shows a message and falls back to the top panel.
            if (f_strDestinationCtrlName == null)
            {
                if (f_objPostion == PanelPostion.TOP)
                {
                   l_objTop = m_objTopToolStripPanel;
                }
                else if (f_objPostion == PanelPostion.BOTTOM)
                {
                  l_objTop = m_objBottomToolStripPanel;
                }
                else
                {
                    CTopMostMessageBox.Show("Invalid Panel Postion");
                    
                }
            }
            else if (m_objContolHostMap.ContainsKey(f_strDestinationCtrlName))
            {
                // With a known destination, the new strip goes into the same panel the destination
                // strip is in.
                l_objTop = (ToolStripPanel)m_objContolHostMap[f_strDestinationCtrlName].Parent;
                if (f_objPostion == PanelPostion.NEXT)
                 {
                     // NEXT places it 5 pixels right of the destination, at the destination's
                     // bottom edge; for example Left 10, Width 200, Top 0, Height 25 gives (215,
                     // 25).
                     l_objPoint = new Point(m_objContolHostMap[f_strDestinationCtrlName].Left + m_objContolHostMap[f_strDestinationCtrlName].Width +
                         5, m_objContolHostMap[f_strDestinationCtrlName].Top + m_objContolHostMap[f_strDestinationCtrlName].Height);
                 }
                else if (f_objPostion == PanelPostion.BOTTOM)
                {
                    // BOTTOM places it at the left edge just below the destination; any other
                    // position keeps (0, 0).
                    l_objPoint = new Point(0, m_objContolHostMap[f_strDestinationCtrlName].Top +
                        m_objContolHostMap[f_strDestinationCtrlName].Height);
                }
            }
            else
            {
                // An unknown destination name shows a message, then the strip is still added to
                // the top panel at (0, 0).
                CTopMostMessageBox.Show("Destination Control is Not Found For Addition");
            }
            // Undocking the strip lets the panel honor its Location.
            f_ctrlNewControl.Dock = DockStyle.None;
            f_ctrlNewControl.Location = l_objPoint;
            l_objTop.Controls.Add(f_ctrlNewControl);
            // Registration is by Name, and Dictionary.Add throws on a duplicate after the strip is
            // already in the panel.
            m_objContolHostMap.Add(f_ctrlNewControl.Name, f_ctrlNewControl);
            IDoc l_objTerminalCnt = f_ctrlNewControl as IDoc;
            if (l_objTerminalCnt != null)
            {
                // Marks the strip as not yet dragged; l_objNewStrip_VisibleChanged tests for this
                // value.
                l_objTerminalCnt.DragLocation = new Point(-1, -1);
                // These saved values are what ResetAllControlToOriginalState and
                // l_objNewStrip_VisibleChanged restore from.
                l_objTerminalCnt.DestinationCtrlName = f_strDestinationCtrlName;
                l_objTerminalCnt.OriginalPanel = l_objTop;
                l_objTerminalCnt.OriginalLocation = new Point(l_objPoint.X, l_objPoint.Y);
                // The break leaves only the inner loop; a control sits in one row, so the stored
                // index is still that row's index.
                for (int i = 0; i < l_objTop.Rows.Length; i++)
                {
                    ToolStripPanelRow l_row = l_objTop.Rows[i];
                    foreach (Control l_ctrl in l_row.Controls)
                    {
                        if (l_ctrl == f_ctrlNewControl)
                        {
                            l_objTerminalCnt.ToolStripPanelRowIndex = i;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives each strip that can overflow a show/hide button listing copies of every master
        /// menu item; clicks on copies go to l_objToolStripCntMenu_Click.
        /// </summary>
        private void AddContextMenuToEachToolBar()
        {

            foreach (ToolStrip l_objStrp in m_objContolHostMap.Values)
            {
                if (l_objStrp.CanOverflow == true)
                {
                    // A new button per strip; the field is overwritten each time and the buttons
                    // are found later by Name.
                    m_objcontextToolButton = new ToolStripSplitButton();
                    m_objcontextToolButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    m_objcontextToolButton.Overflow = ToolStripItemOverflow.Always;
                    m_objcontextToolButton.Name = "contextToolButton";
                    m_objcontextToolButton.Text = "ShowHideBar";
                    l_objStrp.Items.Add(m_objcontextToolButton);

                    foreach (ToolStripMenuItem l_objMenu in m_objMapControlNameToContextMenu.Values)
                    {
                        ToolStripMenuItem l_objToolStripCntMenu = new ToolStripMenuItem();
                        l_objToolStripCntMenu.Click += new EventHandler(l_objToolStripCntMenu_Click);
                        l_objToolStripCntMenu.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        l_objToolStripCntMenu.Name = l_objMenu.Name;
                        l_objToolStripCntMenu.Text = l_objMenu.Text;
                        // Copies start with the master's check state, and
                        // SetCheckStatusForEachContextMenu keeps them in step afterwards.
                        l_objToolStripCntMenu.Checked = l_objMenu.Checked;
                        m_objcontextToolButton.DropDownItems.Add(l_objToolStripCntMenu);
                    }
                }
            }
        }
        /// <summary>
        /// Removes each strip's "contextToolButton" and detaches its entries' click handlers.
        /// </summary>
        private void RemoveContextMenuToEachToolBar()
        {
            foreach (ToolStrip l_objStrip in m_objContolHostMap.Values)
            {
                for (int i = 0; i < l_objStrip.Items.Count; i++)
                {
                    if (l_objStrip.Items[i].Name == "contextToolButton")
                    {
                        ToolStripSplitButton objToolButton = l_objStrip.Items[i] as ToolStripSplitButton;
                        foreach (ToolStripMenuItem l_cntMenu in objToolButton.DropDownItems)
                        {
                            // Removing a new delegate works because delegates with the same target
                            // and method compare equal.
                            l_cntMenu.Click -= new EventHandler(l_objToolStripCntMenu_Click);
                        }
                        objToolButton.DropDownItems.Clear();
                        l_objStrip.Items.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the check mark of the copy with the given Name in every strip's show/hide button;
        /// copies have no CheckedChanged handlers, so this does not loop back.
        /// </summary>
        private void SetCheckStatusForEachContextMenu(String f_strMenuName, bool f_bCheckStatus)
        {
            foreach (ToolStrip l_objStrip in m_objContolHostMap.Values)
            {
                for (int i = 0; i < l_objStrip.Items.Count; i++)
                {
                    if (l_objStrip.Items[i].Name == "contextToolButton")
                    {
                        ToolStripSplitButton objToolButton = l_objStrip.Items[i] as ToolStripSplitButton;
                        // The foreach casts each entry to ToolStripMenuItem, so every entry in
                        // this button must be a menu item.
                        foreach (ToolStripMenuItem l_cntMenu in objToolButton.DropDownItems)
                        {
                            if (l_cntMenu.Name == f_strMenuName)
                            {
                                // Leaves the copy untouched when its state already matches; either
                                // way the search in that button stops at the first match.
                                if (l_cntMenu.Checked == f_bCheckStatus)
                                    break;
                                l_cntMenu.Checked = f_bCheckStatus;
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Moves every IDoc strip back to its original panel and location, and re-aligns its
        /// visibility with its original state through the master menu check.
        /// </summary>
        public void ResetAllControlToOriginalState()
        {
            foreach (ToolStrip l_objToolStrip in m_objContolHostMap.Values)
            {
                if (l_objToolStrip is IDoc)
                {
                    IDoc l_objTerminal = l_objToolStrip as IDoc;

                    if (l_objTerminal != null)
                    {
                        // Only strips sitting in a different panel are moved; a strip whose parent
                        // is not a panel stays where it is but still gets its location reset.
                        if ((l_objToolStrip.Parent is ToolStripPanel) && (l_objToolStrip.Parent != l_objTerminal.OriginalPanel))
                        {
                            l_objToolStrip.Parent.Controls.Remove(l_objToolStrip);
                            l_objTerminal.OriginalPanel.Controls.Add(l_objToolStrip);
                        }
                        l_objToolStrip.Location = new Point(l_objTerminal.OriginalLocation.X, l_objTerminal.OriginalLocation.Y);
                        if (l_objToolStrip.Visible != l_objTerminal.OriginalState)
                        {
                            l_objTerminal.DockMode = DockingMode.ONTOOLBAR;
                            // The indexer throws KeyNotFoundException if no master item was
                            // registered for this strip. Setting Checked raises CheckedChanged,
                            // which shows or hides the strip when logged in.
                            m_objMapControlNameToContextMenu[l_objToolStrip.Name].Checked = l_objTerminal.OriginalState;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Returns the focus to the parent from which immediate active child was deactivated
        /// </summary>
        public void LeaveFocus()
        {
            // child is the dialog/form object that is contained in the CMDITerminalApp
            m_objMdiParent.Focus();            
        }


    }
}
