/*
 * Rebuilds the scheme-category check combo box from the sub-category list that matches the
 * selected main category, keeps a copy of the scheme-name text as keys are released, and releases
 * the form's components on disposal. FILLMainSchemeCategory reads m_strMainSchemeCategory and
 * m_bIsComingFromWorkSpace, so both must be set before it is called. Entries that contain "&" are
 * rewritten inside their source lists as well as shown in the combo, so the lists and the combo
 * items end up holding the same doubled text.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Timers;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;
using Excel = Microsoft.Office.Interop.Excel;

namespace TorveZo
{
    public partial class CFrmMutualFundScreener : frmUIBaseAsync
    {

        #region SCHEMEOPTION COMBOBOX

        /// <summary>
        /// Empties the combo, then picks one branch by exact, case-sensitive comparison of the main
        /// category. Each named branch adds the placeholder item and then one item per list entry.
        /// Every item gets the current Items.Count as its index, so indexes match positions: a Debt
        /// list of three entries gives items 0 to 3, with the placeholder at 0. When
        /// m_bIsComingFromWorkSpace is true, no branch matches and the combo stays empty.
        /// </summary>
        public void FILLMainSchemeCategory()
        {
            // This list is emptied on every call, including the workspace case where nothing is
            // added back afterwards.
            m_SchemeCategoryArrayListCheck.Clear();
            string strMainSchemeCategory = m_strMainSchemeCategory;
            m_TPCheckComboBoxSchemeCategory.Items.Clear();

            // When the placeholder value itself is selected, FillSubSchemeCategoryComboBoxAtLoad
            // fills the combo. This branch adds no placeholder item of its own.
            if ((strMainSchemeCategory == TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM) && (!m_bIsComingFromWorkSpace))
            {
                FillSubSchemeCategoryComboBoxAtLoad();
            }
            else if ((strMainSchemeCategory == "Equity") && (!m_bIsComingFromWorkSpace))
            {
                // Items.Count is 0 after the Clear above, so the placeholder always takes index 0
                // and the list entries start at 1.
                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));

                for (int i = 0; i < m_SubEquityCategoryArrayList.Count; i++)
                {
                    // Only entries containing "&" are rewritten. Entries without one are added
                    // unchanged and stay unchanged in the list.
                    if (m_SubEquityCategoryArrayList[i].ToString().Contains("&"))
                    {
                        // The list entry is overwritten in place with its doubled form, collapsed
                        // first so that a later fill does not double it again: "A & B" and "A &&
                        // B" both become "A && B". Any later lookup by name must match the stored
                        // text, not the original.
                        m_SubEquityCategoryArrayList[i] = (m_SubEquityCategoryArrayList[i].ToString().Replace("&&", "&").Replace("&", "&&"));
                        // The item is built from the rewritten list entry, so the combo shows the
                        // same text the list now stores.
                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                    }

                    else
                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubEquityCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                }
            }
            else if ((strMainSchemeCategory == "Balanced") && (!m_bIsComingFromWorkSpace))
            {
                // "Balanced" and "Hybrid" both read m_SubHybridCategoryArrayList. Switching
                // between them re-escapes the same stored entries to the same text.
                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                // Reads the same list as the Hybrid branch below, so the combo contents for
                // "Balanced" and "Hybrid" are identical.
                for (int i = 0; i < m_SubHybridCategoryArrayList.Count; i++)
                {
                    if (m_SubHybridCategoryArrayList[i].ToString().Contains("&"))
                    {
                        m_SubHybridCategoryArrayList[i] = (m_SubHybridCategoryArrayList[i].ToString().Replace("&&", "&").Replace("&", "&&"));
                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                    }

                    else
                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                }
            }
            else if ((strMainSchemeCategory == "Hybrid") && (!m_bIsComingFromWorkSpace))
            {
                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                for (int i = 0; i < m_SubHybridCategoryArrayList.Count; i++)
                {
                    if (m_SubHybridCategoryArrayList[i].ToString().Contains("&"))
                    {
                        m_SubHybridCategoryArrayList[i] = (m_SubHybridCategoryArrayList[i].ToString().Replace("&&", "&").Replace("&", "&&"));
                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                    }

                    else
                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubHybridCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                }
            }
            else if ((strMainSchemeCategory == "Debt") && (!m_bIsComingFromWorkSpace))
            {
                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                // An empty sub-category list leaves the combo holding only the placeholder item.
                for (int i = 0; i < m_SubDebtCategoryArrayList.Count; i++)
                {
                    if (m_SubDebtCategoryArrayList[i].ToString().Contains("&"))
                    {
                        // After the first fill the entry already holds "&&". The
                        // collapse-then-double step returns that same text, so repeated fills
                        // leave the entry stable.
                        m_SubDebtCategoryArrayList[i] = (m_SubDebtCategoryArrayList[i].ToString().Replace("&&", "&").Replace("&", "&&"));
                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                    }

                    else
                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubDebtCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                }
            }
            else if ((strMainSchemeCategory == "SolutionOriented") && (!m_bIsComingFromWorkSpace))
            {
                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                for (int i = 0; i < m_SubSolutionOrientedCategoryArrayList.Count; i++)
                {
                    if (m_SubSolutionOrientedCategoryArrayList[i].ToString().Contains("&"))
                    {
                        m_SubSolutionOrientedCategoryArrayList[i] = (m_SubSolutionOrientedCategoryArrayList[i].ToString().Replace("&&", "&").Replace("&", "&&"));
                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                    }

                    else
                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubSolutionOrientedCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                }
            }
            else if ((strMainSchemeCategory == "Other") && (!m_bIsComingFromWorkSpace))
            {
                // This is the last comparison. A main category that matches none of the compared
                // strings adds nothing, and the combo stays empty after the Clear at the top.
                m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxSchemeCategory.Items.Count));
                for (int i = 0; i < m_SubOtherCategoryArrayList.Count; i++)
                {
                    if (m_SubOtherCategoryArrayList[i].ToString().Contains("&"))
                    {
                        m_SubOtherCategoryArrayList[i] = (m_SubOtherCategoryArrayList[i].ToString().Replace("&&", "&").Replace("&", "&&"));
                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                    }

                    else
                        m_TPCheckComboBoxSchemeCategory.Items.Add(new CTPCheckComboBoxItemMVT(m_SubOtherCategoryArrayList[i].ToString(), m_TPCheckComboBoxSchemeCategory.Items.Count));
                }
            }
        }

        #endregion SCHEMEOPTION COMBOBOX

        #region SCHEMENAME TEXTBOX
        /// <summary>
        /// Copies the text on each key release. Text that changes without a key release, for
        /// example when it is set from code, reaches m_strSchemeNameTextBox only on the next KeyUp.
        /// </summary>
        void m_TextBoxSchemeName_KeyUp(object sender, EventArgs e)
        {
            m_strSchemeNameTextBox = m_TextBoxSchemeName.Text;
        }
        #endregion SCHEMENAME TEXTBOX

        /// <summary>
        /// components is disposed only when disposing is true and it is not null. On the finalizer
        /// path (disposing false), managed objects are left untouched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in every case, after the components are released, so the base form always
            // performs its own cleanup.
            base.Dispose(disposing);
        }

    }
}
