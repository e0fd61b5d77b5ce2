/*
 * Fills the main scheme-category combo from m_CategoryArrayList and, when m_bIsComingFromWorkSpace
 * is set, restores the saved main category and the ticks in the scheme-category check combo. The
 * saved main category comes from m_strMainSchemeCategory, where "~" means none, and the saved
 * sub-categories come from MutualFundCategoryName as a colon-separated string. Six main-category
 * names choose one of five sub-category lists, and Balanced and Hybrid share
 * m_SubHybridCategoryArrayList. Restored entries are shown with doubled ampersands. Ticked list
 * entries are copied with single ampersands into m_SchemeCategoryArrayListCheck, and then the
 * Apply handler runs.
 */
#region  UI Include
using System;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;
using Microsoft.VisualBasic;
#endregion

namespace TorveZo
{
    public partial class CFrmNAVReport : frmUIBaseAsync
    {
        #region "Fill CheckComboBox"

        /// <summary>
        /// Returns 0 when it reaches the end and -1 when any step throws, so a caller can tell
        /// success from failure but not which step failed. It reads the category lists, the saved
        /// values and the workspace flag as they stand and does not load any of them. Neither the
        /// check combo nor m_SchemeCategoryArrayListCheck is cleared here, so on the workspace path
        /// new entries are appended after whatever they already hold. The sub-category list used is
        /// also rewritten in place.
        /// </summary>
        private short FillMainSchemeCategoryComboBox()
        {
            // Everything below runs inside this try. A failure part way through leaves in place
            // whatever was already added to the combos and lists; nothing is undone before -1 is
            // returned.
            try
            {
                // Clearing first and then adding the first-item constant puts that constant at
                // index 0, ahead of every category. The SelectedIndex = 0 in the non-workspace
                // branch at the end relies on that position.
                m_TPComboBoxMainSchemeCategory.Items.Clear();
                m_TPComboBoxMainSchemeCategory.Items.Add(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM);
                // Categories follow in list order, each shown through ToString. An empty
                // m_CategoryArrayList leaves the first-item constant as the only entry. A null
                // entry throws on ToString here and ends the method with -1.
                for (int iArrayList = 0; iArrayList < m_CategoryArrayList.Count; iArrayList++)
                {
                    m_TPComboBoxMainSchemeCategory.Items.Add(m_CategoryArrayList[iArrayList].ToString());
                }

                // sItem stays empty when the saved value is "~", so none of the named branches
                // below can match it. That case always goes through the branch that calls
                // FillSubSchemeCategoryComboBoxAtLoad.
                string sItem = "";
                // Only this path touches the check combo, the check list and the sub-category
                // lists. When the flag is clear the method only selects the first item and returns
                // 0.
                if (m_bIsComingFromWorkSpace)
                {
                    // "~" marks that no main category was saved. Any other string is treated as a
                    // category name, shown as the combo text and used to choose a branch below.
                    if (m_strMainSchemeCategory != "~")
                    {
                        // sItem copies the saved name rather than reading the combo back. The
                        // branch chosen below therefore follows the saved string exactly as
                        // stored, whether or not it equals one of the items just added.
                        m_TPComboBoxMainSchemeCategory.Text = m_strMainSchemeCategory;
                        sItem = m_strMainSchemeCategory;
                    }
                    else
                    {
                        // With nothing saved, the combo shows the first-item constant, the same
                        // text as the item at index 0.
                        m_TPComboBoxMainSchemeCategory.Text = LORVADEX_MF_PLAN_COMBO_FIRST_ITEM;
                    }
                    
                    // Two saved states lead to the at-load sub-category fill instead of a restore:
                    // "~", and the first-item constant itself saved as the main category. In both
                    // cases this method restores no ticks and does not call the Apply handler.
                    if (sItem == LORVADEX_MF_PLAN_COMBO_FIRST_ITEM || m_strMainSchemeCategory == "~")
                    {
                        FillSubSchemeCategoryComboBoxAtLoad();
                    }
                    else
                    {
                        // The six names are compared with ordinary C# string equality, so case and
                        // spacing must match exactly. A saved name that equals none of them leaves
                        // the check combo untouched, skips the Apply call and still returns 0.
                        // "Equity" restores from m_SubEquityCategoryArrayList.
                        if (sItem == "Equity")
                        {
                            if (m_bIsComingFromWorkSpace)
                            {
                                // A non-empty MutualFundCategoryName restores ticks from its
                                // parts. An empty or null one goes to the else branch below, which
                                // lists the entries with none ticked.
                                if (!string.IsNullOrEmpty(MutualFundCategoryName))
                                {
                                    // Split(':') keeps the parts exactly as written, with no
                                    // trimming. "A:B" gives "A" and "B", but "A: B" gives "A" and
                                    // " B", and " B" matches no entry named "B". A non-empty
                                    // string always yields at least one part, so reading
                                    // sStorageSplit[0] below stays in range.
                                    string[] sStorageSplit = MutualFundCategoryName.Split(':');
                                    // strEquityItem records that the all-ticked mode has started.
                                    // It is set at the first entry when the test below passes, and
                                    // from then on every later entry goes through the else-if
                                    // branch and is ticked too.
                                    bool strEquityItem = false;
                                    // Each pass adds exactly one check-combo item for the current
                                    // entry, and the pass at index 0 also adds the first-item
                                    // constant in front of it. A list of n entries therefore
                                    // yields n + 1 items in either mode, in list order.
                                    for (int iArrayList = 0; iArrayList < m_SubEquityCategoryArrayList.Count; iArrayList++)
                                    {
                                        // Reset for each entry. In the selective branch the inner
                                        // loop always runs at least once, so the flag is set
                                        // before it is read.
                                        bool bRemaining = false;

                                        // The all-ticked mode starts when the saved string begins
                                        // with the first-item constant or has as many parts as the
                                        // list has entries. Only the count is compared, not the
                                        // names: with 3 entries and "X:Y:Z" saved, all 3 are
                                        // ticked even if no part names an entry. Nothing in the
                                        // test depends on the index, so if it fails at index 0 it
                                        // fails for every entry, and the selective branch handles
                                        // the whole list.
                                        if ((sStorageSplit[0] == LORVADEX_MF_PLAN_COMBO_FIRST_ITEM || m_SubEquityCategoryArrayList.Count == sStorageSplit.Length) && strEquityItem == false)
                                        {
                                            // Replace runs here without a Contains test. The
                                            // result is the same because Replace leaves a string
                                            // with no "&" unchanged. The list entry itself now
                                            // holds the doubled form.
                                            m_SubEquityCategoryArrayList[iArrayList] = m_SubEquityCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                            // In this mode the first-item constant goes in first
                                            // and is ticked, so the check combo shows its first
                                            // row and every entry ticked. Each item is built with
                                            // Items.Count read before the Add, which equals the
                                            // position the new item takes.
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            // Items.Count - 1 is the index of the item added on
                                            // the line above, so each SetItemChecked ticks exactly
                                            // the item just added.
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                            // The check list gets the name back in
                                            // single-ampersand form: an entry "B&C" is shown as
                                            // "B&&C" but recorded as "B&C". In this mode every
                                            // entry ends up recorded, so the check list gains all
                                            // n names.
                                            m_SchemeCategoryArrayListCheck.Add(m_SubEquityCategoryArrayList[iArrayList].ToString().Replace("&&", "&"));
                                            // With the flag set, the first condition fails for
                                            // every later entry, and the else-if branch handles
                                            // entries 1 to n - 1.
                                            strEquityItem = true;
                                        }
                                        else if (strEquityItem == true)
                                        {
                                            // Both arms add the entry and tick it. The arm taken
                                            // only decides whether the entry is rewritten with
                                            // doubled ampersands first.
                                            if (m_SubEquityCategoryArrayList[iArrayList].ToString().Contains("&"))
                                            {
                                                // The source array entry itself is rewritten, not
                                                // just the displayed text. Later reads of this list see
                                                // the doubled form; m_SchemeCategoryArrayListCheck
                                                // gets it with "&&" turned back into "&". Filling the
                                                // list again would double an
                                                // already doubled "&".
                                                m_SubEquityCategoryArrayList[iArrayList] = m_SubEquityCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                            }
                                            else
                                            {
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                            }
                                            
                                            // The name is recorded after the add in either arm,
                                            // with "&&" turned back into "&". The recorded copy
                                            // therefore undoes the doubling made just above.
                                            m_SchemeCategoryArrayListCheck.Add(m_SubEquityCategoryArrayList[iArrayList].ToString().Replace("&&", "&"));
                                        }
                                        else
                                        {
                                            // In selective mode the first-item constant is added
                                            // once, on the first pass, so it stays at index 0. It
                                            // is never ticked on this path.
                                            if (iArrayList == 0)
                                            {
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            }
                                            // For each entry the saved parts are scanned from the
                                            // start, so the order of parts in the saved string
                                            // does not affect which entries are ticked. The work
                                            // grows with the number of entries times the number of
                                            // parts.
                                            for (int i = 0; i < sStorageSplit.Length; i++)
                                            {
                                                // The entry is compared before this pass doubles it,
                                                // so a saved part written with a single "&", the
                                                // form the check list stores, can match it. The
                                                // comparison is exact and case-sensitive: a saved
                                                // "b&c" does not match an entry "B&C".
                                                if (sStorageSplit[i].ToString() == m_SubEquityCategoryArrayList[iArrayList].ToString())
                                                {
                                                    if (m_SubEquityCategoryArrayList[iArrayList].ToString().Contains("&"))
                                                    {
                                                        m_SubEquityCategoryArrayList[iArrayList] = m_SubEquityCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                                    }
                                                    else
                                                    {
                                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                                    }
                                                    // Only matched entries are recorded on this path, so
                                                    // the check list gains exactly the names that were
                                                    // ticked.
                                                    m_SchemeCategoryArrayListCheck.Add(m_SubEquityCategoryArrayList[iArrayList].ToString().Replace("&&", "&"));
                                                    // break ends the scan at the first matching part. A
                                                    // name saved twice still gives one ticked item and
                                                    // one recorded name.
                                                    bRemaining = false;
                                                    break;
                                                }
                                                else
                                                {
                                                    // A miss only marks the entry as unmatched so far. A
                                                    // later matching part clears it again through the
                                                    // branch above, so after the scan the flag is true
                                                    // only when no part matched.
                                                    bRemaining = true;
                                                }
                                            }
                                            // A sub-category that was not saved is still listed,
                                            // but left unticked.
                                            if (bRemaining == true)
                                            {
                                                // Unmatched entries are doubled in place the same
                                                // way as matched ones. Saved parts that name no
                                                // entry produce no item at all.
                                                m_SubEquityCategoryArrayList[iArrayList] = m_SubEquityCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                                // No SetItemChecked follows and nothing is added to
                                                // m_SchemeCategoryArrayListCheck, so on this path
                                                // the ticks and the check list stay in step.
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // With no saved sub-categories, the Count guard means an empty
                                    // list adds nothing, not even the first-item constant. A
                                    // non-empty list is shown in full with every row unticked.
                                    if (m_SubEquityCategoryArrayList.Count > 0)
                                    {
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        // Entries here are only shown. None is ticked, and
                                        // m_SchemeCategoryArrayListCheck gets nothing, so it keeps
                                        // whatever it held before the call. Ampersands are still
                                        // doubled in the source list, as on the other paths.
                                        for (int i = 0; i < m_SubEquityCategoryArrayList.Count; i++)
                                        {
                                            if (m_SubEquityCategoryArrayList[i].ToString().Contains("&"))
                                            {
                                                m_SubEquityCategoryArrayList[i] = m_SubEquityCategoryArrayList[i].ToString().Replace("&", "&&");
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            }
                                            else
                                            {
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            }

                                        }
                                    }
                                }

                                // The main combo text is set again to the saved name once the
                                // check combo is filled. It is the same value that was set near
                                // the top of the method.
                                m_TPComboBoxMainSchemeCategory.Text = m_strMainSchemeCategory;
                                // The Apply handler is called directly, with a null sender and
                                // null event args, after the ticks and
                                // m_SchemeCategoryArrayListCheck are in place, so it sees the
                                // restored state. It runs even when the sub-category list was
                                // empty and nothing was added. An exception escaping it ends in
                                // this method's catch, which returns -1.
                                m_BtnApply_Click(null, null);
                            }
                            else
                            {
                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                for (int iArrayList = 0; iArrayList < m_SubEquityCategoryArrayList.Count; iArrayList++)
                                {
                                    if (m_SubEquityCategoryArrayList[iArrayList].ToString().Contains("&"))
                                    {
                                        m_SubEquityCategoryArrayList[iArrayList] = m_SubEquityCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                    }
                                    else
                                    {
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                    }
                                } 
                            }
                        }
                        else if (sItem == "Balanced")
                        {
                            // "Balanced" restores from m_SubHybridCategoryArrayList, the same list
                            // "Hybrid" uses below. Both names therefore show the same entries, and
                            // ampersands doubled while handling one are already doubled when the
                            // other reads the list.
                            if (m_bIsComingFromWorkSpace)
                            {
                                if (!string.IsNullOrEmpty(MutualFundCategoryName))
                                {
                                    // Trace of the all-ticked mode by count: hybrid entries "P",
                                    // "Q&R", "S" and a saved "a:b:c" have three parts for three
                                    // entries. The combo gets the first-item constant, "P", "Q&&R"
                                    // and "S", all ticked, and the check list gets "P", "Q&R" and
                                    // "S".
                                    string[] sStorageSplit = MutualFundCategoryName.Split(':');
                                    // strBalancedItem plays the same role as strEquityItem. It is
                                    // set at index 0 when the test passes and sends every later
                                    // entry down the ticking branch.
                                    bool strBalancedItem = false;
                                    for (int iArrayList = 0; iArrayList < m_SubHybridCategoryArrayList.Count; iArrayList++)
                                    {
                                        bool bRemaining = false;

                                        // Same test as for Equity, using the hybrid list's count.
                                        // A two-part saved string fails it on a three-entry list
                                        // unless its first part is the first-item constant.
                                        if ((sStorageSplit[0] == LORVADEX_MF_PLAN_COMBO_FIRST_ITEM || m_SubHybridCategoryArrayList.Count == sStorageSplit.Length) && strBalancedItem == false)
                                        {
                                            m_SubHybridCategoryArrayList[iArrayList] = m_SubHybridCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                            // Only the entry is recorded here. The first-item
                                            // constant is ticked in the combo but is not added to
                                            // m_SchemeCategoryArrayListCheck on any path.
                                            m_SchemeCategoryArrayListCheck.Add(m_SubHybridCategoryArrayList[iArrayList].ToString().Replace("&&", "&"));
                                            strBalancedItem = true;
                                        }
                                        else if (strBalancedItem == true)
                                        {
                                            if (m_SubHybridCategoryArrayList[iArrayList].ToString().Contains("&"))
                                            {
                                                m_SubHybridCategoryArrayList[iArrayList] = m_SubHybridCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                            }
                                            else
                                            {
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                            }
                                            
                                            // Every later entry is recorded in single-ampersand
                                            // form, so the check list ends up holding the whole
                                            // hybrid list.
                                            m_SchemeCategoryArrayListCheck.Add(m_SubHybridCategoryArrayList[iArrayList].ToString().Replace("&&", "&"));
                                        }
                                        else
                                        {
                                            // Selective trace: hybrid entries "P", "Q&R", "S" with
                                            // a saved "Q&R" give the first-item constant unticked,
                                            // "P" unticked, "Q&&R" ticked and "S" unticked. The
                                            // check list gets only "Q&R", and only that list entry
                                            // is left as "Q&&R" after this pass.
                                            if (iArrayList == 0)
                                            {
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            }
                                            for (int i = 0; i < sStorageSplit.Length; i++)
                                            {
                                                // Exact comparison of one saved part with the
                                                // current hybrid entry, before any doubling on this
                                                // pass.
                                                if (sStorageSplit[i].ToString() == m_SubHybridCategoryArrayList[iArrayList].ToString())
                                                {
                                                    if (m_SubHybridCategoryArrayList[iArrayList].ToString().Contains("&"))
                                                    {
                                                        m_SubHybridCategoryArrayList[iArrayList] = m_SubHybridCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                                    }
                                                    else
                                                    {
                                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                                    }
                                                    // The matched hybrid name is stored without
                                                    // doubling, so it matches the form the saved string
                                                    // used.
                                                    m_SchemeCategoryArrayListCheck.Add(m_SubHybridCategoryArrayList[iArrayList].ToString().Replace("&&", "&"));
                                                    bRemaining = false;
                                                    break;
                                                }
                                                else
                                                {
                                                    bRemaining = true;
                                                }
                                            }
                                            // Reached only when no saved part equals this entry.
                                            // The entry is doubled in place and shown unticked.
                                            if (bRemaining == true)
                                            {
                                                m_SubHybridCategoryArrayList[iArrayList] = m_SubHybridCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // With no saved sub-categories, hybrid entries are listed
                                    // unticked behind the first-item constant. An empty hybrid
                                    // list adds nothing at all.
                                    if (m_SubHybridCategoryArrayList.Count > 0)
                                    {
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        for (int i = 0; i < m_SubHybridCategoryArrayList.Count; i++)
                                        {
                                            if (m_SubHybridCategoryArrayList[i].ToString().Contains("&"))
                                            {
                                                m_SubHybridCategoryArrayList[i] = m_SubHybridCategoryArrayList[i].ToString().Replace("&", "&&");
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            }
                                            else
                                            {
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            }

                                        }
                                    }
                                }

                                m_TPComboBoxMainSchemeCategory.Text = m_strMainSchemeCategory;
                                // Same order as for Equity: the combo text is reset, then Apply
                                // runs with null arguments on whatever this branch restored.
                                m_BtnApply_Click(null, null);
                            }
                            else
                            {
                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                for (int iArrayList = 0; iArrayList < m_SubHybridCategoryArrayList.Count; iArrayList++)
                                {
                                    if (m_SubHybridCategoryArrayList[iArrayList].ToString().Contains("&"))
                                    {
                                        m_SubHybridCategoryArrayList[iArrayList] = m_SubHybridCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                    }
                                    else
                                    {
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                    }
                                }
                            }
                        }
                        else if (sItem == "Hybrid")
                        {

                            // "Hybrid" runs the same steps as "Balanced" on the same
                            // m_SubHybridCategoryArrayList, and only the flag variable differs.
                            // Both names therefore restore identical ticks from the same saved
                            // string.
                            if (m_bIsComingFromWorkSpace)
                            {
                                if (!string.IsNullOrEmpty(MutualFundCategoryName))
                                {
                                    // A trailing colon, as in "P:", adds an empty last part that
                                    // matches no entry. On a two-entry list it also makes the part
                                    // count equal to the entry count, which switches to the
                                    // all-ticked mode.
                                    string[] sStorageSplit = MutualFundCategoryName.Split(':');
                                    // strHybridItem is local to this branch and starts clear on
                                    // each call, so the mode chosen on one call does not carry
                                    // into the next.
                                    bool strHybridItem = false;
                                    for (int iArrayList = 0; iArrayList < m_SubHybridCategoryArrayList.Count; iArrayList++)
                                    {
                                        bool bRemaining = false;

                                        // As in the other branches, this is decided at index 0. A
                                        // list with zero entries never reaches it, so nothing is
                                        // added, not even the first-item constant.
                                        if ((sStorageSplit[0] == LORVADEX_MF_PLAN_COMBO_FIRST_ITEM || m_SubHybridCategoryArrayList.Count == sStorageSplit.Length) && strHybridItem == false)
                                        {
                                            m_SubHybridCategoryArrayList[iArrayList] = m_SubHybridCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                            m_SchemeCategoryArrayListCheck.Add(m_SubHybridCategoryArrayList[iArrayList].ToString().Replace("&&", "&"));
                                            strHybridItem = true;
                                        }
                                        else if (strHybridItem == true)
                                        {
                                            if (m_SubHybridCategoryArrayList[iArrayList].ToString().Contains("&"))
                                            {
                                                m_SubHybridCategoryArrayList[iArrayList] = m_SubHybridCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                            }
                                            else
                                            {
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                            }
                                            
                                            // After this mode the check list holds every hybrid
                                            // entry in single-ampersand form, in list order.
                                            m_SchemeCategoryArrayListCheck.Add(m_SubHybridCategoryArrayList[iArrayList].ToString().Replace("&&", "&"));
                                        }
                                        else
                                        {
                                            // Added only on the first pass, which keeps the
                                            // unticked first-item constant at index 0 ahead of
                                            // every hybrid entry.
                                            if (iArrayList == 0)
                                            {
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            }
                                            for (int i = 0; i < sStorageSplit.Length; i++)
                                            {
                                                // Parts are compared in saved order, but the first
                                                // match ends the scan, so the position of a name in
                                                // the saved string does not change the result.
                                                if (sStorageSplit[i].ToString() == m_SubHybridCategoryArrayList[iArrayList].ToString())
                                                {
                                                    if (m_SubHybridCategoryArrayList[iArrayList].ToString().Contains("&"))
                                                    {
                                                        m_SubHybridCategoryArrayList[iArrayList] = m_SubHybridCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                                    }
                                                    else
                                                    {
                                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                                    }
                                                    m_SchemeCategoryArrayListCheck.Add(m_SubHybridCategoryArrayList[iArrayList].ToString().Replace("&&", "&"));
                                                    bRemaining = false;
                                                    break;
                                                }
                                                else
                                                {
                                                    bRemaining = true;
                                                }
                                            }
                                            // An entry found in no saved part is shown unticked
                                            // and not recorded, which keeps the check list limited
                                            // to ticked names.
                                            if (bRemaining == true)
                                            {
                                                m_SubHybridCategoryArrayList[iArrayList] = m_SubHybridCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Nothing was saved for the sub-categories, so the hybrid
                                    // entries are shown without ticks and the check list is left
                                    // as it was.
                                    if (m_SubHybridCategoryArrayList.Count > 0)
                                    {
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        for (int i = 0; i < m_SubHybridCategoryArrayList.Count; i++)
                                        {
                                            if (m_SubHybridCategoryArrayList[i].ToString().Contains("&"))
                                            {
                                                m_SubHybridCategoryArrayList[i] = m_SubHybridCategoryArrayList[i].ToString().Replace("&", "&&");
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            }
                                            else
                                            {
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            }

                                        }
                                    }
                                }

                                m_TPComboBoxMainSchemeCategory.Text = m_strMainSchemeCategory;
                                // Apply runs after the hybrid restore, with the same null sender
                                // and event args as in the other branches.
                                m_BtnApply_Click(null, null);
                            }
                            else
                            {
                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                for (int iArrayList = 0; iArrayList < m_SubHybridCategoryArrayList.Count; iArrayList++)
                                {
                                    if (m_SubHybridCategoryArrayList[iArrayList].ToString().Contains("&"))
                                    {
                                        m_SubHybridCategoryArrayList[iArrayList] = m_SubHybridCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                    }
                                    else
                                    {
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                    }
                                }
                            }
                        }
                        else if (sItem == "Debt")
                        {
                            // "Debt" restores from m_SubDebtCategoryArrayList with the same three
                            // outcomes: all entries ticked, only matching entries ticked, or none
                            // ticked when nothing was saved.
                            if (m_bIsComingFromWorkSpace)
                            {
                                if (!string.IsNullOrEmpty(MutualFundCategoryName))
                                {
                                    // Parts come from the same MutualFundCategoryName used by
                                    // every branch, so the saved string is read against whichever
                                    // list the main category chose.
                                    string[] sStorageSplit = MutualFundCategoryName.Split(':');
                                    bool strDebtItem = false;
                                    for (int iArrayList = 0; iArrayList < m_SubDebtCategoryArrayList.Count; iArrayList++)
                                    {
                                        bool bRemaining = false;

                                        // The first-item constant as the first part turns on the
                                        // all-ticked mode whatever follows it. A saved string made
                                        // of that constant and one name still ticks every entry of
                                        // a five-entry debt list.
                                        if ((sStorageSplit[0] == LORVADEX_MF_PLAN_COMBO_FIRST_ITEM || m_SubDebtCategoryArrayList.Count == sStorageSplit.Length) && strDebtItem == false)
                                        {
                                            m_SubDebtCategoryArrayList[iArrayList] = m_SubDebtCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                            // The first debt entry is recorded here, and the
                                            // else-if branch below records the rest, so the check
                                            // list gains all entries in list order.
                                            m_SchemeCategoryArrayListCheck.Add(m_SubDebtCategoryArrayList[iArrayList].ToString().Replace("&&", "&"));
                                            // Once strDebtItem is set, the selective branch is
                                            // never used again on this call.
                                            strDebtItem = true;
                                        }
                                        else if (strDebtItem == true)
                                        {
                                            if (m_SubDebtCategoryArrayList[iArrayList].ToString().Contains("&"))
                                            {
                                                m_SubDebtCategoryArrayList[iArrayList] = m_SubDebtCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                            }
                                            else
                                            {
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                            }
                                            
                                            // The single-ampersand copy is recorded for each later
                                            // debt entry, in the same order as the combo rows.
                                            m_SchemeCategoryArrayListCheck.Add(m_SubDebtCategoryArrayList[iArrayList].ToString().Replace("&&", "&"));
                                        }
                                        else
                                        {
                                            // On the first selective pass the unticked first-item
                                            // constant goes in before the first debt entry, so row
                                            // 0 is that constant in every non-empty mode.
                                            if (iArrayList == 0)
                                            {
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            }
                                            for (int i = 0; i < sStorageSplit.Length; i++)
                                            {
                                                // Trace: debt entries "D1", "D2" with a saved "D2"
                                                // give one part against two entries, so this branch
                                                // runs. "D1" misses and stays unticked; "D2" matches
                                                // and is ticked and recorded.
                                                if (sStorageSplit[i].ToString() == m_SubDebtCategoryArrayList[iArrayList].ToString())
                                                {
                                                    if (m_SubDebtCategoryArrayList[iArrayList].ToString().Contains("&"))
                                                    {
                                                        m_SubDebtCategoryArrayList[iArrayList] = m_SubDebtCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                                    }
                                                    else
                                                    {
                                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                                    }
                                                    // Only matched debt names reach the check list on
                                                    // this path.
                                                    m_SchemeCategoryArrayListCheck.Add(m_SubDebtCategoryArrayList[iArrayList].ToString().Replace("&&", "&"));
                                                    bRemaining = false;
                                                    break;
                                                }
                                                else
                                                {
                                                    bRemaining = true;
                                                }
                                            }
                                            // The debt entry matched no part, so it is doubled in
                                            // place and shown without a tick.
                                            if (bRemaining == true)
                                            {
                                                m_SubDebtCategoryArrayList[iArrayList] = m_SubDebtCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The guard keeps an empty debt list from adding even the
                                    // first-item constant, but the Apply call after this block
                                    // still runs.
                                    if (m_SubDebtCategoryArrayList.Count > 0)
                                    {
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        for (int i = 0; i < m_SubDebtCategoryArrayList.Count; i++)
                                        {
                                            if (m_SubDebtCategoryArrayList[i].ToString().Contains("&"))
                                            {
                                                m_SubDebtCategoryArrayList[i] = m_SubDebtCategoryArrayList[i].ToString().Replace("&", "&&");
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            }
                                            else
                                            {
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            }

                                        }
                                    }
                                }
                                m_TPComboBoxMainSchemeCategory.Text = m_strMainSchemeCategory;
                                // Apply is called after the debt restore, once the check combo and
                                // check list are final for this call.
                                m_BtnApply_Click(null, null);
                            }
                            else
                            {
                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                for (int iArrayList = 0; iArrayList < m_SubDebtCategoryArrayList.Count; iArrayList++)
                                {
                                    if (m_SubDebtCategoryArrayList[iArrayList].ToString().Contains("&"))
                                    {
                                        m_SubDebtCategoryArrayList[iArrayList] = m_SubDebtCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                    }
                                    else
                                    {
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                    }

                                }
                            }
                          
                        }
                        else if (sItem == "SolutionOriented")
                        {
                            // "SolutionOriented" restores from
                            // m_SubSolutionOrientedCategoryArrayList, following the same three
                            // modes as the other branches.
                            if (m_bIsComingFromWorkSpace)
                            {
                                if (!string.IsNullOrEmpty(MutualFundCategoryName))
                                {
                                    // The name must equal "SolutionOriented" exactly, with no
                                    // space, for this branch to run. The saved parts are then
                                    // split on ':' as elsewhere.
                                    string[] sStorageSplit = MutualFundCategoryName.Split(':');
                                    bool strSolutionItem = false;
                                    for (int iArrayList = 0; iArrayList < m_SubSolutionOrientedCategoryArrayList.Count; iArrayList++)
                                    {
                                        bool bRemaining = false;

                                        // The part count is compared with the solution-oriented
                                        // list's count. Adding or removing an entry in that list
                                        // can turn a saved all-ticked string into a selective one,
                                        // or the reverse.
                                        if ((sStorageSplit[0] == LORVADEX_MF_PLAN_COMBO_FIRST_ITEM || m_SubSolutionOrientedCategoryArrayList.Count == sStorageSplit.Length) && strSolutionItem == false)
                                        {
                                            m_SubSolutionOrientedCategoryArrayList[iArrayList] = m_SubSolutionOrientedCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                            // The first solution-oriented entry is recorded with
                                            // single ampersands, and strSolutionItem is set right
                                            // after.
                                            m_SchemeCategoryArrayListCheck.Add(m_SubSolutionOrientedCategoryArrayList[iArrayList].ToString().Replace("&&", "&"));
                                            strSolutionItem = true;
                                        }
                                        else if (strSolutionItem == true)
                                        {
                                            if (m_SubSolutionOrientedCategoryArrayList[iArrayList].ToString().Contains("&"))
                                            {
                                                m_SubSolutionOrientedCategoryArrayList[iArrayList] = m_SubSolutionOrientedCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                            }
                                            else
                                            {
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                            }
                                            
                                            // Each later entry is recorded after being ticked, so
                                            // the check list ends up as the whole list in order.
                                            m_SchemeCategoryArrayListCheck.Add(m_SubSolutionOrientedCategoryArrayList[iArrayList].ToString().Replace("&&", "&"));
                                        }
                                        else
                                        {
                                            // The unticked first-item constant is added before the
                                            // first solution-oriented entry only on the first
                                            // pass.
                                            if (iArrayList == 0)
                                            {
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            }
                                            for (int i = 0; i < sStorageSplit.Length; i++)
                                            {
                                                // Exact, case-sensitive match of a saved part
                                                // against the entry.
                                                if (sStorageSplit[i].ToString() == m_SubSolutionOrientedCategoryArrayList[iArrayList].ToString())
                                                {
                                                    if (m_SubSolutionOrientedCategoryArrayList[iArrayList].ToString().Contains("&"))
                                                    {
                                                        m_SubSolutionOrientedCategoryArrayList[iArrayList] = m_SubSolutionOrientedCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                                    }
                                                    else
                                                    {
                                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                                    }
                                                    m_SchemeCategoryArrayListCheck.Add(m_SubSolutionOrientedCategoryArrayList[iArrayList].ToString().Replace("&&", "&"));
                                                    bRemaining = false;
                                                    break;
                                                }
                                                else
                                                {
                                                    bRemaining = true;
                                                }
                                            }
                                            // With no matching part, the entry is doubled in place
                                            // and added unticked, and nothing is recorded.
                                            if (bRemaining == true)
                                            {
                                                m_SubSolutionOrientedCategoryArrayList[iArrayList] = m_SubSolutionOrientedCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // No saved sub-categories: the solution-oriented entries are
                                    // shown unticked behind the first-item constant, or nothing at
                                    // all when the list is empty.
                                    if (m_SubSolutionOrientedCategoryArrayList.Count > 0)
                                    {
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        for (int i = 0; i < m_SubSolutionOrientedCategoryArrayList.Count; i++)
                                        {
                                            if (m_SubSolutionOrientedCategoryArrayList[i].ToString().Contains("&"))
                                            {
                                                m_SubSolutionOrientedCategoryArrayList[i] = m_SubSolutionOrientedCategoryArrayList[i].ToString().Replace("&", "&&");
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            }
                                            else
                                            {
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            }

                                        }
                                    }
                                }

                                m_TPComboBoxMainSchemeCategory.Text = m_strMainSchemeCategory;
                                // Apply runs after the solution-oriented restore, with null
                                // arguments.
                                m_BtnApply_Click(null, null);
                            }
                            else
                            {
                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                for (int iArrayList = 0; iArrayList < m_SubSolutionOrientedCategoryArrayList.Count; iArrayList++)
                                {
                                    if (m_SubSolutionOrientedCategoryArrayList[iArrayList].ToString().Contains("&"))
                                    {
                                        m_SubSolutionOrientedCategoryArrayList[iArrayList] = m_SubSolutionOrientedCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                    }
                                    else
                                    {
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                    }

                                }
                            }
                        }
                        else if (sItem == "Other")
                        {
                            // "Other" restores from m_SubOtherCategoryArrayList with the same
                            // steps. It is the last name tested, and any saved main name beyond
                            // these six matches no branch.
                            if (m_bIsComingFromWorkSpace)
                            {
                                if (!string.IsNullOrEmpty(MutualFundCategoryName))
                                {
                                    // A saved string with no ':' is one part. On a one-entry list
                                    // that makes the counts equal and ticks the entry whatever its
                                    // text.
                                    string[] sStorageSplit = MutualFundCategoryName.Split(':');
                                    bool strOtherItem = false;
                                    for (int iArrayList = 0; iArrayList < m_SubOtherCategoryArrayList.Count; iArrayList++)
                                    {
                                        bool bRemaining = false;

                                        // Same all-ticked test against
                                        // m_SubOtherCategoryArrayList's count, made at index 0.
                                        if ((sStorageSplit[0] == LORVADEX_MF_PLAN_COMBO_FIRST_ITEM || m_SubOtherCategoryArrayList.Count == sStorageSplit.Length) && strOtherItem == false)
                                        {
                                            m_SubOtherCategoryArrayList[iArrayList] = m_SubOtherCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                            // The first entry of the other list is recorded in
                                            // single-ampersand form; the first-item constant is
                                            // not recorded.
                                            m_SchemeCategoryArrayListCheck.Add(m_SubOtherCategoryArrayList[iArrayList].ToString().Replace("&&", "&"));
                                            strOtherItem = true;
                                        }
                                        else if (strOtherItem == true)
                                        {
                                            if (m_SubOtherCategoryArrayList[iArrayList].ToString().Contains("&"))
                                            {
                                                m_SubOtherCategoryArrayList[iArrayList] = m_SubOtherCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                            }
                                            else
                                            {
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                            }
                                            
                                            // Each later entry of the other list is recorded after
                                            // its tick.
                                            m_SchemeCategoryArrayListCheck.Add(m_SubOtherCategoryArrayList[iArrayList].ToString().Replace("&&", "&"));
                                        }
                                        else
                                        {
                                            // The unticked first-item constant leads the selective
                                            // list for this branch as well.
                                            if (iArrayList == 0)
                                            {
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            }
                                            for (int i = 0; i < sStorageSplit.Length; i++)
                                            {
                                                // Compared before doubling, so a saved part with a
                                                // single "&" can match an entry that still has one.
                                                if (sStorageSplit[i].ToString() == m_SubOtherCategoryArrayList[iArrayList].ToString())
                                                {
                                                    if (m_SubOtherCategoryArrayList[iArrayList].ToString().Contains("&"))
                                                    {
                                                        m_SubOtherCategoryArrayList[iArrayList] = m_SubOtherCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                                    }
                                                    else
                                                    {
                                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                                    }
                                                    m_SchemeCategoryArrayListCheck.Add(m_SubOtherCategoryArrayList[iArrayList].ToString().Replace("&&", "&"));
                                                    bRemaining = false;
                                                    break;
                                                }
                                                else
                                                {
                                                    bRemaining = true;
                                                }
                                            }
                                            // Unmatched entries of the other list stay unticked
                                            // and unrecorded.
                                            if (bRemaining == true)
                                            {
                                                m_SubOtherCategoryArrayList[iArrayList] = m_SubOtherCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // With no saved sub-categories, the other list is shown
                                    // unticked; an empty list adds nothing.
                                    if (m_SubOtherCategoryArrayList.Count > 0)
                                    {
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                        for (int i = 0; i < m_SubOtherCategoryArrayList.Count; i++)
                                        {
                                            if (m_SubOtherCategoryArrayList[i].ToString().Contains("&"))
                                            {
                                                m_SubOtherCategoryArrayList[i] = m_SubOtherCategoryArrayList[i].ToString().Replace("&", "&&");
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            }
                                            else
                                            {
                                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                            }

                                        }
                                    }
                                }

                                m_TPComboBoxMainSchemeCategory.Text = m_strMainSchemeCategory;
                                // Apply is called last in this branch, once every entry of the
                                // other list has been added.
                                m_BtnApply_Click(null, null);
                            }
                            else
                            {
                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(LORVADEX_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                for (int iArrayList = 0; iArrayList < m_SubOtherCategoryArrayList.Count; iArrayList++)
                                {
                                    if (m_SubOtherCategoryArrayList[iArrayList].ToString().Contains("&"))
                                    {
                                        m_SubOtherCategoryArrayList[iArrayList] = m_SubOtherCategoryArrayList[iArrayList].ToString().Replace("&", "&&");
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                    }
                                    else
                                    {
                                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[iArrayList].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without the workspace flag only the main combo changes: index 0 is the
                    // first-item constant added at the top. The check combo, the check list and
                    // the sub-category lists are not touched, and Apply is not called.
                    m_TPComboBoxMainSchemeCategory.SelectedIndex = 0;
                }
                // 0 is also returned when the saved main name matched none of the six branches, so
                // a return of 0 does not mean anything was restored.
                return 0;
            }
            catch (Exception)
            {
                // The exception object is not captured, and -1 is the only sign of failure.
                // Because the catch also covers the Apply call, an exception escaping that handler
                // ends here too, after the ticks have already been set.
                return -1;
            }
        }
        #endregion

    }
}
