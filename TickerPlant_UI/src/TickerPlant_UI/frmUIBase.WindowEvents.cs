using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    /// <summary>
    /// Members of frmUIBase that the derived windows call: the helpers that
    /// raise the base's events (a derived window cannot raise them itself), the grid set-up shared by
    /// the grid windows, the flags of the context menu's actions and the maximise of a child window.
    /// </summary>
    public partial class frmUIBase
    {
        /// <summary>
        /// Message shown when a column profile has been saved (both names are used by the windows).
        /// </summary>
        public const string SOLVELIA_COLUMN_PROFILE_SAVE = "Column profile saved successfully.";
        public const string TICKERPLANT_UI_COLUMN_PROFILE_SAVE = SOLVELIA_COLUMN_PROFILE_SAVE;

        public void fireEventCopyObject(object f_objWindow)
        {
            if (m_eventCopyObject != null)
                m_eventCopyObject(f_objWindow);
        }

        public void fireEventCutObject(object f_objWindow)
        {
            if (m_eventCutObject != null)
                m_eventCutObject(f_objWindow);
        }

        /// <summary>
        /// Hands the keys of the selected rows to the main program, which opens them in a market watch.
        /// </summary>
        public void fireEventExportToMarketWatch(ArrayList f_objArrayKeyCollection)
        {
            if (m_eventApplyToMarketWatch != null)
                m_eventApplyToMarketWatch(f_objArrayKeyCollection);
        }

        public void fireEventExportToBondView(ArrayList f_objArrayKeyCollection)
        {
            if (m_eventApplyToBondView != null)
                m_eventApplyToBondView(f_objArrayKeyCollection);
        }

        public void fireApplychartevent(int f_nMsgType, string f_strViewType, string f_strSelectedKey, string f_strChartTitle)
        {
            if (m_eventApplyChart != null)
                m_eventApplyChart(f_nMsgType, f_strViewType, f_strSelectedKey, f_strChartTitle);
        }

        public void AttachGetQuoteEvent(object f_objWindow, string f_strKey, int f_nContractType)
        {
            if (m_eventApplygetQuote != null)
                m_eventApplygetQuote(f_objWindow, f_strKey, f_nContractType);
        }

        public void AttachTimeAndSalesEvent(string f_strKey, int f_nContractType)
        {
            if (m_eventApplyTimeAndSales != null)
                m_eventApplyTimeAndSales(f_strKey, f_nContractType);
        }

        public void AttachLinkEvent(Form f_objForm)
        {
            if (m_eventLinked != null)
                m_eventLinked(f_objForm);
        }

        public void AttachUnLinkEvent(Form f_objForm)
        {
            if (m_eventUnlinked != null)
                m_eventUnlinked(f_objForm);
        }

        /// <summary>
        /// Asks the main program whether the row's key can be opened in a quote (first flag) and in time
        /// and sales (second flag). Both stay as the caller set them (1) when nobody answers; an empty key
        /// clears both.
        /// </summary>
        protected void CheckContaxtValueExistance(string f_strKey, ref short f_nGetQuote, ref short f_nTimeAndSales)
        {
            if (f_strKey == null || f_strKey.Trim() == "")
            {
                f_nGetQuote = 0;
                f_nTimeAndSales = 0;
                return;
            }
            if (m_eventCheckScripExistance != null)
            {
                int l_nIsKeyExist = 1;
                m_eventCheckScripExistance(f_strKey, ref l_nIsKeyExist, 0);
                f_nGetQuote = (short)l_nIsKeyExist;
                f_nTimeAndSales = (short)l_nIsKeyExist;
            }
        }

        /// <summary>
        /// Which of the context menu's actions the window offers: chart, export to market watch, get quote
        /// and time and sales.
        /// </summary>
        public void SetUIChartAndMarketWatchProperties(bool f_bIsChartApply, bool f_bIsExportToMarketWatch, bool f_bIsGetQuote, bool f_bIsTimeNSell)
        {
            m_bIsChartApply = f_bIsChartApply;
            m_bIsExportToMarketWatch = f_bIsExportToMarketWatch;
            m_bIsGetQuote = f_bIsGetQuote;
            m_bIsTimeNSell = f_bIsTimeNSell;
        }

        // The same with the performance chart action (the market watch bulk deal window offers all five).
        public void SetUIChartAndMarketWatchProperties(bool f_bIsChartApply, bool f_bIsExportToMarketWatch, bool f_bIsGetQuote, bool f_bIsTimeNSell, bool f_bIsPerfChartApply)
        {
            SetUIChartAndMarketWatchProperties(f_bIsChartApply, f_bIsExportToMarketWatch, f_bIsGetQuote, f_bIsTimeNSell);
            m_bIsPerfChartApply = f_bIsPerfChartApply;
        }

        /// <summary>
        /// The look shared by the windows' grids: read-only, whole rows selected, no row headers, no rows
        /// added or deleted by the user; the columns sort on a header click only when sorting is allowed.
        /// </summary>
        public void SetGridProperties(DataGridView f_objDataGridView, bool f_bSortingAllowed)
        {
            m_bIsSortingAllowed = f_bSortingAllowed;
            f_objDataGridView.ReadOnly = true;
            f_objDataGridView.RowHeadersVisible = false;
            f_objDataGridView.AllowUserToAddRows = false;
            f_objDataGridView.AllowUserToDeleteRows = false;
            f_objDataGridView.AllowUserToResizeRows = false;
            f_objDataGridView.MultiSelect = false;
            f_objDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            f_objDataGridView.ScrollBars = ScrollBars.Both;
            foreach (DataGridViewColumn l_objColumn in f_objDataGridView.Columns)
            {
                l_objColumn.SortMode = f_bSortingAllowed ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Fills a column profile from the grid as the user has arranged it: its visible columns in display
        /// order, each with its name (the bound column), header text, width and alignment; the number of
        /// columns goes into the profile's properties. The window then saves or applies the profile.
        /// </summary>
        public void FillColumnProfile(DataGridView f_objDataGridView, ref CUIColumnInfo f_objColumnInfo)
        {
            if (f_objColumnInfo == null)
            {
                f_objColumnInfo = new CUIColumnInfo();
            }
            DataGridViewColumn[] l_objColumns = new DataGridViewColumn[f_objDataGridView.Columns.Count];
            f_objDataGridView.Columns.CopyTo(l_objColumns, 0);
            Array.Sort(l_objColumns, (a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            int l_nCount = 0;
            foreach (DataGridViewColumn l_objColumn in l_objColumns)
            {
                if (!l_objColumn.Visible || l_nCount >= f_objColumnInfo.m_objColumnAttr.Length)
                {
                    continue;
                }
                string l_strName = l_objColumn.DataPropertyName != "" ? l_objColumn.DataPropertyName : l_objColumn.Name;
                CUIColumnAttributes l_objAttr = f_objColumnInfo.m_objColumnAttr[l_nCount];
                l_objAttr.m_btName = System.Text.Encoding.ASCII.GetBytes(l_strName);
                l_objAttr.m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(l_objColumn.HeaderText);
                l_objAttr.m_nWidth = l_objColumn.Width;
                l_objAttr.m_Alignment = l_objColumn.DefaultCellStyle.Alignment;
                l_nCount++;
            }
            f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = l_nCount;
        }

        /// <summary>
        /// Maximises the given child window inside the main window.
        /// </summary>
        public void Maximise(object f_objGeneralWindow)
        {
            Form l_objForm = f_objGeneralWindow as Form;
            if (l_objForm != null)
            {
                l_objForm.WindowState = FormWindowState.Maximized;
            }
        }
    }
}
