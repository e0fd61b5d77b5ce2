using System;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// The field list of the arbitrage configuration: the columns the checked pairing can show, and
    /// the column set the ticked ones make, handed to the watch on OK.
    /// </summary>
    public partial class CFrmArbitrageWatchConfiguration : Form
    {
        /// <summary>
        /// The pairing of the checked button, in the form OK stores it ("NSE/BSE" ...); empty when
        /// none is checked.
        /// </summary>
        private string GetCheckedConfiguration()
        {
            if (m_radioBtnNSEVsBSE.Checked) return "NSE/BSE";
            if (m_radioBtnBSEVsNSE.Checked) return "BSE/NSE";
            if (m_radioBtnNSEVsNSEFAO.Checked) return "NSE/NSE FAO";
            if (m_radioBtnBSEVsNSEFAO.Checked) return "BSE/NSE FAO";
            if (m_radioBtnNSEFAOVsNSE.Checked) return "NSE FAO/NSE";
            if (m_radioBtnNSEFAOVsBSE.Checked) return "NSE FAO/BSE";
            if (m_radioBtnNSEFAOVsNSEFAO.Checked) return "NSE FAO/NSE FAO";
            if (m_RBtnMCXFAOVsMCXFAO.Checked) return "MCX FAO/MCX FAO";
            if (m_RBtnNCDEXFAOVsNCDEXFAO.Checked) return "NCDEX FAO/NCDEX FAO";
            if (m_RBtnMCXFAOVsNCDEXFAO.Checked) return "MCX FAO/NCDEX FAO";
            if (m_RBtnNCDEXFAOVsMCXFAO.Checked) return "NCDEX FAO/MCX FAO";
            if (m_RadioBtnUSDINRCOMPVsMCX_SX.Checked) return "FWD ME/MCX-SX";
            if (m_RadioBtnMCX_SXCDSVsUSDINRCOMP.Checked) return "MCX-SX/FWD ME";
            if (m_RadioBtnUSDINRCOMPVsNSE_CUR.Checked) return "FWD ME/NSE-CUR";
            if (m_RadioBtnMCXSXCDSVsNSE_CUR.Checked) return "MCX-SX/NSE-CUR";
            if (m_RadioBtnNSE_CURVsMCX_SX.Checked) return "NSE-CUR/MCX-SX";
            if (m_RadioBtnNSE_CURVsUSDINRCOMP.Checked) return "NSE-CUR/FWD ME";
            return "";
        }

        /// <summary>
        /// Lists the columns of the checked pairing, one entry each, keyed and headed by its name.
        /// When the pairing is the one the watch shows (m_bShowCheckColumn), the columns it shows
        /// are ticked again.
        /// </summary>
        private void AddItems()
        {
            m_ListViewControlSelectFields.Items.Clear();
            foreach (CArbitrageWatchColumns.CColumn objColumn in CArbitrageWatchColumns.GetColumns(GetCheckedConfiguration()))
            {
                m_ListViewControlSelectFields.AddItem(objColumn.m_strText, objColumn.m_strText);
            }
            if (m_bShowCheckColumn)
            {
                try
                {
                    CheckSelectedItem();
                }
                catch (Exception ex)
                {
                    // a saved column that this pairing does not list
                    CErrorLog.WriteLog("CFrmArbitrageWatchConfiguration.cs", "AddItems()", ex.Message, 1);
                }
            }
        }

        /// <summary>
        /// The column set of the ticked entries, in list order: each with its id, name, width and
        /// position (1 on), descriptions left-aligned and figures right-aligned. None ticked gives
        /// a set of no columns.
        /// </summary>
        private CColumnInfo FillSelectFields()
        {
            CColumnInfo objColumnInfo = new CColumnInfo();
            int nSelected = 0;
            foreach (ListViewItem objItem in m_ListViewControlSelectFields.Items)
            {
                if (!objItem.Checked)
                    continue;
                CArbitrageWatchColumns.CColumn objColumn = CArbitrageWatchColumns.FindByText(objItem.Text);
                if (objColumn == null)
                    continue;
                bool bText = objColumn.m_nKind == CArbitrageWatchColumns.KIND_DESCRIPTION;
                CArbitrageWatchColumnInfo.SetColumn(objColumnInfo, nSelected, objColumn.m_nColumnId, objColumn.m_strText, objColumn.m_strText,
                    bText ? 150 : 75, bText ? HorizontalAlignment.Left : HorizontalAlignment.Right, nSelected + 1);
                nSelected++;
            }
            objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nSelected;
            objColumnInfo.ColumnProperites.m_nNoOfColumns = nSelected;
            return objColumnInfo;
        }
    }
}
