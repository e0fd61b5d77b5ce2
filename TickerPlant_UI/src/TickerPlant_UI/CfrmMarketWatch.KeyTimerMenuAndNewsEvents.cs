/*
 * Handles keyboard shortcuts, column sizing rules, a timer that reapplies the live sort,
 * context-menu toggles (panels, title, scrolling, zoom, floating, window state) and incoming news
 * for the market watch form. Several keys call the menu handlers directly with null arguments, so
 * the key and menu paths share one code path. Much of the work goes out through delegate and event
 * fields set by the hosting code: apply profile, copy, cut, maximize, company profile, news detail
 * and add future scrip. The window-state handlers share the m_bMinimize, m_bMaximize,
 * m_bIsMaximized and m_bIsRestored flags and the saved restore size and location. The news code
 * shares m_objHashTableNewsKey and m_objArrListOfNewsBtn between the indicator buttons, the
 * headline filter and the button click.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;


using FennoRel;
using TickerPlant_Common;


namespace TickerPlant_UI
{
    public partial class CfrmMarketWatch : Form, IGeneralUIWindow
    {

        #region Event handling

        //If some key is pressed on form then this function is called

        private void CfrmMarketWatch_KeyDown(object sender, KeyEventArgs e)
        {
            //Opening Alert Dialog Box by pressing Shift key and F11 key
            if ((e.Shift) && (e.KeyCode == Keys.F11))
            {
                // The handler is called directly with a null sender and null event args, so the
                // alert handler must not read either argument.
                m_MenuItemMWAlert_Click(null, null);
                return;
            }

            //Inserting Blank spaces come into effect
            if (e.KeyCode == Keys.Insert)
            {
                // This goes through the menu handler, which inserts a blank row only when exactly
                // one row is selected; with no rows or several rows selected, the key does
                // nothing.
                m_ToolStripMenuItemBlankRow_Click(null, null);
                return;
            }

            // && binds tighter than ||, so this matches Ctrl with either the numeric-pad plus key
            // or the main-keyboard plus key.
            if ((e.Control) && (e.KeyCode == Keys.Add) || (e.Control) && (e.KeyCode == Keys.Oemplus))
            {
                // The 14-point limit is checked before rounding: a 13.5 pt font would step to 14.5
                // and is refused, while a 13 pt font steps to 14 and is allowed.
                if ((m_ListViewControl.Font.Size + 1) <= 14)
                {
                    // Flooring snaps fractional sizes to whole points. For example, a 9.75 pt font
                    // becomes 10 pt after one step, not 10.75 pt.
                    double fontSize = Math.Floor(m_ListViewControl.Font.Size + 1);
                    Font plusFont = new Font(m_ListViewControl.Font.FontFamily,
                                                 (float)fontSize,
                                                 m_ListViewControl.Font.Style);
                    // The image list is one pixel wide and only its height matters: a details
                    // ListView takes its row height from the image size, so rows track the font
                    // height plus m_nExtraSpace pixels.
                    m_ImageList.ImageSize = new Size(1, (m_stLocalMarketWatchProperties.m_nExtraSpace + plusFont.Height));
                    m_ListViewControl.Font = plusFont;
                    // The font is copied into m_stLocalMarketWatchProperties so the window's
                    // stored properties hold the same font as the list view.
                    m_stLocalMarketWatchProperties.m_ObjFont = plusFont;

                    // The zoom font is rebuilt from the new size so the enlarged selected row
                    // scales with the grid. For example, a 12 pt font with m_nExtraSpace of 6
                    // gives 12 × 1.33 = 15.96 pt bold.
                    if (ZoomSelectedRow)
                    {
                        // More than 5 pixels of extra row space allows a 1.33× zoom and more than
                        // 2 pixels allows 1.15×. Otherwise the zoom font is only bold at the same
                        // size.
                        if (m_stLocalMarketWatchProperties.m_nExtraSpace > 5)
                        {
                            m_objBigFont = new Font(m_ListViewControl.Font.FontFamily,
                                                m_ListViewControl.Font.Size * 1.33F, FontStyle.Bold);
                        }
                        else if (m_stLocalMarketWatchProperties.m_nExtraSpace > 2)
                        {
                            m_objBigFont = new Font(m_ListViewControl.Font.FontFamily,
                                                m_ListViewControl.Font.Size * 1.15F, FontStyle.Bold);
                        }
                        else
                        {
                            m_objBigFont = new Font(m_ListViewControl.Font.FontFamily,
                                                m_ListViewControl.Font.Size, FontStyle.Bold);
                        }
                    }
                    else
                        m_objBigFont = m_ListViewControl.Font;

                }

                // The key is marked handled even when the size limit blocked the change, so it is
                // not passed on for further processing either way.
                e.Handled = true;
                return;
            }



            // This mirrors the enlarge branch, with a lower limit of 8 points instead of an upper
            // one.
            if ((e.Control) && (e.KeyCode == Keys.Subtract) || (e.Control) && (e.KeyCode == Keys.OemMinus))
            {
                // The lower limit is checked before flooring: 9.75 gives 8.75, passes and floors
                // to 8; 8.5 gives 7.5 and is refused.
                if ((m_ListViewControl.Font.Size - 1) >= 8)
                {
                    // Flooring after subtracting means 10.5 steps to 9, not 9.5.
                    double fontSize = Math.Floor(m_ListViewControl.Font.Size - 1);
                    Font minusFont = new Font(m_ListViewControl.Font.FontFamily,
                                                 (float)fontSize,
                                                 m_ListViewControl.Font.Style);
                    // Row height again follows the image list height, which now shrinks with the
                    // font.
                    m_ImageList.ImageSize = new Size(1, (m_stLocalMarketWatchProperties.m_nExtraSpace + minusFont.Height));
                    m_ListViewControl.Font = minusFont;
                    m_stLocalMarketWatchProperties.m_ObjFont = minusFont;

                    // The zoom font uses the same rule as the enlarge branch, recomputed from the
                    // smaller size.
                    if (ZoomSelectedRow)
                    {
                        if (m_stLocalMarketWatchProperties.m_nExtraSpace > 5)
                        {
                            m_objBigFont = new Font(m_ListViewControl.Font.FontFamily,
                                                m_ListViewControl.Font.Size * 1.33F, FontStyle.Bold);
                        }
                        else if (m_stLocalMarketWatchProperties.m_nExtraSpace > 2)
                        {
                            m_objBigFont = new Font(m_ListViewControl.Font.FontFamily,
                                                m_ListViewControl.Font.Size * 1.15F, FontStyle.Bold);
                        }
                        else
                        {
                            m_objBigFont = new Font(m_ListViewControl.Font.FontFamily,
                                                m_ListViewControl.Font.Size, FontStyle.Bold);
                        }
                    }
                    else
                        m_objBigFont = m_ListViewControl.Font;


                }

                e.Handled = true;
                return;
            }


            // Ctrl+F3 flips the symbol search menu item's check state. Unlike the font-size keys,
            // it leaves e.Handled unset.
            if (e.Control && e.KeyCode == Keys.F3)
            {
                m_ToolStripMenuItemSymbolSearch.Checked = !m_ToolStripMenuItemSymbolSearch.Checked;

            }

        }

        //when form is activated
        private void CfrmMarketWatch_Activated(object sender, System.EventArgs e)
        {
            // This is raised on every activation and passes this form, so listeners receive the
            // market watch window that has just become active.
            OnUIPictureChangeEvent.Invoke(this);
        }

        /// <summary>
        /// The handler does nothing. A profile is applied only through m_buttonApply_Click, reached
        /// by the Apply button or by Return in the combo box.
        /// </summary>
        private void m_ComboBoxProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        //if some changes in column headers also affected its array list items
        //Called when some headers are changed
        private void LoadFormulaHash()
        {
            // The map is rebuilt from scratch on each call, so tokens for removed columns
            // disappear. Keys are the column id as a string and values are FennoRel.Token objects
            // built from the column's Tag.
            m_objFormulaHash = new Hashtable();

            foreach (ColumnHeader objcolumnheader in m_ListViewControl.Columns)
            {
                // Each column Name must hold an integer id; Convert.ToInt32 throws on any other
                // text, and the exception leaves this method.
                int iHeaderId = Convert.ToInt32(objcolumnheader.Name);

                // Only columns with an id of 130 or higher get a token; lower ids are skipped.
                if (iHeaderId >= 130)
                {
                    // The token text is the Tag up to the first ':'. For example, a Tag of
                    // "abc:def" yields "abc", and a Tag with no ':' is passed whole.
                    FennoRel.Token objToken = new FennoRel.Token(objcolumnheader.Tag.ToString().Split(':')[0].ToString());
                    // If two columns share an id, the first column's token is kept and later ones
                    // are ignored.
                    if (!m_objFormulaHash.ContainsKey(iHeaderId.ToString()))
                        m_objFormulaHash.Add(iHeaderId.ToString(), objToken);
                }
            }

        }


        //it checks column width which is changing
        private void m_ListViewControl_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            //column of tag should not be changed
            if (e.ColumnIndex == 0)
            {
                // Column 0 can never be resized by dragging. There is no return here, so the
                // fixed-width range check below still runs for it.
                e.Cancel = true;
            }
            //cancel change for hidden columns
            if (Convert.ToInt32(m_ListViewControl.Columns[e.ColumnIndex].Name) >= 142 &&
                Convert.ToInt32(m_ListViewControl.Columns[e.ColumnIndex].Name) <= 146)
            {
                // Ids 142 to 146 inclusive cannot be resized, so their width stays at COUNT_THREE.
                e.Cancel = true;
                return;
            }

            // Column settings are flagged as changed only when the list has rows. A cancelled drag
            // on column 0 with rows present still reaches this line.
            if (m_ListViewControl.Items.Count > 0)
                m_objMarketWatchAttribute.ColumnSettingsChanged = true;

        }

        //check the width value for invalid values
        private void m_ListViewControl_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {

            // This is a backstop after any width change: column 0 is forced back to width 0 and
            // the remaining checks are skipped.
            if (e.ColumnIndex == 0)
            {
                // Width is written only when it differs, because writing it can raise this event
                // again; the inequality check ends that cycle on the second call.
                if (m_ListViewControl.Columns[0].Width != 0)
                    m_ListViewControl.Columns[0].Width = 0;
                return;
            }

            //if column is hidden make its width equal to 3
            if (Convert.ToInt32(m_ListViewControl.Columns[e.ColumnIndex].Name) >= 142 &&
                Convert.ToInt32(m_ListViewControl.Columns[e.ColumnIndex].Name) <= 146)
            {
                // Locked columns are forced back to COUNT_THREE the same way, with the same guard
                // against re-entry.
                if (m_ListViewControl.Columns[e.ColumnIndex].Width != COUNT_THREE)
                    m_ListViewControl.Columns[e.ColumnIndex].Width = COUNT_THREE;
                return;
            }

            //the minimum column width we can drop is 3
            if (m_ListViewControl.Columns[e.ColumnIndex].Width < COUNT_THREE)
                m_ListViewControl.Columns[e.ColumnIndex].Width = COUNT_THREE;
        }


        //It checks the changes in top-left & window size
        private void CfrmMarketWatch_Move(object sender, System.EventArgs e)
        {
            //take snap of form
            CfrmMarketWatch_SizeChanged(sender, e);
            // This runs right after the size handler, so a move records both the current size and
            // the top-left corner through the existing handlers.
            CfrmMarketWatch_LocationChanged(sender, e);
        }


        #endregion Event handling

        #region Timer handling

        /// <summary>
        /// Each tick re-sorts the live list on m_nSortOnColumn when that value is above 0; a value
        /// of 0 or less leaves rows in their current order. The direction comes from
        /// m_bIsAscending, and the matching sort menu item is checked if it is not already.
        /// </summary>
        private void m_objTimer_Tick(object sender, EventArgs e)
        {

            if (m_ListViewControl.m_nSortOnColumn > 0)
            {
                // IsSortApply is set on every sorting tick and is not cleared anywhere in this
                // handler.
                IsSortApply = true;
                // Row reordering is switched off for the sort and refresh, then switched on again
                // afterwards, whatever its state was before the tick.
                m_ListViewControl.AllowRowReorder = false;
                if (!m_bIsAscending)
                {
                    if (!m_ToolStripMenuItemSortDesc.Checked)
                        m_ToolStripMenuItemSortDesc.Checked = true;

                    m_ListViewControl.SortLive(SortOrder.Descending);
                }
                else
                {
                    if (!m_ToolStripMenuItemSortAsc.Checked)
                        m_ToolStripMenuItemSortAsc.Checked = true;

                    m_ListViewControl.SortLive(SortOrder.Ascending);

                }
                // This forces an immediate repaint so the new order shows at once.
                m_ListViewControl.Refresh();
                m_ListViewControl.AllowRowReorder = true;

            }

        }

        #endregion Timer Event handling

        #region Menu events

        /// <summary>
        /// Show Profile Controls
        /// </summary>
        /// <param name="sender">Source Object</param>
        /// <param name="e">Event Args</param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            // The symbol search list moves by the panel's height on each toggle: down when the
            // panel shows and up when it hides. Its position stays right because CheckedChanged
            // fires only on a real change, so the shifts always alternate.
            if (m_ToolStripMenuItemHeader.Checked)
            {

                m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Location = new Point(m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Location.X,
                                                                                  m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Location.Y + m_PanelItems.Height);

                m_PanelItems.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else
            {
                m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Location = new Point(m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Location.X,
                                                                                  m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Location.Y - m_PanelItems.Height);

                m_PanelItems.Visible = false;
                m_bIsHeaderVisible = false;

            }

        }


        /// <summary>
        /// Show Title visible
        /// </summary>
        /// <param name="sender">Source object</param>
        /// <param name="e">Event Args</param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            // Showing the title restores the caption from Tag, so Tag must be non-null. Hiding the
            // title clears both the caption and the control box.
            if (m_ToolStripMenuItemTitle.Checked)
            {
                ControlBox = true;
                Text = Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                Text = "";
                ControlBox = false;
                m_bIsTitileVisible = false;

            }
            // This is applied after Text and ControlBox change, so the form ends at the stored
            // m_objWindowTitleSize whatever resize those changes cause.
            Size = m_objWindowTitleSize;

        }

        /// <summary>
        /// Profile Combo Box Mouse enter Event
        /// </summary>
        /// <param name="sender">Source Object</param>
        /// <param name="e">EventArgs</param>
        private void m_ComboBoxProfiles_MouseEnter(object sender, EventArgs e)
        {
            AddInMktWatchComboBox();
        }


        /// <summary>
        /// Bring window on top whenever profile type is changed
        /// </summary>
        ///  <param name="sender">Source Object</param>
        /// <param name="e">Mouse Event Args</param>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            BringToFront();
        }

        /// <summary>
        /// When Mouse is UP on ComboBox
        /// </summary>
        /// <param name="sender">Source Object</param>
        /// <param name="e">Mouse Event Args</param>
        private void m_ComboBoxProfiles_MouseUp(object sender, MouseEventArgs e)
        {
            // The window is brought to front only when m_bIsTopWindow is false. The header panel's
            // mouse-up does this unconditionally.
            if (!m_bIsTopWindow)
            {
                this.BringToFront();
            }
        }

        /// <summary>
        /// set Scrollbar of listView
        /// </summary>
        /// <param name="sender">Source object</param>
        /// <param name="e">Event Args</param>
        private void m_ToolStripMenuItemScrollBar_CheckedChanged(object sender, EventArgs e)
        {
            // The list view's Scrollable flag and the form's own Scrollable flag both follow the
            // menu item, so they always agree.
            if (m_ToolStripMenuItemScrollBar.Checked)
            {
                m_ListViewControl.Scrollable = true;
                Scrollable = true;
            }
            else
            {
                m_ListViewControl.Scrollable = false;
                Scrollable = false;
            }
        }

        /// <summary>
        /// KeyDown Event For ProfileComboBox
        /// </summary>
        /// <param name="sender">Source Object</param>
        /// <param name="e">Key Event Args</param>
        private void m_ComboBoxProfiles_KeyDown(object sender, KeyEventArgs e)
        {
            //if user presses return then perform apply action
            if (e.KeyCode == Keys.Return)
            {
                // Return applies the profile that is typed or selected; other keys are left to the
                // combo box.
                m_buttonApply_Click(null, null);
            }
        }


        /// <summary>
        /// KeyPress Event Of the ProfileName ComboBox
        /// </summary>
        /// <param name="sender">Source object</param>
        /// <param name="e">KeyPress Event Args</param>
        private void m_ComboBoxProfiles_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar is converted to its character code so it can be compared against the
            // CUIConstants code bounds.
            int nAsciiCode = Convert.ToInt32(e.KeyChar);


            // Space and point are refused at any position in a profile name.
            if (nAsciiCode == CUIConstants.VAL_ASCII_Space || nAsciiCode == CUIConstants.VAL_ASCII_Point)
            {
                e.Handled = true;
                return;
            }

            // && binds first and SelectionLength is never negative, so this test is true when the
            // caret is at the start or the text is empty. This makes the first character a letter;
            // characters at later positions are not filtered beyond the space and point rule.
            if (m_ComboBoxProfiles.SelectionLength >= 0 && m_ComboBoxProfiles.SelectionStart == 0 ||
                m_ComboBoxProfiles.Text.Length == 0)
            {

                // Both the lowercase and uppercase ranges pass. At this position, digits, symbols
                // and control characters such as Backspace are refused.
                if ((nAsciiCode >= CUIConstants.VAL_ASCII_a && nAsciiCode <= CUIConstants.VAL_ASCII_z) ||
                    nAsciiCode >= CUIConstants.VAL_ASCII_A && nAsciiCode <= CUIConstants.VAL_ASCII_Z)
                {
                    e.Handled = false;
                    return;
                }
                else
                {
                    e.Handled = true;
                }
            }

        }

        /// <summary>
        /// Paint Event of Header Panel
        /// </summary>
        /// <param name="sender">Source Object</param>
        /// <param name="e">Paint Event Args</param>
        private void m_PanelHeader_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Click event of Apply button
        /// </summary>
        /// <param name="sender">Source object</param>
        /// <param name="e">Event Args</param>
        private void m_buttonApply_Click(object sender, EventArgs e)
        {
            //we need to avoid the selection by pressing return on EMpty Profile
            
            if (m_ComboBoxProfiles.Text == "")
            {
                // Empty text returns before any save prompt, so pressing Return on an empty combo
                // box does nothing.
                return;
            }

            //check if portfolio is changed
            //if true display msg box; if user wants to save then call CallSavePortfolio Event

            if (m_bPortfolioChanged)
            {
                // The prompt appears only while m_bPortfolioChanged is set, before switching
                // profiles, so unsaved edits to the current portfolio can be kept.
                DialogResult result = CTopMostMessageBox.Show("Portfolio Profile Changed. Do You Want To Save Changes?",
                                                                                            "PortFolio",
                                                                                            MessageBoxButtons.YesNo,
                                                                                            MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    // SavePortfolio returns -1 on failure. The failure is only logged as a
                    // warning, and the profile switch still goes ahead.
                    if (-1 == SavePortfolio())
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH,
                                             "m_ComboBoxProfiles_SelectedIndexChanged()"," SavePortFolio() Failed .",ErrorTypes.WARNING);
                    }

                }
                else //if false then do not save current portfolio
                {
                    // Declining clears the changed flag, so the edits are dropped and later
                    // applies do not prompt again.
                    m_bPortfolioChanged = false;
                }

            }

            // With no apply delegate assigned, the prompt and save above still run, but no profile
            // is loaded.
            if (m_delApplyProfile != null)
            {

                // Names starting with '#' are never applied, even after the save prompt has
                // already run.
                if (m_ComboBoxProfiles.Text.StartsWith("#"))
                {
                    return;
                }

                // The delegate receives the profile name and this window.
                m_delApplyProfile.Invoke(m_ComboBoxProfiles.Text, this);
            }

        }


        /// <summary>
        /// Show/hide Portfolio Heading Control event Handler
        /// </summary>
        /// <param name="sender">Source Object</param>
        /// <param name="e">Event Args</param>
        private void m_ToolStripMenuItemHeading_CheckedChanged(object sender, EventArgs e)
        {
            // As with the header toggle, the symbol search list shifts by the heading panel's
            // height. LabelHeight_ParentForm gets that height while the panel is shown and 0 while
            // it is hidden.
            if (m_ToolStripMenuItemHeading.Checked)
            {
                m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Location = new Point(m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Location.X,
                                                                                  m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Location.Y + m_PanelHeading.Height);
                m_objTickerPlantPanelSymblSearch.LabelHeight_ParentForm = m_PanelHeading.Height;

                m_PanelHeading.Visible = true;
                m_bIsLabelVisible = true;

            }
            else
            {
                m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Location = new Point(m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Location.X,
                                                                                 m_objTickerPlantPanelSymblSearch.SymbolSearchListView.Location.Y - m_PanelHeading.Height);
                m_objTickerPlantPanelSymblSearch.LabelHeight_ParentForm = 0;
                m_PanelHeading.Visible = false;
                m_bIsLabelVisible = false;

            }


        }



        /// <summary>
        /// TextChanged Event Handler For Heading Textbox
        /// </summary>
        /// <param name="sender">Source Object</param>
        /// <param name="e">EventArgs</param>
        private void m_TxtBoxHeading_TextChanged(object sender, EventArgs e)
        {
            // m_strHeading follows every edit, including the clearing of the prompt text by the
            // key-down handler.
            m_strHeading = m_TxtBoxHeading.Text;
        }

        /// <summary>
        /// Key Down Event Handler For Heading TextBox
        /// </summary>
        /// <param name="sender">Source Object</param>
        /// <param name="e">Event EventArgs</param>
        private void m_TxtBoxHeading_KeyDown(object sender, KeyEventArgs e)
        {
            // Return moves focus to the list, which ends the edit. KeyData equals Keys.Return only
            // when no modifier is held, so Shift+Return goes to the other branch.
            if (e.KeyData == Keys.Return)
            {
                m_ListViewControl.Focus();
            }
            else
            {
                // Any other key first clears the prompt text, so typing starts from an empty box.
                // This comparison is exact and untrimmed, unlike the mouse-down check.
                if (m_TxtBoxHeading.Text == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxHeading.Text = "";
                }
            }
        }

        /// <summary>
        /// Mouse Down Event For Heading TextBox
        /// </summary>
        /// <param name="sender">Source Obect</param>
        /// <param name="e">Mouse Event Args</param>
        private void m_TxtBoxHeading_MouseDown(object sender, MouseEventArgs e)
        {
            // The comparison here is trimmed. The prompt text is selected whole, so the first
            // keystroke replaces it.
            if (m_TxtBoxHeading.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxHeading.SelectAll();
            }

            // Menu colours show the box as being edited until LostFocus restores the configured
            // label colours.
            m_TxtBoxHeading.BackColor = SystemColors.Menu;
            m_TxtBoxHeading.ForeColor = SystemColors.MenuText;
        }

        /// <summary>
        /// Lost Foucs Event Of Header TextBox
        /// </summary>
        /// <param name="sender">Source Object</param>
        /// <param name="e">EventArgs</param>
        private void m_TxtBoxHeading_LostFocus(object sender, EventArgs e)
        {
            // The colours come from m_stLocalMarketWatchProperties, so the heading returns to the
            // window's configured label style.
            m_TxtBoxHeading.BackColor = m_stLocalMarketWatchProperties.m_ObjLblBackColor;
            m_TxtBoxHeading.ForeColor = m_stLocalMarketWatchProperties.m_ObjLblForeColor;
        }

        /// <summary>
        /// Fires When Predefined portfolio hmenu item Clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPredefinedPortfolio_Click(object sender, EventArgs e)
        {
            // The handler does nothing unless something is subscribed to
            // m_eventFilteredScripPortfolioProcess.
            if (m_eventFilteredScripPortfolioProcess != null)
            {
                // The form is activated first so it is the active window when the handler runs;
                // auto-fit is turned off afterwards.
                Activate();
                m_eventFilteredScripPortfolioProcess(this, null, "Predefined Market Watch", new EventArgs());
                m_bAutoFitChanged = false;
                m_ToolStripMenuItemSizeTofit.Checked = false;
            }

        }

        /// <summary>
        /// Fires when Corporate action hmenu item Clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemCorpInfo_Click(object sender, EventArgs e)
        {
            if (m_delCompanyProfileProcessFromMarketWatch != null)
            {
                // With no selection, scrip code 0 is sent. With exactly one selected row, the code
                // parsed from that row's key is sent. With several selected rows, nothing is sent.
                if (m_ListViewControl.SelectedIndices.Count == ZERO_COUNT)
                {
                    m_delCompanyProfileProcessFromMarketWatch(0);
                }
                else if (m_ListViewControl.SelectedIndices.Count == 1)
                {
                    // Row keys are '|'-separated and the third field must parse as an integer. For
                    // example, a key "a|b|500" sends 500; a key with fewer than three fields
                    // throws.
                    string Key = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;

                    //scrip code is the third part of the key
                    int iScripCode = Convert.ToInt32(Key.Split('|')[2]);
                    m_delCompanyProfileProcessFromMarketWatch(iScripCode);
                }
            }
        }

        /// <summary>
        /// Fires When Insert Blank item is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemBlankRow_Click(object sender, EventArgs e)
        {
            //if user has selected more than oneBlank Row then return activation

            if (m_ListViewControl.SelectedIndices.Count == 1)
            {
                // The blank row goes at the selected index and pushes the selected row down. The
                // portfolio is marked changed, so the next Apply asks whether to save.
                InsertBlankRowInMktWatch(m_ListViewControl.SelectedIndices[0]);
                m_bPortfolioChanged = true;
            }

        }

        /// <summary>
        /// Method Which Inserts Blank Row In MarketWatch
        /// </summary>
        /// <param name="f_nIndex">Index At which Blank Row have to be inserted</param>
        public void InsertBlankRowInMktWatch(int f_nIndex)
        {

            // ListViewItem object for BlankRow

            ListViewItem objBlankItem = new ListViewItem("");

            // if the numeber of blank rows are zero them add first blank item
            if (m_objBlankRowCollection.Count == ZERO_COUNT)
            {
                // The first blank row after a reset is named Blank0 and stored with value 0;
                // m_nBlankCounter stays at 0 for it.
                objBlankItem.Name = "Blank0";
                m_objBlankRowCollection.Add("Blank0", 0);
            }
            else
            {
                // The counter is incremented before use, so later rows are named Blank1, Blank2
                // and so on. Names stay unique until ClearBlankRows resets both the collection and
                // the counter.
                m_nBlankCounter++;
                string strNameOfBlankRow = "Blank" + m_nBlankCounter.ToString();
                objBlankItem.Name = strNameOfBlankRow;
                m_objBlankRowCollection.Add(strNameOfBlankRow, m_nBlankCounter);
            }

            // One empty subitem is added per column on top of the item's own text, so the item
            // ends with Columns.Count + 1 subitems.
            for (int i = 0; i < m_ListViewControl.Columns.Count; i++)
            {
                objBlankItem.SubItems.Add("");
            }

            // InsertItem
            this.m_ListViewControl.InsertItem(f_nIndex, objBlankItem);
        }

        /// <summary>
        /// Rests  Blank Rows in Market watch 
        /// </summary>
        public void ClearBlankRows()
        {
            // The collection and counter are reset together, so the next insert starts again at
            // Blank0.
            m_objBlankRowCollection.Clear();
            m_nBlankCounter = 0;
        }


        /// <summary>
        /// Show/Hide Header Control of Listview which has column name
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event Args</param>
        private void m_ToolStripMenuItemColumnHearder_CheckedChanged(object sender, EventArgs e)
        {
            // Clickable shows the column header row and None hides it. ColumnHeaderVisible holds
            // the state for the rest of the form.
            if (m_ToolStripMenuItemColumnHearder.Checked)
            {
                m_ListViewControl.HeaderStyle = ColumnHeaderStyle.Clickable;
                ColumnHeaderVisible = true;
            }
            else
            {
                m_ListViewControl.HeaderStyle = ColumnHeaderStyle.None;
                ColumnHeaderVisible = false;
            }
        }

        /// <summary>
        /// Fires When Zoom Row is selected 
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event Args</param>
        private void m_ToolStripMenuItemZoommRow_CheckedChanged(object sender, EventArgs e)
        {
            // This uses the same factor rule as the font-size keys. For example, a 10 pt font with
            // 3 pixels of extra space gives 10 × 1.15 = 11.5 pt bold.
            if (m_ToolStripMenuItemZoomRow.Checked)
            {
                ZoomSelectedRow = true;
                if (m_stLocalMarketWatchProperties.m_nExtraSpace > 5)
                {
                    m_objBigFont = new Font(m_ListViewControl.Font.FontFamily,
                                        m_ListViewControl.Font.Size * 1.33F, FontStyle.Bold);
                }
                else if (m_stLocalMarketWatchProperties.m_nExtraSpace > 2)
                {
                    m_objBigFont = new Font(m_ListViewControl.Font.FontFamily,
                                        m_ListViewControl.Font.Size * 1.15F, FontStyle.Bold);
                }
                else
                {
                    m_objBigFont = new Font(m_ListViewControl.Font.FontFamily,
                                        m_ListViewControl.Font.Size, FontStyle.Bold);
                }

            }
            else //if sender is UnSelected
            {
                // When zoom is off, the big font is the list's own font, so the selected row is
                // drawn like every other row.
                ZoomSelectedRow = false;
                m_objBigFont = m_ListViewControl.Font;
            }
            // The list is repainted at once so the selected row picks up the new font.
            m_ListViewControl.Refresh();

        }



        /// <summary>
        /// Fires when copy menu item is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // The copy work is done by whatever was assigned to m_delCopyObject. Any exception
                // from it is logged at NORMAL level instead of reaching the menu.
                if (m_delCopyObject != null)
                {

                    m_delCopyObject(this);
                }


            }
            catch (Exception excp)
            { CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "m_ToolStripMenuItemCopyObject_Click()", excp.Message, ErrorTypes.NORMAL); }
        }


        /// <summary>
        /// Fires When Cut object Cut menu item Clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                // This follows the copy handler: a null-checked delegate call with exceptions
                // logged.
                if (m_delCutObject != null)
                {

                    m_delCutObject(this);
                }


            }
            catch (Exception excp)
            { CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "m_ToolStripMenuItemCutObject_Click()", excp.Message, ErrorTypes.NORMAL); }
        }

        /// <summary>
        /// Fires When Float window is toggled
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemFloat.Checked)
            {
                // The docked location is saved before the form leaves its MDI parent, so
                // unchecking can put the window back where it was.
                m_objDockLocation = Location;
                MdiParent = null;
                m_bIsFloat = true;
                m_eventFloatWindow(this);
                // Top-most is offered only while floating; docking the window again unchecks and
                // disables it.
                m_ToolStripMenuItemTopMostWindow.Enabled = true;
            }
            else
            {
                // The location saved when floating began is restored here.
                Location = m_objDockLocation;
                m_bIsFloat = false;
                if (m_eventFloatWindow != null)
                {
                    m_eventUnFloatWindow(this);
                }
                m_ToolStripMenuItemTopMostWindow.Checked = false;
                m_ToolStripMenuItemTopMostWindow.Enabled = false;
            }
        }

        /// <summary>
        /// Fires When Close Window Is Clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Minimize Clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // m_bMinimize is set and m_bMaximize cleared, so the next Maximize or Restore click
            // takes the maximize path.
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
            WindowState = FormWindowState.Minimized;
        }


        /// <summary>
        /// There are two paths. A window opened from a saved workspace is maximized once, and its
        /// restore bounds are reset to the defaults. Otherwise the item toggles on m_bMaximize
        /// between maximized and the saved restore bounds.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            if (m_bIscomingFromWorkSpace)
            {
                if (m_delMaximizeWindow != null)
                {
                    // Maximise is reached only when m_delMaximizeWindow is set, because it calls
                    // the delegate without its own check.
                    Maximise(this);
                }
                // The workspace flag is consumed here, so every later click uses the toggle path.
                m_bIscomingFromWorkSpace = false;

                m_bMaximize = true;
                m_bIsMaximized = true;
                m_bIsRestored = false;
                // The restore bounds become the defaults, so the next restore returns to the
                // default size and position.
                m_objRestoreSize = m_objDefaultSize;
                m_objLocation = m_objDefaultLocation;
            }
            else
            {
                if (!m_bMaximize)
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                    }
                    // m_bMaximize is set even when no delegate is attached. m_bIsMaximized and
                    // m_bIsRestored change only when the delegate runs.
                    m_bMaximize = true;

                    if (m_delMaximizeWindow != null)
                    {
                        Maximise(this);
                        m_bIsMaximized = true;
                        m_bIsRestored = false;
                        
                    }
                }
                else
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;

                    }
                   

                    // When the window is already maximized, it goes back to the bounds held in
                    // m_objRestoreSize and m_objLocation.
                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;
                    m_bIsMaximized = true;
                    m_bIsRestored = false;
                }
            }
        }


        /// <summary>
        /// For a window opened from a workspace, restore goes straight to the default size and
        /// position. Otherwise it follows the same maximize-or-restore toggle on m_bMaximize as the
        /// Maximize item.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // scenario where market watch window opened from restored workspace
            if (m_bIscomingFromWorkSpace)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bIscomingFromWorkSpace = false;
                m_bIsMaximized = false;
                m_bIsRestored = true;
            }
            else
            {
                if (!m_bMaximize)
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;

                    }
                    m_bMaximize = true;

                    if (m_delMaximizeWindow != null)
                    {
                        Maximise(this);
                        m_bIsMaximized = true;
                        m_bIsRestored = false;
                    }
                }
                else
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;

                    }


                    // The saved restore bounds are applied, and the flags record a restored,
                    // non-maximized window.
                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;
                    m_bIsMaximized = false;
                    m_bIsRestored = true;
                }
            }

        }

        /// <summary>
        /// This calls m_delMaximizeWindow without a null check, so each caller in this form tests
        /// the delegate first.
        /// </summary>
        public void Maximise(object f_objGeneralWindow)
        {
            m_delMaximizeWindow(f_objGeneralWindow);
        }

        /// <summary>
        /// Fires when News menu is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripMenuItemNews_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This method shows indication on market watch window to user that new news has arrived for the particular symbol
        /// </summary>
        /// <param name="f_strFTCode"></param>
        /// <param name="f_objKeyArrayList"></param>
        private void ShowNewsIndicator(string f_strFTCode, ArrayList f_objKeyArrayList)
        {
            // Each key that names a row in the list gets its own button; keys with no matching row
            // are skipped.
            foreach (string strKey in f_objKeyArrayList)
            {
                int nIndex = m_ListViewControl.Items.IndexOfKey(strKey);
                if (nIndex != -1)
                {

                    //create a button at the end of the row and 
                    //assosiate click event with it

                    Button objBtn = new Button();

                    // set name and tag for the button which
                    // we will need in the button's click event

                    // name of the button should be the ftcode of the news message
                    objBtn.Name = f_strFTCode;
                    // The button Name holds the news code used on click to look up
                    // m_objHashTableNewsKey, and the Tag holds the row key. Several rows for one
                    // news item give several buttons with the same Name.
                    objBtn.Tag = strKey;

                    // Every button shares l_objBtn_Click, which removes all buttons whose Name
                    // matches the clicked one.
                    objBtn.Click += l_objBtn_Click;
                    // set default size of the button
                    objBtn.Size = new Size(23, 43);

                    // set the image for the button
                    objBtn.Image = TickerPlant_UI.Properties.Resources._new;

                    //add the control in the row
                    m_ListViewControl.AddEmbeddedControl(objBtn, m_objColumnInfo.m_objColumnPos.MARKETWATCH_NEWS_INDICATOR_POS, nIndex, DockStyle.Left);

                    // Buttons are kept in this list so the click handler can find and dispose them
                    // later.
                    m_objArrListOfNewsBtn.Add(objBtn);
                }

            }
        }


	    /// <summary>
	    /// Writes a news headline into the headline column of matching rows, after filtering by
	    /// headline rules. News codes found in m_objHashNewsConfigRecords are checked against one
	    /// rule, so the headline is either dropped or written to every key. Other news is checked
	    /// key by key against m_objHashEconNewsConfigRecords, and f_objKeyArrayList is rebuilt with
	    /// only the keys that pass. Any exception is logged as a warning, and the remaining rows
	    /// are not updated.
	    /// </summary>
	    private void ShowNewsHeadlines(string f_strFTCode, ArrayList f_objKeyArrayList)
        {
            try
            {
                // The news code string must parse as an integer for the config lookup below;
                // otherwise Convert.ToInt32 throws into the catch.
                ArrayList newsKeyArr;

                //if f_objKeyArrayList has fcode then it is nse bse news

                if(CCommonFunctions.m_objHashNewsConfigRecords.Contains(Convert.ToInt32(f_strFTCode)))
                {
                    CNewsHeadLineConfigData objConfigData = (CNewsHeadLineConfigData)CCommonFunctions.m_objHashNewsConfigRecords[Convert.ToInt32(f_strFTCode)];

                    // An inactive rule imposes no filter, so the headline is written for every
                    // key.
                    if (objConfigData.m_bActive )
                    {
                        // News parts hold the content at [0], the headline at [1] and the
                        // date-time at [2], as l_objBtn_Click also reads them. Only the headline
                        // is matched.
                        string[] strNewsParts = (string[])m_objHashTableNewsKey[f_strFTCode];

                        // In contains mode, a rule matches when the headline contains it whole,
                        // ignoring case. A multi-word rule also matches when each of its words
                        // appears as a separate headline word in strictly increasing order.
                        if (!objConfigData.m_bStartsWith)
                        {
                            if (!strNewsParts[1].ToUpper().Contains(objConfigData.m_strHeadLine.ToUpper()))
                            {
                                // A single-word rule that the headline does not contain rejects
                                // the news outright.
                                if (!objConfigData.m_strHeadLine.Trim().Contains(" "))
                                    return;

                                string[] strConditionSplit = objConfigData.m_strHeadLine.Trim().ToUpper().Split(' ');
                                int nIndex = -1;
                                
                                ArrayList arrHeadlineSplit = new ArrayList(strNewsParts[1].Trim().ToUpper().Split(' '));

                                for (int i = 0; i < strConditionSplit.Length; i++)
                                {
                                    // IndexOf returns -1 for a missing word, which is never above
                                    // nIndex, so a missing word or a word out of order rejects the
                                    // news. For example, rule "RATE CUT" against "RATE HIKE NOT
                                    // CUT" finds RATE at 0 and CUT at 3 and passes; against "CUT
                                    // RATE" it finds RATE at 1, then CUT at 0, and fails.
                                    if (nIndex >= arrHeadlineSplit.IndexOf(strConditionSplit[i]))
                                    {
                                        return;
                                    }
                                    nIndex = arrHeadlineSplit.IndexOf(strConditionSplit[i]);
                                
                                }
                                
                            }
                        }
                        else if (!strNewsParts[1].ToUpper().StartsWith(objConfigData.m_strHeadLine.ToUpper()))
                        {
                            // Starts-with mode compares the beginning of the headline with the
                            // rule, ignoring case.
                            return;
                        }

                    }

                }
                else
                {
                    //if f_objKeyArrayList does not have fcode then it is ecom news
                    string strCurrentKey = "";
                    // The method works on a copy. InsertMsgCode receives the copy by reference,
                    // and the caller's original keys are read back by position below.
                    newsKeyArr = (ArrayList)f_objKeyArrayList.Clone();
                    if (newsKeyArr == null)
                        newsKeyArr = new ArrayList();


                    InsertMsgCode(ref newsKeyArr);


                    // This is a snapshot of the economic news rule keys, used for the membership
                    // test in the loop.
                    ArrayList arrAllKeys = new ArrayList(CCommonFunctions.m_objHashEconNewsConfigRecords.Keys);
                    // arrTemp maps each key in the copy to the original key at the same position.
                    // arrEnumHash maps it to its rule, or to null when no rule exists.
                    Hashtable arrTemp = new Hashtable();
                    Hashtable arrEnumHash = new Hashtable(); // used for enumeration since enumeration not supported for array list

                    int i1 = 0;
                    foreach (string strKey in newsKeyArr)
                    {
                        // Hashtable.Add throws on a duplicate key, so two equal entries in the
                        // copy send the whole method into the catch.
                        arrTemp.Add(strKey, f_objKeyArrayList[i1]);
                        if (arrAllKeys.Contains(strKey))
                            arrEnumHash.Add(strKey, CCommonFunctions.m_objHashEconNewsConfigRecords[strKey]);
                        else
                            arrEnumHash.Add(strKey,null);
                        i1++;
                    }

                    // The caller's list is emptied and refilled only with keys whose news passes.
                    // It is refilled in Hashtable enumeration order, which need not match the
                    // original order.
                    f_objKeyArrayList.Clear();
                
                    IDictionaryEnumerator Value = arrEnumHash.GetEnumerator();
                    string[] strNewsParts1 = (string[])m_objHashTableNewsKey[f_strFTCode];
                    while(Value.MoveNext())
                    {
                        strCurrentKey = (string) Value.Key;
                        string strOldKey = (string)arrTemp[strCurrentKey];
                        // A key with no rule is kept unconditionally.
                        if (Value.Value == null)
                        {
                            f_objKeyArrayList.Add(strOldKey);
                        }
                        else
                        {
                            CNewsHeadLineConfigData objConfigData = (CNewsHeadLineConfigData)Value.Value;


                            // An inactive rule keeps the key; only an active rule can drop it.
                            if (objConfigData.m_bActive == true)
                            {
                                if (!objConfigData.m_bStartsWith)
                                {
                                    if (!strNewsParts1[1].ToUpper().Contains(objConfigData.m_strHeadLine.ToUpper()))
                                    {
                                        // A one-word rule that the headline does not contain drops
                                        // this key, and the loop moves to the next key.
                                        if (!objConfigData.m_strHeadLine.Trim().Contains(" "))
                                            continue;
  
                                        // Before the word-order test, the symbols ~ ! @ # $ % ^ &
                                        // * ; , : are stripped and '.' becomes a space. For
                                        // example, "Q1.RESULTS" turns into the two words "Q1" and
                                        // "RESULTS".
                                        string strCond = objConfigData.m_strHeadLine.Trim().ToUpper();
                                        strCond = strCond.Replace("~", "");
                                        strCond = strCond.Replace("!", "");
                                        strCond = strCond.Replace("@", "");
                                        strCond = strCond.Replace("#", "");
                                        strCond = strCond.Replace("$", "");
                                        strCond = strCond.Replace("%", "");
                                        strCond = strCond.Replace("^", "");
                                        strCond = strCond.Replace("&", "");
                                        strCond = strCond.Replace("*", "");

                                        strCond = strCond.Replace(";", "");
                                        strCond = strCond.Replace(",", "");
                                        strCond = strCond.Replace(":", "");
                                        strCond = strCond.Replace(".", " ");
                                        

                                        // The headline is cleaned the same way, so words compare
                                        // equal between the rule and the headline.
                                        string strHeadLine = strNewsParts1[1].Trim().ToUpper();
                                        strHeadLine = strHeadLine.Replace("~", "");
                                        strHeadLine = strHeadLine.Replace("!", "");
                                        strHeadLine = strHeadLine.Replace("@", "");
                                        strHeadLine = strHeadLine.Replace("#", "");
                                        strHeadLine = strHeadLine.Replace("$", "");
                                        strHeadLine = strHeadLine.Replace("%", "");
                                        strHeadLine = strHeadLine.Replace("^", "");
                                        strHeadLine = strHeadLine.Replace("&", "");
                                        strHeadLine = strHeadLine.Replace("*", "");

                                        strHeadLine = strHeadLine.Replace(";", "");
                                        strHeadLine = strHeadLine.Replace(",", "");
                                        strHeadLine = strHeadLine.Replace(":", "");
                                        strHeadLine = strHeadLine.Replace(".", " ");

                                        string[] strConditionSplit = strCond.Split(' ');
                                        // nNewIndex makes each search start at the previous match,
                                        // unlike the other branch, which always searches from the
                                        // first word.
                                        int nIndex = -1; int nNewIndex = 0;
                                        ArrayList arrHeadlineSplit = new ArrayList(strHeadLine.Split(' '));
                                        bool blnMatch = true;
                                        for (int i = 0; i < strConditionSplit.Length; i++)
                                        {
                                            // The bounded search is used while nNewIndex lies
                                            // inside the headline's word list.
                                            if (nNewIndex >= 0 && nNewIndex <= arrHeadlineSplit.Count - 1)
                                            {
                                                // For example, rule "GDP DATA" against "GDP GROWTH
                                                // DATA" finds GDP at 0, then DATA at 2 (searching
                                                // from 0), and passes.
                                                if (nIndex >= arrHeadlineSplit.IndexOf(strConditionSplit[i], nNewIndex))
                                                {
                                                    blnMatch = false;
                                                    break;
                                                }
                                                nIndex = arrHeadlineSplit.IndexOf(strConditionSplit[i], nNewIndex);
                                                nNewIndex = arrHeadlineSplit.IndexOf(strConditionSplit[i], nNewIndex);
                                            }
                                            else
                                            {
                                                if (nIndex >= arrHeadlineSplit.IndexOf(strConditionSplit[i]))
                                                {
                                                    blnMatch = false;
                                                    break;
                                                }
                                                nIndex = arrHeadlineSplit.IndexOf(strConditionSplit[i]);
                                                nNewIndex = arrHeadlineSplit.IndexOf(strConditionSplit[i]);
                                            }
                                        }
                                        // A failed word-order test skips this key; a passed test
                                        // falls through to add it.
                                        if (!blnMatch)
                                            continue;
                                    }
                                }
                                else if (!strNewsParts1[1].ToUpper().StartsWith(objConfigData.m_strHeadLine.ToUpper()))
                                {
                                    // Starts-with mode drops the key when the headline does not
                                    // begin with the rule.
                                    continue;
                                }
                            }
                            // This is reached for keys whose rule is inactive or whose headline
                            // passed the test.
                            f_objKeyArrayList.Add(strOldKey);
                        }
                    }
                }

                // Both branches meet here: each surviving key that names a row gets its headline
                // cell updated.
                foreach (string wKey in f_objKeyArrayList)
                {
                    int nIndex = m_ListViewControl.Items.IndexOfKey(wKey);
                    if (nIndex != -1)
                    {
                        var objSubItem =  m_ListViewControl.Items[nIndex].SubItems[m_objColumnInfo.m_objColumnPos.MARKETWATCH_HEADLINE_POS];
                        // The owner-draw data for the row is an m_stSubitem array in
                        // m_objMarketPictureHashforOwnerDraw, indexed by column position. The
                        // headline is written there, not to the ListView subitem.
                        m_stSubitem[] stObj = (m_stSubitem[])m_objMarketPictureHashforOwnerDraw[wKey];

                        var strNewsParts1 = (string[])m_objHashTableNewsKey[f_strFTCode];
                    
                        stObj[m_objColumnInfo.m_objColumnPos.MARKETWATCH_HEADLINE_POS].text  = strNewsParts1[1];
                        stObj[m_objColumnInfo.m_objColumnPos.MARKETWATCH_HEADLINE_POS].value = 0;
                        // Only the headline cell's rectangle is invalidated, so just that cell is
                        // repainted.
                        m_ListViewControl.Invalidate(objSubItem.Bounds);
                    }
                }

            }
            catch (Exception excp)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "ShowNewsHeadlines", excp.Message, ErrorTypes.WARNING);
            }


        }

        /// <summary>
        /// Event handler for the news btn
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void l_objBtn_Click(object sender, EventArgs e)
        {
            // The clicked button's Name is the news code, which is the key into
            // m_objHashTableNewsKey.
            string strKey = ((Button)sender).Name;

            string[] strNewsParts;
            // If the entry is already gone, no detail is shown, but the buttons below are still
            // removed.
            if (m_objHashTableNewsKey.Contains(strKey))
            {
                strNewsParts = (string[])m_objHashTableNewsKey[strKey];
            
            
            //0 index is content
            //1 index is Heading
            //2 index is Datetime

            string strContent = strNewsParts[0];
            string strHeading    = strNewsParts[1];
            string strDateTime   = strNewsParts[2];
            


                // The detail is passed to the delegate, and then the entry is removed, so the same
                // news cannot be opened again.
                m_delNewsDetailFromMarketWatch (strDateTime, strContent, strHeading, this);

                    // news closed ,removing  its entry
                    m_objHashTableNewsKey.Remove(strKey);
            }

            //remove the news btn
            ArrayList arrTempButton = (ArrayList)m_objArrListOfNewsBtn.Clone();

            // The loop runs over a clone because removing from the list being enumerated would
            // make the enumerator throw. Every button with the clicked news code is removed and
            // disposed, not only the one clicked.
            foreach (Button objBtn in arrTempButton)
            {
                if (objBtn.Name == strKey)
                {
                    //check which button is clicked and remove/delete + dispose that button
                    m_objArrListOfNewsBtn.Remove(objBtn);
                    objBtn.Dispose();
                }
            }

        }
        #endregion Menu events

        /// <summary>
        /// Only the first selected row is used, even when several rows are selected.
        /// </summary>
        private void m_ToolStripMenuItemNearMonth_Click(object sender, EventArgs e)
        {
            if (m_ListViewControl.SelectedIndices.Count > 0)
            {
                // m_bAddingFutureScrip is set just before the m_delAddFAOScrip call and cleared
                // just after it.
                m_bAddingFutureScrip = true;
                string strKey = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
                // The fcode is the row Tag up to the first ':', parsed as an integer. For example,
                // a Tag of "1234:x" gives 1234, and a non-numeric prefix throws.
                int fcode = Convert.ToInt32(m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Tag.ToString().Split(':')[0].ToString());
                if (m_delAddFAOScrip != null)
                {
                    // This requests the near-month contract type for the selected row's key and
                    // fcode.
                    m_delAddFAOScrip(this, strKey, fcode, (int)CCommonConstants.ContractType.NEAR_MONTH);
                }
                m_bAddingFutureScrip = false;
            }

        }
    }
}
