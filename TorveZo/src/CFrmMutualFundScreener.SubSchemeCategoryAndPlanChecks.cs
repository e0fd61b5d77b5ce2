/*
 * Fills and keeps in step two multi-select check combo boxes on the mutual fund screener: scheme
 * sub-categories, driven by the main category combo, and plans. Sub-category names come from
 * per-group ArrayLists or, for the TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM choice, from table index 3
 * of m_objDataSet. When the form is restored from a workspace, the comma-separated, quoted names
 * in MutualFundCategoryName decide which entries start checked. The two ItemCheck handlers copy
 * check changes into m_PlanArrayListCheck and m_SchemeCategoryArrayListCheck, and treat entry 0 as
 * a select-all toggle. The first non-workspace pick of that first item also joins both lists into
 * quoted strings for m_stFilterCriteria, and m_bCheckRequestNAVReportLoad marks that this pass has
 * run.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;

using TickerPlant_Common;
namespace TorveZo
{
    public partial class CFrmMutualFundScreener : frmUIBaseAsync
    {

        // m_TPCheckComboBoxPlan: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
        // m_TPComboBoxMainSchemeCategory: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
        // m_TPCheckComboBoxSchemeCategory: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
        // m_bCheckRequestNAVReportLoad: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
        // TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
        // m_bIsComingFromWorkSpace: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
        // m_strMainSchemeCategory: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
        // m_PlanArrayListCheck: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
        // m_SubAllCategoryArrayList: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
        // m_SubEquityCategoryArrayList: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
        // m_SubHybridCategoryArrayList: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
        // m_SubDebtCategoryArrayList: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
        // m_SubSolutionOrientedCategoryArrayList: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
        // m_SubOtherCategoryArrayList: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
        // m_SchemeCategoryArrayListCheck: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
        // m_objDataSet: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
        // m_strSchemeCategoryName: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
        // m_strPlan: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)
        // ItemCheck: declared once, in CFrmMutualFundScreener.cs (this piece repeated it)

        private Int16 FillSubSchemeCategoryComboBoxAtLoad()
        {
            // Rebuilds the sub-category combo from m_SubAllCategoryArrayList and returns 0 on
            // success, or -1 if anything throws, so a failure part way leaves the entries added so
            // far in place. It appends to the combo without clearing it, so callers clear Items
            // first. It also rewrites list entries in place, doubling each '&', so a second call
            // on the same list would turn "A&&B" into "A&&&&B"; the caller reloads the list before
            // calling again.
            try
            {
                // Workspace restore: entries are checked to match the saved selection rather than
                // all left unchecked.
                if (m_bIsComingFromWorkSpace)
                {
                    // Set here so the main-combo handler later takes its reload branch instead of
                    // its first-load branch.
                    m_bCheckRequestNAVReportLoad = true;
                    if (string.IsNullOrEmpty(MutualFundCategoryName) == false)
                    {
                        // Tokens keep their quotes, e.g. "'Equity','Debt'" gives "'Equity'" and
                        // "'Debt'"; the per-entry match below strips the quotes before comparing.
                        String[] strMutualFundDetailSchemeName = MutualFundCategoryName.Split(',');
                        // Set once the first item has been added in the "everything was saved"
                        // case, after which every later entry is added already checked.
                        bool bIsFirstItemAddedAlready = false;
                        for (int i = 0; i < m_SubAllCategoryArrayList.Count; i++)
                        {
                            bool bIsNotAlreadyAdded = false;
                            // Neither test depends on i, so this branch either fires at i = 0 or
                            // never. It treats the saved selection as "all" when its first token
                            // is the first-item text or when the token count equals the category
                            // count, e.g. 5 tokens for 5 categories.
                            if ((strMutualFundDetailSchemeName[0] == TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM || m_SubAllCategoryArrayList.Count == strMutualFundDetailSchemeName.Length) && bIsFirstItemAddedAlready == false)
                            {
                                // Adds the first item and the current category both checked, and
                                // records that category in the check list. The ampersand doubling
                                // below is not applied to this entry.
                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubAllCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                m_TPCheckComboBoxSchemeCategory.SetItemChecked(m_TPCheckComboBoxSchemeCategory.Items.Count - 1, true);
                                m_SchemeCategoryArrayListCheck.Add(m_SubAllCategoryArrayList[i].ToString());
                                // From now on the else-if branch handles every remaining entry.
                                bIsFirstItemAddedAlready = true;
                            }
                            else if (bIsFirstItemAddedAlready == true)
                            {
                                // Doubling '&' writes the new text back into
                                // m_SubAllCategoryArrayList, so the list and the combo show the
                                // same string.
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
                                // The check list gets the doubled form here, while the ItemCheck
                                // handlers store names with single ampersands.
                                m_SchemeCategoryArrayListCheck.Add(m_SubAllCategoryArrayList[i].ToString());
                            }
                            else
                            {
                                // Partial selection: the first item goes in once, at i = 0, and is
                                // left unchecked.
                                if (i == 0)
                                {
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                                }

                                // Compares each saved token, quotes removed, with the category as
                                // it stands before doubling. For example, with categories [A, B,
                                // C] and saved "'A','C'", A and C are added checked and B is added
                                // unchecked.
                                for (int j = 0; j < strMutualFundDetailSchemeName.Length; j++)
                                {
                                    if (strMutualFundDetailSchemeName[j].ToString().Replace("'", "").ToString() == m_SubAllCategoryArrayList[i].ToString())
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
                                        m_SchemeCategoryArrayListCheck.Add(m_SubAllCategoryArrayList[i].ToString());
                                        // A match ends the token scan, so a name saved twice is
                                        // still added only once.
                                        bIsNotAlreadyAdded = false;
                                        break;
                                    }
                                    else
                                    {
                                        // Stays true only if the last comparison failed; with no
                                        // match at all the category is added unchecked below.
                                        bIsNotAlreadyAdded = true;
                                    }
                                }

                                if (bIsNotAlreadyAdded)
                                {
                                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubAllCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                                }

                            }
                        }

                    }
                    else
                    {
                        // With nothing saved, the combo gets the first item and every category,
                        // all unchecked, and stays empty if there are no categories.
                        if (m_SubAllCategoryArrayList.Count > 0)
                        {
                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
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

                }
                else
                {
                    // Outside a workspace restore, the first item and every category are added
                    // unchecked, doubling any '&'.
                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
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



                // Success code; callers shown here ignore the return value.
                return 0;
            }
            catch (Exception)
            {
                // Any exception maps to -1; partial additions to the combo and the list are not
                // undone.
                return -1;
            }
        }


        /// <summary>
        /// Rebuilds the sub-category combo whenever the main category changes. The check list and
        /// combo items are cleared first, so every branch starts empty. If no branch matches, the
        /// combo stays empty, for example for any main category while m_bIsComingFromWorkSpace is
        /// true, other than the first item once the load flag is set.
        /// </summary>
        private void m_TPComboBoxMainSchemeCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_SchemeCategoryArrayListCheck.Clear();
            String strSelectedItem = m_TPComboBoxMainSchemeCategory.Text;
            m_TPCheckComboBoxSchemeCategory.Items.Clear();
            // First-time pick of the first item outside a workspace restore: fill the combo, check
            // everything, and publish filter strings.
            if (strSelectedItem == TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM && !m_bIsComingFromWorkSpace && !m_bCheckRequestNAVReportLoad)
            {
                FillSubSchemeCategoryComboBoxAtLoad();
                // In the shown non-workspace fill path the flag is not set, so this block runs
                // whenever the outer condition held.
                if (!m_bCheckRequestNAVReportLoad)
                {
                    // SetItemChecked runs while the ItemCheck handler may still be attached, so
                    // the check list is rebuilt from scratch right after.
                    for (int i = 0; i < m_TPCheckComboBoxSchemeCategory.Items.Count; i++)
                    {
                        m_TPCheckComboBoxSchemeCategory.SetItemChecked(i, true);
                    }
                    m_SchemeCategoryArrayListCheck.Clear();
                    // Undoes the doubling the fill applied, so the check list holds names as the
                    // data gives them.
                    for (int i = 0; i < m_SubAllCategoryArrayList.Count; i++)
                    {
                        m_SchemeCategoryArrayListCheck.Add(m_SubAllCategoryArrayList[i].ToString().Replace("&&", "&"));
                    }

                    m_strMainSchemeCategory = m_TPComboBoxMainSchemeCategory.Text;
                    String strSchemeCategoryName = "";

                    // Starts at index 1, so entry 0 of m_PlanArrayListCheck is left out. For [X,
                    // P1, P2] the result is "'P1','P2'"; an empty or one-entry list gives "".
                    for (int i = 1; i < m_PlanArrayListCheck.Count; i++)
                    {
                        if (i == 1)
                        {
                            strSchemeCategoryName = "'" + m_PlanArrayListCheck[i].ToString() + "'";
                        }
                        else
                        {
                            // Skips the first-item text wherever it appears after index 1.
                            if (m_PlanArrayListCheck[i].ToString() != TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM)
                            {
                                strSchemeCategoryName = strSchemeCategoryName + ",'" + m_PlanArrayListCheck[i].ToString() + "'";
                            }
                        }
                    }

                    // The plan string is saved before the variable is reused for categories.
                    m_strPlan = strSchemeCategoryName;
                    strSchemeCategoryName = "";
                    // With an empty check list, m_strSchemeCategoryName keeps its earlier value
                    // instead of becoming "".
                    if (m_SchemeCategoryArrayListCheck.Count > 0)
                    {
                        for (int i = 0; i < m_SchemeCategoryArrayListCheck.Count; i++)
                        {
                            // Index 0 is quoted without the first-item test. For [A, B] the result
                            // is "'A','B'".
                            if (i == 0)
                            {
                                strSchemeCategoryName = "'" + m_SchemeCategoryArrayListCheck[i].ToString() + "'";
                            }
                            else
                            {
                                if (m_SchemeCategoryArrayListCheck[i].ToString() != TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM)
                                {
                                    strSchemeCategoryName = strSchemeCategoryName + ",'" + m_SchemeCategoryArrayListCheck[i].ToString() + "'";
                                }
                            }
                        }

                        m_strSchemeCategoryName = strSchemeCategoryName;
                    }

                    // The outer condition already required this flag to be false, so the filter
                    // criteria are always updated on this path.
                    if (!m_bIsComingFromWorkSpace)
                    {
                        m_stFilterCriteria.m_strMutulFundPlan = m_strPlan;
                        m_stFilterCriteria.m_strMutulFundMainCategoryName = m_strMainSchemeCategory;
                        m_stFilterCriteria.m_strMutulFundCategoryName = m_strSchemeCategoryName;
                    }


                }
                // Every later pick of the first item goes to the reload branch below instead.
                m_bCheckRequestNAVReportLoad = true;


            }
            else
            {
                // Later picks of the first item: reload the category names from the data set, then
                // refill.
                if (strSelectedItem == TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM && m_bCheckRequestNAVReportLoad)
                {
                    // Reloading from the data set drops the doubled ampersands from the last fill,
                    // so the fill cannot double them again.
                    m_SubAllCategoryArrayList.Clear();
                    // If the column is missing, the list stays empty and the combo gets only the
                    // first item outside a workspace restore, or nothing during one.
                    if (m_objDataSet.Tables[3].Columns.Contains("sSchemeCategoryName"))
                    {
                        for (int i = 0; i < m_objDataSet.Tables[3].Rows.Count; i++)
                        {
                            m_SubAllCategoryArrayList.Add(m_objDataSet.Tables[3].Rows[i]["sSchemeCategoryName"].ToString());
                        }
                    }

                    // In a workspace restore, this refill again checks saved entries and fills the
                    // check list, but the next line clears that list.
                    FillSubSchemeCategoryComboBoxAtLoad();
                    // Unlike the first-load branch, filter strings and checks are not set here;
                    // the user's ItemCheck clicks fill the list.
                    m_SchemeCategoryArrayListCheck.Clear();
                }
                else if (strSelectedItem == "Equity" && !m_bIsComingFromWorkSpace)
                {
                    // Group branches add the first item and the group's names, all unchecked, and
                    // do not change the filter criteria.
                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                    for (int i = 0; i < m_SubEquityCategoryArrayList.Count; i++)
                    {
                        if (m_SubEquityCategoryArrayList[i].ToString().Contains("&"))
                        {
                            // Collapsing '&&' to '&' before doubling keeps repeat visits stable:
                            // "A&&B" becomes "A&B" and then "A&&B" again, instead of "A&&&&B".
                            m_SubEquityCategoryArrayList[i] = m_SubEquityCategoryArrayList[i].ToString().Replace("&&", "&").Replace("&", "&&");
                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                        }
                        else
                        {
                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                        }
                    }
                    m_SchemeCategoryArrayListCheck.Clear();
                }
                else if (strSelectedItem == "Balanced" && !m_bIsComingFromWorkSpace)
                {
                    // "Balanced" and "Hybrid" both read m_SubHybridCategoryArrayList, so they show
                    // the same entries.
                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                    for (int i = 0; i < m_SubHybridCategoryArrayList.Count; i++)
                    {
                        if (m_SubHybridCategoryArrayList[i].ToString().Contains("&"))
                        {
                            m_SubHybridCategoryArrayList[i] = m_SubHybridCategoryArrayList[i].ToString().Replace("&&", "&").Replace("&", "&&");
                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                        }
                        else
                        {
                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                        }
                    }
                    m_SchemeCategoryArrayListCheck.Clear();
                }
                else if (strSelectedItem == "Hybrid" && !m_bIsComingFromWorkSpace)
                {
                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                    for (int i = 0; i < m_SubHybridCategoryArrayList.Count; i++)
                    {
                        if (m_SubHybridCategoryArrayList[i].ToString().Contains("&"))
                        {
                            m_SubHybridCategoryArrayList[i] = m_SubHybridCategoryArrayList[i].ToString().Replace("&&", "&").Replace("&", "&&");
                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                        }
                        else
                        {
                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                        }
                    }
                    m_SchemeCategoryArrayListCheck.Clear();
                }
                else if (strSelectedItem == "Debt" && !m_bIsComingFromWorkSpace)
                {
                    // Debt group, filled the same way from m_SubDebtCategoryArrayList.
                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                    for (int i = 0; i < m_SubDebtCategoryArrayList.Count; i++)
                    {
                        if (m_SubDebtCategoryArrayList[i].ToString().Contains("&"))
                        {
                            m_SubDebtCategoryArrayList[i] = m_SubDebtCategoryArrayList[i].ToString().Replace("&&", "&").Replace("&", "&&");
                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                        }
                        else
                        {
                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                        }
                    }
                    m_SchemeCategoryArrayListCheck.Clear();
                }
                else if (strSelectedItem == "SolutionOriented" && !m_bIsComingFromWorkSpace)
                {
                    // Uses m_SubSolutionOrientedCategoryArrayList with the same first-item and
                    // ampersand handling.
                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                    for (int i = 0; i < m_SubSolutionOrientedCategoryArrayList.Count; i++)
                    {
                        if (m_SubSolutionOrientedCategoryArrayList[i].ToString().Contains("&"))
                        {
                            m_SubSolutionOrientedCategoryArrayList[i] = m_SubSolutionOrientedCategoryArrayList[i].ToString().Replace("&&", "&").Replace("&", "&&");
                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                        }
                        else
                        {
                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                        }
                    }
                    m_SchemeCategoryArrayListCheck.Clear();
                }
                else if (strSelectedItem == "Other" && !m_bIsComingFromWorkSpace)
                {
                    // Last group branch, filled from m_SubOtherCategoryArrayList.
                    m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                    for (int i = 0; i < m_SubOtherCategoryArrayList.Count; i++)
                    {
                        if (m_SubOtherCategoryArrayList[i].ToString().Contains("&"))
                        {
                            m_SubOtherCategoryArrayList[i] = m_SubOtherCategoryArrayList[i].ToString().Replace("&&", "&").Replace("&", "&&");
                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                        }
                        else
                        {
                            m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                        }
                    }
                    m_SchemeCategoryArrayListCheck.Clear();
                }
            }



        }

        /// <summary>
        /// Keeps m_PlanArrayListCheck in step with the plan combo. Entry 0 acts as select-all, and
        /// the other entries hold plan names.
        /// </summary>
        private void m_TPCheckComboBoxPlan_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            if (sender != null)
            {

                // Detaches this handler so its own SetItemChecked calls below do not re-enter it.
                // It is reattached at the end.
                m_TPCheckComboBoxPlan.ItemCheck -= new ItemCheckEventHandler(m_TPCheckComboBoxPlan_CheckStateChanged);
                CheckedListBox otherCheckedListBox = (CheckedListBox)sender;

                // The name comes from the selected item, not from Items[e.Index]; with no
                // selection, nothing changes apart from the handler being detached and reattached.
                if (otherCheckedListBox.SelectedItem != null)
                {
                    CTPCheckComboBoxItemMVT similarItem = (CTPCheckComboBoxItemMVT)otherCheckedListBox.SelectedItem;
                    switch (e.NewValue)
                    {
                        case CheckState.Checked:
                            // Checking entry 0 checks every entry and rebuilds the list from
                            // CheckedItems, leaving out the first item and undoing doubled
                            // ampersands.
                            if (e.Index == 0)
                            {

                                m_TPCheckComboBoxPlan.selectAllItems();
                                m_PlanArrayListCheck.Clear();
                                foreach (Object item in m_TPCheckComboBoxPlan.CheckedItems)
                                {
                                    CTPCheckComboBoxItemMVT item1 = (CTPCheckComboBoxItemMVT)item;

                                    if (item1.Name != TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM)
                                        if (item1.Name != TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM)
                                            m_PlanArrayListCheck.Add(item1.Name.Replace("&&", "&"));

                                }
                            }
                            else
                            {
                                // ItemCheck fires before the new state is applied, so the entry is
                                // checked here to make the count below include it.
                                m_TPCheckComboBoxPlan.SetItemChecked(e.Index, true);
                                // Add does not look for an existing entry, so a name already in
                                // the list would be stored twice.
                                m_PlanArrayListCheck.Add(similarItem.Name.Replace("&&", "&"));

                                // When every entry except the first is checked, entry 0 is checked
                                // too. For example, with 4 entries and a third plan just checked,
                                // 3 equals 4 - 1. Because this handler is detached, that does not
                                // trigger select-all.
                                if (m_TPCheckComboBoxPlan.Items.Count - 1 == m_TPCheckComboBoxPlan.CheckedItems.Count)
                                {
                                    m_TPCheckComboBoxPlan.SetItemChecked(0, true);
                                }
                            }
                            break;
                        case CheckState.Unchecked:
                            // Unchecking entry 0 empties the list; ClearSelection is the control's
                            // own method.
                            if (e.Index == 0)
                            {
                                m_TPCheckComboBoxPlan.ClearSelection();                               
                                m_PlanArrayListCheck.Clear();
                            }
                            else
                            {
                                // Unchecks the entry, removes its first matching name from the
                                // list (no-op if absent), and unchecks entry 0 since not
                                // everything is selected now.
                                m_TPCheckComboBoxPlan.SetItemChecked(e.Index, false);
                                m_PlanArrayListCheck.Remove(similarItem.Name.Replace("&&", "&"));
                                m_TPCheckComboBoxPlan.SetItemChecked(0, false);
                            }
                            break;
                    }
                }

                 // Reattaches the handler detached at the start.
                 m_TPCheckComboBoxPlan.ItemCheck += new ItemCheckEventHandler(m_TPCheckComboBoxPlan_CheckStateChanged);
            }
        }

        /// <summary>
        /// Same select-all logic as the plan handler, applied to the sub-category combo and
        /// m_SchemeCategoryArrayListCheck, which the main-combo handler clears on every change.
        /// </summary>
        private void m_TPCheckComboBoxSchemeCategory_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            if (sender != null)
            {

                // Detached while running so the SetItemChecked calls below do not re-enter this
                // handler.
                m_TPCheckComboBoxSchemeCategory.ItemCheck -= new ItemCheckEventHandler(m_TPCheckComboBoxSchemeCategory_CheckStateChanged);
                CheckedListBox otherCheckedListBox = (CheckedListBox)sender;

                // With no selected item, check changes are not mirrored into
                // m_SchemeCategoryArrayListCheck.
                if (otherCheckedListBox.SelectedItem != null)
                {
                    CTPCheckComboBoxItemMVT similarItem = (CTPCheckComboBoxItemMVT)otherCheckedListBox.SelectedItem;
                    switch (e.NewValue)
                    {
                        case CheckState.Checked:
                            // Select-all: the list is rebuilt from every checked name except the
                            // first item, with ampersands back to single.
                            if (e.Index == 0)
                            {
                                m_TPCheckComboBoxSchemeCategory.selectAllItems();
                                m_SchemeCategoryArrayListCheck.Clear();
                                foreach (Object item in m_TPCheckComboBoxSchemeCategory.CheckedItems)
                                {
                                    CTPCheckComboBoxItemMVT item1 = (CTPCheckComboBoxItemMVT)item;
                                    if (item1.Name != TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM)
                                        m_SchemeCategoryArrayListCheck.Add(item1.Name.Replace("&&", "&"));
                                }
                            }
                            else
                            {
                                // Applies the check now so CheckedItems already counts it for the
                                // all-checked test.
                                m_TPCheckComboBoxSchemeCategory.SetItemChecked(e.Index, true);
                                m_SchemeCategoryArrayListCheck.Add(similarItem.Name.Replace("&&", "&"));
                                // Checks entry 0 once all other entries are checked.
                                if (m_TPCheckComboBoxSchemeCategory.Items.Count - 1 == m_TPCheckComboBoxSchemeCategory.CheckedItems.Count)
                                {
                                    m_TPCheckComboBoxSchemeCategory.SetItemChecked(0, true);
                                }
                            }
                            break;
                        case CheckState.Unchecked:
                            // Clearing entry 0 empties the check list.
                            if (e.Index == 0)
                            {
                                m_TPCheckComboBoxSchemeCategory.ClearSelection();                                
                                m_SchemeCategoryArrayListCheck.Clear();
                            }
                            else
                            {
                                // Removes only the first matching name and always unchecks entry
                                // 0.
                                m_TPCheckComboBoxSchemeCategory.SetItemChecked(e.Index, false);
                                m_SchemeCategoryArrayListCheck.Remove(similarItem.Name.Replace("&&", "&"));
                                m_TPCheckComboBoxSchemeCategory.SetItemChecked(0, false);
                            }
                            break;
                    }
                }

                // Reattaches the handler so later user clicks are tracked again.
                m_TPCheckComboBoxSchemeCategory.ItemCheck += new ItemCheckEventHandler(m_TPCheckComboBoxSchemeCategory_CheckStateChanged);
            }
        }



       
    }
}
