/*
 * Handles the NAV report form's filter and grid events. Apply joins the checked entries of four
 * selection lists into colon-separated strings, stores them in the filter criteria and requests
 * page 1, or clears the grid and paging when any list or the main category is empty. Choosing a
 * main scheme category refills the sub-category check combo from one of several stored lists. The
 * ItemCheck handler keeps m_SchemeCategoryArrayListCheck in step with the checks, including the
 * "all" entry at index 0, and Apply later reads that list. Clicking a column header sorts the
 * loaded table, alternating between ascending and descending.
 */
#region USING DIRECTIVES

using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;
using Excel = Microsoft.Office.Interop.Excel;

#endregion

namespace TorveZo
{
    /// <summary>
    /// This form displays the NAV report of mutual fund schemes,
    /// filtered by fund, plan, scheme category and scheme type.
    /// </summary>
    public partial class CFrmNAVReport : TickerPlant_UI.frmUIBaseAsync
    {
        #region CONTROL EVENT HANDLER
        /// <summary>
        /// This function handles, apply button click event. It builds the filter criteria and requests the report.
        /// </summary>
        /// <param name="sender">sender button refrence</param>
        /// <param name="e">event args</param>
        private void m_BtnApply_Click(object sender, System.EventArgs e)
        {         
          
                // Clearing the workspace flag lets later main-category changes refill the
                // sub-category combo, because SelectedIndexChanged skips every branch while this
                // flag is set.
                m_bIsComingFromWorkSpace = false;
                string strMutualFundPlan = "";
                string strSchemeCategoryName = "";
                string strSchemeName ="";
                string  strPlanName = "";

                m_strMainSchemeCategory = m_TPComboBoxMainSchemeCategory.Text;

                // All four checked-item lists must be non-empty and a main category must be
                // chosen; otherwise the else branch empties the grid and resets paging.
                if (m_ArrayListCheck.Count > 0 && m_SchemeCategoryArrayListCheck.Count > 0 && m_SchemeTypeArrayListCheck.Count>0 && m_PlanArrayListCheck.Count>0 && m_strMainSchemeCategory != "")
                {

                  
                 // The first entry is taken as it is, and each later entry is appended after ":"
                 // unless it equals the first-item constant. For example, ["X", "Y", "Z"] gives
                 // "X:Y:Z"; the constant is kept at index 0 but dropped at any later index.
                 for (int nCheckCounter = 0; nCheckCounter < m_ArrayListCheck.Count; nCheckCounter++)
                    {
                        if (nCheckCounter == 0)
                            strMutualFundPlan = m_ArrayListCheck[nCheckCounter].ToString();
                        else
                        {
                            if (m_ArrayListCheck[nCheckCounter].ToString() != LORVADEX_MF_PLAN_COMBO_FIRST_ITEM)
                                strMutualFundPlan = strMutualFundPlan + ":" + m_ArrayListCheck[nCheckCounter].ToString();
                        }
                    }

                    m_strMutualFundName = strMutualFundPlan;

                    // Plans are joined by the same rule as the mutual fund list, and the result
                    // goes to m_strPlan.
                    for (int nCheckCounter = 0; nCheckCounter < m_PlanArrayListCheck.Count; nCheckCounter++)
                    {
                        if (nCheckCounter == 0)
                            strPlanName = m_PlanArrayListCheck[nCheckCounter].ToString();
                        else
                        {
                            if (m_PlanArrayListCheck[nCheckCounter].ToString() != LORVADEX_MF_PLAN_COMBO_FIRST_ITEM)
                                strPlanName = strPlanName + ":" + m_PlanArrayListCheck[nCheckCounter].ToString();
                        }
                    }

                    m_strPlan = strPlanName;

                    if (m_SchemeCategoryArrayListCheck.Count > 0)
                    {
                        // strSchemeName collects the scheme-category list. ItemCheck collapses
                        // "&&" to "&" before adding an entry, so the joined string carries single
                        // ampersands rather than the doubled form shown in the combo.
                        for (int nCheckCounter = 0; nCheckCounter < m_SchemeCategoryArrayListCheck.Count; nCheckCounter++)
                        {
                            if (nCheckCounter == 0)
                                strSchemeName = m_SchemeCategoryArrayListCheck[nCheckCounter].ToString();
                            else
                            {
                                if (m_SchemeCategoryArrayListCheck[nCheckCounter].ToString() != LORVADEX_MF_PLAN_COMBO_FIRST_ITEM)
                                    strSchemeName = strSchemeName + ":" + m_SchemeCategoryArrayListCheck[nCheckCounter].ToString();
                            }
                        }

                        m_strSchemeCategoryName = strSchemeName;
                    }
                    else
                    {
                        return;
                    }


                    // strSchemeCategoryName collects the scheme type list; its result goes to
                    // m_strSchemeType and then to m_strMutulFundSchemeName.
                    if (m_SchemeTypeArrayListCheck.Count > 0)
                    {
                        for (int nCheckCounter = 0; nCheckCounter < m_SchemeTypeArrayListCheck.Count; nCheckCounter++)
                        {
                            if (nCheckCounter == 0)
                                strSchemeCategoryName = m_SchemeTypeArrayListCheck[nCheckCounter].ToString();
                            else
                            {
                                if (m_SchemeTypeArrayListCheck[nCheckCounter].ToString() != LORVADEX_MF_PLAN_COMBO_FIRST_ITEM)
                                    strSchemeCategoryName = strSchemeCategoryName + ":" + m_SchemeTypeArrayListCheck[nCheckCounter].ToString();
                            }
                        }

                        m_strSchemeType = strSchemeCategoryName;

                    }
                    else
                        return;
                    
                    
                    
                    
                    // The criteria fields are filled from the joined strings before
                    // FormAndProcessRequest is called, so the request sees the selections made for
                    // this click.
                    m_stFilterCriteria.m_strMutulFundName = m_strMutualFundName;
                    m_stFilterCriteria.m_strMutulFundCategoryName = m_strSchemeCategoryName;
                    m_stFilterCriteria.m_strMutulFundSchemeName = m_strSchemeType;
                    m_stFilterCriteria.m_strMutulFundPlan = m_strPlan;
                    m_stFilterCriteria.m_strMutulFundMainCategoryName = m_strMainSchemeCategory;
                    m_stFilterCriteria.m_strMutulFundCategoryName = m_strSchemeCategoryName;

                    // Every new Apply starts the report from the first page.
                    m_nPageNumber = 1;
                  

                    if (m_ArrayListCheck.Count > 0 && m_SchemeCategoryArrayListCheck.Count > 0 && m_SchemeTypeArrayListCheck.Count>0)
                        FormAndProcessRequest();
                }
                else
                {
                    // The grid, the data set, the counter text and both page values are reset, so
                    // no rows from an earlier request stay visible.
                    m_dgvGridView.DataSource = null;
                    m_objDataSet.Clear();
                    m_TxtBoxCounter.Text = "";
                    m_nPageNumber = 1;
                    m_nTotalPageCount = 0;
                }
           
        }
        
        /// <summary>
        /// This method will handle ItemCheck Event for Check Combo
        /// </summary>
        /// <param name="sender"> Object of the type EventSender</param>
        /// <param name="e">Instance of the typeItemCheckEventArgs</param>
        private void m_TPCheckComboBoxSchemeCategory_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (sender != null)
            {
                // The handler detaches itself while it calls SetItemChecked and selectAllItems,
                // because those calls would otherwise raise ItemCheck again and re-enter this
                // method. It is attached again at the end.
                m_TPCheckComboBoxSchemeCategory.ItemCheck -= m_TPCheckComboBoxSchemeCategory_ItemCheck;
                CheckedListBox l_objCheckedListBox = (CheckedListBox)sender;
                // The item name comes from the list's selected item, not from e.Index. When
                // nothing is selected, neither the checks nor m_SchemeCategoryArrayListCheck
                // change.
                if (l_objCheckedListBox.SelectedItem != null)
                {

                    CTPCheckComboBoxItemMVT l_objCheckedComboBoxItem = (CTPCheckComboBoxItemMVT)l_objCheckedListBox.SelectedItem;

                    switch (e.NewValue)
                    {
                        case CheckState.Checked:
                            {

                                // Index 0 is the "all" entry. Checking it checks every item and
                                // rebuilds the list from CheckedItems, skipping the "all" entry
                                // itself, so each sub-category appears once.
                                if (e.Index == 0)
                                {
                                    m_TPCheckComboBoxSchemeCategory.selectAllItems();
                                    m_SchemeCategoryArrayListCheck.Clear();
                                    foreach (object item in (m_TPCheckComboBoxSchemeCategory.CheckedItems))
                                    {

                                        CTPCheckComboBoxItemMVT l_objCheckedComboBoxItemMVT = (CTPCheckComboBoxItemMVT)item;
                                        if (l_objCheckedComboBoxItemMVT.Name != LORVADEX_MF_PLAN_COMBO_FIRST_ITEM)
                                            m_SchemeCategoryArrayListCheck.Add(l_objCheckedComboBoxItemMVT.Name.Replace("&&", "&"));
                                    }
                                }
                                else
                                {
                                    // The name is stored in single-ampersand form, so Remove on a
                                    // later uncheck finds the same string.
                                    m_TPCheckComboBoxSchemeCategory.SetItemChecked(e.Index, true);
                                    m_SchemeCategoryArrayListCheck.Add(l_objCheckedComboBoxItem.Name.Replace("&&", "&"));
                                    // When every item except "all" is checked, "all" is checked
                                    // too. With 5 items ("all" plus 4), checking the fourth
                                    // sub-category makes CheckedItems.Count 4, which equals 5 - 1.
                                    // Because the handler is detached, this check does not run the
                                    // select-all branch.
                                    if ((m_TPCheckComboBoxSchemeCategory.Items.Count - 1) == m_TPCheckComboBoxSchemeCategory.CheckedItems.Count)
                                    {
                                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(0, true);
                                    }
                                }

                                break;
                            }
                        case CheckState.Unchecked:
                            {
                                if (e.Index == 0)
                                {
                                    // Unchecking "all" empties the list entirely, together with
                                    // the combo's own ClearSelection.
                                    m_TPCheckComboBoxSchemeCategory.ClearSelection();
                                    m_SchemeCategoryArrayListCheck.Clear();
                                }
                                else
                                {
                                    // Unchecking one sub-category removes its first matching entry
                                    // and always unchecks "all", since not every item is checked
                                    // any more.
                                    m_TPCheckComboBoxSchemeCategory.SetItemChecked(e.Index, false);
                                    m_SchemeCategoryArrayListCheck.Remove(l_objCheckedComboBoxItem.Name.Replace("&&", "&"));
                                    m_TPCheckComboBoxSchemeCategory.SetItemChecked(0, false);
                                }
                                break;
                            }
                    }
                }
                m_TPCheckComboBoxSchemeCategory.ItemCheck += new ItemCheckEventHandler(m_TPCheckComboBoxSchemeCategory_ItemCheck);
            }
        }


        /// <summary>
        /// This function handles, Main Scheme Type Combo selection change event.
        /// </summary>
        /// <param name="sender">sender button refrence</param>
        /// <param name="e">event args</param>
        private void m_TPComboBoxMainSchemeCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new main category discards the previous sub-category checks and items before the
            // combo is refilled.
            m_SchemeCategoryArrayListCheck.Clear();
            string l_strSchemeCategory = m_TPComboBoxMainSchemeCategory.Text;
            m_TPCheckComboBoxSchemeCategory.Items.Clear();
            // Every branch runs only when the workspace flag is clear. If the flag is set, or the
            // text matches none of the listed categories, the combo stays empty.
            if (l_strSchemeCategory == LORVADEX_MF_PLAN_COMBO_FIRST_ITEM && !m_bIsComingFromWorkSpace)
            {
                // For the first-item constant, the combo is filled by
                // FillSubSchemeCategoryComboBoxAtLoad instead of from one stored list.
                FillSubSchemeCategoryComboBoxAtLoad();
            }
            else if (l_strSchemeCategory == "Equity" && !m_bIsComingFromWorkSpace)
            {
                // Each named branch adds the "all" entry first, at index 0, which ItemCheck treats
                // as select-all. Each item's second argument is Items.Count before the add, which
                // equals the index the item lands at.
                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                for (int l_nSubCategoryCounter = 0; l_nSubCategoryCounter < m_SubEquityCategoryArrayList.Count; l_nSubCategoryCounter++)
                {
                    // Only entries that contain "&" are rewritten; the others are added unchanged.
                    if (m_SubEquityCategoryArrayList[l_nSubCategoryCounter].ToString().Contains("&"))
                    {
                        // The stored list entry is overwritten with the doubled ampersand,
                        // collapsed first, so a later selection of this main category, which
                        // sees "&&" already present, stores the same text again.
                        m_SubEquityCategoryArrayList[l_nSubCategoryCounter] = m_SubEquityCategoryArrayList[l_nSubCategoryCounter].ToString().Replace("&&", "&").Replace("&", "&&");
                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[l_nSubCategoryCounter].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                    }
                    else
                    {
                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[l_nSubCategoryCounter].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                    }
                }
            }
            else if (l_strSchemeCategory == "Balanced" && !m_bIsComingFromWorkSpace)
            {
                // "Balanced" and "Hybrid" both read m_SubHybridCategoryArrayList, so they offer
                // the same sub-categories.
                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                for (int l_nSubCategoryCounter = 0; l_nSubCategoryCounter < m_SubHybridCategoryArrayList.Count; l_nSubCategoryCounter++)
                {
                    if (m_SubHybridCategoryArrayList[l_nSubCategoryCounter].ToString().Contains("&"))
                    {
                        // The same normalisation as for Equity: "A & B" becomes "A && B", and an
                        // entry already stored as "A && B" stays "A && B" when this category is
                        // chosen again.
                        m_SubHybridCategoryArrayList[l_nSubCategoryCounter] = m_SubHybridCategoryArrayList[l_nSubCategoryCounter].ToString().Replace("&&", "&").Replace("&", "&&");
                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[l_nSubCategoryCounter].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                    }
                    else
                    {
                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[l_nSubCategoryCounter].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                    }
                }
            }
            else if (l_strSchemeCategory == "Hybrid" && !m_bIsComingFromWorkSpace)
            {
                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                for (int l_nSubCategoryCounter = 0; l_nSubCategoryCounter < m_SubHybridCategoryArrayList.Count; l_nSubCategoryCounter++)
                {
                    if (m_SubHybridCategoryArrayList[l_nSubCategoryCounter].ToString().Contains("&"))
                    {
                        m_SubHybridCategoryArrayList[l_nSubCategoryCounter] = m_SubHybridCategoryArrayList[l_nSubCategoryCounter].ToString().Replace("&&", "&").Replace("&", "&&");
                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[l_nSubCategoryCounter].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                    }
                    else
                    {
                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[l_nSubCategoryCounter].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                    }
                }
            }
            else if (l_strSchemeCategory == "Debt" && !m_bIsComingFromWorkSpace)
            {
                // Debt sub-categories come from m_SubDebtCategoryArrayList, with the "all" entry
                // first and ampersands doubled in place.
                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                for (int l_nSubCategoryCounter = 0; l_nSubCategoryCounter < m_SubDebtCategoryArrayList.Count; l_nSubCategoryCounter++)
                {
                    if (m_SubDebtCategoryArrayList[l_nSubCategoryCounter].ToString().Contains("&"))
                    {
                        m_SubDebtCategoryArrayList[l_nSubCategoryCounter] = m_SubDebtCategoryArrayList[l_nSubCategoryCounter].ToString().Replace("&&", "&").Replace("&", "&&");
                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[l_nSubCategoryCounter].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                    }
                    else
                    {
                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[l_nSubCategoryCounter].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                    }
                }
            }
            else if (l_strSchemeCategory == "SolutionOriented" && !m_bIsComingFromWorkSpace)
            {
                // SolutionOriented follows the same pattern using
                // m_SubSolutionOrientedCategoryArrayList, which is also rewritten in place.
                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                for (int l_nSubCategoryCounter = 0; l_nSubCategoryCounter < m_SubSolutionOrientedCategoryArrayList.Count; l_nSubCategoryCounter++)
                {
                    if (m_SubSolutionOrientedCategoryArrayList[l_nSubCategoryCounter].ToString().Contains("&"))
                    {
                        m_SubSolutionOrientedCategoryArrayList[l_nSubCategoryCounter] = m_SubSolutionOrientedCategoryArrayList[l_nSubCategoryCounter].ToString().Replace("&&", "&").Replace("&", "&&");
                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[l_nSubCategoryCounter].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                    }
                    else
                    {
                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[l_nSubCategoryCounter].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                    }
                }
            }
            else if (l_strSchemeCategory == "Other" && !m_bIsComingFromWorkSpace)
            {
                // Other follows the same pattern using m_SubOtherCategoryArrayList.
                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                for (int l_nSubCategoryCounter = 0; l_nSubCategoryCounter < m_SubOtherCategoryArrayList.Count; l_nSubCategoryCounter++)
                {
                    if (m_SubOtherCategoryArrayList[l_nSubCategoryCounter].ToString().Contains("&"))
                    {
                        m_SubOtherCategoryArrayList[l_nSubCategoryCounter] = m_SubOtherCategoryArrayList[l_nSubCategoryCounter].ToString().Replace("&&", "&").Replace("&", "&&");
                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[l_nSubCategoryCounter].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                    }
                    else
                    {
                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[l_nSubCategoryCounter].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                    }
                }
            }
        }

      #endregion

        #region GRID EVENTS

        /// <summary>
        /// This Event handle sorting the records
        /// </summary>
        /// <param name="sender">Source of the Event</param>
        /// <param name="e">Instance of DataGridViewCellEventArgs, contains the data related to the event</param>
        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
          
            // Any exception raised while sorting is caught and discarded, with no message to the
            // user.
            try
            {

                // Only header clicks sort: RowIndex -1 is the column-header row, and ColumnIndex >
                // -1 excludes the row-header cell.
                if (e.ColumnIndex > -1 && e.RowIndex == -1)
                {
                    // Clicks on the sDTTime column header are ignored, so that column is never
                    // sorted this way.
                    if (m_dgvGridView.Columns[e.ColumnIndex].Name == "sDTTime")
                        return;

                    // The view starts as a new, unbound DataView. It is replaced by the first
                    // table's default view when a data set with at least one table exists; a data
                    // set with no tables ends the handler.
                    DataView l_objSortView = new DataView();

                    if (m_objDataSet != null)
                    {
                        if(m_objDataSet.Tables.Count > 0)
                            l_objSortView = m_objDataSet.Tables[0].DefaultView;
                        else
                            return;
                    }

                    // Each click starts from ascending, and only an even click count switches to
                    // descending.
                    m_objSortDirection = ListSortDirection.Ascending;

                    // Clicking a different column resets the count. For example, clicking "NAV"
                    // twice gives counts 1 and 2 (ascending, then descending), and then clicking
                    // another column gives count 1 (ascending).
                    if (m_strSortColName != m_dgvGridView.Columns[e.ColumnIndex].Name)
                        m_nClickCount = 0;

                    m_strSortColName = m_dgvGridView.Columns[e.ColumnIndex].Name;

                    m_nClickCount = m_nClickCount + 1;
                    if (m_nClickCount % 2 == 0)
                        m_objSortDirection = ListSortDirection.Descending;

                    // A new DataSet replaces the old one and receives the sorted rows, so the next
                    // header click sorts from this table's DefaultView.
                    m_objDataSet = new DataSet();

                    if (m_objSortDirection == ListSortDirection.Ascending)
                    {
                        l_objSortView.Sort = m_strSortColName + " ASC";
                        // ToTable materialises the rows in the view's sort order, and the grid is
                        // bound to that copy rather than to the view.
                        m_objDataSet.Tables.Add(l_objSortView.ToTable().Copy());
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        // The glyph is set by hand on the column found by the stored sort name, so
                        // the header shows the direction just applied.
                        m_dgvGridView.Columns[m_strSortColName].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                    }
                    else if (m_objSortDirection == ListSortDirection.Descending)
                    {
                        l_objSortView.Sort = m_strSortColName + " DESC";
                        m_objDataSet.Tables.Add(l_objSortView.ToTable().Copy());
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        m_dgvGridView.Columns[m_strSortColName].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
                    }
                    // m_bIsSortApply records that a header sort has been applied to the current
                    // data.
                    m_bIsSortApply = true;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
