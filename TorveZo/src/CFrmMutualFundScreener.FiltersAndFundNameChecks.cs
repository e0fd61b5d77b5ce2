/*
 * Opens the mutual fund screener's filter dialog and keeps the fund name, scheme type and plan
 * check combos in sync. The filters button tidies the range strings in the current screener config
 * and opens CFrmMFScreenerConfig modally. The dialog's apply event stores the config it returns in
 * m_objMFScreenerConfigTemp, and the next click adopts it. Both ItemCheck handlers keep an "ALL"
 * entry at index 0 in step with the other items, then rebuild a list of checked items and a
 * quoted, comma-separated string. FillPlanComboBox lists the plans and restores their checks from
 * a saved string when coming from a workspace.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
using System.Linq;


namespace TorveZo

{
    /// <summary>
    /// Summary description for CFrmMutualFundScreener.
    /// </summary>
    public partial class CFrmMutualFundScreener : frmUIBaseAsync
    {
        #region Events
      
        private void m_btnFilters_Click(object sender, EventArgs e)
        {            
            try
            {
                // A config handed back by the dialog's apply event replaces the current one, so
                // the dialog opens with the choices applied last time. The temp field is not
                // cleared here, so it replaces the current config on every later click until the
                // event supplies another.
                if (m_objMFScreenerConfigTemp != null)
                {
                    m_objMFScreenerConfig = m_objMFScreenerConfigTemp;
                }

                // Every block below repeats the null check because the config may still be null
                // when no config has been set or applied; a null config skips all parsing and is
                // built fresh further down. Empty strings are skipped too, so a blank bound leaves
                // its m_d field holding whatever value it had before.
                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_strLatestNAVFrom))
                {
                    m_dLatestNAVFrom = Convert.ToDouble(m_objMFScreenerConfig.m_strLatestNAVFrom);
                    m_objMFScreenerConfig.m_strLatestNAVFrom = Convert.ToString(m_dLatestNAVFrom);
                }

                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_strLatestNAVTo))
                {
                    m_dLatestNAVTo = Convert.ToDouble(m_objMFScreenerConfig.m_strLatestNAVTo);
                    m_objMFScreenerConfig.m_strLatestNAVTo = Convert.ToString(m_dLatestNAVTo);
                }

                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_strAUMFrom))
                {
                    m_dAUMFrom = Convert.ToDouble(m_objMFScreenerConfig.m_strAUMFrom);
                    m_objMFScreenerConfig.m_strAUMFrom = Convert.ToString(m_dAUMFrom);
                }

                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_strAUMTo))
                {
                    m_dAUMTo = Convert.ToDouble(m_objMFScreenerConfig.m_strAUMTo);
                    m_objMFScreenerConfig.m_strAUMTo = Convert.ToString(m_dAUMTo);
                }

                // The return-period bounds follow the same pattern, with one From and one To
                // string for each period from 1D to 20Y, each feeding its own double field.
                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_str1DRFrom))
                {
                    m_d1DFrom = Convert.ToDouble(m_objMFScreenerConfig.m_str1DRFrom);
                    m_objMFScreenerConfig.m_str1DRFrom = Convert.ToString(m_d1DFrom);
                }
                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_str1DRTo))
                {
                    m_d1DTo = Convert.ToDouble(m_objMFScreenerConfig.m_str1DRTo);
                    m_objMFScreenerConfig.m_str1DRTo = Convert.ToString(m_d1DTo);
                }

                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_str3DRFrom))
                {
                    m_d3DFrom = Convert.ToDouble(m_objMFScreenerConfig.m_str3DRFrom);
                    m_objMFScreenerConfig.m_str3DRFrom = Convert.ToString(m_d3DFrom);
                }

                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_str3DRTo))
                {
                    m_d3DTo = Convert.ToDouble(m_objMFScreenerConfig.m_str3DRTo);
                    m_objMFScreenerConfig.m_str3DRTo = Convert.ToString(m_d3DTo);
                }

                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_str1WRFrom))
                {
                    m_d1WFrom = Convert.ToDouble(m_objMFScreenerConfig.m_str1WRFrom);
                    m_objMFScreenerConfig.m_str1WRFrom = Convert.ToString(m_d1WFrom);
                }

                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_str1WRTo))
                {
                    m_d1WTo = Convert.ToDouble(m_objMFScreenerConfig.m_str1WRTo);
                    m_objMFScreenerConfig.m_str1WRTo = Convert.ToString(m_d1WTo);
                }

                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_str1MRFrom))
                {
                    m_d1MFrom = Convert.ToDouble(m_objMFScreenerConfig.m_str1MRFrom);
                    m_objMFScreenerConfig.m_str1MRFrom = Convert.ToString(m_d1MFrom);
                }

                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_str1MRTo))
                {
                    m_d1MTo = Convert.ToDouble(m_objMFScreenerConfig.m_str1MRTo);
                    m_objMFScreenerConfig.m_str1MRTo = Convert.ToString(m_d1MTo);
                }

                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_str3MRFrom))
                {
                    m_d3MFrom = Convert.ToDouble(m_objMFScreenerConfig.m_str3MRFrom);
                    m_objMFScreenerConfig.m_str3MRFrom = Convert.ToString(m_d3MFrom);
                }

                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_str3MRTo))
                {
                    m_d3MTo = Convert.ToDouble(m_objMFScreenerConfig.m_str3MRTo);
                    m_objMFScreenerConfig.m_str3MRTo = Convert.ToString(m_d3MTo);
                }

                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_str6MRFrom))
                {
                    m_d6MFrom = Convert.ToDouble(m_objMFScreenerConfig.m_str6MRFrom);
                    m_objMFScreenerConfig.m_str6MRFrom = Convert.ToString(m_d6MFrom);
                }

                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_str6MRTo))
                {
                    m_d6MTo = Convert.ToDouble(m_objMFScreenerConfig.m_str6MRTo);
                    m_objMFScreenerConfig.m_str6MRTo = Convert.ToString(m_d6MTo);
                }

                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_str1YRFrom))
                {
                    m_d1YFrom = Convert.ToDouble(m_objMFScreenerConfig.m_str1YRFrom);
                    m_objMFScreenerConfig.m_str1YRFrom = Convert.ToString(m_d1YFrom);
                }

                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_str1YRTo))
                {
                    m_d1YTo = Convert.ToDouble(m_objMFScreenerConfig.m_str1YRTo);
                    m_objMFScreenerConfig.m_str1YRTo = Convert.ToString(m_d1YTo);
                }

                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_str3YRFrom))
                {
                    m_d3YFrom = Convert.ToDouble(m_objMFScreenerConfig.m_str3YRFrom);
                    m_objMFScreenerConfig.m_str3YRFrom = Convert.ToString(m_d3YFrom);
                }

                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_str3YRTo))
                {
                    m_d3YTo = Convert.ToDouble(m_objMFScreenerConfig.m_str3YRTo);
                    m_objMFScreenerConfig.m_str3YRTo = Convert.ToString(m_d3YTo);
                }

                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_str5YRFrom))
                {
                    m_d5YFrom = Convert.ToDouble(m_objMFScreenerConfig.m_str5YRFrom);
                    m_objMFScreenerConfig.m_str5YRFrom = Convert.ToString(m_d5YFrom);
                }

                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_str5YRTo))
                {
                    m_d5YTo = Convert.ToDouble(m_objMFScreenerConfig.m_str5YRTo);
                    m_objMFScreenerConfig.m_str5YRTo = Convert.ToString(m_d5YTo);
                }

                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_str10YRFrom))
                {
                    m_d10YFrom = Convert.ToDouble(m_objMFScreenerConfig.m_str10YRFrom);
                    m_objMFScreenerConfig.m_str10YRFrom = Convert.ToString(m_d10YFrom);
                }

                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_str10YRTo))
                {
                    m_d10YTo = Convert.ToDouble(m_objMFScreenerConfig.m_str10YRTo);
                    m_objMFScreenerConfig.m_str10YRTo = Convert.ToString(m_d10YTo);
                }

                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_str15YRFrom))
                {
                    m_d15YFrom = Convert.ToDouble(m_objMFScreenerConfig.m_str15YRFrom);
                    m_objMFScreenerConfig.m_str15YRFrom = Convert.ToString(m_d15YFrom);
                }

                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_str15YRTo))
                {
                    m_d15YTo = Convert.ToDouble(m_objMFScreenerConfig.m_str15YRTo);
                    m_objMFScreenerConfig.m_str15YRTo = Convert.ToString(m_d15YTo);
                }

                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_str20YRFrom))
                {
                    m_d20YFrom = Convert.ToDouble(m_objMFScreenerConfig.m_str20YRFrom);
                    m_objMFScreenerConfig.m_str20YRFrom = Convert.ToString(m_d20YFrom);
                }

                if (m_objMFScreenerConfig != null && !string.IsNullOrEmpty(m_objMFScreenerConfig.m_str20YRTo))
                {
                    m_d20YTo = Convert.ToDouble(m_objMFScreenerConfig.m_str20YRTo);
                    m_objMFScreenerConfig.m_str20YRTo = Convert.ToString(m_d20YTo);
                }

                // With no config at all, a new one is built with every bound set to an empty
                // string, so the dialog receives blank ranges rather than null ones.
                if (m_objMFScreenerConfig == null)
                {
                    m_objMFScreenerConfig = new CMFScreenerConfig();
                    m_objMFScreenerConfig.m_strLatestNAVFrom = "";
                    m_objMFScreenerConfig.m_strLatestNAVTo = "";
                    m_objMFScreenerConfig.m_strAUMFrom = "";
                    m_objMFScreenerConfig.m_strAUMTo = "";
                    m_objMFScreenerConfig.m_str1DRFrom = "";
                    m_objMFScreenerConfig.m_str1DRTo = "";
                    m_objMFScreenerConfig.m_str3DRFrom = "";
                    m_objMFScreenerConfig.m_str3DRTo = "";
                    m_objMFScreenerConfig.m_str1WRFrom = "";
                    m_objMFScreenerConfig.m_str1WRTo = "";
                    m_objMFScreenerConfig.m_str1MRFrom = "";
                    m_objMFScreenerConfig.m_str1MRTo = "";
                    m_objMFScreenerConfig.m_str3MRFrom = "";
                    m_objMFScreenerConfig.m_str3MRTo = "";
                    m_objMFScreenerConfig.m_str6MRFrom = "";
                    m_objMFScreenerConfig.m_str6MRTo = "";
                    m_objMFScreenerConfig.m_str1YRFrom = "";
                    m_objMFScreenerConfig.m_str1YRTo = "";
                    m_objMFScreenerConfig.m_str3YRFrom = "";
                    m_objMFScreenerConfig.m_str3YRTo = "";
                    m_objMFScreenerConfig.m_str5YRFrom = "";
                    m_objMFScreenerConfig.m_str5YRTo = "";
                    m_objMFScreenerConfig.m_str10YRFrom = "";
                    m_objMFScreenerConfig.m_str10YRTo = "";
                    m_objMFScreenerConfig.m_str15YRFrom = "";
                    m_objMFScreenerConfig.m_str15YRTo = "";
                    m_objMFScreenerConfig.m_str20YRFrom = "";
                    m_objMFScreenerConfig.m_str20YRTo = "";
                    m_objMFScreenerConfig.m_str1DRFrom = "";
                    m_objMFScreenerConfig.m_str1DRTo = "";
                    m_objMFScreenerConfig.m_str3DRFrom = "";
                    m_objMFScreenerConfig.m_str3DRTo = "";
                }
                else
                {
                    // An existing config may still hold null bounds; each one is turned into an
                    // empty string so the dialog always receives non-null text for every range.
                    if (m_objMFScreenerConfig.m_strLatestNAVFrom == null)
                    {
                        m_objMFScreenerConfig.m_strLatestNAVFrom = "";
                    }
                    if (m_objMFScreenerConfig.m_strLatestNAVTo == null)
                    {
                        m_objMFScreenerConfig.m_strLatestNAVTo = "";
                    }
                    if (m_objMFScreenerConfig.m_strAUMFrom == null)
                    {
                        m_objMFScreenerConfig.m_strAUMFrom = "";
                    }
                    if (m_objMFScreenerConfig.m_strAUMTo == null)
                    {
                        m_objMFScreenerConfig.m_strAUMTo = "";
                    }
                    if (m_objMFScreenerConfig.m_str1DRFrom == null)
                    {
                        m_objMFScreenerConfig.m_str1DRFrom = "";
                    }
                    if (m_objMFScreenerConfig.m_str1DRTo == null)
                    {
                        m_objMFScreenerConfig.m_str1DRTo = "";
                    }
                    if (m_objMFScreenerConfig.m_str3DRFrom == null)
                    {
                        m_objMFScreenerConfig.m_str3DRFrom = "";
                    }
                    if (m_objMFScreenerConfig.m_str3DRTo == null)
                    {
                        m_objMFScreenerConfig.m_str3DRTo = "";
                    }
                    if (m_objMFScreenerConfig.m_str1WRFrom == null)
                    {
                        m_objMFScreenerConfig.m_str1WRFrom = "";
                    }
                    if (m_objMFScreenerConfig.m_str1WRTo == null)
                    {
                        m_objMFScreenerConfig.m_str1WRTo = "";
                    }
                    if (m_objMFScreenerConfig.m_str1MRFrom == null)
                    {
                        m_objMFScreenerConfig.m_str1MRFrom = "";
                    }
                    if (m_objMFScreenerConfig.m_str1MRTo == null)
                    {
                        m_objMFScreenerConfig.m_str1MRTo = "";
                    }
                    if (m_objMFScreenerConfig.m_str3MRFrom == null)
                    {
                        m_objMFScreenerConfig.m_str3MRFrom = "";
                    }
                    if (m_objMFScreenerConfig.m_str3MRTo == null)
                    {
                        m_objMFScreenerConfig.m_str3MRTo = "";
                    }
                    if (m_objMFScreenerConfig.m_str6MRFrom == null)
                    {
                        m_objMFScreenerConfig.m_str6MRFrom = "";
                    }
                    if (m_objMFScreenerConfig.m_str6MRTo == null)
                    {
                        m_objMFScreenerConfig.m_str6MRTo = "";
                    }
                    if (m_objMFScreenerConfig.m_str1YRFrom == null)
                    {
                        m_objMFScreenerConfig.m_str1YRFrom = "";
                    }
                    if (m_objMFScreenerConfig.m_str1YRTo == null)
                    {
                        m_objMFScreenerConfig.m_str1YRTo = "";
                    }
                    if (m_objMFScreenerConfig.m_str3YRFrom == null)
                    {
                        m_objMFScreenerConfig.m_str3YRFrom = "";
                    }
                    if (m_objMFScreenerConfig.m_str3YRTo == null)
                    {
                        m_objMFScreenerConfig.m_str3YRTo = "";
                    }
                    if (m_objMFScreenerConfig.m_str5YRFrom == null)
                    {
                        m_objMFScreenerConfig.m_str5YRFrom = "";
                    }
                    if (m_objMFScreenerConfig.m_str5YRTo == null)
                    {
                        m_objMFScreenerConfig.m_str5YRTo = "";
                    }
                    if (m_objMFScreenerConfig.m_str10YRFrom == null)
                    {
                        m_objMFScreenerConfig.m_str10YRFrom = "";
                    }
                    if (m_objMFScreenerConfig.m_str10YRTo == null)
                    {
                        m_objMFScreenerConfig.m_str10YRTo = "";
                    }
                    if (m_objMFScreenerConfig.m_str15YRFrom == null)
                    {
                        m_objMFScreenerConfig.m_str15YRFrom = "";
                    }
                    if (m_objMFScreenerConfig.m_str15YRTo == null)
                    {
                        m_objMFScreenerConfig.m_str15YRTo = "";
                    }
                    if (m_objMFScreenerConfig.m_str20YRFrom == null)
                    {
                        m_objMFScreenerConfig.m_str20YRFrom = "";
                    }
                    if (m_objMFScreenerConfig.m_str20YRTo == null)
                    {
                        m_objMFScreenerConfig.m_str20YRTo = "";
                    }
                }
               
                // The dialog is shown modally and TopMost, so this method waits until it closes.
                // An apply raised in that time reaches the subscribed handler, which only stores
                // the config. The dialog instance is disposed as soon as ShowDialog returns.
                CFrmMFScreenerConfig objFrmMFScreenerConfig = new CFrmMFScreenerConfig(m_objMFScreenerConfig);
                objFrmMFScreenerConfig.m_eventApplyMFScreenerConfig += new CFrmMFScreenerConfig.m_objApplyMFScreenerConfig(l_objMFScreenerConfig_m_eventApplyMFScreenerConfig);
                objFrmMFScreenerConfig.TopMost = true;
                objFrmMFScreenerConfig.ShowDialog();
                objFrmMFScreenerConfig.Dispose();
            }
            catch (Exception ex)
            {
                // Any failure, including a bound that does not parse, lands here. The message is
                // logged under this form and method name, and the dialog is not opened.
                CErrorLog.WriteLog("CFrmMutualFundScreener", "m_btnFilters_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Receives the config the dialog applies and keeps it in m_objMFScreenerConfigTemp. In
        /// this file that field is read only at the start of m_btnFilters_Click, which copies it
        /// over m_objMFScreenerConfig before preparing the next opening.
        /// </summary>
        private void l_objMFScreenerConfig_m_eventApplyMFScreenerConfig(CMFScreenerConfig f_objMFScreenerConfig)
        {
            try
            {
                m_objMFScreenerConfigTemp = f_objMFScreenerConfig;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMutualFundScreener", "l_objMFScreenerConfig_m_eventApplyMFScreenerConfig()", ex.Message, 1);
            }
        }
        
       
        /// <summary>
        /// Keeps the fund name check combo consistent when one item is about to change. Index 0
        /// acts as the "ALL" entry. Checking it checks every item and sets ItemCheck to "ALL".
        /// Unchecking it clears every check, empties m_ArrayListCheck and sets ItemCheck to "-1".
        /// For any other index the handler adjusts the ALL entry, then rebuilds m_ArrayListCheck
        /// and the quoted, comma-separated ItemCheck string from the checked items.
        /// </summary>
        private void m_TPComboBoxMutualFundName_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
				// The handler detaches itself first because selectAllItems, ClearSelection and
				// SetItemChecked below change checks in code. While attached, those changes would
				// raise ItemCheck again and re-enter this method. It is attached again at the end.
				m_TPComboBoxMutualFundName.ItemCheck -= new ItemCheckEventHandler(m_TPComboBoxMutualFundName_ItemCheck);

                 if (sender != null)
                {
                    if (e.Index == 0)
                    {
                        if (e.NewValue == CheckState.Unchecked)
                        {
                            ItemCheck = "-1";
                            m_TPComboBoxMutualFundName.ClearSelection();
                            e.NewValue = CheckState.Unchecked;
                            m_ArrayListCheck.Clear();
                        }
                        else
                        {
                            // Checking index 0 checks every item, but m_ArrayListCheck is not
                            // rebuilt on this path, so it keeps whatever it held before.
                            ItemCheck = "ALL";
                            m_TPComboBoxMutualFundName.selectAllItems();
                        }
                    }
                    else
                    {
                        if (e.Index == 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPComboBoxMutualFundName.selectAllItems();
                        }
                        else if (e.Index == 0 && e.NewValue == CheckState.Unchecked)
                        {
                            m_TPComboBoxMutualFundName.ClearSelection();
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Unchecked)
                        {
                            // Unchecking any single fund also unchecks the ALL entry, because no
                            // longer every fund is selected.
                            if (m_TPComboBoxMutualFundName.CheckedIndices.Contains(0)) m_TPComboBoxMutualFundName.SetItemChecked(0, false);
                            m_TPComboBoxMutualFundName.SetItemChecked(e.Index, false);
                        }
                        else if (e.Index != 0 & e.NewValue == CheckState.Checked)
                        {
                            // The fund is marked checked at once so that the count below already
                            // includes it. When every item except index 0 is checked, the ALL
                            // entry is checked too. With ALL plus four funds and three already
                            // checked, checking the fourth makes the count 4, which equals 5 - 1.
                            m_TPComboBoxMutualFundName.SetItemChecked(e.Index, true);
                            if (m_TPComboBoxMutualFundName.CheckedItems.Count == m_TPComboBoxMutualFundName.Items.Count - 1) m_TPComboBoxMutualFundName.SetItemChecked(0, true);
                        }
                        else
                        {
                            // Reached for an indeterminate new value; the item is set to
                            // unchecked.
                            m_TPComboBoxMutualFundName.SetItemChecked(e.Index, false);
                        }

                        // The selection state is rebuilt from scratch after each change, so the
                        // list and the string match CheckedItems as it stands now rather than
                        // being patched.
                        m_ArrayListCheck.Clear();
                        m_strActualKeyInfo = "";
                        ItemCheck = "";

                        foreach (object o in m_TPComboBoxMutualFundName.CheckedItems)
                        {
                            // The test against "ALL" compares object references, because both
                            // operands are typed object; each item that passes it is added to
                            // m_ArrayListCheck.
                            if (o != (object)"ALL")
                                m_ArrayListCheck.Add(o);

                            // Every checked item, the index 0 entry included, is wrapped in single
                            // quotes and appended with a trailing comma. Trimming commas on each
                            // pass leaves ItemCheck without the trailing one. For checked items A
                            // and B the key becomes "'A','B'," and ItemCheck "'A','B'". With
                            // nothing checked, ItemCheck stays empty.
                            m_strActualKeyInfo = m_strActualKeyInfo + "'" + o + "',";
                            ItemCheck = (m_strActualKeyInfo).Trim(',');
                        }
                    }
                }

				// Reattached only after all changes made in code are done, so the next user click
				// is handled again.
				m_TPComboBoxMutualFundName.ItemCheck += new ItemCheckEventHandler(m_TPComboBoxMutualFundName_ItemCheck);
			}
            catch (Exception ex)
            {
                // Failures are logged with this form and method name.
                CErrorLog.WriteLog("CFrmMutualFundScreener", "m_TPComboBoxMutualFundName_ItemCheck()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Applies the same rules as the fund name handler to the scheme type combo, with its own
        /// state: m_ArrayListCheckSchemetype, m_strActualKeyInfoSchemeType and ItemCheckSchemeType.
        /// Index 0 toggles every item and sets ItemCheckSchemeType to "ALL" or "-1". Other indices
        /// keep index 0 consistent and rebuild the list and the quoted string.
        /// </summary>
        private void m_TPComboBoxSchemeType_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                // Detached so that the check changes made in code below do not re-enter this
                // handler.
                m_TPComboBoxSchemeType.ItemCheck -= new ItemCheckEventHandler(m_TPComboBoxSchemeType_ItemCheck);

                if (sender != null)
                {
                    if (e.Index == 0)
                    {
                        if (e.NewValue == CheckState.Unchecked)
                        {
							// Unchecking the index 0 entry clears every check and the list, and
							// "-1" marks that state in ItemCheckSchemeType.
							ItemCheckSchemeType = "-1";
							m_TPComboBoxSchemeType.ClearSelection();
                            e.NewValue = CheckState.Unchecked;
                            m_ArrayListCheckSchemetype.Clear();
                        }
                        else
                        {
							// As with fund names, checking index 0 leaves
							// m_ArrayListCheckSchemetype as it was.
							ItemCheckSchemeType = "ALL";
							m_TPComboBoxSchemeType.selectAllItems();
                        }
                    }
                    else
                    {
                        if (e.Index == 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPComboBoxSchemeType.selectAllItems();
                        }
                        else if (e.Index == 0 && e.NewValue == CheckState.Unchecked)
                        {
							m_TPComboBoxSchemeType.ClearSelection();
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Unchecked)
                        {
                            // Unchecking one scheme type drops the ALL check if it was set.
                            if (m_TPComboBoxSchemeType.CheckedIndices.Contains(0)) m_TPComboBoxSchemeType.SetItemChecked(0, false);
							m_TPComboBoxSchemeType.SetItemChecked(e.Index, false);
                        }
                        else if (e.Index != 0 & e.NewValue == CheckState.Checked)
                        {
							// Once all items but index 0 are checked, index 0 is checked as well.
							// With ALL plus three types and two checked, checking the third makes
							// the count 3, which equals 4 - 1.
							m_TPComboBoxSchemeType.SetItemChecked(e.Index, true);
							if (m_TPComboBoxSchemeType.CheckedItems.Count == m_TPComboBoxSchemeType.Items.Count - 1) 
								m_TPComboBoxSchemeType.SetItemChecked(0, true);
                        }
                        else
                        {
							m_TPComboBoxSchemeType.SetItemChecked(e.Index, false);
                        }

                        // The list, key and string are rebuilt from the current checks after every
                        // change.
                        m_ArrayListCheckSchemetype.Clear();
                        m_strActualKeyInfoSchemeType = "";
						ItemCheckSchemeType = "";

                        foreach (object o in m_TPComboBoxSchemeType.CheckedItems)
                        {                            
                            // Like the fund name handler, this is a reference comparison with the
                            // "ALL" literal.
                            if (o != (object)"ALL") 
                                m_ArrayListCheckSchemetype.Add(o);

							// Each checked item becomes a quoted name followed by a comma. Types X
							// and Y give "'X','Y'" once the commas are trimmed.
							m_strActualKeyInfoSchemeType = m_strActualKeyInfoSchemeType + "'" + o + "',";
							ItemCheckSchemeType = (m_strActualKeyInfoSchemeType).Trim(',');
                        }
                    }
                }

                // Reattached once all changes made in code are finished.
                m_TPComboBoxSchemeType.ItemCheck += new ItemCheckEventHandler(m_TPComboBoxSchemeType_ItemCheck);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMutualFundScreener", "m_TPComboBoxSchemeType_ItemCheck()", ex.Message, 1);
            }
        }
        #endregion
       
        #region Functions
        /// <summary>
        /// Fills the plan check combo and the list of checked plans. It returns 0 when done and -1
        /// when any exception is thrown, with nothing logged. When coming from a workspace, checks
        /// are restored from the quoted, comma-separated plan names in MutulFundPlan; otherwise
        /// every plan is listed and checked. On most paths a plan name containing &amp; is added
        /// with each &amp; doubled.
        /// </summary>
        private short FillPlanComboBox()
        {
            try
            {
                // The plan list is rebuilt on every call. The first item constant is left out
                // while CheckWorkSpaceLoad is true, so the list then holds two plans instead of
                // three. That count matters below, where it is compared with the number of saved
                // names.
                m_PlanArrayList.Clear();

                if (!CheckWorkSpaceLoad)
                {
                    m_PlanArrayList.Add(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM);
                }
                m_PlanArrayList.Add(TICKERPLANT_MF_PLAN_COMBO_SECOND_ITEM);
                m_PlanArrayList.Add(TICKERPLANT_MF_PLAN_COMBO_THIRD_ITEM);

                // Only the combo items and m_PlanArrayList are cleared; this method never clears
                // m_PlanArrayListCheck and only adds to it.
                m_TPCheckComboBoxPlan.Items.Clear();
               
                if (m_bIsComingFromWorkSpace)
                {
                    if (!string.IsNullOrEmpty(MutulFundPlan))
                    {
                        // Each token has its single quotes removed before it is compared with a
                        // plan name.
                        string[] split = MutulFundPlan.Split(',');
                        // sAppendSelectAll becomes true once the index 0 entry has been added
                        // checked; from then on every remaining plan is added checked too.
                        bool sAppendSelectAll = false;
                        for (int i = 0; i < m_PlanArrayList.Count; i++)
                        {
                            bool sStatus = false;
                            // The all-selected case applies when the first saved token is the
                            // first item constant or when there are as many saved names as plans.
                            // It adds the first item constant and the current plan, both checked.
                            // With plans [S, T] and MutulFundPlan "'S','T'", both counts are 2. At
                            // i = 0 the combo gets the first item and S, both checked, and at i =
                            // 1 T is checked through the next branch.
                            if (((split[0].ToString().Replace("'", "") == TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM) || (m_PlanArrayList.Count == split.Length)) && !sAppendSelectAll)
                            {
                                m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxPlan.Items.Count));
                                m_TPCheckComboBoxPlan.SetItemChecked(m_TPCheckComboBoxPlan.Items.Count - 1, true);

                                // Here the plan name is added as stored, without the & doubling
                                // the other branches apply.
                                m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(m_PlanArrayList[i].ToString(), m_TPCheckComboBoxPlan.Items.Count));
                                m_TPCheckComboBoxPlan.SetItemChecked(m_TPCheckComboBoxPlan.Items.Count - 1, true);

                                m_PlanArrayListCheck.Add(m_PlanArrayList[i].ToString());
                                sAppendSelectAll = true;
                            }
                            else if (sAppendSelectAll)
                            {
                                // Once the all-selected case has started, each later plan is added
                                // checked. A name containing & is rewritten in m_PlanArrayList
                                // itself to the doubled form, and that doubled form is what goes
                                // into m_PlanArrayListCheck.
                                if (m_PlanArrayList[i].ToString().Contains("&"))
                                {
                                    m_PlanArrayList[i] = m_PlanArrayList[i].ToString().Replace("&", "&&");
                                    m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(m_PlanArrayList[i].ToString(), m_TPCheckComboBoxPlan.Items.Count));
                                    m_TPCheckComboBoxPlan.SetItemChecked(m_TPCheckComboBoxPlan.Items.Count - 1, true);
                                }
                                else
                                {
                                    m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(m_PlanArrayList[i].ToString(), m_TPCheckComboBoxPlan.Items.Count));
                                    m_TPCheckComboBoxPlan.SetItemChecked(m_TPCheckComboBoxPlan.Items.Count - 1, true);
                                }
                                m_PlanArrayListCheck.Add(m_PlanArrayList[i].ToString());
                            }
                            else
                            {
                                // Otherwise the index 0 entry is added once, unchecked, before the
                                // first plan, and each plan is checked only when some saved token
                                // matches it exactly.
                                if (i == 0)
                                {
                                    m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxPlan.Items.Count));
                                }
                                // A matching token adds the plan checked and stops the scan.
                                // sStatus ends true only when every token was compared without a
                                // match. With plans [S, T] and MutulFundPlan "'T'", at i = 0 the
                                // token T does not match S, so S is added unchecked. At i = 1, T
                                // matches and is added checked.
                                for (int j = 0; j < split.Length; j++)
                                {
                                    string temp = split[j].ToString();
                                    temp = temp.Replace("'", "");
                                    if (temp == m_PlanArrayList[i].ToString())
                                    {
                                        if (m_PlanArrayList[i].ToString().Contains("&"))
                                        {
                                            m_PlanArrayList[i] = m_PlanArrayList[i].ToString().Replace("&", "&&");
                                            m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(m_PlanArrayList[i].ToString(), m_TPCheckComboBoxPlan.Items.Count));
                                            m_TPCheckComboBoxPlan.SetItemChecked(m_TPCheckComboBoxPlan.Items.Count - 1, true);
                                        }
                                        else
                                        {
                                            m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(m_PlanArrayList[i].ToString(), m_TPCheckComboBoxPlan.Items.Count));
                                            m_TPCheckComboBoxPlan.SetItemChecked(m_TPCheckComboBoxPlan.Items.Count - 1, true);
                                        }
                                        m_PlanArrayListCheck.Add(m_PlanArrayList[i].ToString());
                                        sStatus = false;
                                        break;
                                    }
                                    else
                                    {
                                        sStatus = true;
                                    }
                                }
                                // An unmatched plan is added unchecked, using its name as stored.
                                if (sStatus)
                                {
                                    m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(m_PlanArrayList[i].ToString(), m_TPCheckComboBoxPlan.Items.Count));
                                }
                            }
                        }
                    }
                    else
                    {
                        // With a workspace but no saved plans, the index 0 entry and every plan
                        // are listed, none of them checked.
                        if (m_PlanArrayList.Count > 0)
                        {
                            m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(TICKERPLANT_MF_PLAN_COMBO_FIRST_ITEM, m_TPCheckComboBoxPlan.Items.Count));
                            for (int i = 0; i < m_PlanArrayList.Count; i++)
                            {
                                if (m_PlanArrayList[i].ToString().Contains("&"))
                                {
                                    m_PlanArrayList[i] = m_PlanArrayList[i].ToString().Replace("&", "&&");
                                    m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(m_PlanArrayList[i].ToString(), m_TPCheckComboBoxPlan.Items.Count));
                                }
                                else
                                {
                                    m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(m_PlanArrayList[i].ToString(), m_TPCheckComboBoxPlan.Items.Count));
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Outside a workspace load every plan is listed and checked. The name shown
                    // has each & doubled, and m_PlanArrayListCheck gets the single-& form by
                    // reversing that replacement. "A & B" is shown as "A && B" and recorded as "A
                    // & B". m_PlanArrayList keeps the doubled form afterwards.
                    for (int i = 0; i < m_PlanArrayList.Count; i++)
                    {
                        if (m_PlanArrayList[i].ToString().Contains("&"))
                        {
                            m_PlanArrayList[i] = m_PlanArrayList[i].ToString().Replace("&", "&&");
                            m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(m_PlanArrayList[i].ToString(), m_TPCheckComboBoxPlan.Items.Count));
                            m_TPCheckComboBoxPlan.SetItemChecked(m_TPCheckComboBoxPlan.Items.Count - 1, true);
                            m_PlanArrayListCheck.Add(m_PlanArrayList[i].ToString().Replace("&&", "&"));
                        }
                        else
                        {
                            m_TPCheckComboBoxPlan.Items.Add(new CTPCheckComboBoxItemMVT(m_PlanArrayList[i].ToString(), m_TPCheckComboBoxPlan.Items.Count));
                            m_TPCheckComboBoxPlan.SetItemChecked(m_TPCheckComboBoxPlan.Items.Count - 1, true);
                            m_PlanArrayListCheck.Add(m_PlanArrayList[i].ToString());
                        }
                    }
                }
                return 0;

            }
            catch (Exception)
            {
                // Any exception makes the method return -1 without logging, and combo items added
                // before the failure stay in place.
                return -1;
            }
        }
        #endregion
    }
}
