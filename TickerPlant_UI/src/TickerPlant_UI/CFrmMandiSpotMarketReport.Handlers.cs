using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// Handlers the designer of the mandi spot report wires and no piece wrote. Its six combos narrow one another
    /// down (category, commodity, variety, state, mandi, mandi source) from the general feed's mandi scrip master;
    /// each choice is kept in the m_ArrayListCheck* list that FillFilterCriteria turns into the request, and Apply
    /// asks for the report of the choices.
    /// </summary>
    public partial class CFrmMandiSpotMarketReport
    {
        private const string TERMINAL_MANDI_ALL = "All";

        /// <summary>
        /// Fills the category combo with "All" first (the entry FormAndProcessRequest does not take as a choice) and the
        /// store's mandi categories.
        /// </summary>
        private void FillCategoryCombo()
        {
            try
            {
                ArrayList l_objList = new ArrayList();
                m_objGeneralFeedDataInfo.GetMandiScripInfo(TERMINAL_MANDI_ALL, ref l_objList);
                FillCombo(m_ComboBoxCategory, l_objList);
                m_ComboBoxCategory.Items.Insert(0, TERMINAL_MANDI_ALL);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "FillCategoryCombo()", ex.Message, 3);
            }
        }

        private static void FillCombo(ComboBox f_objCombo, ArrayList f_objList)
        {
            f_objCombo.Items.Clear();
            foreach (object l_objItem in f_objList)
            {
                f_objCombo.Items.Add(Convert.ToString(l_objItem));
            }
        }

        /// <summary>
        /// A chosen name as the store's lookups take a list (044's BuildSqlInList: names split at commas, spaces outside quotes
        /// dropped): quoted, so that MADHYA PRADESH stays one name.
        /// </summary>
        private static string Quoted(ComboBox f_objCombo)
        {
            return "'" + f_objCombo.Text.Replace("'", "''") + "'";
        }

        private static void Choose(ArrayList f_objChosen, ComboBox f_objCombo)
        {
            f_objChosen.Clear();
            if (f_objCombo.SelectedIndex >= 0 && f_objCombo.Text != string.Empty)
            {
                f_objChosen.Add(f_objCombo.Text);
            }
        }

        private void m_ComboBoxCategory_SelectedValueChanged_1(object sender, EventArgs e)
        {
            try
            {
                Choose(m_ArrayListCheckCategory, m_ComboBoxCategory);
                ArrayList l_objList = new ArrayList();
                m_objGeneralFeedDataInfo.GetMandiCommodityScripInfo(m_ComboBoxCategory.Text, ref l_objList);
                FillCombo(m_ComboBoxCommodity, l_objList);
                ClearFrom(m_ArrayListCheckCommodity);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_ComboBoxCategory_SelectedValueChanged_1()", ex.Message, 3);
            }
        }

        private void m_ComboBoxCommodity_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                Choose(m_ArrayListCheckCommodity, m_ComboBoxCommodity);
                ArrayList l_objList = new ArrayList();
                m_objGeneralFeedDataInfo.GetMandiVarietyScripInfo(m_ComboBoxCategory.Text, Quoted(m_ComboBoxCommodity), ref l_objList);
                FillCombo(m_ComboBoxVariety, l_objList);
                ClearFrom(m_ArrayListCheckVariety);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_ComboBoxCommodity_SelectedValueChanged()", ex.Message, 3);
            }
        }

        private void m_ComboBoxVariety_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                Choose(m_ArrayListCheckVariety, m_ComboBoxVariety);
                ArrayList l_objList = new ArrayList();
                m_objGeneralFeedDataInfo.GetMandiStateScripInfo(m_ComboBoxCategory.Text, Quoted(m_ComboBoxCommodity), Quoted(m_ComboBoxVariety), ref l_objList);
                FillCombo(m_ComboBoxState, l_objList);
                // "All" first, as in the category combo: FormAndProcessRequest does not take it as a state.
                m_ComboBoxState.Items.Insert(0, TERMINAL_MANDI_ALL);
                ClearFrom(m_ArrayListCheckState);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_ComboBoxVariety_SelectedValueChanged()", ex.Message, 3);
            }
        }

        private void m_ComboBoxState_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                Choose(m_ArrayListCheckState, m_ComboBoxState);
                ArrayList l_objList = new ArrayList();
                m_objGeneralFeedDataInfo.GetMandiNameScripInfo(m_ComboBoxCategory.Text, Quoted(m_ComboBoxCommodity), Quoted(m_ComboBoxVariety), Quoted(m_ComboBoxState), ref l_objList);
                FillCombo(m_ComboBoxMandi, l_objList);
                ClearFrom(m_ArrayListCheckMandi);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_ComboBoxState_SelectedValueChanged()", ex.Message, 3);
            }
        }

        private void m_ComboBoxMandi_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                Choose(m_ArrayListCheckMandi, m_ComboBoxMandi);
                m_ComboBoxMandiSource.Items.Clear();
                DataTable l_objSources = m_objGeneralFeedDataInfo.GetMandiSourceScripInfo(m_ComboBoxCategory.Text, Quoted(m_ComboBoxCommodity), Quoted(m_ComboBoxVariety), Quoted(m_ComboBoxState), Quoted(m_ComboBoxMandi));
                if (l_objSources != null && l_objSources.Columns.Contains("ssource"))
                {
                    foreach (DataRow l_objRow in l_objSources.Rows)
                    {
                        string l_strSource = Convert.ToString(l_objRow["ssource"]).Trim();
                        if (!m_ComboBoxMandiSource.Items.Contains(l_strSource))
                        {
                            m_ComboBoxMandiSource.Items.Add(l_strSource);
                        }
                    }
                }
                m_ArrayListCheckMandiSource.Clear();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_ComboBoxMandi_SelectedValueChanged()", ex.Message, 3);
            }
        }

        private void m_ComboBoxMandiSource_SelectedValueChanged(object sender, EventArgs e)
        {
            Choose(m_ArrayListCheckMandiSource, m_ComboBoxMandiSource);
        }

        /// <summary>
        /// Clears the choices below a level (a new category clears commodity, variety, state, mandi and source).
        /// </summary>
        private void ClearFrom(ArrayList f_objLevel)
        {
            ArrayList[] l_objLevels = { m_ArrayListCheckCommodity, m_ArrayListCheckVariety, m_ArrayListCheckState, m_ArrayListCheckMandi, m_ArrayListCheckMandiSource };
            bool l_bClear = false;
            foreach (ArrayList l_objList in l_objLevels)
            {
                l_bClear = l_bClear || l_objList == f_objLevel;
                if (l_bClear)
                {
                    l_objList.Clear();
                }
            }
        }

        /// <summary>
        /// Asks for the report of the choices made.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            FormAndProcessRequest(null);
        }

        /// <summary>
        /// Forgets every choice and empties the combos below the category.
        /// </summary>
        private void m_btnClear_Click(object sender, EventArgs e)
        {
            m_ArrayListCheckCategory.Clear();
            ClearFrom(m_ArrayListCheckCommodity);
            m_ComboBoxCategory.SelectedIndex = -1;
            m_ComboBoxCommodity.Items.Clear();
            m_ComboBoxVariety.Items.Clear();
            m_ComboBoxState.Items.Clear();
            m_ComboBoxMandi.Items.Clear();
            m_ComboBoxMandiSource.Items.Clear();
        }

        /// <summary>
        /// Removes the selected rows from the report shown.
        /// </summary>
        private void m_btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow l_objRow in m_dgvGridView.SelectedRows)
                {
                    if (!l_objRow.IsNewRow)
                    {
                        m_dgvGridView.Rows.Remove(l_objRow);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_btnDelete_Click()", ex.Message, 3);
            }
        }

        private void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            try
            {
                IsLinkEqMarketStatistics = !IsLinkEqMarketStatistics;
                if (IsLinkEqMarketStatistics)
                {
                    AttachLinkEvent(this);
                    m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Unlink;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
                }
                else
                {
                    AttachUnLinkEvent(this);
                    m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Link;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                }
                m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_ButtonLinkUnlink_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Keeps the column order the user dragged as the window's column profile.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
            m_objColumnInfo = l_objColumnInfo;
        }

        private void CFrmMandiSpotMarketReport_VisibleChanged(object sender, EventArgs e)
        {
            // Nothing to do on showing or hiding: Apply asks for the report and the refresh button repeats it.
        }

        private void CFrmMandiSpotMarketReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            ProcessZOrderChangeOnClose(this);
        }

        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, TERMINAL_COLUMN_COMMODITY_NAME);
        }

        private void m_dgvGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            m_DgvControl_DoubleClick(sender, e);
        }
    }
}
