using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Text;

using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_UI;
using TorveZo;

namespace TickerPlant_UI
{
    public partial class CFrmParityCalculator : frmUIBase, IGeneralUIWindow
    {
        #region " Variables "
        // These fields repeat those of TickerPlant_UI/CFrmParityCalculator.cs (which gives m_objOnlineValuesHashTable its table and
        // m_bIsNewRowAddition its first value, true): that copy is built, this one stays out.
#if PARITY_FIELDS

        //[Object Reference]
        private CFrmUISelectFields m_objFrmUISelectFields = null;
        private System.Drawing.Color m_UpTickColor;
        private System.Drawing.Color m_DownTickColor;
        private System.Drawing.Color m_RowBackColor;
        private System.Drawing.Color m_AlternatingBackColor;
        private System.Drawing.Color m_RowForeColor;
        private System.Drawing.Color m_UpTickOldColor;
        private System.Drawing.Color m_DownTickOldColor;
        private System.Data.DataTable m_objDataTable;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelHeader;
        private CTickerPlantTextBoxStrikePrice m_TPTextBoxUSDINRValue;
        private CTickerPlantTextBoxStrikePrice m_TPTextBoxCustomDuty;
        private CTickerPlantTextBoxStrikePrice m_TPTextBoxBankCost;
        private CTickerPlantTextBoxStrikePrice m_TPTextBoxCIF;
        private System.Windows.Forms.Label m_LabelFinenessValue;
        private CLorvaDexComboBoxNumeric m_TPComboBoxFineness;
        private System.Windows.Forms.Label m_LabelCIFValue;
        private System.Windows.Forms.Label m_LabelCustomDutyValue;
        private System.Windows.Forms.Label m_LabelBankCostValue;
        private CTickerPlantComboBox m_TPComboBoxSymbol;
        private DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private CTickerPlantTextBoxStrikePrice m_TPTextBoxCustomValuePercent;
        private System.Windows.Forms.Label m_LabelCustomDutyPercentValue;
        public string m_strFormName = "CFrmParityCalculator";
        private bool m_bIsNewRowAddition = false;
        private string m_strGoldConstants;
        private string m_strSilverConstants;

        private System.Collections.Hashtable m_objOnlineValuesHashTable;
#endif
        #endregion "Variables"

        #region " Functions "

        /// <summary>
        /// Applies one live price update, keyed by f_strBaseKey, to every row whose future contract
        /// matches it. The backing table is updated first without colouring, then the visible grid,
        /// where the previous cell value decides the tick colour.
        /// </summary>
        private void SearchKeyInFutureColumn(string f_strBaseKey)
        {
            try
            {
                if (this.IsTitleVisible == true)
                {
                    this.Text = "Parity Calculator " + "";
                }
                this.Tag = "Parity Calculator " + "";

                double dUpdate = 0;
                double dPrevious = 0;
                string strPrevious = "";
                double dPreValue = 0;
                string FutureContract1 = "";
                string BaseContract1 = "";

                string l_strBaseKey = f_strBaseKey;

                if (m_objDataTable.Rows.Count != 0)
                {
                    for (int nCount = 0; nCount < m_objDataTable.Rows.Count; nCount++)
                    {
                        FutureContract1 = "";
                        BaseContract1 = "";

                        if (m_objDataTable.Columns.Contains("FutureContractKey") == true)
                        {
                            FutureContract1 = Convert.ToString(m_objDataTable.Rows[nCount]["FutureContractKey"]);
                        }
                        // Stored keys may carry a prefix before "@@". Only the part after the
                        // first "@@" is compared with the online key. For example, "X@@ABC" is
                        // compared as "ABC".
                        if (FutureContract1.Contains("@@"))
                        {
                            FutureContract1 = FutureContract1.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }

                        
                        // One key can match several rows, so the loop does not stop at the first
                        // match.
                        if (FutureContract1 == l_strBaseKey)
                        {
                            // An empty strPrevious means no earlier value exists for this row, so
                            // no tick colour is applied further down.
                            strPrevious = "";
                            if (m_objDataTable.Columns.Contains(TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE) == true)
                            {
                                dUpdate = Convert.ToDouble(m_objOnlineValuesHashTable[l_strBaseKey]);
                                // Values are stored rounded to four places, which matches the N4
                                // display format set on the numeric columns.
                                m_objDataTable.Rows[nCount][TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE] = Math.Round(dUpdate, 4);
                            }
                            if (m_objDataTable.Columns.Contains("BaseContractKey") == true)
                            {
                                BaseContract1 = Convert.ToString(m_objDataTable.Rows[nCount]["BaseContractKey"]);
                            }
                            if (BaseContract1.Contains("@@"))
                            {
                                BaseContract1 = BaseContract1.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                            }

                            // Parity is only recalculated once the base contract also has an
                            // online value. Until then the row keeps its old parity.
                            if (m_objOnlineValuesHashTable.ContainsKey(BaseContract1) == true)
                            {
                                strPrevious = "";
                                string BaseCurrencyValue = Convert.ToString(m_objDataTable.Rows[nCount]["BaseCurrencyValue"]);
                                double BaseCurrencyValueNew = 0;
                                if (BaseCurrencyValue != "")
                                {
                                    BaseCurrencyValueNew = Convert.ToDouble(BaseCurrencyValue);

                                    // Parity needs both keys non-empty and the column present.
                                    // Otherwise the row keeps its old parity.
                                    if (m_objDataTable.Columns.Contains("Parity/DisParity") == true && BaseContract1 != "" && l_strBaseKey != "")
                                    {

                                        dPrevious = CalculateParity(BaseContract1, l_strBaseKey, BaseCurrencyValueNew);
                                        m_objDataTable.Rows[nCount]["Parity/DisParity"] = Math.Round(dPrevious, 4);
                                    }
                                }
                            }
                        }
                    }

                }

                // The grid pass repeats the table pass so the cell's value before the update is
                // still readable for up/down colouring.
                if (m_dgvGridView.Rows.Count != 0)
                {
                    for (int nCount = 0; nCount < m_dgvGridView.Rows.Count; nCount++)
                    {
                        FutureContract1 = "";
                        BaseContract1 = "";

                        if (m_dgvGridView.Columns.Contains("FutureContractKey") == true)
                        {
                            FutureContract1 = Convert.ToString(m_dgvGridView.Rows[nCount].Cells["FutureContractKey"].Value);
                        }
                        if (FutureContract1.Contains("@@"))
                        {
                            FutureContract1 = FutureContract1.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                        }

                        if (FutureContract1 == l_strBaseKey)
                        {
                            strPrevious = "";
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE) == true)
                            {
                                // The old value is read before it is overwritten, because the tick
                                // direction is the new value compared with this one.
                                if (Convert.ToString(m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE].Value) != "")
                                {
                                    strPrevious = Convert.ToString(m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE].Value);
                                    dPreValue = Convert.ToDouble(strPrevious);
                                }
                                dUpdate = Convert.ToDouble(m_objOnlineValuesHashTable[l_strBaseKey]);
                                m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE].Value = Math.Round(dUpdate, 4);
                                // The first value a cell receives is never coloured, since it has
                                // nothing to compare with.
                                if (strPrevious != "")
                                {
                                    // A rise gets the up-tick colour, a fall the down-tick colour,
                                    // and an unchanged value is reset to the normal row fore
                                    // colour. For example, 100.5 followed by 100.7 is shown in the
                                    // up-tick colour.
                                    if (dUpdate > dPreValue)
                                    {
                                        m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (dUpdate < dPreValue)
                                    {
                                        m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE].Style.ForeColor = m_DownTickColor;
                                    }
                                    else if (dUpdate == dPreValue)
                                    {
                                        m_dgvGridView.Rows[nCount].Cells[TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE].Style.ForeColor = m_RowForeColor;
                                    }
                                }
                            }
                            if (m_dgvGridView.Columns.Contains("BaseContractKey") == true)
                            {
                                BaseContract1 = Convert.ToString(m_dgvGridView.Rows[nCount].Cells["BaseContractKey"].Value);
                            }

                            if (BaseContract1.Contains("@@"))
                            {
                                BaseContract1 = BaseContract1.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                            }

                            if (m_objOnlineValuesHashTable.ContainsKey(BaseContract1) == true)
                            {
                                string BaseCurrencyValue = Convert.ToString(m_objDataTable.Rows[nCount]["BaseCurrencyValue"]);
                                double BaseCurrencyValueNew = 0;
                                // strPrevious is reset here, so the future-value comparison above
                                // does not leak into the parity colouring.
                                strPrevious = "";
                                if (BaseCurrencyValue != "")
                                {
                                    BaseCurrencyValueNew = Convert.ToDouble(BaseCurrencyValue);


                                    if (m_dgvGridView.Columns.Contains("Parity/DisParity") == true && BaseContract1 != "" && l_strBaseKey != "")
                                    {
                                        // The previous parity is captured before recalculation,
                                        // for the same tick comparison used on the future value.
                                        if (Convert.ToString(m_dgvGridView.Rows[nCount].Cells["Parity/DisParity"].Value) != "")
                                        {
                                            strPrevious = Convert.ToString(m_dgvGridView.Rows[nCount].Cells["Parity/DisParity"].Value);
                                            dPreValue = Convert.ToDouble(strPrevious);
                                        }
                                        dPrevious = CalculateParity(BaseContract1, l_strBaseKey, BaseCurrencyValueNew);
                                        m_dgvGridView.Rows[nCount].Cells["Parity/DisParity"].Value = Math.Round(dPrevious, 4);
                                        if (strPrevious != "")
                                        {
                                            // dPrevious holds the new parity, so it is compared
                                            // against dPreValue, the value shown before the
                                            // update.
                                            if (dPrevious > dPreValue)
                                            {
                                                m_dgvGridView.Rows[nCount].Cells["Parity/DisParity"].Style.ForeColor = m_UpTickColor;
                                            }
                                            else if (dPrevious < dPreValue)
                                            {
                                                m_dgvGridView.Rows[nCount].Cells["Parity/DisParity"].Style.ForeColor = m_DownTickColor;
                                            }
                                            else if (dPrevious == dPreValue)
                                            {
                                                m_dgvGridView.Rows[nCount].Cells["Parity/DisParity"].Style.ForeColor = m_RowForeColor;
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception except)
            {
                // Any failure during the update is logged and swallowed. Rows processed before the
                // failure keep their new values.
                CErrorLog.WriteLog(m_strFormName, "SearchKeyInFutureColumn()", except.Message, Convert.ToInt16(CErrorLog.ErrorLogType.Error));
            }
        }

        /// <summary>
        /// Restores the symbol's built-in defaults, then resends the request only if the grid has
        /// rows.
        /// </summary>
        private void m_BtnRestore_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank USD/INR value stops the restore and returns focus to that box, so no
                // request is sent without it.
                if (this.m_TPTextBoxUSDINRValue.Visible == true && this.m_TPTextBoxUSDINRValue.Text == "")
                {
                    CTopMostMessageBox.Show("Value should not be blank.", "Parity Calculator");
                    this.m_TPTextBoxUSDINRValue.Focus(); return;
                }
                this.FillDefaultValues();
                // A result of -1 from the editable-field check stops here, before any request is
                // sent.
                if (CheckforAllEditableFields() == -1)
                {
                    return;
                }
                if (this.m_dgvGridView.Rows.Count > 0)
                {
                    // Marked as a refresh of existing rows rather than a new row addition before
                    // the request is sent.
                    m_bIsNewRowAddition = false;
                    SendRequestOnApplyOrEnter();                   
                }
            }
            catch (Exception except)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnRestore_Click()", except.Message, Convert.ToInt16(CErrorLog.ErrorLogType.Error));
            }
        }

        /// <summary>
        /// Hard-coded defaults for GOLD and SILVER. Any other symbol leaves the labels as they are
        /// and only copies them into the visible boxes.
        /// </summary>
        private void FillDefaultValues()
        {
            try
            {
                if (this.m_TPComboBoxSymbol.Text == "GOLD")
                {
                    this.m_LabelCIFValue.Text = 1.00.ToString("0.00");
                    this.m_LabelCustomDutyValue.Text = 30900.00.ToString("0.00");
                    this.m_LabelBankCostValue.Text = 0.10.ToString("0.00");
                    // Fineness is set only for GOLD. The SILVER branch leaves the fineness label
                    // unchanged.
                    this.m_LabelFinenessValue.Text = (995).ToString();
                    this.m_LabelCustomDutyPercentValue.Text = 2.00.ToString("0.00");
                    
                }
                else if (this.m_TPComboBoxSymbol.Text == "SILVER")
                {
                    this.m_LabelCIFValue.Text = 0.10.ToString("0.00");
                    this.m_LabelCustomDutyValue.Text = 1545.00.ToString("0.00");
                    this.m_LabelBankCostValue.Text = 0.10.ToString("0.00");
                    this.m_LabelCustomDutyPercentValue.Text = 6.00.ToString("0.00");

                }
                // The labels hold the values, and the edit boxes are filled only when visible. CIF
                // and bank cost are copied together only when both boxes are shown.
                if (this.m_TPTextBoxCIF.Visible == true && this.m_TPTextBoxBankCost.Visible == true)
                {
                    this.m_TPTextBoxCIF.Text = this.m_LabelCIFValue.Text;                    
                    this.m_TPTextBoxBankCost.Text = this.m_LabelBankCostValue.Text;
                }
                if (this.m_TPTextBoxCustomValuePercent.Visible == true)
                {
                    this.m_TPTextBoxCustomValuePercent.Text = this.m_LabelCustomDutyPercentValue.Text;
                }
                if (this.m_TPTextBoxCustomDuty.Visible == true)
                {
                    this.m_TPTextBoxCustomDuty.Text = this.m_LabelCustomDutyValue.Text;
                }
                if (this.m_TPComboBoxFineness.Visible == true)
                {
                    this.m_TPComboBoxFineness.Text = this.m_LabelFinenessValue.Text;
                }
            }
            catch (Exception except)
            {
                CErrorLog.WriteLog(m_strFormName, "FillDefaultValues()", except.Message, Convert.ToInt16(CErrorLog.ErrorLogType.Error));
            }
        }

        /// <summary>
        /// Loads saved constants instead of the built-in defaults. They come as '-'-separated
        /// strings.
        /// </summary>
        private void FillConstantsValues()
        {
            try
            {
                if (this.m_TPComboBoxSymbol.Text == "GOLD")
                {
                    // The GOLD layout is CIF-duty-bankcost-fineness[-dutypercent]. If the fifth
                    // part is missing, the duty percent falls back to 2.00.
                    string[] strConstants = m_strGoldConstants.Split(new char[] { '-' });
                    // A constants string with fewer than four parts throws on indexing. The
                    // exception is logged, and the labels keep whatever was already set.
                    this.m_LabelCIFValue.Text = Convert.ToDouble(strConstants[0]).ToString("0.00");
                    this.m_LabelCustomDutyValue.Text = Convert.ToDouble(strConstants[1]).ToString("0.00");
                    this.m_LabelBankCostValue.Text = Convert.ToDouble(strConstants[2]).ToString("0.00");
                    this.m_LabelFinenessValue.Text = Convert.ToString(strConstants[3]);
                    if(strConstants.Length > 4)
                        this.m_LabelCustomDutyPercentValue.Text = Convert.ToDouble(strConstants[4]).ToString("0.00");
                    else
                        this.m_LabelCustomDutyPercentValue.Text = (2.00).ToString("0.00");
                }
                else if (this.m_TPComboBoxSymbol.Text == "SILVER")
                {
                    // The SILVER layout has no fineness: CIF-duty-bankcost[-dutypercent]. If the
                    // fourth part is missing, the duty percent falls back to 6.00.
                    string[] strConstants = m_strSilverConstants.Split(new char[] { '-' });
                    this.m_LabelCIFValue.Text = Convert.ToDouble(strConstants[0]).ToString("0.00");
                    this.m_LabelCustomDutyValue.Text = Convert.ToDouble(strConstants[1]).ToString("0.00");
                    this.m_LabelBankCostValue.Text = Convert.ToDouble(strConstants[2]).ToString("0.00");
                    if (strConstants.Length > 3)
                        this.m_LabelCustomDutyPercentValue.Text = Convert.ToDouble(strConstants[3]).ToString("0.00");
                    else
                        this.m_LabelCustomDutyPercentValue.Text = (6.00).ToString("0.00");

                }
                // Custom duty is also written again just below, so it still gets filled when only
                // that box is visible.
                if (this.m_TPTextBoxCIF.Visible == true && this.m_TPTextBoxBankCost.Visible == true)
                {
                    this.m_TPTextBoxCIF.Text = this.m_LabelCIFValue.Text;
                    this.m_TPTextBoxCustomDuty.Text = this.m_LabelCustomDutyValue.Text;
                    this.m_TPTextBoxBankCost.Text = this.m_LabelBankCostValue.Text;
                }
                if (this.m_TPTextBoxCustomValuePercent.Visible == true)
                {
                    this.m_TPTextBoxCustomValuePercent.Text = this.m_LabelCustomDutyPercentValue.Text;
                }
                if (this.m_TPTextBoxCustomDuty.Visible == true)
                {
                    this.m_TPTextBoxCustomDuty.Text = this.m_LabelCustomDutyValue.Text;
                }
                if (this.m_TPComboBoxFineness.Visible == true)
                {
                    this.m_TPComboBoxFineness.Text = this.m_LabelFinenessValue.Text;
                }
            }
            catch (Exception except)
            {
                CErrorLog.WriteLog(m_strFormName, "FillConstantsValues()", except.Message, Convert.ToInt16(CErrorLog.ErrorLogType.Error));
            }
        }

        /// <summary>
        /// Floating detaches the form from its MDI parent. The current location is remembered
        /// first, so docking back can restore it.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    this.m_objLocationBeforeFloat = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = this.m_objLocationBeforeFloat;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception except)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", except.Message, Convert.ToInt16(CErrorLog.ErrorLogType.Error));
            }
        }

        /// <summary>
        /// The caption text comes from Tag, which SearchKeyInFutureColumn keeps current even while
        /// the title is hidden. The size is reset afterwards, because toggling the control box can
        /// change the window size.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked == true)
                {
                    this.ControlBox = true;
                    this.Text = (this.Tag).ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                this.Size = this.m_objSavedWindowSize;
            }
            catch (Exception except)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", except.Message, Convert.ToInt16(CErrorLog.ErrorLogType.Error));
            }
        }

        /// <summary>
        /// Keeps the header flag in step with the panel's visibility so that it can be saved and
        /// restored.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked == true)
                {
                    m_PanelHeader.Visible = true;
                    this.m_bIsHeaderVisible = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    this.m_bIsHeaderVisible = false;
                }
            }
            catch (Exception except)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", except.Message, Convert.ToInt16(CErrorLog.ErrorLogType.Error));
            }
        }

        /// <summary>
        /// Rebuilds the grid columns from the profile. AutoGenerateColumns is turned off so that
        /// only the listed columns appear, each bound to the table column of the same name.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            m_dgvGridView.Columns.Clear();
            m_dgvGridView.AutoGenerateColumns = false;

            for (int l_nColumn = 0; l_nColumn < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nColumn++)
            {
                // Column names and captions are stored as ASCII byte arrays and decoded on each
                // use.
                m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumn].m_btName), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumn].m_btDisplayName));
                m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumn].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumn].m_btName);
                m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumn].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nColumn].m_nWidth;

                m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumn].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nColumn].m_Alignment;
                m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumn].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nColumn].m_Alignment;
                // Sorting is disabled on every column. Update code finds rows by key, and tick
                // colours sit on the cell style.
                m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumn].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;

                //for Numeric fields
                switch (System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumn].m_btName))
                {
                    // Only these price columns get four-decimal formatting. Any other column is
                    // shown as stored.
                    case "Parity/DisParity":
                    case TERMINAL_COLUMN_BASE_CONTRACT_VALUE:
                    case TERMINAL_COLUMN_FUTURE_CONTRACT_VALUE:
                    case "BaseCurrencyValue":
                        m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumn].m_btName)].DefaultCellStyle.Format = "N4";
                        break;
                    default:
                        break;
                }
            }
            // The three key columns are always added, even if the profile left them out, because
            // price updates look rows up through them. If the profile has no columns at all,
            // nothing is added.
            if (m_dgvGridView.ColumnCount > 0)
            {

                if (m_dgvGridView.Columns.Contains("BaseContractKey") == false)
                {
                    m_dgvGridView.Columns.Add("BaseContractKey", "BaseContractKey");
                    m_dgvGridView.Columns["BaseContractKey"].DataPropertyName = "BaseContractKey";
                }
                if (m_dgvGridView.Columns.Contains("FutureContractKey") == false)
                {
                    m_dgvGridView.Columns.Add("FutureContractKey", "FutureContractKey");
                    m_dgvGridView.Columns["FutureContractKey"].DataPropertyName = "FutureContractKey";
                }                
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BASE_CURRENCY_KEY) == false)
                {
                    m_dgvGridView.Columns.Add(TERMINAL_COLUMN_BASE_CURRENCY_KEY, TERMINAL_COLUMN_BASE_CURRENCY_KEY);
                    m_dgvGridView.Columns[TERMINAL_COLUMN_BASE_CURRENCY_KEY].DataPropertyName = TERMINAL_COLUMN_BASE_CURRENCY_KEY;
                }
            }
        }

        /// <summary>
        /// The current grid layout is snapshotted as the selected profile, and the full default
        /// profile is passed as the list of choices. The dialog is modal.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
            m_objColumnInfo = l_objColumnInfo;

            //For All Columns in Portfolio View Column Profile
            CUIColumnInfo l_ObjTempColInfo = new CUIColumnInfo();
            ReturnDefaultProfile(ref l_ObjTempColInfo, Name);


            m_objFrmUISelectFields = new CFrmUISelectFields(l_ObjTempColInfo, m_objColumnInfo);
            this.m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
            this.m_objFrmUISelectFields.TopMost = true;
            this.m_objFrmUISelectFields.ShowDialog();
            this.m_objFrmUISelectFields.Dispose();
        }

        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {

            CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
            m_objColumnInfo = l_objColumnInfo;
            // The profile is saved under the form's Name, which is also the key used to load the
            // default profile.
            WriteXmlUISettings(Name, m_objColumnInfo);
            CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);            
        }

        /// <summary>
        /// DataSource is cleared before the columns are rebuilt, so the grid does not bind to a
        /// half-built set of columns.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            m_dgvGridView.DataSource = null;
            m_objColumnInfo = f_objColumnInfo;
            UpdateColumnProfileInGridView(m_objColumnInfo);
            System.Data.DataTable l_objDataTable = new DataTable();
            // The grid is bound to a copy. After this, edits to the grid and edits to
            // m_objDataTable no longer share rows.
            l_objDataTable = m_objDataTable.Copy();
            m_dgvGridView.DataSource = l_objDataTable;

            // The key columns stay in the grid only for lookup and are always hidden from the
            // user.
            if (m_dgvGridView.Columns.Contains("BaseContractKey") == true)
            {
                m_dgvGridView.Columns["BaseContractKey"].Visible = false;
            }
            if (m_dgvGridView.Columns.Contains("FutureContractKey") == true)
            {
                m_dgvGridView.Columns["FutureContractKey"].Visible = false;
            }            
            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BASE_CURRENCY_KEY) == true)
            {
                m_dgvGridView.Columns[TERMINAL_COLUMN_BASE_CURRENCY_KEY].Visible = false;
            }
        }

        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenExcelForCsvvString(m_dgvGridView, this, "Parity Calculator", "Parity Calculator", "");
        }

        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView != null)
            {
                this.m_objVisualSettings = new CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;
                m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(this.m_objVisualSettings_SetNewVisualSettings);
                m_objVisualSettings.TopMost = true;
                m_objVisualSettings.ShowDialog();
                m_objVisualSettings.Dispose();
            }
        }

        /// <summary>
        /// Applies a visual settings structure. Even rows also set the grid background colour, so
        /// the area below the last row matches.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            System.Drawing.Font cellfont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.DefaultCellStyle.Font = cellfont;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = cellfont;
            m_dgvGridView.RowHeadersDefaultCellStyle.Font = cellfont;
            // The tick and row colours are cached in fields because the update code recolours
            // cells with them on every tick.
            m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
            m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
            m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
            m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
            m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;
            // An empty label colour means "not set", so the market-watch default label colours are
            // used instead.
            if (f_objVisualSettings.m_stLblBackColor.IsEmpty == false)
            {
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            }
            else
            {
                m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            }
            if (f_objVisualSettings.m_stLblForeColor.IsEmpty == false)
            {
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            }
            else
            {
                m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }
            // A missing label font name or a size of 0 falls back to bold Tahoma at 12, because a
            // Font cannot be built from those values.
            if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
            {
                System.Drawing.Font f = new System.Drawing.Font("Tahoma", System.Convert.ToSingle("12"), (System.Drawing.FontStyle)System.Convert.ToInt32("1"));
                this.m_TxtBoxLabel.Font = f;
            }
            else
            {
                System.Drawing.Font LabelFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                this.m_TxtBoxLabel.Font = LabelFont;
            }
            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }
            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }
            // The label panel is resized after the font change, so it fits the text box's new
            // height.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }

        /// <summary>
        /// Captures the current look so the settings dialog opens with it. The current tick colours
        /// are also saved as the "old" tick colours at this point.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objVisualSettings = new CVisualSettingStructure();
            objVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
            objVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            objVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            objVisualSettings.m_strFontName = m_dgvGridView.DefaultCellStyle.Font.Name;
            objVisualSettings.m_nFontSize = (float)m_dgvGridView.DefaultCellStyle.Font.Size;
            objVisualSettings.m_nFontStyle = m_dgvGridView.DefaultCellStyle.Font.Style;
            objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
            objVisualSettings.m_stGridColor = m_dgvGridView.GridColor;
            objVisualSettings.m_stColorDownTick = m_DownTickColor;
            objVisualSettings.m_stColorUpTick = m_UpTickColor;
            m_UpTickOldColor = m_UpTickColor;
            m_DownTickOldColor = m_DownTickColor;
            objVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            objVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
            objVisualSettings.m_stLblBackColor = this.m_TxtBoxLabel.BackColor;
            objVisualSettings.m_stLblForeColor = this.m_TxtBoxLabel.ForeColor;
            objVisualSettings.m_strLblFontName = this.m_TxtBoxLabel.Font.Name;
            objVisualSettings.m_nLblFontSize = (float)this.m_TxtBoxLabel.Font.Size;
            objVisualSettings.m_nLblFontStyle = this.m_TxtBoxLabel.Font.Style;
            return objVisualSettings;
        }

        #endregion
    }
}
