/*
 * Lists the news headline filter records held in two shared tables on CCommonFunctions, one table
 * keyed by FT code and one, for economic news, keyed by string key. Each record becomes one row
 * showing symbol, headline and a Yes/No active flag. The row's Name holds the FT code and its Tag
 * holds the key, and the Modify and Delete handlers read those two values back from the selected
 * row. Modify hands the pair to a subscriber of m_eventProcessNewsConfig, while Delete removes the
 * record from a table itself. Both handlers then rebuild the list from the tables, so the rows
 * show what the tables now hold.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmNewsHeadlinesFilterList : Form
    {
        public delegate void m_objProcessNewsConfig(string f_strKey,int f_nFTCode);     
        /// <summary>
        /// Raised by Modify with the selected row's key and FT code; the subscriber does the actual
        /// editing, and with no subscriber Modify only refreshes the list.
        /// </summary>
        public event m_objProcessNewsConfig m_eventProcessNewsConfig;
        private string m_strParentWorkSheet = "";

        public string ParentWorksheet
        {
            get
            {
                return m_strParentWorkSheet;
            }
            set
            {
                m_strParentWorkSheet = value;
            }
        }

        public CFrmNewsHeadlinesFilterList()
        {
            InitializeComponent();
            // The list is filled during construction, so it shows the tables as they are when the
            // form is created; the Load handler adds nothing.
            FillHeadlineFilterList();
            this.Icon = CCommonFunctions.GetIcon();
        }

        public void FillHeadlineFilterList()
        {
            // Clearing first lets this method be called again after any change without duplicating
            // rows.
            m_ListViewHeadlines.Items.Clear();

            if (CCommonFunctions.m_objHashNewsConfigRecords.Count > 0)
            {
                foreach (CNewsHeadLineConfigData l_objNewsHeadLineConfigData in CCommonFunctions.m_objHashNewsConfigRecords.Values)
                {
                    ListViewItem l_objItem = m_ListViewHeadlines.Items.Add(l_objNewsHeadLineConfigData.m_strSymbolInfo);
                    l_objItem.SubItems.Add(l_objNewsHeadLineConfigData.m_strHeadLine);

                    if (l_objNewsHeadLineConfigData.m_bActive)
                    {
                        l_objItem.SubItems.Add("Yes");
                    }
                    else
                    {
                        l_objItem.SubItems.Add("No");
                    }

                    // The FT code is stored as text here and parsed back with Convert.ToInt32, so
                    // a record with code 42 gives a row Name of "42" and nFTCode 42.
                    l_objItem.Name = l_objNewsHeadLineConfigData.m_nFTCode.ToString();
                    l_objItem.Tag =l_objNewsHeadLineConfigData.m_strKey.ToString();
                }
            }

            if (CCommonFunctions.m_objHashEconNewsConfigRecords.Count > 0)
            {
                foreach (CNewsHeadLineConfigData l_objNewsHeadLineConfigData in CCommonFunctions.m_objHashEconNewsConfigRecords.Values)
                {
                    ListViewItem l_objItem = m_ListViewHeadlines.Items.Add(l_objNewsHeadLineConfigData.m_strSymbolInfo);
                    l_objItem.SubItems.Add(l_objNewsHeadLineConfigData.m_strHeadLine);

                    if (l_objNewsHeadLineConfigData.m_bActive)
                    {
                        l_objItem.SubItems.Add("Yes");
                    }
                    else
                    {
                        l_objItem.SubItems.Add("No");
                    }

                    l_objItem.Name = l_objNewsHeadLineConfigData.m_nFTCode.ToString();
                    l_objItem.Tag = l_objNewsHeadLineConfigData.m_strKey.ToString();
                }
            }

            // Sorting is only switched on when there are rows; both tables being empty leaves an
            // empty list.
            if (m_ListViewHeadlines.Items.Count > 0)
            {
                m_ListViewHeadlines.Sorting = System.Windows.Forms.SortOrder.Ascending;
                m_ListViewHeadlines.Sort();
            }

            m_ListViewHeadlines.Focus();
        }

        private void m_BtnClose_Click(object sender, EventArgs e)
        {        
            Close();
        }

        private void m_BtnModify_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected and index 0 is that row.
            if (m_ListViewHeadlines.SelectedItems.Count > 0)
            {
                int nFTCode=Convert.ToInt32(m_ListViewHeadlines.SelectedItems[0].Name);
                string strKey = Convert.ToString(m_ListViewHeadlines.SelectedItems[0].Tag);

                if (m_eventProcessNewsConfig != null)
                {
                    m_eventProcessNewsConfig(strKey, nFTCode);
                }

                // The list is rebuilt after the event returns so that changes the handler made to
                // the tables appear in the rows.
                FillHeadlineFilterList();
            }
        }

        private void m_ListViewHeadlines_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // ItemSelectionChanged also fires when a row is deselected, which is what turns the
            // buttons back off; both start disabled.
            if (m_ListViewHeadlines.SelectedItems.Count > 0)
            {
                m_BtnDelete.Enabled = true;
                m_BtnModify.Enabled = true;
            }
            else
            {
                m_BtnDelete.Enabled = false;
                m_BtnModify.Enabled = false;
            }
        }

        private void m_BtnDelete_Click(object sender, EventArgs e)
        {
            if (m_ListViewHeadlines.SelectedItems.Count > 0)
            {
                int nFTCode = Convert.ToInt32(m_ListViewHeadlines.SelectedItems[0].Name);
                string strKey = Convert.ToString(m_ListViewHeadlines.SelectedItems[0].Tag);

                // General records are looked up by FT code and economic records by string key; a
                // general entry is removed only when both its code and its key match the selected row.
                if (CCommonFunctions.m_objHashNewsConfigRecords.Contains(nFTCode) &&
                    ((CNewsHeadLineConfigData)CCommonFunctions.m_objHashNewsConfigRecords[nFTCode]).m_strKey.ToString() == strKey)
                {
                    CCommonFunctions.m_objHashNewsConfigRecords.Remove(nFTCode);

                    FillHeadlineFilterList();
                }
                else if (CCommonFunctions.m_objHashEconNewsConfigRecords.Contains(strKey))
                {

                    CCommonFunctions.m_objHashEconNewsConfigRecords.Remove(strKey);

                    FillHeadlineFilterList();
                }


            }
        }

        /// <summary>
        /// Empty; the list was already filled in the constructor.
        /// </summary>
        private void CFrmNewsHeadlinesFilterList_Load(object sender, EventArgs e)
        {

        }
    }
}
