using System;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_Common;
using Excel = Microsoft.Office.Interop.Excel;

namespace TickerPlant_UI
{
    public partial class frmUIBase
    {
        /// <summary>
        /// Exports the option calculator's grid (through its DelegateOpenExcelOPRCCalc) the way
        /// OpenExcelOPRCOptionChain exports a chain; the keys for live cells are not used either.
        /// </summary>
        public static void OpenExcelOPRC(string f_strTitle, DataGridView f_dgvGridView, ArrayList f_objArrayListForExcelKeys)
        {
            OpenExcelForGrids(f_strTitle, new DataGridView[] { f_dgvGridView }, "OpenExcelOPRC()");
        }

        /// <summary>
        /// Exports an option chain (the option chain and the IV and Greeks windows call it through their
        /// DelegateOpenExcelOPRCCalcOptionChain): a new sheet titled f_strTitle, the visible columns of the call grid,
        /// the strike grid and the put grid side by side, their names on row 3 and their rows from row 5 on, as
        /// OpenExcel lays out one grid. The keys the window hands for live cells are not used: no live link serves them.
        /// </summary>
        public static void OpenExcelOPRCOptionChain(string f_strTitle, DataGridView f_dgvGridViewCall, DataGridView f_dgvGridViewStrikePrice,
                                                    DataGridView f_dgvGridViewPut, ArrayList f_objArrayListForExcelKeys)
        {
            OpenExcelForGrids(f_strTitle, new DataGridView[] { f_dgvGridViewCall, f_dgvGridViewStrikePrice, f_dgvGridViewPut },
                              "OpenExcelOPRCOptionChain()");
        }

        private static void OpenExcelForGrids(string f_strTitle, DataGridView[] f_objGrids, string f_strCaller)
        {
            try
            {
                if (-1 == GetExcelWorkSheet(ref m_objWorkSheet))
                {
                    return;
                }
                AddExcelProperties();
                SetExcelTitle(f_strTitle, f_strTitle);
                int l_nExcelColIndex = 1;
                foreach (DataGridView l_dgvGrid in f_objGrids)
                {
                    foreach (DataGridViewColumn l_objColumn in l_dgvGrid.Columns)
                    {
                        if (!l_objColumn.Visible)
                        {
                            continue;
                        }
                        ((Excel.Range)m_objWorkSheet.Cells[3, l_nExcelColIndex]).Value2 = l_objColumn.HeaderText;
                        int l_nExcelRowIndex = 5;
                        foreach (DataGridViewRow l_objRow in l_dgvGrid.Rows)
                        {
                            if (!l_objRow.IsNewRow)
                            {
                                ((Excel.Range)m_objWorkSheet.Cells[l_nExcelRowIndex++, l_nExcelColIndex]).Value2 = l_objRow.Cells[l_objColumn.Index].Value;
                            }
                        }
                        l_nExcelColIndex++;
                    }
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("frmUIBase", f_strCaller, e.Message, (short)3);
            }
        }
    }
}
