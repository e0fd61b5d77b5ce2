using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using Excel = Microsoft.Office.Interop.Excel;

namespace TickerPlant_UI
{
    // Members the market watch's pieces call and none held, each written from its callers and its siblings.
    public partial class CfrmMarketWatch
    {
        // The log flag TickerPlant_UI/CfrmMarketWatch.KeysProfilesAndDeInitialize.cs hands (uncast) to CErrorLog.WriteLog as LogLevel.ERROR: the
        // UI log (flag 3), where the UI's windows log. (TickerPlant_Common.LogLevel is an enum WriteLog does not take.)
        private static class LogLevel
        {
            public const short ERROR = 3;
        }

        // Raised after a column is inserted (InsertColumn) and, by a linked watch, when it is shown (so that it can be
        // listed among the windows to link with). Nothing in 046 attaches them; they are raised when attached.
        public event UIPictureChange OnScripsAdded;
        public event UIPictureChange onAddInMktWatchCombo;

        /// <summary>
        /// Fills f_objColumnInfo with the columns of a preset profile (GetEquityColumnProfile ... give their ids in
        /// order): each column's header, alignment, type and position as the column profile reader sets them, its
        /// default width and an empty formula, as a profile with no saved file is given.
        /// </summary>
        private void FillColumnProfileInfo(ArrayList f_objColumns, ref CColumnInfo f_objColumnInfo)
        {
            int l_nSlot = 0;
            foreach (object l_objColumn in f_objColumns)
            {
                if (l_nSlot >= f_objColumnInfo.m_objColumnAttr.Length)
                {
                    break;
                }
                int l_nColumnId = Convert.ToInt32(l_objColumn);
                CColumnProfileReader.SetColumn(f_objColumnInfo, l_nSlot, l_nColumnId);
                CColumnAttributes l_objAttributes = f_objColumnInfo.m_objColumnAttr[l_nSlot];
                l_objAttributes.m_btDisplayName = l_objAttributes.m_btName == null ? new byte[0] : (byte[])l_objAttributes.m_btName.Clone();
                l_objAttributes.m_nWidth = CColumnProfileReader.GetDefaultWidth(l_nColumnId);
                l_objAttributes.m_objToken = new Token("");
                l_nSlot++;
            }
            f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = (UInt16)l_nSlot;
        }

        /// <summary>
        /// Deletes the column at the one-based display position m_nColumnPos (the header right-clicked, or the one
        /// whose menu item was unchecked): the columns left are rebuilt in screen order, as InsertColumn rebuilds them,
        /// keeping each one's header text, formula and width. The first header (display index 0) is not a column of
        /// the profile and stays.
        /// </summary>
        private short DeleteColumn()
        {
            int l_nDeleteIndex = m_nColumnPos - 1;
            if (l_nDeleteIndex < 1 || l_nDeleteIndex >= m_ListViewControl.Columns.Count)
            {
                return -1;
            }
            ColumnHeader[] l_ColumnHeader = new ColumnHeader[m_ListViewControl.Columns.Count];
            foreach (ColumnHeader l_objColumnHeader in m_ListViewControl.Columns)
            {
                l_ColumnHeader[l_objColumnHeader.DisplayIndex] = l_objColumnHeader;
            }
            CColumnInfo l_objColumnInfo = new CColumnInfo();
            int l_nSlot = 0;
            for (int i = 1; i < l_ColumnHeader.Length && l_nSlot < l_objColumnInfo.m_objColumnAttr.Length; i++)
            {
                if (i == l_nDeleteIndex)
                {
                    continue;
                }
                ColumnHeader l_objColumnHeader = l_ColumnHeader[i];
                int l_nColumnId = Convert.ToInt32(l_objColumnHeader.Name);
                CColumnProfileReader.SetColumn(l_objColumnInfo, l_nSlot, l_nColumnId);
                CColumnAttributes l_objAttributes = l_objColumnInfo.m_objColumnAttr[l_nSlot];
                l_objAttributes.m_btDisplayName = Encoding.ASCII.GetBytes(l_objColumnHeader.Text);
                l_objAttributes.m_objToken = new Token(l_objColumnHeader.Tag == null ? "" : l_objColumnHeader.Tag.ToString().Split(':')[0]);
                l_objAttributes.m_nWidth = l_objColumnHeader.Width;
                if (m_ListViewControl.m_nSortColumnId == l_nColumnId)
                {
                    l_objAttributes.m_nColumnSort = 1;
                }
                l_nSlot++;
            }
            l_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = (UInt16)l_nSlot;
            InitializeMarketWatch(l_objColumnInfo, m_objMarketWatchAttribute);
            m_objMarketWatchAttribute.ColumnSettingsChanged = true;
            return 0;
        }

        /// <summary>
        /// A double click (or Enter) on a row: raises m_eventRowDoubleClick with the row's key, its description (for
        /// the chart title and the news window) and its Tag, which 046 hands on to the linked windows. Nothing is
        /// raised without a single selected scrip row.
        /// </summary>
        private void m_ListViewControl_DoubleClick(object sender, EventArgs e)
        {
            if (m_delRowDoubleClick == null || m_ListViewControl.SelectedIndices.Count != 1)
            {
                return;
            }
            ListViewItem l_objItem = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]];
            if (l_objItem.Name.StartsWith("Blank"))
            {
                return;
            }
            m_delRowDoubleClick(l_objItem.Name, GetRowDescription(l_objItem.Name), GetRowDescription(l_objItem.Name), Convert.ToString(l_objItem.Tag));
        }

        // The news menu (TNS News, DJ News): raises m_objEventGetNewsFromMarketWatch for the selected scrip with its
        // FT code (field 2 of the key, as 046 reads it), its key, its description and the news source as 046's news
        // window names them ("TickerNews", "DowJones").
        private void m_toolStripMenuItemTopTPNews_Click(object sender, EventArgs e)
        {
            RaiseGetNews("TickerNews");
        }

        private void m_toolStripMenuItemTopDJNews_Click(object sender, EventArgs e)
        {
            RaiseGetNews("DowJones");
        }

        private void RaiseGetNews(string f_strNewsSource)
        {
            if (m_delGetNewsFromMarketWatch == null || m_ListViewControl.SelectedIndices.Count != 1)
            {
                return;
            }
            string l_strKey = m_ListViewControl.Items[m_ListViewControl.SelectedIndices[0]].Name;
            if (l_strKey.StartsWith("Blank"))
            {
                return;
            }
            string[] l_strFields = l_strKey.Split('|');
            int l_nFTCode = 0;
            if (l_strFields.Length > 2)
            {
                int.TryParse(l_strFields[2], out l_nFTCode);
            }
            m_delGetNewsFromMarketWatch(l_nFTCode, l_strKey, GetRowDescription(l_strKey), f_strNewsSource, this);
        }

        private string GetRowDescription(string f_strKey)
        {
            CMarketWatchDataInfo l_objDataInfo = m_objMarketPictureHash[f_strKey] as CMarketWatchDataInfo;
            if (l_objDataInfo == null || l_objDataInfo.m_btSymbolInfo == null)
            {
                return "";
            }
            return CCommonFunctions.RemoveTrailingNullChar(l_objDataInfo.m_btSymbolInfo);
        }

        /// <summary>
        /// The export to Excel (m_MenuItemExcel_Click runs it asynchronously): a sheet titled with the window's title,
        /// the title on the first row, the column headers in screen order on the third, then one row a scrip with the
        /// values the watch shows.
        /// </summary>
        private void ProcesExcelWhileOpening()
        {
            try
            {
                Excel.Worksheet l_objWorkSheet = null;
                if (-1 == frmUIBase.GetExcelWorkSheetForProcess(ref l_objWorkSheet, this.Text, this.Text))
                {
                    return;
                }
                ((Excel.Range)l_objWorkSheet.Cells[1, 1]).Value2 = this.Text;
                ColumnHeader[] l_ColumnHeader = new ColumnHeader[m_ListViewControl.Columns.Count];
                foreach (ColumnHeader l_objColumnHeader in m_ListViewControl.Columns)
                {
                    l_ColumnHeader[l_objColumnHeader.DisplayIndex] = l_objColumnHeader;
                }
                int l_nExcelColumn = 1;
                foreach (ColumnHeader l_objColumnHeader in l_ColumnHeader)
                {
                    if (l_objColumnHeader.Width <= 0)
                    {
                        continue;
                    }
                    ((Excel.Range)l_objWorkSheet.Cells[3, l_nExcelColumn]).Value2 = l_objColumnHeader.Text;
                    for (int l_nRow = 0; l_nRow < m_ListViewControl.Items.Count; l_nRow++)
                    {
                        ListViewItem l_objItem = m_ListViewControl.Items[l_nRow];
                        if (l_objColumnHeader.Index < l_objItem.SubItems.Count)
                        {
                            ((Excel.Range)l_objWorkSheet.Cells[4 + l_nRow, l_nExcelColumn]).Value2 = l_objItem.SubItems[l_objColumnHeader.Index].Text;
                        }
                    }
                    l_nExcelColumn++;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_MARKET_WATCH, "ProcesExcelWhileOpening()", ex.Message, 3);
            }
        }
    }
}
