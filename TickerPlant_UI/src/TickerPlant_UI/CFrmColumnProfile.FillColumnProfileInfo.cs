using System;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmColumnProfile : System.Windows.Forms.Form, IGeneralUIWindow
    {
        /// <summary>
        /// Fills m_objColumnInfo (the ColumnInfo that Apply hands the market watch) from the selected
        /// columns, in the order shown: each item's Name is its column id, its Text the header shown,
        /// its Tag the formula. A width the profile gave wins over the column's default width; the
        /// column whose id is m_nSortOnColumn is marked sorted, the frozen one frozen (the same marks
        /// WriteToXML saves). Returns 0, or -1 when an item's Name is not a column id.
        /// </summary>
        private short FillColumnProfileInfo()
        {
            try
            {
                CColumnInfo l_objColumnInfo = new CColumnInfo();
                int l_nSlot = 0;
                for (int i = 0; i < m_ListViewSelectedCols.Items.Count && l_nSlot < l_objColumnInfo.m_objColumnAttr.Length; i++)
                {
                    ListViewItem l_objItem = m_ListViewSelectedCols.Items[i];
                    int l_nColumnId = Convert.ToInt32(l_objItem.Name);
                    CColumnProfileReader.SetColumn(l_objColumnInfo, l_nSlot, l_nColumnId);
                    CColumnAttributes l_objAttributes = l_objColumnInfo.m_objColumnAttr[l_nSlot];
                    l_objAttributes.m_btDisplayName = Encoding.ASCII.GetBytes(l_objItem.Text);
                    l_objAttributes.m_objToken = new Token(l_objItem.Tag == null ? "" : l_objItem.Tag.ToString());
                    if (m_objColumnWidthHash.Contains(l_nColumnId))
                    {
                        l_objAttributes.m_nWidth = (int)m_objColumnWidthHash[l_nColumnId];
                    }
                    else
                    {
                        l_objAttributes.m_nWidth = CColumnProfileReader.GetDefaultWidth(l_nColumnId);
                    }
                    l_objAttributes.m_nColumnSort = (Int16)(l_nColumnId == m_nSortOnColumn ? 1 : 0);
                    l_objAttributes.m_nColumnFreezed = (Int16)(l_objItem.Text == m_strFreezedColumn ? 1 : 0);
                    l_nSlot++;
                }
                l_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = l_nSlot;
                m_objColumnInfo = l_objColumnInfo;
                return 0;
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(TERMINAL_COLUMN_PROFILE_FILENAME, "FillColumnProfileInfo()", exc.Message, (short)ERROR_TYPE.ADDITIONAL_INFO);
                return -1;
            }
        }
    }
}
