/*
 * Lets the user pick which news columns to show for a named filter and hands the choice back to
 * the caller. The constructor keeps the caller's column info and filter name, and on Load,
 * AddItems lists the stored columns as checked items and appends the remaining known fields
 * unchecked. The item handlers keep Subject checked and keep the "Select All" box in step with the
 * items. On OK, FillSelectFields builds a new column info from the checked items in list order and
 * passes it, with the unchanged filter name, to any subscriber of the event before the form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;

namespace NorviNor
{
    public partial class CFrmNewsSelectFields : Form
    {
        public delegate void m_objNewsSelectFieldsProcess( CColumnInfo f_objColumnInfo, string f_strFilterName );
        /// <summary>
        /// Raised only from OK; if nothing is subscribed, OK just closes and the selection is
        /// dropped.
        /// </summary>
        public event m_objNewsSelectFieldsProcess m_eventNewsSelectFieldsProcess = null;
        private CColumnInfo m_objColumnInfo;
        /// <summary>
        /// Not read or changed here; it is only passed back through the event so the receiver knows
        /// which filter the columns belong to.
        /// </summary>
        String m_strFilterName;
        private bool m_bColumnsChanged = false;

        public CFrmNewsSelectFields(CColumnInfo f_objColumnInfo, string f_strFilterName)
        {
            InitializeComponent();
            m_objColumnInfo = new CColumnInfo();
            // The caller's object is kept by reference and only read; the result of OK is a
            // separate object built by FillSelectFields.
            m_objColumnInfo = f_objColumnInfo;
            m_strFilterName = f_strFilterName;           
        }
        private void CFrmNewsSelectFields_Load(object sender, EventArgs e)
        {
            // Overrides the Details view set in the designer, so the fields show as a plain list
            // of checkable items.
            m_ListViewSelectFields.View = View.List;
            m_ListViewSelectFields.Items.Clear();
            AddItems(m_objColumnInfo);
        }

        /// <summary>
        /// Reads only the first m_nNoOfSelectedColumns attribute names and lists only Date, Time,
        /// Subject and Source, skipping other names. Each item is keyed by its own name, so later
        /// indexing and ContainsKey work by name. A null argument adds nothing.
        /// </summary>
        public void AddItems(CColumnInfo f_objColumnInfo)
        {
            string strItemText = "";
            CColumnInfo l_objColumnInfo = f_objColumnInfo;
            if (l_objColumnInfo != null)
            {
                for (int nCount = 0; nCount < l_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nCount++)
                {
                    // Names are stored as null-padded byte arrays, so the padding is stripped
                    // before comparing with the case labels.
                    strItemText = CCommonFunctions.RemoveTrailingNullChar(l_objColumnInfo.m_objColumnAttr[nCount].m_btName);
                    switch (strItemText)
                    {
                        case "Date":
                            m_ListViewSelectFields.AddItem(strItemText,"Date");
                            m_ListViewSelectFields.Items["Date"].Checked = true;
                            break;
                        case "Time":
                            m_ListViewSelectFields.AddItem(strItemText, "Time");
                            m_ListViewSelectFields.Items["Time"].Checked = true;
                            break;
                        case "Subject":
                            m_ListViewSelectFields.AddItem(strItemText, "Subject");
                            m_ListViewSelectFields.Items["Subject"].Checked=true;
                            break;
                        case "Source":
                            m_ListViewSelectFields.AddItem(strItemText, "Source");
                            m_ListViewSelectFields.Items["Source"].Checked=true;
                            break;
                        default:
                            break;
                    }
                }
                // Appends each of the four fields that the stored columns did not include,
                // unchecked, in the order Date, Time, Subject, Source. Example: stored columns
                // Subject, Date give Subject and Date checked, followed by Time and Source
                // unchecked.
                for (int nCount = 10; nCount <= 13; nCount++)
                {
                    switch (nCount)
                    { 
                        case 10://Date Index
                            if (!m_ListViewSelectFields.Items.ContainsKey("Date"))
                            {
                                m_ListViewSelectFields.AddItem("Date", "Date");
                            }
                            break;
                        case 11:
                            if (!m_ListViewSelectFields.Items.ContainsKey("Time"))
                            {
                                m_ListViewSelectFields.AddItem("Time", "Time");
                            }
                            break;

                        case 12:
                            if (!m_ListViewSelectFields.Items.ContainsKey("Subject"))
                            {
                                m_ListViewSelectFields.AddItem("Subject", "Subject");
                            }
                            break;
                        case 13:
                            if (!m_ListViewSelectFields.Items.ContainsKey("Source"))
                            {
                                m_ListViewSelectFields.AddItem("Source", "Source");
                            }
                            break;
                        default:
                            break;                                                
                    }
                }
            }
        }

        private void m_BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void m_BtnOk_Click(object sender, EventArgs e)
        {
            // The result is built only when there is a listener to receive it; the form closes
            // either way.
            if (m_eventNewsSelectFieldsProcess != null)
            {
                CColumnInfo l_objSelectedFields = FillSelectFields();
                m_eventNewsSelectFieldsProcess(l_objSelectedFields, m_strFilterName);
            }
            Close();
        }

        /// <summary>
        /// Slot n of the result describes the n-th checked item in list order, and the matching
        /// position field records n so the column can be found by field. Example: with Time and
        /// Subject checked, slot 0 is Time with width 65 and time position 0, slot 1 is Subject
        /// with width 460 and headline position 1, and the count becomes 2.
        /// </summary>
        public CColumnInfo FillSelectFields()
        {
            CColumnInfo l_objColumnInfo = new CColumnInfo();
            for (int nCount = 0; nCount < m_ListViewSelectFields.CheckedItems.Count; nCount++)
            {
                switch (m_ListViewSelectFields.CheckedItems[nCount].Name)
                {
                    case "Date":
                        {
                            l_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
                            l_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = HorizontalAlignment.Left;
                            l_objColumnInfo.m_objColumnAttr[nCount].m_nType = 0;
                            l_objColumnInfo.m_objColumnAttr[nCount].m_btName = Encoding.ASCII.GetBytes("Date");
                            l_objColumnInfo.m_objColumnPos.FILTERED_NEWSBUZZ_DATE_COLUMN5_POS = nCount;
                            break;
                        }
                    case "Time":
                        {
                            l_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 65;
                            l_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = HorizontalAlignment.Left;
                            l_objColumnInfo.m_objColumnAttr[nCount].m_nType = 0;
                            l_objColumnInfo.m_objColumnAttr[nCount].m_btName = Encoding.ASCII.GetBytes("Time");
                            l_objColumnInfo.m_objColumnPos.FILTERED_NEWSBUZZ_TIME_COLUMN5_POS = nCount;
                            break;
                        }
                    case "Subject":
                        {
                            l_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 460;
                            l_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = HorizontalAlignment.Left;
                            l_objColumnInfo.m_objColumnAttr[nCount].m_nType = 0;
                            l_objColumnInfo.m_objColumnAttr[nCount].m_btName = Encoding.ASCII.GetBytes("Subject");
                            l_objColumnInfo.m_objColumnPos.FILTERED_NEWSBUZZ_HEADLINE_COLUMN5_POS = nCount;
                            break;
                        }
                    case "Source":
                        {
                            l_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 70;
                            l_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = HorizontalAlignment.Left;
                            l_objColumnInfo.m_objColumnAttr[nCount].m_nType = 0;
                            l_objColumnInfo.m_objColumnAttr[nCount].m_btName = Encoding.ASCII.GetBytes("Source");
                            l_objColumnInfo.m_objColumnPos.FILTERED_NEWSBUZZ_SOURCE_COLUMN5_POS = nCount;
                            break;
                        }
                    case "Company":
                        {
                            l_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 120;
                            l_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = HorizontalAlignment.Left;
                            l_objColumnInfo.m_objColumnAttr[nCount].m_nType = 0;
                            l_objColumnInfo.m_objColumnAttr[nCount].m_btName = Encoding.ASCII.GetBytes("Company");
                            l_objColumnInfo.m_objColumnPos.FILTERED_NEWSBUZZ_COMPANYNAME_COLUMN5_POS = nCount;
                            break;
                        }
                    default:
                        break;
                }
                // Replaces the name set in the case above with the item text; for the items
                // AddItems creates, the text equals the key, so the bytes are the same.
                l_objColumnInfo.m_objColumnAttr[nCount].m_btName = Encoding.ASCII.GetBytes(m_ListViewSelectFields.CheckedItems[nCount].Text);

            }
            // The count tells readers how many leading slots are valid, as AddItems relies on when
            // it reads such an object back.
            l_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = m_ListViewSelectFields.CheckedItems.Count;
            return l_objColumnInfo;
        }

        private void m_ListViewSelectFields_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Subject cannot be turned off: unchecking it immediately checks it again.
            if (e.Item.Name == "Subject")
            {
                m_ListViewSelectFields.Items["Subject"].Checked = true;
            }            
            m_bColumnsChanged = true;
            AllChecked();
        }

        /// <summary>
        /// Sets "Select All" to match whether every item is checked; an empty list counts as all
        /// checked.
        /// </summary>
        private void AllChecked()
        {
            bool bChecked = true;
            for (int nCunt = 0; nCunt < m_ListViewSelectFields.Items.Count; nCunt++)
            {
                if (!(m_ListViewSelectFields.Items[nCunt].Checked))
                {
                    bChecked = false;
                    break;
                }
            }

            // A change here raises CheckedChanged, whose else branch does nothing while some item
            // is unchecked, so clearing the box after the user unchecks one item leaves the other
            // items as they are.
            if (m_ChkboxSelectFields.Checked != bChecked)
            {
                m_ChkboxSelectFields.Checked = bChecked;
            }
        }

        private void m_ChkboxSelectFields_CheckedChanged(object sender, EventArgs e)
        {
            int nLoop = 0;
            if (m_ChkboxSelectFields.Checked)
            {
                // Each check raises ItemChecked, so AllChecked may clear the box while later items
                // are still unchecked; the guard in the else branch ignores that, this loop
                // carries on, and the final check sets the box again.
                for (nLoop = 0; nLoop < m_ListViewSelectFields.Items.Count; nLoop++)
                {
                    m_ListViewSelectFields.Items[nLoop].Checked = true;
                }
            }
            else
            {
                // Items are unchecked only when the box is cleared while every item is checked;
                // Subject is left checked to match the rule in the ItemChecked handler.
                if (m_ListViewSelectFields.CheckedItems.Count == m_ListViewSelectFields.Items.Count)
                {
                    for (nLoop = 0; nLoop < m_ListViewSelectFields.Items.Count; nLoop++)
                    {
                        if (m_ListViewSelectFields.Items[nLoop].Text != "Subject")
                        {
                            m_ListViewSelectFields.Items[nLoop].Checked = false;
                        }
                    }
                }
            }
        }
    }
}
