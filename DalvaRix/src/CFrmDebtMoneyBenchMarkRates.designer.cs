using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Microsoft.Win32;
using TickerPlant_GeneralFeed;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_CCIL;
using FennoRel;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_FIMMDA;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
    {
            void m_dgvGridView_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
            {
                try
                {
                    if (e.RowIndex < 0 || e.ColumnIndex < 0)
                        return;
                    {
                        if (m_dgvGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font != null)
                        {
                            if (m_dgvGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != "")
                            {
                                if (m_dgvGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font.Underline)
                                    System.Windows.Forms.Cursor.Current = Cursors.Hand;
                                else
                                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                            }
                            else
                                System.Windows.Forms.Cursor.Current = Cursors.Default;
                        }
                        else
                            System.Windows.Forms.Cursor.Current = Cursors.Default;
                    }
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellMouseMove()", ex.Message, (short)EnumMessageType.eMTERROR);
                }
            }

                void m_dgvGridView_MouseHover(object sender, EventArgs e)
                {
                }
                void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
                {
                    try
                    {
                        if (e.KeyCode == Keys.Enter)
                        {
                            DataGridView gridView = (DataGridView)sender;

                            if (gridView.Rows.Count > 0)
                            {
                                int nRowIndex = gridView.SelectedCells[0].RowIndex;
                                int nColumnIndex = gridView.SelectedCells[0].ColumnIndex;

                                if (nRowIndex < 0 || nColumnIndex < 0)
                                    return;

                                DataGridViewCellEventArgs fFDataGridViewCellEventArgs = new DataGridViewCellEventArgs(nRowIndex, nColumnIndex);

                                m_dgvGridView_CellDoubleClick(gridView, fFDataGridViewCellEventArgs);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_KeyDown()", ex.Message, (short)EnumMessageType.eMTERROR);
                    }
                }
                void CFrmDebtMoneyBenchMarkRates_MouseHover(object sender, EventArgs e)
                {
                }
            #region UISTDMenu

                void m_ToolStripMenuItemCopyObject_Click(object sender, System.EventArgs e)
                {
                    try
                    {
                        fireEventCopyObject(this);
                    }
                    catch (Exception ex)
                    {
                        CErrorLog.WriteLog("CFrmDebtMoneyBenchMarkRates", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, (short)EnumMessageType.eMTINFO);
                    }

                }

                void m_ToolStripMenuItemCutObject_Click(object sender, System.EventArgs e)
                {
                    try
                    {
                        fireEventCutObject(this);
                    }
                    catch (Exception ex)
                    {
                        CErrorLog.WriteLog("CFrmDebtMoneyBenchMarkRates", "m_ToolStripMenuItemCutObject_Click()", ex.Message, (short)EnumMessageType.eMTINFO);
                    }
                }

                void m_ToolStripMenuItemClose_Click(object sender, System.EventArgs e)
                {
                    this.Close();

                }
                void m_ToolStripMenuItemMinimize_Click(object sender, System.EventArgs e)
                {
                    this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                    if (m_bMinimize == false)
                    {
                        m_bMinimize = true;
                    }
                    m_bMaximize = false;
                }

                void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
                {
                    m_bMaximize = false;
                    if (m_bMaximize == false)
                    {
                        if (m_bMinimize == true)
                        {
                            m_bMinimize = false;
                        }
                        m_bMaximize = true;
                        this.Maximise(this);
                    }
                    else
                    {
                        this.Size = m_objRestoreSize;
                        this.Location = m_objLocation;
                        m_bMaximize = false;
                    }
                }

                void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
                {

                    if (m_bCheckWorkSpaceLoad)
                    {
                        this.Size = m_objDefaultSize;
                        this.Location = m_objDefaultLocation;
                        m_bCheckWorkSpaceLoad = false;
                    }
                    else
                    {
                        if (m_bMaximize == false)
                        {
                            if (m_bMinimize == true)
                            {
                                m_bMinimize = false;
                                m_bMaximize = true;
                                this.Maximise(this);
                            }
                        }
                        else
                        {
                            if (m_bMinimize == true)
                            {
                                m_bMinimize = false;
                            }
                            this.Size = m_objRestoreSize;
                            this.Location = m_objLocation;
                            m_bMaximize = false;
                        }
                    }
                }
            #endregion

                void m_ToolStripMenuItemViewNormal_Click(object sender, EventArgs e)
                {
                    if (ViewType != 1)
                    {
                        m_bIsBinded = true;
                        ViewType = 1;
                        m_ToolStripMenuItemViewNormal.Checked = true;
                        m_ToolStripMenuItemViewMatrix.Checked = false;

                        m_dgvGridView.Visible = true;
                        m_dgvGridViewLiborMatrix.Visible = false;
                        m_LabelCurrency.Visible = true;
                        m_ComboBoxCurrency.Visible = true;
                        m_bIsReqByRefreshTimer = false;
                        if (m_TPComboBoxExchange.SelectedItem.ToString() == "LIBOR")
                        {
                            m_TPTextBoxFromDate.Visible = true;
                            m_TPTextBoxToDate.Visible = true;
                            m_LabelFrom.Visible = true;
                            m_LabelTo.Visible = true;
                            m_TPBtnFromDate.Visible = true;
                            m_TPBtnToDate.Visible = true;
                        }
                        FormAndProcessRequest();
                    }
                }

                void m_ToolStripMenuItemViewMatrix_Click(object sender, EventArgs e)
                {

                    ViewType = 2;
                    m_ToolStripMenuItemViewNormal.Checked = false;
                    m_ToolStripMenuItemViewMatrix.Checked = true;


                    m_dgvGridView.Visible = false;
                    m_ComboBoxCurrency.Visible = false;
                    m_LabelCurrency.Visible = false;
                    m_dgvGridViewLiborMatrix.Visible = true;
                    m_bIsReqByRefreshTimer = false;
                    if (m_TPComboBoxExchange.SelectedItem.ToString() == "LIBOR")
                    {
                        m_TPTextBoxFromDate.Visible = false;
                        m_TPTextBoxToDate.Visible = false;
                        m_LabelFrom.Visible = false;
                        m_LabelTo.Visible = false;
                        m_TPBtnFromDate.Visible = false;
                        m_TPBtnToDate.Visible = false;
                    }
                    FormAndProcessRequest();
                    if (m_dgvGridViewLiborMatrix.Columns.Contains("nSegmentId") == true)
                    {
                        m_dgvGridViewLiborMatrix.Columns["nSegmentId"].Visible = false;
                    }
                    if (m_dgvGridViewLiborMatrix.Columns.Contains("nInstrumentType") == true)
                    {
                        m_dgvGridViewLiborMatrix.Columns["nInstrumentType"].Visible = false;
                    }
                    if (m_dgvGridViewLiborMatrix.Columns.Contains("nFTCode") == true)
                    {
                        m_dgvGridViewLiborMatrix.Columns["nFTCode"].Visible = false;
                    }
                       
                    if (m_dgvGridViewLiborMatrix.Columns.Contains("nFTCode") == true)
                    {
                        m_dgvGridViewLiborMatrix.Columns["nFTCode"].Visible = false;
                    }
                    if (m_dgvGridViewLiborMatrix.Columns.Contains("CAD") == true)
                    {
                        m_dgvGridViewLiborMatrix.Columns["CAD"].Visible = false;
                    }
                    if (m_dgvGridViewLiborMatrix.Columns.Contains("AUD") == true)
                    {
                        m_dgvGridViewLiborMatrix.Columns["AUD"].Visible = false;
                    }
                    if (m_dgvGridViewLiborMatrix.Columns.Contains("DKK") == true)
                    {
                        m_dgvGridViewLiborMatrix.Columns["DKK"].Visible = false;
                    }
                    if (m_dgvGridViewLiborMatrix.Columns.Contains("NZD") == true)
                    {
                        m_dgvGridViewLiborMatrix.Columns["NZD"].Visible = false;
                    }
                    if (m_dgvGridViewLiborMatrix.Columns.Contains("SEK") == true)
                    {
                        m_dgvGridViewLiborMatrix.Columns["SEK"].Visible = false;
                    }

                  }

                void m_BtnDateDealt_Click(object sender, EventArgs e)
                {
                    try
                    {
                        m_strSelectedDateDealt = "";
                        if (m_TxtBoxDateDealt.Text != "")
                        {
                            if (m_objFrmCalenderDateDealt != null)
                                m_objFrmCalenderDateDealt.Dispose();
                            m_objFrmCalenderDateDealt = new CFrmCalender(Convert.ToDateTime(m_TxtBoxDateDealt.Text));
                        }
                        if (m_objFrmCalenderDateDealt != null)
                        {
                            m_objFrmCalenderDateDealt.Focus();
                            m_objFrmCalenderDateDealt.StartPosition = FormStartPosition.Manual;
                            m_objFrmCalenderDateDealt.Location = new System.Drawing.Point(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y);
                            m_objFrmCalenderDateDealt.TopMost = true;
                            m_objFrmCalenderDateDealt.ShowDialog();
                        }
                        else
                        {
                            if(m_strLUT != "")
                                m_objFrmCalenderDateDealt = new CFrmCalender(Convert.ToDateTime(m_strLUT));
                            else
                                m_objFrmCalenderDateDealt = new CFrmCalender();
                            m_objFrmCalenderDateDealt.Focus();
                            m_objFrmCalenderDateDealt.StartPosition = FormStartPosition.Manual;
                            m_objFrmCalenderDateDealt.Location = new System.Drawing.Point(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y);
                            m_objFrmCalenderDateDealt.TopMost = true;
                            m_objFrmCalenderDateDealt.ShowDialog();
                        }

                        if (m_bCalenderDate == true)
                        {
                            if (CUIFunctions.CalenderDate != null)
                            {
                                m_strSelectedToDate = CUIFunctions.CalenderDate;
                                m_bIsDateFirstCheck = true;
                                m_TxtBoxDateDealt.Text = m_strSelectedToDate;
                            }
                            m_bCalenderDate = false;
                        }
                        else
                        {
                            if (m_strLUT != "")
                            {
                                m_bIsBinded = true;
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                      CErrorLog.WriteLog(m_strFormName, "m_BtnDateDealt_Click()", ex.Message, (short)EnumMessageType.eMTERROR);

                    }
                }
                void m_BtnApply_Click(object sender, EventArgs e)
                {
                    if (m_TPComboBoxExchange.SelectedItem.ToString() == "FIMMDA")
                    {
                        string strFilterCriteria = "";
                        if (m_ComboBoxCurrency.SelectedItem.ToString() == "Corporate Bonds Traded, Spreads(FIMMDA)")
                        {


                            if ((m_chkBenchmark.Checked == true))
                            {
                                m_bIsShowBenchmark = true;
                            }
                            else
                            {
                                m_bIsShowBenchmark = false;
                            }
                            FillFilterCriteria(ref strFilterCriteria);
                            FormAndProcessFIMMDARequest();
                        }
                        else if (m_ComboBoxCurrency.SelectedItem.ToString() == "CD Dealt Level" || m_ComboBoxCurrency.SelectedItem.ToString() == "CP Dealt Level")
                        {
                            FillFilterCriteria(ref strFilterCriteria);
                            FormAndProcessFIMMDARequest();
                        }
                        else if (m_ComboBoxCurrency.SelectedItem.ToString() == "Corp Bonds Average Traded Spreads" ||      m_ComboBoxCurrency.SelectedItem.ToString() == "Corporate Bonds Traded, Spreads(NSE)" ||  m_ComboBoxCurrency.SelectedItem.ToString() == "Corporate Bonds Traded, Spreads(PI)" || m_ComboBoxCurrency.SelectedItem.ToString() == "Corporate Bonds Traded, Spreads(BSE)")
                        {
                            FillFilterCriteria(ref strFilterCriteria);
                            FormAndProcessFIMMDARequest();
                        }
                    }
                }

                /// <summary>
                /// Update Column Profile Of FIMMDA Indices 
                /// </summary>
                /// <param name="f_objColumnInfo">Object of Column Profile</param>
                private void UpdateFIMMDDAColumnProfileInGridView(CUIColumnInfo f_objColumnInfo, string f_strIndexName)
                {
                    try
                    {
                        if (f_strIndexName == "Corporate Bonds Traded, Spreads(FIMMDA)" || f_strIndexName == "Corp Bonds Benchmark")
                        {
                            m_dgvGridView.Columns.Clear();
                            m_dgvGridView.AutoGenerateColumns = false;

                            for (int index = 0; index < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; index++)
                            {
                                if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[index].m_btName) == "sTenor")
                                {
                                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[index].m_btName), "MaturityYr");
                                }
                                else
                                {
                                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[index].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[index].m_btDisplayName));
                                }
                                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[index].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[index].m_btName);
                                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[index].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[index].m_nWidth;
                                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[index].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[index].m_Alignment;
                                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[index].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[index].m_Alignment;

                                if (!m_bIsSortingAllowed)
                                    m_dgvGridView.Columns[index].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }
                        }
                        if (m_bCheckWorkSpaceLoad)
                        {
                            if (m_strIndexName != "Corporate Bonds Traded, Spreads(FIMMDA)" && m_strIndexName != "Corporate Bonds Traded, Spreads(NSE)" && m_strIndexName != "Corporate Bonds Traded, Spreads(BSE)" && m_strIndexName != "Corporate Bonds Traded, Spreads(PI)")
                            {

                                if (!m_dgvGridView.Columns.Contains("nLTP"))
                                {
                                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = Encoding.ASCII.GetBytes("nLTP");
                                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = (int)EColumns.AVG_TRADE_PRICE;

                                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = Encoding.ASCII.GetBytes("LTP");
                                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;

                                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NOPEN_INTEREST = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 60;

                                    f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns++;


                                    m_dgvGridView.Columns.Add("nLTP", "LTP");
                                    m_dgvGridView.Columns["nLTP"].DataPropertyName = "nLTP";
                                    m_dgvGridView.Columns["nLTP"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                    m_dgvGridView.Columns["nLTP"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                                    m_dgvGridView.Columns["nLTP"].SortMode = DataGridViewColumnSortMode.NotSortable;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        CErrorLog.WriteLog(m_strFormName, "UpdateFIMMDDAColumnProfileInGridView()", ex.Message, (short)EnumMessageType.eMTERROR);
                    }
                }
                
    }

}
