/*
 * Sets up the NAV report form and fills its fund-name and scheme-category check-combo boxes, then
 * keeps each box's checked-name list in step with the user's clicks. On load, FrmNAVReport_Load
 * calls SetAttributes unless a workspace is loading. SetAttributes builds the grid columns,
 * applies visual settings, gathers fund names, fills the fund-name and plan boxes and then sends
 * the report request. A non-null column-info object marks the form as restored from a workspace,
 * and the fill methods then re-check the names saved as a ':'-separated string. In every box item
 * 0 checks or clears all the others; item text holds '&' doubled, while the ArrayLists hold
 * single-'&' names.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using FennoRel;
using TickerPlant_UI;
using TickerPlant_Common;

namespace TorveZo
{
    public partial class CFrmNAVReport : frmUIBaseAsync
    {
        /// <summary>
        /// Fills the scheme-category box from m_SubAllCategoryArrayList and returns 0, or -1 if any
        /// step throws. Any items added before the exception stay in the box. It rewrites the
        /// list's entries in place to their '&amp;&amp;' form, so the list must hold fresh
        /// single-'&amp;' names when this runs. For example, "A&amp;B" becomes "A&amp;&amp;B" on
        /// this pass, and a second pass over the same list would make it "A&amp;&amp;&amp;&amp;B".
        /// </summary>
        private short FillSubSchemeCategoryComboBoxAtLoad()
        {
            try
            {
                // On a workspace restore, the saved category string decides which items start
                // checked. The checked names also go into m_SchemeCategoryArrayListCheck, the same
                // list the check handler below maintains.
                if (m_bIsComingFromWorkSpace == true)
                {
                    if (!string.IsNullOrEmpty(base.MutualFundCategoryName))
                    {
                        // Split always returns at least one element, so index 0 is safe below. For
                        // example, "Equity:Debt" gives ["Equity", "Debt"], and a string with no
                        // ':' gives a single element.
                        string[] stringArrayTypeCheck = base.MutualFundCategoryName.Split(':');

                        // Becomes true once the "everything selected" case has been taken, and
                        // from then on sends every later category down the checked-item path.
                        bool bCaseCheck = false;

                        for (int i = 0; i < m_SubAllCategoryArrayList.Count; i++)
                        {
                            // Set true when no saved token matches category i, so that category is
                            // added unchecked after the token loop.
                            bool bChechPlantCheck = false;

                            // Treats the saved selection as "all" when its first token is the
                            // first-item text, or when it has exactly as many tokens as there are
                            // categories. In the second case the names are not compared at all: 3
                            // categories and a saved "A:B:C" take this path even if none of the
                            // names match. Because of !bCaseCheck, this branch runs for i == 0
                            // only.
                            if ((stringArrayTypeCheck[0] == LORVADEX_MF_PLAN_COMBO_FIRST_ITEM || m_SubAllCategoryArrayList.Count == stringArrayTypeCheck.Length) && !bCaseCheck)
                            {
                                // Adds the leading first item and checks it, then adds category i
                                // checked as well. Every category index therefore sits one above
                                // its item index.
                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                // Doubles every '&' here without the Contains test the other
                                // branches use; with no '&' present, Replace leaves the string as
                                // it was.
                                m_SubAllCategoryArrayList[i] = m_SubAllCategoryArrayList[i].ToString().Replace("&", "&&");
                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubAllCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                // The check list stores the single-'&' form, so later lookups by
                                // displayed name must turn "&&" back into "&".
                                m_SchemeCategoryArrayListCheck.Add(m_SubAllCategoryArrayList[i].ToString().Replace("&&", "&"));
                                bCaseCheck = true;

                                // Skips the bCaseCheck test below, so category i is not added a
                                // second time.
                                continue;
                            }

                            // Only reached for i >= 1 after the all-selected start, so each
                            // remaining category is added checked and recorded.
                            if (bCaseCheck == true)
                            {
                                if (m_SubAllCategoryArrayList[i].ToString().Contains("&"))
                                {
                                    m_SubAllCategoryArrayList[i] = m_SubAllCategoryArrayList[i].ToString().Replace("&", "&&");
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubAllCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                    m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                }
                                else
                                {
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubAllCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                    m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                }

                                // The checked-names list gets the name with "&&" turned back into
                                // "&", the same form the check handlers add.
                                m_SchemeCategoryArrayListCheck.Add(m_SubAllCategoryArrayList[i].ToString().Replace("&&", "&"));
                            }
                            else
                            {
                                // Partial selection. The first item is added unchecked, and only
                                // on the first category, so it stays at index 0 ahead of all
                                // categories.
                                if (i == 0)
                                {
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                }

                                // Compares each saved token with the category name before any '&'
                                // doubling. Saved names are therefore matched in their single-'&'
                                // form.
                                for (int j = 0; j < stringArrayTypeCheck.Length; j++)
                                {
                                    if (stringArrayTypeCheck[j].ToString() == m_SubAllCategoryArrayList[i].ToString())
                                    {
                                        if (m_SubAllCategoryArrayList[i].ToString().Contains("&"))
                                        {
                                            m_SubAllCategoryArrayList[i] = m_SubAllCategoryArrayList[i].ToString().Replace("&", "&&");
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubAllCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        }
                                        else
                                        {
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubAllCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        }

                                        m_SchemeCategoryArrayListCheck.Add(m_SubAllCategoryArrayList[i].ToString().Replace("&&", "&"));
                                        // A match clears the flag and stops the scan. Without the
                                        // break, a later mismatching token would set the flag
                                        // again and add the category a second time, unchecked.
                                        bChechPlantCheck = false;
                                        break;
                                    }
                                    else
                                        bChechPlantCheck = true;
                                }

                                // Reached only when every token differed. For example, categories
                                // ["Debt","Equity","Hybrid"] with saved "Equity:Debt" give: first
                                // item unchecked, Debt checked, Equity checked, Hybrid unchecked,
                                // and a check list of [Debt, Equity].
                                if (bChechPlantCheck == true)
                                {
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubAllCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                }
                            }
                        }

                    }
                    else
                    {
                        // No saved categories: all items are added unchecked. Nothing at all is
                        // added when the category list is empty, not even the first item.
                        if (m_SubAllCategoryArrayList.Count > 0)
                        {
                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));

                            for (int i = 0; i < m_SubAllCategoryArrayList.Count; i++)
                            {
                                if (m_SubAllCategoryArrayList[i].ToString().Contains("&"))
                                {
                                    m_SubAllCategoryArrayList[i] = m_SubAllCategoryArrayList[i].ToString().Replace("&", "&&");
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubAllCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                }
                                else
                                {
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubAllCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                }
                            }
                        }
                    }
                    // Runs the Apply handler with null arguments so the restored selection takes
                    // effect at once. This happens on every workspace restore, even one where
                    // nothing ended up checked.
                    m_BtnApply_Click(null, null);
                }
                else
                {
                    // Outside a workspace restore the first item is added even when the category
                    // list is empty, and every item starts unchecked.
                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));

                    for (int i = 0; i < m_SubAllCategoryArrayList.Count; i++)
                    {
                        if (m_SubAllCategoryArrayList[i].ToString().Contains("&"))
                        {
                            m_SubAllCategoryArrayList[i] = m_SubAllCategoryArrayList[i].ToString().Replace("&", "&&");
                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubAllCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                        }
                        else
                        {
                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubAllCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                        }
                    }
                }

                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// ItemCheck handler for the fund-name box. It keeps m_ArrayListCheck equal to the checked
        /// fund names (single-'&amp;' form, first item excluded) and keeps item 0 checked exactly
        /// when all other items are.
        /// </summary>
        private void m_TPComboBoxMutualFundName_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            if (sender != null)
            {
                // Detached while this handler runs, because the SetItemChecked, selectAllItems and
                // ClearSelection calls below would otherwise raise ItemCheck again and re-enter
                // it. It is reattached at the end, on every path that passed the sender check.
                m_TPComboBoxMutualFundName.ItemCheck -= new ItemCheckEventHandler(this.m_TPComboBoxMutualFundName_CheckStateChanged);

                CheckedListBox clSelectedArray = (CheckedListBox)sender;
                // With no selected item nothing changes except the detach and reattach of the
                // handler.
                if (clSelectedArray.SelectedItem != null)
                {
                    // The name recorded or removed comes from the selected item, not from
                    // Items[e.Index].
                    CTPCheckComboBoxItemMVT objCbItem = (CTPCheckComboBoxItemMVT)clSelectedArray.SelectedItem;
                    // ItemCheck fires before the new state is applied, so e.NewValue is the
                    // pending state. CheckedItems does not yet reflect it unless SetItemChecked is
                    // called first.
                    switch (e.NewValue)
                    {
                        case CheckState.Checked:
                            if (e.Index == 0)
                            {
                                // Checking item 0 checks everything. The list is then rebuilt from
                                // scratch out of CheckedItems, so names already in it are not
                                // duplicated.
                                m_TPComboBoxMutualFundName.selectAllItems();
                                m_ArrayListCheck.Clear();

                                foreach (Object objItem in m_TPComboBoxMutualFundName.CheckedItems)
                                {
                                    CTPCheckComboBoxItemMVT objCbItemtemp = (CTPCheckComboBoxItemMVT)objItem;
                                    // Skips the first item so only real fund names reach the list.
                                    if (objCbItemtemp.Name != LORVADEX_MF_PLAN_COMBO_FIRST_ITEM)
                                        m_ArrayListCheck.Add(objCbItemtemp.Name.Replace("&&", "&"));
                                }
                            }
                            else
                            {
                                // Applied explicitly so the CheckedItems count just below already
                                // includes this item.
                                m_TPComboBoxMutualFundName.SetItemChecked(e.Index, true);
                                m_ArrayListCheck.Add(objCbItem.Name.Replace("&&", "&"));

                                // Item 0 is not yet checked at this point, so all real items
                                // checked means CheckedItems equals Items.Count - 1. For example,
                                // with 4 items (first + 3 funds), checking the third fund while
                                // the other two are checked gives 3 == 4 - 1, so item 0 is checked
                                // too.
                                if (m_TPComboBoxMutualFundName.Items.Count - 1 == m_TPComboBoxMutualFundName.CheckedItems.Count)
                                {
                                    m_TPComboBoxMutualFundName.SetItemChecked(0, true);
                                }
                            }
                            break;
                        case CheckState.Unchecked:
                            if (e.Index == 0)
                            {
                                // Clearing item 0 clears every check, and the name list is emptied
                                // to match.
                                m_TPComboBoxMutualFundName.ClearSelection();
                                m_ArrayListCheck.Clear();
                            }
                            else
                            {
                                //for Select All is Uncheck
                                m_TPComboBoxMutualFundName.SetItemChecked(e.Index, false);
                                // Remove looks up the displayed name with "&&" turned back into
                                // "&", the form Add stored.
                                m_ArrayListCheck.Remove(objCbItem.Name.Replace("&&", "&"));

                                // With one item now unchecked, not all items are checked, so item
                                // 0 is cleared as well.
                                m_TPComboBoxMutualFundName.SetItemChecked(0, false);
                            }
                            break;
                    }
                }

                // Attach event handler again
                m_TPComboBoxMutualFundName.ItemCheck += new ItemCheckEventHandler(this.m_TPComboBoxMutualFundName_CheckStateChanged);
            }
        }


        /// <summary>
        /// Same select-all and list rules as the fund-name handler, applied to the scheme-category
        /// box and m_SchemeCategoryArrayListCheck. FillSubSchemeCategoryComboBoxAtLoad fills that
        /// list in the same single-'&amp;' form.
        /// </summary>
        private void m_TPCheckComboBoxSchemeCategory_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            if (sender != null)
            {
                // Remove event handler
                m_TPCheckComboBoxSchemeCategory.ItemCheck -= new ItemCheckEventHandler(this.m_TPCheckComboBoxSchemeCategory_CheckStateChanged);

                CheckedListBox clSelectedArray = (CheckedListBox)sender;
                if (clSelectedArray.SelectedItem != null)
                {
                    CTPCheckComboBoxItemMVT objCbItem = (CTPCheckComboBoxItemMVT)clSelectedArray.SelectedItem;
                    switch (e.NewValue)
                    {
                        case CheckState.Checked:
                            if (e.Index == 0)
                            {
                                // Checks all items, then rebuilds the category list from the
                                // checked items, leaving out the first item.
                                m_TPCheckComboBoxSchemeCategory.selectAllItems();
                                m_SchemeCategoryArrayListCheck.Clear();

                                foreach (Object objItem in m_TPCheckComboBoxSchemeCategory.CheckedItems)
                                {
                                    CTPCheckComboBoxItemMVT objCbItemtemp = (CTPCheckComboBoxItemMVT)objItem;
                                    if (objCbItemtemp.Name != LORVADEX_MF_PLAN_COMBO_FIRST_ITEM)
                                        m_SchemeCategoryArrayListCheck.Add(objCbItemtemp.Name.Replace("&&", "&"));
                                }
                            }
                            else
                            {
                                m_TPCheckComboBoxSchemeCategory.SetItemChecked(e.Index, true);
                                m_SchemeCategoryArrayListCheck.Add(objCbItem.Name.Replace("&&", "&"));

                                // Example: with 5 items (first + 4 categories), the fourth
                                // category checked while three are already checked gives 4 == 5 -
                                // 1, so item 0 is checked.
                                if (m_TPCheckComboBoxSchemeCategory.Items.Count - 1 == m_TPCheckComboBoxSchemeCategory.CheckedItems.Count)
                                {
                                    m_TPCheckComboBoxSchemeCategory.SetItemChecked(0, true);
                                }
                            }
                            break;
                        case CheckState.Unchecked:
                            if (e.Index == 0)
                            {
                                m_TPCheckComboBoxSchemeCategory.ClearSelection();
                                m_SchemeCategoryArrayListCheck.Clear();
                            }
                            else
                            {
                                //for Select All is Uncheck
                                m_TPCheckComboBoxSchemeCategory.SetItemChecked(e.Index, false);
                                // Remove uses the displayed name turned back into the "&"-form
                                // stored by Add.
                                m_SchemeCategoryArrayListCheck.Remove(objCbItem.Name.Replace("&&", "&"));
                                // Clears item 0 because at least one category is now unchecked.
                                m_TPCheckComboBoxSchemeCategory.SetItemChecked(0, false);
                            }
                            break;
                    }
                }

                // Attach event handler again
                m_TPCheckComboBoxSchemeCategory.ItemCheck += new ItemCheckEventHandler(this.m_TPCheckComboBoxSchemeCategory_CheckStateChanged);
            }
        }

        /// <summary>
        /// ItemCheck handler for the plan box, with the same select-all pattern, keeping
        /// m_PlanArrayListCheck.
        /// </summary>
        private void m_TPCheckComboBoxPlan_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            if (sender != null)
            {
                // Remove event handler
                m_TPCheckComboBoxPlan.ItemCheck -= new ItemCheckEventHandler(this.m_TPCheckComboBoxPlan_CheckStateChanged);

                CheckedListBox clSelectedArray = (CheckedListBox)sender;
                if (clSelectedArray.SelectedItem != null)
                {
                    CTPCheckComboBoxItemMVT objCbItem = (CTPCheckComboBoxItemMVT)clSelectedArray.SelectedItem;
                    switch (e.NewValue)
                    {
                        case CheckState.Checked:
                            if (e.Index == 0)
                            {
                                m_TPCheckComboBoxPlan.selectAllItems();
                                m_PlanArrayListCheck.Clear();

                                foreach (Object objItem in m_TPCheckComboBoxPlan.CheckedItems)
                                {
                                    CTPCheckComboBoxItemMVT objCbItemtemp = (CTPCheckComboBoxItemMVT)objItem;
                                    if (objCbItemtemp.Name != LORVADEX_MF_PLAN_COMBO_FIRST_ITEM)
                                        if (objCbItemtemp.Name != LORVADEX_MF_PLAN_COMBO_FIRST_ITEM)
                                            m_PlanArrayListCheck.Add(objCbItemtemp.Name.Replace("&&", "&"));
                                }
                            }
                            else
                            {
                                m_TPCheckComboBoxPlan.SetItemChecked(e.Index, true);
                                m_PlanArrayListCheck.Add(objCbItem.Name.Replace("&&", "&"));

                                // Item 0 gets checked once every plan item is checked. For
                                // example, 3 items (first + 2 plans) with both plans checked gives
                                // 2 == 3 - 1.
                                if (m_TPCheckComboBoxPlan.Items.Count - 1 == m_TPCheckComboBoxPlan.CheckedItems.Count)
                                {
                                    m_TPCheckComboBoxPlan.SetItemChecked(0, true);
                                }
                            }
                            break;
                        case CheckState.Unchecked:
                            if (e.Index == 0)
                            {
                                m_TPCheckComboBoxPlan.ClearSelection();
                                m_PlanArrayListCheck.Clear();
                            }
                            else
                            {
                                m_TPCheckComboBoxPlan.SetItemChecked(e.Index, false);
                                m_PlanArrayListCheck.Remove(objCbItem.Name);
                                // Item 0 is cleared whenever any single plan is unchecked.
                                m_TPCheckComboBoxPlan.SetItemChecked(0, false);
                            }
                            break;
                    }
                }

                // Attach event handler again
                m_TPCheckComboBoxPlan.ItemCheck += new ItemCheckEventHandler(this.m_TPCheckComboBoxPlan_CheckStateChanged);
            }
        }

        /// <summary>
        /// Calls FillSchemeTypeComboBox whenever the fund-name box's selected index changes.
        /// </summary>
        private void m_TPComboBoxMutualFundName_SelectedIndexChanged(object sender, EventArgs e)
        {

            FillSchemeTypeComboBox();
        }

        /// <summary>
        /// Load handler. A form loaded normally is built through SetAttributes. A form loaded from
        /// a workspace keeps the settings already set on it and only restores its size, location
        /// and scheme-name text. Any exception is swallowed.
        /// </summary>
        private void FrmNAVReport_Load(object sender, EventArgs e)
        {
            try
            {
                // Records the form's size as it stands when loading begins.
                m_objWindowTitleSize = this.Size;

                if (base.CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                }
                else
                {
                    // Right Clik Maximize.
                    if (m_bMaximize == true)
                    {
                        // For a form saved as maximized, the restore size and location come from
                        // the stored defaults.
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                    m_TextBoxSchemeName.Text = m_strSchemeNameTextBox;
                }

                // Reset after either path, so the next load of this form is treated as a normal
                // one unless the flag is set again.
                base.CheckWorkSpaceLoad = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the form's settings, grid and lists, then sends the first request. It must run
        /// before the check handlers are used, because it fills the lists those handlers keep.
        /// </summary>
        public void SetAttributes()
        {
            this.Tag = "Mutual Fund - NAV Report";
            // Column info is read from the web UI settings only when none exists yet. A
            // column-info object already present marks the form as restored from a workspace, and
            // the fill methods and the request path below branch on that.
            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                base.ReadWebUISettings(this.Name, ref m_objColumnInfo);
            }
            else
            {
                m_bIsComingFromWorkSpace = true;
            }

            // Rebuilds the grid columns from the column info, whichever source it came from.
            UpdateColumnProfileInGridView(m_objColumnInfo);
            this.ContextMenuStrip = m_ContextMenuStrip;

            // If the base already holds visual settings, the workspace copy is applied. Otherwise
            // they are read fresh and also kept as the workspace copy.
            if (base.VisualSettings != null)
            {
                SetVisualSetting(m_objVisualSettingWorkSpace);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                base.ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }

            // A return of 0 from GetMutualFundInfo is taken as success. Only then are fund names
            // gathered from the hashtable keys.
            if (0 == CUIFunctions.GetMutualFundInfo(ref m_HashTableMutualFundName))
            {
                if (m_HashTableMutualFundName.Count != 0)
                {
                    IDictionaryEnumerator objEnumerator = m_HashTableMutualFundName.GetEnumerator();

                    while (objEnumerator.MoveNext())
                    {
                        // Keeps the text after the last '|'. For example, "x|y|Fund A" gives "Fund
                        // A". A key with no '|' gives LastIndexOf -1, so Substring(0) returns the
                        // whole key.
                        m_objArrayList.Add(objEnumerator.Key.ToString().Substring(objEnumerator.Key.ToString().LastIndexOf('|') + 1));
                    }
                    // Sorted with the default comparer, so the fund-name box lists names in sorted
                    // order.
                    m_objArrayList.Sort();
                }
            }

            m_bFirstTimeFormLoad = true;
            // The fund-name box is filled from m_objArrayList, so the list must be built before
            // this call.
            FillMutualFundNameComboBox();
            FillPlanComboBox();

            m_dgvGridView.Cursor = Cursors.Hand;
            m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Copies the category name held by the base into the filter criteria used by the
            // request.
            m_stFilterCriteria.m_strMutulFundCategoryName = base.MutualFundCategoryName;

            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

            // Key and SymbolForChart stay in the grid for data binding but are hidden from view.
            if (m_dgvGridView.Columns.Contains("Key"))
            {
                m_dgvGridView.Columns["Key"].Visible = false;
            }

            if (m_dgvGridView.Columns.Contains("SymbolForChart"))
            {
                m_dgvGridView.Columns["SymbolForChart"].Visible = false;
            }

            // On a workspace restore the saved main category and category names are copied in
            // before the request is sent. Both branches set m_bCheckRequestNAVReportLoad before
            // calling FormAndProcessRequest.
            if (m_bIsComingFromWorkSpace == true)
            {
                m_strMainSchemeCategory = base.MutulFundMainCategoryName;
                m_strSchemeCategoryName = base.MutualFundCategoryName;
                m_bCheckRequestNAVReportLoad = true;
                FormAndProcessRequest();
            }

            if (m_bIsComingFromWorkSpace == false)
            {
                m_bCheckRequestNAVReportLoad = true;
                FormAndProcessRequest();
            }
        }

        /// <summary>
        /// Replaces all grid columns with the first m_nNoOfSelectedColumns entries of the column
        /// info. When m_bCheckWorkSpaceLoad is set, it also appends Key and SymbolForChart to both
        /// the grid and the info structure.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            m_dgvGridView.Columns.Clear();
            // With auto-generation off, only the columns added here appear when a data source is
            // bound.
            m_dgvGridView.AutoGenerateColumns = false;

            for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
            {
                // Column names and headers are stored as ASCII byte arrays. Each column's name
                // doubles as its DataPropertyName, so a bound source must expose properties with
                // exactly these names.
                m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                // The grid was cleared first, so column i is the one just added. Programmatic mode
                // means header clicks do not sort the grid by themselves.
                m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.Programmatic;
                if (m_dgvGridView.Columns[i].Name == "sDTTime")
                {
                    m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // On the default profile these listed columns are built but hidden.
                if (m_bisDefault == true)
                {
                    switch (m_dgvGridView.Columns[i].Name)
                    {
                        case "nYieldToMaturity":
                        case "nAverageMaturity":
                        case "sAverageMaturatyPeriod":
                        case "nModifiedDuration":
                        case "sModifiedDurationPeriod":
                        case "nStandardDeviation":
                        case "nSharpeRatio":
                        case "nBeta":
                        case "nPortfolioTurnover":
                        case "sPortfolioTurnoverPeriod":
                        case "nExpenseRegular":
                        case "nExpenseDirect":
                        case "nAUM":
                            m_dgvGridView.Columns[i].Visible = false;
                            break;
                    }
                }
            }

            // Each appended column goes into slot m_nNoOfSelectedColumns, and the count then grows
            // by one. For example, 10 selected columns put Key in slot 10 (count 11) and
            // SymbolForChart in slot 11 (count 12), so m_objColumnAttr needs room past the
            // selected count.
            if (m_bCheckWorkSpaceLoad == true)
            {
                if (!m_dgvGridView.Columns.Contains("Key"))
                {
                    // Records Key's name, id, header, alignment, position and 80-pixel width in
                    // the info structure, so the saved profile keeps the column.
                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = (int)(eFundColumns.TERMINAL_NAV_SELECTED_KEY);
                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Key");
                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 80;
                    f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns++;

                    m_dgvGridView.Columns.Add("Key", "Key");
                    m_dgvGridView.Columns["Key"].DataPropertyName = "Key";
                }

                // Adds SymbolForChart to the grid first, then records it in the info structure the
                // same way as Key.
                if (!m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns.Add("SymbolForChart", "SymbolForChart");

                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = (int)(eFundColumns.TERMINAL_NAV_SELECTED_SYMBOL_FOR_CHART);
                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 80;
                    f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns++;

                    m_dgvGridView.Columns["SymbolForChart"].DataPropertyName = "SymbolForChart";
                }
            }
        }

        /// <summary>
        /// Fills the fund-name box from m_objArrayList using the same restore rules as the category
        /// fill, then calls FillSchemeTypeComboBox. Any exception is swallowed, and
        /// FillSchemeTypeComboBox is then skipped.
        /// </summary>
        private void FillMutualFundNameComboBox()
        {
            try
            {
                // The data source is detached first so the Items collection can be cleared and
                // refilled by hand.
                m_TPComboBoxMutualFundName.DataSource = null;
                m_TPComboBoxMutualFundName.Items.Clear();

                if (m_bIsComingFromWorkSpace == true)
                {
                    if (!string.IsNullOrEmpty(base.MutualFundName))
                    {
                        // Saved fund names are ':'-separated. Split yields at least one token, so
                        // index 0 below is always present.
                        string[] stringArrayTypeCheck = base.MutualFundName.Split(':');

                        bool bCaseCheck = false;

                        for (int i = 0; i < m_objArrayList.Count; i++)
                        {
                            bool bChechPlantCheck = false;

                            // Same "all selected" test as the category fill: the first token is
                            // the first-item text, or the token count equals the fund count. Only
                            // i == 0 can take this branch.
                            if ((stringArrayTypeCheck[0] == LORVADEX_MF_PLAN_COMBO_FIRST_ITEM || m_objArrayList.Count == stringArrayTypeCheck.Length) && !bCaseCheck)
                            {
                                m_TPComboBoxMutualFundName.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPComboBoxMutualFundName.Items.Count));
                                m_TPComboBoxMutualFundName.SetItemChecked(m_TPComboBoxMutualFundName.Items.Count - 1, true);
                                // Adds the first fund and its list entry with the name as it
                                // stands. Later funds go through the doubling step below.
                                m_TPComboBoxMutualFundName.Items.Add(new CTPCheckComboBoxItemMVT(m_objArrayList[i].ToString(), m_TPComboBoxMutualFundName.Items.Count));
                                m_TPComboBoxMutualFundName.SetItemChecked(m_TPComboBoxMutualFundName.Items.Count - 1, true);
                                m_ArrayListCheck.Add(m_objArrayList[i].ToString());
                                bCaseCheck = true;

                                continue;
                            }
                            // After the all-selected start, each later fund is added checked and
                            // its single-'&' name recorded.
                            if (bCaseCheck == true)
                            {
                                if (m_objArrayList[i].ToString().Contains("&"))
                                {
                                    m_objArrayList[i] = m_objArrayList[i].ToString().Replace("&", "&&");
                                    m_TPComboBoxMutualFundName.Items.Add(new CTPCheckComboBoxItemMVT(m_objArrayList[i].ToString(), m_TPComboBoxMutualFundName.Items.Count));
                                    m_TPComboBoxMutualFundName.SetItemChecked(m_TPComboBoxMutualFundName.Items.Count - 1, true);
                                }
                                else
                                {
                                    m_TPComboBoxMutualFundName.Items.Add(new CTPCheckComboBoxItemMVT(m_objArrayList[i].ToString(), m_TPComboBoxMutualFundName.Items.Count));
                                    m_TPComboBoxMutualFundName.SetItemChecked(m_TPComboBoxMutualFundName.Items.Count - 1, true);
                                }
                                m_ArrayListCheck.Add(m_objArrayList[i].ToString().Replace("&&", "&"));
                            }
                            else
                            {
                                // Partial selection: an unchecked first item is placed at index 0
                                // before any fund.
                                if (i == 0)
                                {
                                    m_TPComboBoxMutualFundName.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPComboBoxMutualFundName.Items.Count));
                                }

                                // Compares saved names with the fund name before doubling. The
                                // first match checks the fund and stops the scan.
                                for (int j = 0; j < stringArrayTypeCheck.Length; j++)
                                {
                                    if (stringArrayTypeCheck[j].ToString() == m_objArrayList[i].ToString())
                                    {
                                        if (m_objArrayList[i].ToString().Contains("&"))
                                        {
                                            m_objArrayList[i] = m_objArrayList[i].ToString().Replace("&", "&&");
                                            m_TPComboBoxMutualFundName.Items.Add(new CTPCheckComboBoxItemMVT(m_objArrayList[i].ToString(), m_TPComboBoxMutualFundName.Items.Count));
                                            m_TPComboBoxMutualFundName.SetItemChecked(m_TPComboBoxMutualFundName.Items.Count - 1, true);
                                        }
                                        else
                                        {
                                            m_TPComboBoxMutualFundName.Items.Add(new CTPCheckComboBoxItemMVT(m_objArrayList[i].ToString(), m_TPComboBoxMutualFundName.Items.Count));
                                            m_TPComboBoxMutualFundName.SetItemChecked(m_TPComboBoxMutualFundName.Items.Count - 1, true);
                                        }
                                        m_ArrayListCheck.Add(m_objArrayList[i].ToString().Replace("&&", "&"));
                                        bChechPlantCheck = false;
                                        break;
                                    }
                                    else
                                        bChechPlantCheck = true;
                                }
                                // No saved name matched, so the fund is added unchecked.
                                if (bChechPlantCheck == true)
                                {
                                    m_TPComboBoxMutualFundName.Items.Add(new CTPCheckComboBoxItemMVT(m_objArrayList[i].ToString(), m_TPComboBoxMutualFundName.Items.Count));
                                }
                            }
                        }
                    }
                    else
                    {
                        // No saved fund names: all items start unchecked. An empty fund list adds
                        // nothing, not even the first item.
                        if (m_objArrayList.Count > 0)
                        {
                            m_TPComboBoxMutualFundName.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPComboBoxMutualFundName.Items.Count));

                            for (int i = 0; i < m_objArrayList.Count; i++)
                            {
                                if (m_objArrayList[i].ToString().Contains("&"))
                                {
                                    m_objArrayList[i] = m_objArrayList[i].ToString().Replace("&", "&&");
                                    m_TPComboBoxMutualFundName.Items.Add(new CTPCheckComboBoxItemMVT(m_objArrayList[i].ToString(), m_TPComboBoxMutualFundName.Items.Count));
                                }
                                else
                                {
                                    m_TPComboBoxMutualFundName.Items.Add(new CTPCheckComboBoxItemMVT(m_objArrayList[i].ToString(), m_TPComboBoxMutualFundName.Items.Count));
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Outside a workspace restore, an empty fund list leaves the box empty. This
                    // differs from the category fill, which always adds the first item.
                    if (m_objArrayList.Count > 0)
                    {
                        m_TPComboBoxMutualFundName.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPComboBoxMutualFundName.Items.Count));

                        for (int i = 0; i < m_objArrayList.Count; i++)
                        {
                            if (m_objArrayList[i].ToString().Contains("&"))
                            {
                                m_objArrayList[i] = m_objArrayList[i].ToString().Replace("&", "&&");
                                m_TPComboBoxMutualFundName.Items.Add(new CTPCheckComboBoxItemMVT(m_objArrayList[i].ToString(), m_TPComboBoxMutualFundName.Items.Count));
                            }
                            else
                            {
                                m_TPComboBoxMutualFundName.Items.Add(new CTPCheckComboBoxItemMVT(m_objArrayList[i].ToString(), m_TPComboBoxMutualFundName.Items.Count));
                            }
                        }
                    }
                }

                FillSchemeTypeComboBox();
            }
            catch (Exception)
            {
            }
        }
    }

}
