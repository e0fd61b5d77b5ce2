/*
 * Builds and keeps the checked description list for the WPI report form, and turns the Apply click
 * into either a new data request or a re-render of cached data. FillDescrComboBox fills
 * m_TPComboBoxDescr with a select-all entry plus entries taken from m_objDataSet, checks them all,
 * and mirrors every checked tag in m_ArrayListCheck. When a saved workspace is loading, it can
 * instead restore a stored selection. The ItemCheck handler keeps that list and the select-all
 * entry in step as the user ticks items. m_BtnApply_Click refuses an empty list, derives
 * m_strSelectedDate from the year and month combos, and then either rebinds the grid from the
 * cached data set or issues a request when the date has changed.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        // TERMINAL_DESCR_SELECTION_MESSAGE: declared in CFrmWPIReport.cs
        // TERMINAL_DESCR_COMBOBOX_SELECT_ALL: declared in CFrmWPIReport.cs

        // m_dgvGridView: declared in CFrmWPIReport.cs
        // m_TPComboBoxDescr: declared in CFrmWPIReport.cs
        // m_TPComboBoxSelectYearforWPI: declared in CFrmWPIReport.cs
        // m_TPComboBoxMonthForWPI: declared in CFrmWPIReport.cs
        // m_objDataSet: declared in CFrmWPIReport.FieldsAndConstructor.cs
        //this variable is inherited by all childs, so it should be declared as public.
        // m_strFormName: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strSelectedDate: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strPreviousSelectedDate: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_objArrayListMonthNames: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_ArrayListCheck: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strReportType: declared in CFrmWPIReport.FieldsAndConstructor.cs

        // m_nCurrentMonth: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_nCurrentYear: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strCurrentFinancialYear: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strCurrentMonth: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_strRequestDate: declared in CFrmWPIReport.FieldsAndConstructor.cs
        #region Combo Box_Fill

        private void FillDescrComboBox()
        {
            try
            {
                // The list is built only while m_ArrayListCheck is empty, so later calls leave the
                // existing items and checks untouched.
                if (m_ArrayListCheck.Count == 0)
                {
                    m_TPComboBoxDescr.Items.Clear();
                    m_ArrayListCheck.Clear();
                    // The select-all entry is always index 0, and the handler below relies on that
                    // index. Each item's Value is the item count at the moment it is created,
                    // which equals its index, so SetItemChecked(Value) checks that same item.
                    CTPCheckComboBoxItemMVT objComboBoxItem = new CTPCheckComboBoxItemMVT(TERMINAL_DESCR_COMBOBOX_SELECT_ALL, m_TPComboBoxDescr.Items.Count);
                    objComboBoxItem.Tag = TERMINAL_DESCR_COMBOBOX_SELECT_ALL;
                    m_TPComboBoxDescr.Items.Add(objComboBoxItem);
                    m_ArrayListCheck.Add(TERMINAL_DESCR_COMBOBOX_SELECT_ALL);
                    m_TPComboBoxDescr.SetItemChecked(objComboBoxItem.Value, true);

                    // Both WPI report types set sMaxCnt to 4 and list the names of the first four
                    // tables. When any tables exist the loop expects at least four, and a shorter
                    // set throws into the catch.
                    if (m_strReportType == "Wholesale Price Index (WPI) - Monthly" || m_strReportType == "Wholesale Price Index (WPI) - Yearly")
                    {
                        short sMaxCnt = 0;
                        if (m_strReportType == "Wholesale Price Index (WPI) - Monthly")
                        {
                            sMaxCnt = 4;
                        }
                        else if (m_strReportType == "Wholesale Price Index (WPI) - Yearly")
                        {
                            sMaxCnt = 4;
                        }
                        if (m_objDataSet.Tables.Count != 0)
                        {
                            for (int i = 0; i < sMaxCnt; i++)
                            {
                                objComboBoxItem = new CTPCheckComboBoxItemMVT(Convert.ToString(m_objDataSet.Tables[i].TableName), m_TPComboBoxDescr.Items.Count);
                                objComboBoxItem.Tag = Convert.ToString(m_objDataSet.Tables[i].TableName);
                                m_TPComboBoxDescr.Items.Add(objComboBoxItem);
                                m_TPComboBoxDescr.SetItemChecked(objComboBoxItem.Value, true);
                                m_ArrayListCheck.Add(Convert.ToString(m_objDataSet.Tables[i].TableName));
                            }
                        }
                    }
                    else
                    {
                        // Other report types get one entry per row of the first table, from its
                        // sDescription column. Without that column only the select-all entry is
                        // added.
                        if (m_objDataSet.Tables[0].Columns.Contains("sDescription") == true)
                        {
                            for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                            {
                                objComboBoxItem = new CTPCheckComboBoxItemMVT(Convert.ToString(m_objDataSet.Tables[0].Rows[i]["sDescription"]), m_TPComboBoxDescr.Items.Count);
                                objComboBoxItem.Tag = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["sDescription"]);
                                m_TPComboBoxDescr.Items.Add(objComboBoxItem);
                                m_TPComboBoxDescr.SetItemChecked(objComboBoxItem.Value, true);
                                m_ArrayListCheck.Add(Convert.ToString(m_objDataSet.Tables[0].Rows[i]["sDescription"]));
                            }
                        }
                    }

                    // When a saved workspace is loading, the selection stored in Descr replaces
                    // the all-checked default.
                    if (CheckWorkSpaceLoad == true)
                    {
                        if (Descr != "" && Descr != null)
                        {
                            m_ArrayListCheck.Clear();
                            // Descr holds tags separated by '^', with pairs of single quotes
                            // removed. The first split part is skipped because j starts at 1, so
                            // "^A^B" yields the tags A and B.
                            string strDscr = Descr.Replace("''", "");

                            string[] arrDescr = strDscr.Split('^');

                            for (int i = 0; i < m_TPComboBoxDescr.Items.Count; i++)
                            {
                                objComboBoxItem = (CTPCheckComboBoxItemMVT)m_TPComboBoxDescr.Items[i];

                                // Each item is compared with the stored tags in order. A match
                                // checks the item, records its tag and stops; each mismatch before
                                // that unchecks it, so an item with no matching tag ends
                                // unchecked. With tags A and B, item B is unchecked at A and then
                                // checked at B.
                                for (int j = 1; j < arrDescr.Length; j++)
                                {
                                    if (objComboBoxItem.Tag.ToString().Trim() == arrDescr[j].ToString().Trim())
                                    {
                                        m_TPComboBoxDescr.SetItemChecked(objComboBoxItem.Value, true);
                                        m_ArrayListCheck.Add(objComboBoxItem.Tag.ToString().Trim());
                                        break;
                                    }
                                    else
                                    {
                                        m_TPComboBoxDescr.SetItemChecked(objComboBoxItem.Value, false);
                                    }
                                }
                            }
                        }

                        // Clearing Descr makes the restore happen once, so a later fill keeps
                        // whatever the user has chosen.
                        Descr = "";
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillDescrComboBox()", ex.Message, 3);
            }
        }
        #endregion Combo Box_Fill

        #region Combo Box_Items_Check_Change

        private void m_TPComboBoxDescr_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            try
            {
                if (sender != null)
                {
                    // The handler detaches itself while it calls SetItemChecked, so those
                    // programmatic changes do not fire ItemCheck and re-enter it. It is attached
                    // again at the end.
                    m_TPComboBoxDescr.ItemCheck -= new ItemCheckEventHandler(m_TPComboBoxDescr_CheckStateChanged);
                    CheckedListBox objCheckedListBox = (CheckedListBox)sender;

                    // Nothing changes when no item is selected. The tag that is added or removed
                    // is taken from the selected item.
                    if (objCheckedListBox.SelectedItem != null)
                    {
                        CTPCheckComboBoxItemMVT objCombobox = (CTPCheckComboBoxItemMVT)objCheckedListBox.SelectedItem;

                        switch (e.NewValue)
                        {
                            case CheckState.Checked:
                                // Checking index 0 checks every item through selectAllItems and
                                // rebuilds m_ArrayListCheck from CheckedItems, so the select-all
                                // tag is in the list too.
                                if (e.Index == 0)
                                {
                                    m_TPComboBoxDescr.selectAllItems();
                                    m_ArrayListCheck.Clear();
                                    foreach (object item in m_TPComboBoxDescr.CheckedItems)
                                    {
                                        objCombobox = (CTPCheckComboBoxItemMVT)item;
                                        m_ArrayListCheck.Add(objCombobox.Tag);
                                    }

                                }
                                else
                                {
                                    m_TPComboBoxDescr.SetItemChecked(e.Index, true);
                                    m_ArrayListCheck.Add(objCombobox.Tag);
                                    // When every item except select-all is checked, select-all is
                                    // checked as well. With select-all plus four descriptions,
                                    // checking the fourth description gives CheckedItems 4 = 5 -
                                    // 1, so index 0 is ticked and its tag is added.
                                    if (m_TPComboBoxDescr.Items.Count - 1 == m_TPComboBoxDescr.CheckedItems.Count)
                                    {
                                        m_TPComboBoxDescr.SetItemChecked(0, true);
                                        m_ArrayListCheck.Add(TERMINAL_DESCR_COMBOBOX_SELECT_ALL);
                                    }
                                }
                                break;

                            case CheckState.Unchecked:
                                // Unchecking select-all empties m_ArrayListCheck, which makes
                                // Apply refuse to run until something is picked again.
                                if (e.Index == 0)
                                {
                                    m_TPComboBoxDescr.ClearSelection();
                                    m_ArrayListCheck.Clear();
                                }
                                else
                                {
                                    // Unchecking any single description also unchecks select-all
                                    // and drops its tag, since the items are no longer all
                                    // checked.
                                    m_TPComboBoxDescr.SetItemChecked(e.Index, false);
                                    m_ArrayListCheck.Remove(objCombobox.Tag);
                                    m_ArrayListCheck.Remove(TERMINAL_DESCR_COMBOBOX_SELECT_ALL);
                                    m_TPComboBoxDescr.SetItemChecked(0, false);
                                }
                                break;
                        }
                    }

                    m_TPComboBoxDescr.ItemCheck += new ItemCheckEventHandler(m_TPComboBoxDescr_CheckStateChanged);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxDescr_CheckStateChanged()", objException.Message, 3);
            }
        }
        #endregion Combo Box_Items_Check_Change


        #region Button_Click
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty selection stops here with a message, and no dates or data change.
                if (m_ArrayListCheck.Count == 0)
                {
                    CTopMostMessageBox.Show(TERMINAL_DESCR_SELECTION_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (m_strReportType == "Wholesale Price Index (WPI) - Monthly")
                {
                    // The request date is blanked first, so an early return leaves it empty.
                    m_strRequestDate = "";
                    if (m_TPComboBoxMonthForWPI.Text == "" || m_TPComboBoxSelectYearforWPI.Text == "")
                    {
                        return;
                    }
                    m_strCurrentFinancialYear = m_TPComboBoxSelectYearforWPI.Text;
                    string[] arrYears2 = m_strCurrentFinancialYear.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                    // The first part of the financial-year text is the start year, so "2015-16"
                    // gives 2015. The month's position in m_objArrayListMonthNames plus one gives
                    // m_nCurrentMonth.
                    m_nCurrentYear = Convert.ToInt32(arrYears2[0]);
                    m_nCurrentMonth = m_objArrayListMonthNames.IndexOf(m_TPComboBoxMonthForWPI.Text) + 1;
                    m_strCurrentMonth = m_TPComboBoxMonthForWPI.Text;

                    // Months numbered below 4 fall in the later calendar year of the financial
                    // year. With "2015-16" and m_nCurrentMonth 2 the date ends in "-2016"; with
                    // m_nCurrentMonth 6 it ends in "-2015".
                    if (m_nCurrentMonth < 4)
                    {
                        int iYear = m_nCurrentYear + 1;
                        m_strRequestDate = "01" + "-" + m_strCurrentMonth + "-" + iYear.ToString();
                    }
                    else
                    {
                        m_strRequestDate = "01" + "-" + m_strCurrentMonth + "-" + m_nCurrentYear.ToString();

                    }

                    m_strSelectedDate = m_strRequestDate;
                }

                else if (m_strReportType == "Wholesale Price Index (WPI) - Yearly")
                {
                    // The yearly report needs only the financial year.
                    if (m_TPComboBoxSelectYearforWPI.Text == "")
                    {
                        return;
                    }

                    m_strCurrentFinancialYear = m_TPComboBoxSelectYearforWPI.Text;
                    string[] arrYears1 = m_strCurrentFinancialYear.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                    // Yearly reports are keyed to 15 March of the later calendar year of the
                    // financial year in the combo text. For "2015-16" that gives "15-Mar-2016".
                    int iCurrentYear = Convert.ToInt32(arrYears1[0]);
                    int iNextYear = iCurrentYear + 1;
                    m_strSelectedDate = "15-Mar-" + Convert.ToString(iNextYear);
                }                


                // For any other report type neither branch above runs, so m_strSelectedDate keeps
                // its earlier value. An unchanged date reuses m_objDataSet without a new request,
                // provided its first table has rows, and only rebinds the grid and blanks zeros.
                if (m_strPreviousSelectedDate == m_strSelectedDate)
                {
                    if (m_objDataSet.Tables.Count == 0)
                    {
                        return;
                    }

                    if (m_objDataSet.Tables[0].Rows.Count == 0)
                    {
                        return;
                    }

                    BindDataGridView();

                    //set Zero to blank means set hide Zero..
                    SetZeroToBlank(m_dgvGridView);
                }
                else
                {
                    // The new date is stored before the request, so a second Apply with the same
                    // date takes the rebind path.
                    m_strPreviousSelectedDate = m_strSelectedDate;

                    FormAndProcessRequest();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", objException.Message, 3);
            }
        }
        #endregion Button_Click

    }
}
