/*
 * Rebuilds the main scheme category drop-down from m_CategoryArrayList. When the form is restoring
 * a saved workspace, it also fills the scheme category check combo with the sub-categories of the
 * restored main category and ticks the ones named in MutualFundCategoryName. The sub-category list
 * is chosen by comparing the restored main category name with fixed strings; "Balanced" and
 * "Hybrid" both read m_SubHybridCategoryArrayList, and a "~" main category hands the check combo
 * to FillSubSchemeCategoryComboBoxAtLoad. Ticked sub-categories are appended to
 * m_SchemeCategoryArrayListCheck, and entries containing "&" are rewritten in place as "&&". The
 * workspace flag is cleared at the end of the restore path, so the next call selects index 0
 * instead and, when MutualFundCategoryName is null, ticks every check combo row.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;

namespace TorveZo
{
    /// <summary>
    /// Screener form for mutual funds.
    /// </summary>
    public partial class CFrmMutualFundScreener : frmUIBaseAsync
    {
        #region Private Functions
        /// <summary>
        /// Fills the main scheme category combo box and, when coming from a workspace, the scheme category check combo box.
        /// </summary>
        /// <returns>0 on success, -1 on failure.</returns>
        private short FillMainSchemeCategoryComboBox()
        {
            // The whole body sits in one try block. Any exception thrown while filling either
            // control ends the method with -1, for example a null element in one of the category
            // lists reaching ToString. Items already added to the controls and list entries
            // already rewritten stay as they are.
            try
            {
                // Clearing first stops repeated calls from stacking duplicate entries in the main
                // combo. The check combo is not cleared anywhere in this method, so each restore
                // branch appends to whatever rows it already holds.
                m_TPComboBoxMainSchemeCategory.Items.Clear();
                // The leading constant goes in at index 0 before any category. That is why
                // SelectedIndex = 0 in the plain path selects it. It is also the value the restore
                // path compares the restored main name and the first saved sub-selection against.
                m_TPComboBoxMainSchemeCategory.Items.Add(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM);
                // Categories follow the leading item in list order. With three categories the
                // combo ends up with four entries, and indexes 1 to 3 hold the categories.
                for (int index = 0; index < m_CategoryArrayList.Count; index++)
                {
                    // ToString is called on each ArrayList element. A null element throws here,
                    // which is caught below and returns -1 with the combo only partly filled.
                    m_TPComboBoxMainSchemeCategory.Items.Add(m_CategoryArrayList[index].ToString());
                    int count = m_TPComboBoxMainSchemeCategory.Items.Count;
                }

                // Stays empty when m_strMainSchemeCategory is "~". In that case the first test
                // below still routes the call through its "~" condition rather than through a name
                // match.
                string strSelectedCategory = "";
                // The restore path runs only while this flag is set. The flag is cleared once this
                // branch finishes, so a workspace is applied at most once per time the flag is
                // raised elsewhere.
                if (m_bIsComingFromWorkSpace == true)
                {
                    // When m_strMainSchemeCategory holds "~", the combo shows the leading item and
                    // no name is read from m_strMutulFundMainCategoryName. Any other value,
                    // including an empty one, takes the name.
                    if (m_strMainSchemeCategory != "~")
                    {
                        // Both the displayed text and the branch selector come from
                        // m_strMutulFundMainCategoryName here. Each named restore branch below
                        // later overwrites Text with m_strMainSchemeCategory, so the two fields
                        // decide different things.
                        m_TPComboBoxMainSchemeCategory.Text = m_strMutulFundMainCategoryName;
                        strSelectedCategory = m_strMutulFundMainCategoryName;
                    }
                    else
                    {
                        // strSelectedCategory stays empty here, and only the "~" condition of the
                        // next test can route this case.
                        m_TPComboBoxMainSchemeCategory.Text = TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM;
                    }


                    // A restored name equal to the leading item, or the "~" marker, hands the
                    // sub-category combo to FillSubSchemeCategoryComboBoxAtLoad. Every other name
                    // is compared with the fixed strings below using string ==, which is ordinal
                    // and case-sensitive, so "equity" matches no branch and leaves the check combo
                    // unchanged.
                    if (strSelectedCategory == TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM || m_strMainSchemeCategory == "~")
                    {
                        // On this route nothing else in this method touches the check combo or
                        // m_SchemeCategoryArrayListCheck; the flag is still cleared afterwards.
                        FillSubSchemeCategoryComboBoxAtLoad();
                    }
                    else if (strSelectedCategory == "Equity")
                    {
                        // Equity rows come only from m_SubEquityCategoryArrayList. Every path
                        // through this block either adds rows for that list or adds none when it
                        // is empty.
                        if (m_bIsComingFromWorkSpace == true)
                        {
                            // A null or empty saved selection string skips matching entirely. The
                            // branch below then lists every Equity sub-category unticked after the
                            // leading item.
                            if (!string.IsNullOrEmpty(MutualFundCategoryName))
                            {
                                // The split is on commas with no trimming, so "A, B" gives "A" and
                                // " B", and the leading space keeps the second part from ever
                                // equalling a list entry. Split always returns at least one
                                // element for a non-empty string, so index 0 below is always
                                // present.
                                string[] strSelectedSubCategories = MutualFundCategoryName.Split(',');
                                // Becomes true once the all-ticked route has started. From then on
                                // every remaining entry goes through the isFirstSelected branch
                                // and is added ticked.
                                bool isFirstSelected = false;
                                // One pass over the sub-category list decides every row of the
                                // check combo; the saved selections only decide which rows are
                                // ticked. An empty Equity list runs no pass, so not even the
                                // leading item is added.
                                for (int index = 0; index < m_SubEquityCategoryArrayList.Count; index++)
                                {
                                    // Reset for each sub-category. Only the matching loop in the
                                    // last branch sets it.
                                    bool isFound = false;
                                    // This is first evaluated at index 0, and neither operand
                                    // changes during the loop. Either the whole list takes the
                                    // all-ticked route (index 0 here, the rest through the
                                    // isFirstSelected branch) or none of it does. The count test
                                    // compares sizes only: four Equity entries and four
                                    // comma-separated saved parts tick all four, even if the names
                                    // differ.
                                    if ((strSelectedSubCategories[0] == TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM || m_SubEquityCategoryArrayList.Count == strSelectedSubCategories.Length) &&
                                        !isFirstSelected)
                                    {
                                        // On this route the leading item is added ticked, ahead of
                                        // the first sub-category. Each CTPCheckComboBoxItemMVT
                                        // receives the current item count, which is the index the
                                        // new item is about to occupy.
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        // Count - 1 is the index of the item just added, so this
                                        // ticks exactly that row.
                                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        // Here the index-0 entry's text goes in as the list
                                        // currently holds it. The "&" doubling is applied only to
                                        // entries reached through the other branches.
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        // m_SchemeCategoryArrayListCheck gains every ticked
                                        // sub-category but never the leading item. With three
                                        // Equity entries, the all-ticked route adds three names to
                                        // it.
                                        m_SchemeCategoryArrayListCheck.Add(m_SubEquityCategoryArrayList[index].ToString());
                                        // Routes indexes 1 and up into the next branch for the
                                        // rest of this loop.
                                        isFirstSelected = true;
                                    }
                                    else if (isFirstSelected)
                                    {
                                        // WinForms treats a single "&" in display text as a
                                        // mnemonic marker and shows "&&" as one literal ampersand.
                                        // This branch therefore turns "A & B" into "A && B" before
                                        // it becomes row text.
                                        if (m_SubEquityCategoryArrayList[index].ToString().Contains("&"))
                                        {
                                            // The doubled text is written back into
                                            // m_SubEquityCategoryArrayList, so the list itself
                                            // changes and keeps the doubled text after this call.
                                            m_SubEquityCategoryArrayList[index] = m_SubEquityCategoryArrayList[index].ToString().Replace("&", "&&");
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        }
                                        else
                                        {
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        }
                                        // Recorded after the rewrite, so an "A & B" entry appears
                                        // in m_SchemeCategoryArrayListCheck as "A && B".
                                        m_SchemeCategoryArrayListCheck.Add(m_SubEquityCategoryArrayList[index].ToString());

                                    }
                                    else
                                    {
                                        // On the matching route the leading item is added once,
                                        // unticked, before the first sub-category row.
                                        if (index == 0)
                                        {
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        }
                                        // Each saved part is compared with the current
                                        // sub-category until one matches. The cost is list size
                                        // times part count comparisons at most.
                                        for (int j = 0; j < strSelectedSubCategories.Length; j++)
                                        {
                                            // Single quotes are stripped from the saved part only,
                                            // so "'A'" matches a list entry "A". The list entry is
                                            // compared as currently stored, before this row's "&"
                                            // doubling, so a saved "A & B" matches a stored "A &
                                            // B".
                                            if (strSelectedSubCategories[j].ToString().Replace("'", "") == m_SubEquityCategoryArrayList[index].ToString())
                                            {
                                                // A matched entry with "&" is doubled, stored back
                                                // into the list, and shown ticked.
                                                if (m_SubEquityCategoryArrayList[index].ToString().Contains("&"))
                                                {
                                                    m_SubEquityCategoryArrayList[index] = m_SubEquityCategoryArrayList[index].ToString().Replace("&", "&&");
                                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                    m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                                }
                                                else
                                                {
                                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                    m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                                }
                                                // On the matching route, only matched rows reach
                                                // m_SchemeCategoryArrayListCheck.
                                                m_SchemeCategoryArrayListCheck.Add(m_SubEquityCategoryArrayList[index].ToString());
                                                // Clearing isFound before leaving the loop stops the
                                                // unticked add below from adding this row a second
                                                // time.
                                                isFound = false;
                                                break;
                                            }
                                            // Set after each failed comparison. If no part
                                            // matches, the loop ends with this true and the row is
                                            // added unticked below.
                                            isFound = true;
                                        }
                                        // Example with list A, B, C and saved "'B'": 1 part
                                        // against 3 entries, so this route runs. Index 0 adds the
                                        // leading item and A unticked; index 1 adds B ticked and
                                        // records it; index 2 adds C unticked. The result is four
                                        // rows.
                                        if (isFound)
                                        {
                                            // Unmatched sub-categories are still listed, unticked,
                                            // with their text as stored; no "&" doubling is
                                            // applied on this path.
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Without saved selections, only a non-empty list gets the leading
                                // item, so an empty Equity list leaves the check combo untouched.
                                if (m_SubEquityCategoryArrayList.Count > 0)
                                {
                                    // Nothing is ticked on this route and
                                    // m_SchemeCategoryArrayListCheck is not changed.
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                    for (int index = 0; index < m_SubEquityCategoryArrayList.Count; index++)
                                    {
                                        // The same "&" to "&&" rewrite as above, also stored back
                                        // into m_SubEquityCategoryArrayList.
                                        if (m_SubEquityCategoryArrayList[index].ToString().Contains("&"))
                                        {
                                            m_SubEquityCategoryArrayList[index] = m_SubEquityCategoryArrayList[index].ToString().Replace("&", "&&");
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        }
                                        else
                                        {
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        }
                                    }
                                }
                            }

                            // Text is taken from m_strMainSchemeCategory, replacing the name set
                            // from m_strMutulFundMainCategoryName earlier in this call.
                            m_TPComboBoxMainSchemeCategory.Text = m_strMainSchemeCategory;
                        }
                        else
                        {
                            // Adds the leading item, then every Equity sub-category, none ticked,
                            // with the same stored "&" rewrite.
                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                            for (int index = 0; index < m_SubEquityCategoryArrayList.Count; index++)
                            {
                                if (m_SubEquityCategoryArrayList[index].ToString().Contains("&"))
                                {
                                    m_SubEquityCategoryArrayList[index] = m_SubEquityCategoryArrayList[index].ToString().Replace("&", "&&");
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                }
                                else
                                {
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                }
                            }
                        }

                    }

                    else if (strSelectedCategory == "Balanced")
                    {
                        // Balanced reads m_SubHybridCategoryArrayList, the same list as Hybrid, so
                        // both main categories offer identical sub-categories. The steps mirror
                        // the Equity branch.
                        if (m_bIsComingFromWorkSpace == true)
                        {
                            // A null or empty saved selection falls through to the unticked
                            // listing of every Hybrid entry.
                            if (!string.IsNullOrEmpty(MutualFundCategoryName))
                            {
                                // Comma split without trimming, the same as the Equity branch; the
                                // saved parts are compared against the Hybrid list.
                                string[] strSelectedSubCategories = MutualFundCategoryName.Split(',');
                                // Starts false so the all-ticked decision is made at index 0.
                                bool isFirstSelected = false;
                                for (int index = 0; index < m_SubHybridCategoryArrayList.Count; index++)
                                {
                                    bool isFound = false;
                                    // The all-ticked test compares the saved part count with the
                                    // Hybrid list size. For example, with five entries a saved
                                    // string with five parts ticks every row.
                                    if ((strSelectedSubCategories[0] == TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM || m_SubHybridCategoryArrayList.Count == strSelectedSubCategories.Length) &&
                                        !isFirstSelected)
                                    {
                                        // Leading item first and ticked, then the index-0 Hybrid
                                        // entry ticked, with its text taken as stored.
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        // The first ticked Hybrid name goes into
                                        // m_SchemeCategoryArrayListCheck; the leading item does
                                        // not.
                                        m_SchemeCategoryArrayListCheck.Add(m_SubHybridCategoryArrayList[index].ToString());
                                        isFirstSelected = true;
                                    }
                                    else if (isFirstSelected)
                                    {
                                        if (m_SubHybridCategoryArrayList[index].ToString().Contains("&"))
                                        {
                                            // The rewrite lands in the list that Hybrid also
                                            // reads, so a later Hybrid or Balanced pass sees the
                                            // "&&" form.
                                            m_SubHybridCategoryArrayList[index] = m_SubHybridCategoryArrayList[index].ToString().Replace("&", "&&");
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        }
                                        else
                                        {
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        }
                                        // Every remaining entry on the all-ticked route is
                                        // recorded, after any "&" rewrite.
                                        m_SchemeCategoryArrayListCheck.Add(m_SubHybridCategoryArrayList[index].ToString());

                                    }
                                    else
                                    {
                                        // The leading item is added unticked once, at the first
                                        // index, on the matching route.
                                        if (index == 0)
                                        {
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        }
                                        for (int j = 0; j < strSelectedSubCategories.Length; j++)
                                        {
                                            // Quotes are stripped from the saved part before
                                            // comparing it with the Hybrid entry.
                                            if (strSelectedSubCategories[j].ToString().Replace("'", "") == m_SubHybridCategoryArrayList[index].ToString())
                                            {
                                                if (m_SubHybridCategoryArrayList[index].ToString().Contains("&"))
                                                {
                                                    m_SubHybridCategoryArrayList[index] = m_SubHybridCategoryArrayList[index].ToString().Replace("&", "&&");
                                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                    m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                                }
                                                else
                                                {
                                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                    m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                                }

                                                // Only matched Hybrid names are recorded on this
                                                // route.
                                                m_SchemeCategoryArrayListCheck.Add(m_SubHybridCategoryArrayList[index].ToString());
                                                // Cleared so the unticked add after the loop does
                                                // not duplicate a matched row.
                                                isFound = false;
                                                break;
                                            }
                                            // Remains true only when every saved part failed to
                                            // match this entry.
                                            isFound = true;
                                        }
                                        if (isFound)
                                        {
                                            // Unmatched Hybrid entries are listed unticked with
                                            // their stored text.
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // An empty Hybrid list adds nothing here, not even the leading
                                // item.
                                if (m_SubHybridCategoryArrayList.Count > 0)
                                {
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                    for (int index = 0; index < m_SubHybridCategoryArrayList.Count; index++)
                                    {
                                        if (m_SubHybridCategoryArrayList[index].ToString().Contains("&"))
                                        {
                                            // Doubles "&" and stores the result back into the
                                            // shared Hybrid list before adding the unticked row.
                                            m_SubHybridCategoryArrayList[index] = m_SubHybridCategoryArrayList[index].ToString().Replace("&", "&&");
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        }
                                        else
                                        {
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        }
                                    }
                                }
                            }

                            // Text switches to m_strMainSchemeCategory once the Balanced rows are
                            // built.
                            m_TPComboBoxMainSchemeCategory.Text = m_strMainSchemeCategory;
                        }
                        else
                        {
                            // Plain fill of the leading item and every Hybrid entry, none ticked.
                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                            for (int index = 0; index < m_SubHybridCategoryArrayList.Count; index++)
                            {
                                if (m_SubHybridCategoryArrayList[index].ToString().Contains("&"))
                                {
                                    m_SubHybridCategoryArrayList[index] = m_SubHybridCategoryArrayList[index].ToString().Replace("&", "&&");
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                }
                                else
                                {
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                }
                            }
                        }

                    }

                    else if (strSelectedCategory == "Hybrid")
                    {
                        // Hybrid follows the same steps as Balanced over
                        // m_SubHybridCategoryArrayList, so the rows produced for the two names are
                        // identical for the same saved selection.
                        if (m_bIsComingFromWorkSpace == true)
                        {
                            // A null or empty saved selection lists every Hybrid entry unticked.
                            if (!string.IsNullOrEmpty(MutualFundCategoryName))
                            {
                                // Each comma-separated part keeps its surrounding spaces; only
                                // single quotes are removed later.
                                string[] strSelectedSubCategories = MutualFundCategoryName.Split(',');
                                // Stays false unless the index-0 test below starts the all-ticked
                                // route.
                                bool isFirstSelected = false;
                                // Runs once per Hybrid entry and adds exactly one row per entry,
                                // plus the leading item once when the list is non-empty.
                                for (int index = 0; index < m_SubHybridCategoryArrayList.Count; index++)
                                {
                                    // Reset on each entry so a previous entry's miss does not
                                    // carry over.
                                    bool isFound = false;
                                    // Equal counts tick everything regardless of names. For
                                    // example, three entries and a saved "X,Y,Z" tick all three.
                                    if ((strSelectedSubCategories[0] == TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM || m_SubHybridCategoryArrayList.Count == strSelectedSubCategories.Length) &&
                                        !isFirstSelected)
                                    {
                                        // The leading item is ticked only on the all-ticked route.
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        // Records the index-0 Hybrid name as selected.
                                        m_SchemeCategoryArrayListCheck.Add(m_SubHybridCategoryArrayList[index].ToString());
                                        isFirstSelected = true;
                                    }
                                    else if (isFirstSelected)
                                    {
                                        // On the all-ticked route, entries with "&" are doubled
                                        // before being added ticked.
                                        if (m_SubHybridCategoryArrayList[index].ToString().Contains("&"))
                                        {
                                            // This rewrite persists in
                                            // m_SubHybridCategoryArrayList after the method
                                            // returns.
                                            m_SubHybridCategoryArrayList[index] = m_SubHybridCategoryArrayList[index].ToString().Replace("&", "&&");
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        }
                                        else
                                        {
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        }
                                        // Adds each remaining entry to the selected names, in list
                                        // order.
                                        m_SchemeCategoryArrayListCheck.Add(m_SubHybridCategoryArrayList[index].ToString());

                                    }
                                    else
                                    {
                                        // At index 0 on the matching route, the leading item is
                                        // placed above the rows, unticked.
                                        if (index == 0)
                                        {
                                            // Its index, taken from Items.Count, depends on rows
                                            // the check combo already held before this call.
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        }
                                        // Stops at the first saved part that equals this entry.
                                        for (int j = 0; j < strSelectedSubCategories.Length; j++)
                                        {

                                            // Comparison is exact and case-sensitive once quotes
                                            // are removed.
                                            if (strSelectedSubCategories[j].ToString().Replace("'", "") == m_SubHybridCategoryArrayList[index].ToString())
                                            {
                                                // Matched entries with "&" are doubled and the list
                                                // entry replaced.
                                                if (m_SubHybridCategoryArrayList[index].ToString().Contains("&"))
                                                {
                                                    // The ticked row shows one literal ampersand because
                                                    // of the doubling.
                                                    m_SubHybridCategoryArrayList[index] = m_SubHybridCategoryArrayList[index].ToString().Replace("&", "&&");
                                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                    m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                                }
                                                else
                                                {
                                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                    m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                                }
                                                // The recorded name is the doubled form when a
                                                // rewrite happened.
                                                m_SchemeCategoryArrayListCheck.Add(m_SubHybridCategoryArrayList[index].ToString());
                                                // Cleared before break so no second unticked row is
                                                // added for a match.
                                                isFound = false;
                                                break;
                                            }
                                            // Reaches true only after a comparison fails; a match
                                            // always exits first.
                                            isFound = true;
                                        }
                                        // Only a full miss adds the entry as an unticked row.
                                        if (isFound)
                                        {
                                            // No "&" rewrite on this unticked path, so the row
                                            // text is the stored entry.
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        }
                                    }

                                }
                            }
                            else
                            {
                                // Guards the leading item so an empty Hybrid list adds no rows.
                                if (m_SubHybridCategoryArrayList.Count > 0)
                                {
                                    // The leading item is unticked here, as are all the rows that
                                    // follow.
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                    // Visits each Hybrid entry once and adds one unticked row per
                                    // entry.
                                    for (int index = 0; index < m_SubHybridCategoryArrayList.Count; index++)
                                    {
                                        // Entries with "&" are rewritten before display.
                                        if (m_SubHybridCategoryArrayList[index].ToString().Contains("&"))
                                        {
                                            // The stored list entry is replaced by the doubled
                                            // text.
                                            m_SubHybridCategoryArrayList[index] = m_SubHybridCategoryArrayList[index].ToString().Replace("&", "&&");
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        }
                                        else
                                        {
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        }
                                    }
                                }
                            }

                            // The main combo text comes from m_strMainSchemeCategory after the
                            // Hybrid rows are built.
                            m_TPComboBoxMainSchemeCategory.Text = m_strMainSchemeCategory;
                        }
                        else
                        {
                            // Leading item followed by each Hybrid entry, none ticked, with stored
                            // "&" rewrites.
                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                            for (int index = 0; index < m_SubHybridCategoryArrayList.Count; index++)
                            {
                                if (m_SubHybridCategoryArrayList[index].ToString().Contains("&"))
                                {
                                    m_SubHybridCategoryArrayList[index] = m_SubHybridCategoryArrayList[index].ToString().Replace("&", "&&");
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                }
                                else
                                {
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                }
                            }
                        }
                    }

                    else if (strSelectedCategory == "Debt")
                    {
                        // Debt rows come from m_SubDebtCategoryArrayList, using the same selection
                        // rules as the Equity branch.
                        if (m_bIsComingFromWorkSpace == true)
                        {
                            // Null or empty saved selections list every Debt entry unticked.
                            if (!string.IsNullOrEmpty(MutualFundCategoryName))
                            {
                                // The saved string is split on commas with no trimming, so spaces
                                // after commas stay in each part.
                                string[] strSelectedSubCategories = MutualFundCategoryName.Split(',');
                                // Decides, at the first entry, whether all Debt rows are ticked.
                                bool isFirstSelected = false;
                                // One row is added per Debt entry; an empty list adds none.
                                for (int index = 0; index < m_SubDebtCategoryArrayList.Count; index++)
                                {
                                    // Tracks whether this Debt entry missed every saved part.
                                    bool isFound = false;
                                    // Either the first saved part equals the leading item or the
                                    // part count equals the Debt list size. For example, a saved
                                    // string starting with the leading item ticks every Debt row
                                    // whatever follows it.
                                    if ((strSelectedSubCategories[0] == TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM || m_SubDebtCategoryArrayList.Count == strSelectedSubCategories.Length) &&
                                        !isFirstSelected)
                                    {
                                        // Ticked leading item first, then the index-0 Debt entry
                                        // ticked.
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        // The first Debt name is recorded as selected.
                                        m_SchemeCategoryArrayListCheck.Add(m_SubDebtCategoryArrayList[index].ToString());
                                        isFirstSelected = true;
                                    }
                                    else if (isFirstSelected)
                                    {
                                        // Later Debt entries on the all-ticked route get the "&"
                                        // doubling before being added ticked.
                                        if (m_SubDebtCategoryArrayList[index].ToString().Contains("&"))
                                        {
                                            // The doubled text replaces the Debt list entry.
                                            m_SubDebtCategoryArrayList[index] = m_SubDebtCategoryArrayList[index].ToString().Replace("&", "&&");
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        }
                                        else
                                        {
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        }
                                        // Each remaining Debt entry is recorded as selected.
                                        m_SchemeCategoryArrayListCheck.Add(m_SubDebtCategoryArrayList[index].ToString());

                                    }
                                    else
                                    {
                                        // The leading item is added once, unticked, at the first
                                        // entry on the matching route.
                                        if (index == 0)
                                        {
                                            // Placed before any Debt row, so it sits directly
                                            // above them.
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        }
                                        // Searches the saved parts for this Debt entry and stops
                                        // at the first match.
                                        for (int j = 0; j < strSelectedSubCategories.Length; j++)
                                        {

                                            // Quotes are removed from the saved part only; the
                                            // list entry is compared as stored.
                                            if (strSelectedSubCategories[j].ToString().Replace("'", "") == m_SubDebtCategoryArrayList[index].ToString())
                                            {
                                                // A matched Debt entry with "&" is doubled before
                                                // display.
                                                if (m_SubDebtCategoryArrayList[index].ToString().Contains("&"))
                                                {
                                                    // The Debt list keeps the doubled text after this
                                                    // call.
                                                    m_SubDebtCategoryArrayList[index] = m_SubDebtCategoryArrayList[index].ToString().Replace("&", "&&");
                                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                    m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                                }
                                                else
                                                {
                                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                    m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                                }
                                                // Records matched Debt names only.
                                                m_SchemeCategoryArrayListCheck.Add(m_SubDebtCategoryArrayList[index].ToString());
                                                // Prevents a duplicate unticked row after the break.
                                                isFound = false;
                                                break;
                                            }
                                            // True after a miss; the value after the last part
                                            // decides the row below.
                                            isFound = true;
                                        }
                                        // Debt entries matching no saved part are still shown.
                                        if (isFound)
                                        {
                                            // Added unticked, with the stored text.
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        }
                                    }

                                }
                            }
                            else
                            {
                                // An empty Debt list adds nothing here.
                                if (m_SubDebtCategoryArrayList.Count > 0)
                                {
                                    // The leading item is added unticked, followed by unticked
                                    // Debt rows.
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                    for (int index = 0; index < m_SubDebtCategoryArrayList.Count; index++)
                                    {
                                        // Entries containing "&" are rewritten before being added.
                                        if (m_SubDebtCategoryArrayList[index].ToString().Contains("&"))
                                        {
                                            // The rewrite is stored into
                                            // m_SubDebtCategoryArrayList.
                                            m_SubDebtCategoryArrayList[index] = m_SubDebtCategoryArrayList[index].ToString().Replace("&", "&&");
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        }
                                        else
                                        {
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        }
                                    }
                                }
                            }

                            // Main combo text is set from m_strMainSchemeCategory after the Debt
                            // rows are built.
                            m_TPComboBoxMainSchemeCategory.Text = m_strMainSchemeCategory;
                        }
                        else
                        {
                            // Plain fill with the leading item and every Debt entry, none ticked.
                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                            for (int index = 0; index < m_SubDebtCategoryArrayList.Count; index++)
                            {
                                if (m_SubDebtCategoryArrayList[index].ToString().Contains("&"))
                                {
                                    m_SubDebtCategoryArrayList[index] = m_SubDebtCategoryArrayList[index].ToString().Replace("&", "&&");
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                }
                                else
                                {
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                }
                            }
                        }
                    }

                    else if (strSelectedCategory == "SolutionOriented")
                    {
                        // Rows come from m_SubSolutionOrientedCategoryArrayList, with the same
                        // selection rules as the other branches.
                        if (m_bIsComingFromWorkSpace == true)
                        {
                            // Null or empty saved selections give an unticked listing of every
                            // entry.
                            if (!string.IsNullOrEmpty(MutualFundCategoryName))
                            {
                                // Comma split without trimming, the same as the other branches.
                                string[] strSelectedSubCategories = MutualFundCategoryName.Split(',');
                                // Decided once at the first entry.
                                bool isFirstSelected = false;
                                // One row per entry; an empty list adds no rows and no leading
                                // item.
                                for (int index = 0; index < m_SubSolutionOrientedCategoryArrayList.Count; index++)
                                {
                                    // Per-entry miss flag, reset on each pass.
                                    bool isFound = false;
                                    // A saved string whose part count equals this list's size
                                    // ticks every row, whatever names it holds.
                                    if ((strSelectedSubCategories[0] == TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM || m_SubSolutionOrientedCategoryArrayList.Count == strSelectedSubCategories.Length) &&
                                        !isFirstSelected)
                                    {
                                        // The leading item is ticked ahead of the first entry on
                                        // this route.
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        m_SchemeCategoryArrayListCheck.Add(m_SubSolutionOrientedCategoryArrayList[index].ToString());
                                        isFirstSelected = true;
                                    }
                                    else if (isFirstSelected)
                                    {
                                        // Remaining entries with "&" are doubled before being
                                        // added ticked.
                                        if (m_SubSolutionOrientedCategoryArrayList[index].ToString().Contains("&"))
                                        {
                                            // The doubled text is stored back into the list.
                                            m_SubSolutionOrientedCategoryArrayList[index] = m_SubSolutionOrientedCategoryArrayList[index].ToString().Replace("&", "&&");
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        }
                                        else
                                        {
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        }
                                        // Each remaining entry is recorded as selected.
                                        m_SchemeCategoryArrayListCheck.Add(m_SubSolutionOrientedCategoryArrayList[index].ToString());

                                    }
                                    else
                                    {
                                        // Adds the leading item once, unticked, before the first
                                        // row on the matching route.
                                        if (index == 0)
                                        {
                                            // Its index is the count of rows already present,
                                            // which may include rows from earlier calls.
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        }
                                        // Compares each saved part with this entry until one
                                        // matches.
                                        for (int j = 0; j < strSelectedSubCategories.Length; j++)
                                        {
                                            // Quotes are stripped from the saved part; the
                                            // comparison is exact.
                                            if (strSelectedSubCategories[j].ToString().Replace("'", "") == m_SubSolutionOrientedCategoryArrayList[index].ToString())
                                            {
                                                // Matched entries with "&" are doubled before
                                                // display.
                                                if (m_SubSolutionOrientedCategoryArrayList[index].ToString().Contains("&"))
                                                {
                                                    // The list entry is replaced with the doubled text.
                                                    m_SubSolutionOrientedCategoryArrayList[index] = m_SubSolutionOrientedCategoryArrayList[index].ToString().Replace("&", "&&");
                                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                    m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                                }
                                                else
                                                {
                                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                    m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                                }
                                                // Only matched entries are recorded on this route.
                                                m_SchemeCategoryArrayListCheck.Add(m_SubSolutionOrientedCategoryArrayList[index].ToString());
                                                // Cleared so the row is not added a second time
                                                // after the loop.
                                                isFound = false;
                                                break;
                                            }
                                            // Set after each miss and left true if nothing
                                            // matched.
                                            isFound = true;
                                        }
                                        // Unmatched entries are still listed.
                                        if (isFound)
                                        {
                                            // Added unticked with the stored text and no doubling.
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // An empty list leaves the check combo untouched here.
                                if (m_SubSolutionOrientedCategoryArrayList.Count > 0)
                                {
                                    // The leading item is unticked, and every entry after it is
                                    // unticked too.
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                    for (int index = 0; index < m_SubSolutionOrientedCategoryArrayList.Count; index++)
                                    {
                                        // The "&" rewrite is applied before each unticked row is
                                        // added.
                                        if (m_SubSolutionOrientedCategoryArrayList[index].ToString().Contains("&"))
                                        {
                                            // The rewrite persists in
                                            // m_SubSolutionOrientedCategoryArrayList.
                                            m_SubSolutionOrientedCategoryArrayList[index] = m_SubSolutionOrientedCategoryArrayList[index].ToString().Replace("&", "&&");
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        }
                                        else
                                        {
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        }
                                    }
                                }
                            }

                            // Main combo text is taken from m_strMainSchemeCategory.
                            m_TPComboBoxMainSchemeCategory.Text = m_strMainSchemeCategory;
                        }
                        else
                        {
                            // Plain fill with no ticks and the same stored "&" rewrite.
                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                            for (int index = 0; index < m_SubSolutionOrientedCategoryArrayList.Count; index++)
                            {
                                if (m_SubSolutionOrientedCategoryArrayList[index].ToString().Contains("&"))
                                {
                                    m_SubSolutionOrientedCategoryArrayList[index] = m_SubSolutionOrientedCategoryArrayList[index].ToString().Replace("&", "&&");
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                }
                                else
                                {
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                }
                            }
                        }
                    }

                    else if (strSelectedCategory == "Other")
                    {
                        // Other rows come from m_SubOtherCategoryArrayList, with the same rules as
                        // the Equity branch.
                        if (m_bIsComingFromWorkSpace == true)
                        {
                            // Null or empty saved selections list every Other entry unticked.
                            if (!string.IsNullOrEmpty(MutualFundCategoryName))
                            {
                                // Comma split; leading spaces in parts are kept, so they only
                                // match entries that start with a space.
                                string[] strSelectedSubCategories = MutualFundCategoryName.Split(',');
                                bool isFirstSelected = false;
                                // Each Other entry produces exactly one row.
                                for (int index = 0; index < m_SubOtherCategoryArrayList.Count; index++)
                                {
                                    // Reset for each Other entry.
                                    bool isFound = false;
                                    // The all-ticked decision is made at index 0 and holds for the
                                    // rest of the loop.
                                    if ((strSelectedSubCategories[0] == TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM || m_SubOtherCategoryArrayList.Count == strSelectedSubCategories.Length) &&
                                        !isFirstSelected)
                                    {
                                        // The leading item is ticked, then the first Other entry
                                        // is added ticked.
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        m_SchemeCategoryArrayListCheck.Add(m_SubOtherCategoryArrayList[index].ToString());
                                        isFirstSelected = true;
                                    }
                                    else if (isFirstSelected)
                                    {
                                        // Later entries on the all-ticked route have "&" doubled
                                        // before being added ticked.
                                        if (m_SubOtherCategoryArrayList[index].ToString().Contains("&"))
                                        {
                                            // The doubled text replaces the Other list entry.
                                            m_SubOtherCategoryArrayList[index] = m_SubOtherCategoryArrayList[index].ToString().Replace("&", "&&");
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        }
                                        else
                                        {
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                        }
                                        // Every remaining Other entry is recorded as selected.
                                        m_SchemeCategoryArrayListCheck.Add(m_SubOtherCategoryArrayList[index].ToString());

                                    }
                                    else
                                    {
                                        // The leading item is added at the first entry, unticked,
                                        // on the matching route.
                                        if (index == 0)
                                        {
                                            // It is placed ahead of every Other row.
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        }
                                        // Scans saved parts for this entry and breaks on the first
                                        // match.
                                        for (int j = 0; j < strSelectedSubCategories.Length; j++)
                                        {
                                            // Quote removal applies to the saved part only, so a
                                            // saved "'A'" and a stored "A" are equal here.
                                            if (strSelectedSubCategories[j].ToString().Replace("'", "") == m_SubOtherCategoryArrayList[index].ToString())
                                            {
                                                // A matched entry with "&" is doubled for display.
                                                if (m_SubOtherCategoryArrayList[index].ToString().Contains("&"))
                                                {
                                                    // The Other list keeps the doubled form.
                                                    m_SubOtherCategoryArrayList[index] = m_SubOtherCategoryArrayList[index].ToString().Replace("&", "&&");
                                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                    m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                                }
                                                else
                                                {
                                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                    m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                                }

                                                // Matched Other names are recorded; unmatched ones
                                                // are not.
                                                m_SchemeCategoryArrayListCheck.Add(m_SubOtherCategoryArrayList[index].ToString());
                                                // Stops the post-loop check from adding the matched
                                                // row again.
                                                isFound = false;
                                                break;
                                            }
                                            // Left true when every saved part missed this entry.
                                            isFound = true;
                                        }
                                        // A full miss still produces a row.
                                        if (isFound)
                                        {
                                            // Unticked, with stored text and no "&" rewrite.
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The leading item is added only for a non-empty Other list.
                                if (m_SubOtherCategoryArrayList.Count > 0)
                                {
                                    // No rows are ticked on this route.
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                    for (int index = 0; index < m_SubOtherCategoryArrayList.Count; index++)
                                    {
                                        // Entries with "&" are doubled before being added.
                                        if (m_SubOtherCategoryArrayList[index].ToString().Contains("&"))
                                        {
                                            // The doubled text is stored back into
                                            // m_SubOtherCategoryArrayList.
                                            m_SubOtherCategoryArrayList[index] = m_SubOtherCategoryArrayList[index].ToString().Replace("&", "&&");
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        }
                                        else
                                        {
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        }
                                    }
                                }
                            }

                            // Main combo text switches to m_strMainSchemeCategory.
                            m_TPComboBoxMainSchemeCategory.Text = m_strMainSchemeCategory;
                        }
                        else
                        {
                            // Plain fill with the leading item and every Other entry, none ticked.
                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                            for (int index = 0; index < m_SubOtherCategoryArrayList.Count; index++)
                            {
                                if (m_SubOtherCategoryArrayList[index].ToString().Contains("&"))
                                {
                                    m_SubOtherCategoryArrayList[index] = m_SubOtherCategoryArrayList[index].ToString().Replace("&", "&&");
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                }
                                else
                                {
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[index].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                }
                            }
                        }
                    }
                    // Cleared for every restore outcome, including the
                    // FillSubSchemeCategoryComboBoxAtLoad route and names that match no branch, so
                    // the next call takes the plain path.
                    m_bIsComingFromWorkSpace = false;
                }
                else
                {
                    // Only null triggers ticking every row. An empty MutualFundCategoryName leaves
                    // the check states as they are.
                    if (MutualFundCategoryName == null)
                    {
                        // Walks every row present at this point, which can include rows added by
                        // earlier calls, since this method never clears the check combo.
                        for (int i = 0; i < m_TPCheckComboBoxSchemeCategory.Items.Count; i++)
                        {
                            // Ticks by index, so the leading item at its position is ticked along
                            // with every sub-category row.
                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(i, true);
                        }
                    }
                    // Selects the leading item placed at index 0. If the index changes, setting
                    // SelectedIndex raises SelectedIndexChanged, so any handler attached to the
                    // main combo runs at this point.
                    m_TPComboBoxMainSchemeCategory.SelectedIndex = 0;
                }
                // 0 is returned on every completed branch, including when the restored name
                // matched no branch and the check combo was left unchanged.
                return 0;
            }
            catch (Exception)
            {
                // The exception itself is discarded, so callers only see -1 and no message or
                // details.
                return -1;
            }
        }
        #endregion
    }
}
