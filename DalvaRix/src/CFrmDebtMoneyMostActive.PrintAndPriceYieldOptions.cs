/*
 * Builds the print titles for a money-market grid form, applies and captures its visual settings,
 * handles the price/yield/all radio filters, and prepares the form when it opens. SetAttributes
 * sets Tag to the title, which both print handlers later read. It then loads the column profile
 * and visual settings, fills the exchange combo and restores the radio state from
 * m_stFilterCriteria. The radio handlers write the same m_stFilterCriteria flags, then rebind from
 * the cached m_objDataSet or send a new request. FillSettingStructure and
 * m_objVisualSettings_SetNewVisualSettings move the same set of colours and fonts between the
 * grid, the label and a CVisualSettingStructure.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_GeneralFeed;
using TickerPlant_CCIL;
using TickerPlant_UI;

namespace DalvaRix
{
   public partial class CFrmDebtMoneyMostActive : frmUIBaseAsync  
    {
        #region Private Member Function...

        //-----------------------------------------------------------------------
        private CVisualSettingStructure FillSettingStructure()
        {
            // The structure is created outside the try, so the caller always gets an object back.
            // If one read throws, the fields set before it keep their values and the rest keep
            // their defaults.
            CVisualSettingStructure objVisualSetting = new CVisualSettingStructure();
            try
            {
                objVisualSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                objVisualSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                objVisualSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                // The font name and style come from the grid's own Font, but the size comes from
                // DefaultCellStyle.Font, so the captured size follows the cell style.
                objVisualSetting.m_strFontName = m_dgvGridView.Font.Name;
                objVisualSetting.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                objVisualSetting.m_nFontStyle = m_dgvGridView.Font.Style;
                objVisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                objVisualSetting.m_stGridColor = m_dgvGridView.GridColor;
                objVisualSetting.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                objVisualSetting.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                // The label's colours and font are captured separately from the grid's, so the two
                // can differ.
                objVisualSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                objVisualSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                objVisualSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                objVisualSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                objVisualSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", Ex.Message, EnumMsgType.Error);
            }
            return objVisualSetting;
        }

        //-----------------------------------------------------------------------
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                // The structure has one row fore colour, and it is written to both the normal and
                // the alternating row styles.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The background uses the even-row colour, so the empty area below the last row
                // matches the rows.
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                
                // The grid, its default cell style and its column headers each get their own Font
                // built from the same name, size and style, so all three show one font.
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                // The panel height is set from the text box after the label font changes, so a
                // larger or smaller label font resizes the panel to match.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                // This keeps the applied settings as the workspace copy, which SetAttributes
                // applies when the form comes from a workspace.
                m_objVisualSettingWorkSpace = f_objVisualSettings; 
                // m_objVisualSettings is closed before saving. If Close throws, the save and the
                // m_nCurrentFont update are skipped and only the log entry is written.
                m_objVisualSettings.Close();
                if (f_bSave == true)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
                // The font size is rounded to a whole number: 8.25 becomes 8 and 9.75 becomes 10.
                m_nCurrentFont = Convert.ToInt32(f_objVisualSettings.m_nFontSize);
                
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", Ex.Message, EnumMsgType.Error);
            }
        }
    
        #endregion

        #region ToolStrip Event...
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Refresh repaints the form at once, so the grid is drawn in its current state
                // before the preview is built.
                Refresh();
                // The subtitle starts with the title held in Tag and grows one segment for each
                // non-empty selection.
                string strSubTitile = Tag.ToString();
                if (m_TPComboBoxExchange.Text != "")
                {
                    strSubTitile = strSubTitile + " >> " + m_TPComboBoxExchange.Text;
                }
                if (m_TPComboBoxInstrumentType.Text != "")
                {
                    strSubTitile = strSubTitile + " >> " + m_TPComboBoxInstrumentType.Text;
                }
                // Worked example: title T, exchange CCIL, type NDSOM, instrument A, book B, with
                // the panel visible and Price checked. The subtitle becomes "T >> CCIL >> NDSOM>>
                // A>> B >> Price ". The instrument and book segments have no space before their
                // ">>".
                if (m_TPComboBoxExchange.Text == "CCIL" && m_TPComboBoxInstrumentType.Text == "NDSOM")
                {
                    if (m_TPComboInstrumentName.Text != "")
                    {
                        strSubTitile = strSubTitile + ">> " + m_TPComboInstrumentName.Text;
                    }
                    if (m_TPComboBookIndicator.Text != "")
                    {
                        strSubTitile = strSubTitile + ">> " + m_TPComboBookIndicator.Text;
                    }
                    // The Price or Yield suffix is added only while the panel is shown. When All
                    // is checked, neither branch matches and nothing is added.
                    if (m_PanelCCILPriceYield.Visible)
                    {
                        if (m_RadioButtonByPrice.Checked)
                        {
                            strSubTitile += " >> Price ";
                        }
                        else if (m_RadioButtonByYield.Checked)
                        {
                            strSubTitile += " >> Yield ";
                        }
                    }
                }
                // The REPO combo text is added only for the CCIL/CROMS pair. The print handler has
                // a matching block, so a CROMS printout carries the same subtitle as its
                // preview.
                if (m_TPComboBoxExchange.Text == "CCIL" && m_TPComboBoxInstrumentType.Text == "CROMS")
                {
                    if (m_ComboCCILREPO.Text != "")
                    {
                        strSubTitile = strSubTitile + ">> " + m_ComboCCILREPO.Text;
                    }
                }
                // Issuer filters go into the subtitle only for NSE/WDM while that panel is
                // visible, and only when the combo has items and a selection. The selected text is
                // trimmed.
                if (m_TPComboBoxExchange.Text == "NSE" && m_TPComboBoxInstrumentType.Text == "WDM")
                {
                    if (m_PanelNSEWDM.Visible == true)
                    {
                        if (m_TPComboBoxIssuerName.Items.Count > 0 && m_TPComboBoxIssuerName.Text != "")
                        {
                            strSubTitile = strSubTitile + " >> Issuer Name :" + m_TPComboBoxIssuerName.Text.Trim();
                        }
                        if (m_TPComboBoxIssuerType.Items.Count > 0 && m_TPComboBoxIssuerType.Text != "")
                        {
                            strSubTitile = strSubTitile + " >> Issuer Type :" + m_TPComboBoxIssuerType.Text.Trim();
                        }
                    }
                }
                // The grid, the title and the subtitle are handed over first; PrintPreview then
                // works from these parameters.
                SetPrinterParameters(m_dgvGridView, Tag.ToString(), strSubTitile);
                PrintPreview();
            }
            catch (Exception Ex)
            {

                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", Ex.Message, EnumMsgType.Error);
            }
        }

        //-----------------------------------------------------------------------
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToString turns a null Tag into an empty string for the subtitle's first
                // segment.
                string strSubTitile = Convert.ToString(Tag);
                if (m_TPComboBoxExchange.Text != "")
                {
                    strSubTitile = strSubTitile + " >> " + m_TPComboBoxExchange.Text;
                }
                if (m_TPComboBoxInstrumentType.Text != "")
                {
                    strSubTitile = strSubTitile + " >> " + m_TPComboBoxInstrumentType.Text;
                }
                // This chain matches the preview handler step for step, so a printout carries the
                // same subtitle as its preview. A change to one needs the same change in the
                // other.
                if (m_TPComboBoxExchange.Text == "CCIL" && m_TPComboBoxInstrumentType.Text == "NDSOM")
                {
                    if (m_TPComboInstrumentName.Text != "")
                    {
                        strSubTitile = strSubTitile + ">> " + m_TPComboInstrumentName.Text;
                    }
                    if (m_TPComboBookIndicator.Text != "")
                    {
                        strSubTitile = strSubTitile + ">> " + m_TPComboBookIndicator.Text;
                    }
                    if (m_PanelCCILPriceYield.Visible)
                    {
                        if (m_RadioButtonByPrice.Checked)
                        {
                            strSubTitile += " >> Price ";
                        }
                        else if (m_RadioButtonByYield.Checked)
                        {
                            strSubTitile += " >> Yield ";
                        }
                    }
                }
                if (m_TPComboBoxExchange.Text == "CCIL" && m_TPComboBoxInstrumentType.Text == "CROMS")
                {
                    if (m_ComboCCILREPO.Text != "")
                    {
                        strSubTitile = strSubTitile + ">> " + m_ComboCCILREPO.Text;
                    }
                }
                if (m_TPComboBoxExchange.Text == "NSE" && m_TPComboBoxInstrumentType.Text == "WDM")
                {
                    if (m_PanelNSEWDM.Visible == true)
                    {
                        if (m_TPComboBoxIssuerName.Items.Count > 0 && m_TPComboBoxIssuerName.Text != "")
                        {
                            strSubTitile = strSubTitile + " >> Issuer Name :" + m_TPComboBoxIssuerName.Text.Trim();
                        }
                        if (m_TPComboBoxIssuerType.Items.Count > 0 && m_TPComboBoxIssuerType.Text != "")
                        {
                            strSubTitile = strSubTitile + " >> Issuer Type :" + m_TPComboBoxIssuerType.Text.Trim();
                        }
                    }
                }
                // As in the preview handler, the printer parameters are set before Print, which
                // then uses them.
                SetPrinterParameters(m_dgvGridView, Tag.ToString(), strSubTitile);
                Print();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrint_Click()", Ex.Message, EnumMsgType.Error);
            }
        }
        #endregion

        //-----------------------------------------------------------------------
        private void m_RadioButtonByPrice_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // CheckedChanged fires for the button being cleared as well as the one being
                // checked. This test makes only the newly checked button act.
                if (m_RadioButtonByPrice.Checked)
                {
                    // The three handlers encode the choice in two flags: Price gives (true,
                    // false), Yield gives (false, true) and All gives (true, true).
                    m_stFilterCriteria.m_bPrice = true;
                    m_stFilterCriteria.m_bYield = false;
                    // When a dataset with a first table is already held, the grid is rebound from
                    // it locally. Otherwise FormAndProcessRequest fetches new data.
                    if (m_objDataSet != null && m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0] != null)
                    {
                        m_bRefreshTimer = true;
                        BindGridView();
                    }
                    else
                    {
                        FormAndProcessRequest();
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_RadioButtonByPrice_CheckedChanged()", Ex.Message, EnumMsgType.Error);
            }
        }
        //-----------------------------------------------------------------------
        private void m_RadioButtonByYield_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_RadioButtonByYield.Checked)
                {
                    // These flags are also read by SetAttributes to choose which radio button to
                    // check when the form opens.
                    m_stFilterCriteria.m_bPrice = false;
                    m_stFilterCriteria.m_bYield = true;
                    if (m_objDataSet != null && m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0] != null)
                    {
                        m_bRefreshTimer = true;
                        BindGridView();
                    }
                    else
                    {
                        FormAndProcessRequest();
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_RadioButtonByYield_CheckedChanged()", Ex.Message, EnumMsgType.Error);
            }
        }
        //-----------------------------------------------------------------------
        private void m_RadioButtonByAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_RadioButtonByAll.Checked)
                {
                    // Setting both flags is the state SetAttributes recognises to check the All
                    // button again.
                    m_stFilterCriteria.m_bPrice = true;
                    m_stFilterCriteria.m_bYield = true;
                    if(m_objDataSet != null && m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0] != null)
                    {
                        m_bRefreshTimer = true;
                        BindGridView();
                    }
                    else
                    {
                        FormAndProcessRequest();
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_RadioButtonByAll_CheckedChanged()", Ex.Message, EnumMsgType.Error);
            }
        }

        //-----------------------------------------------------------------------
        private void m_PanelCCILPriceYield_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the mouse over the price/yield panel brings the form to the front.
            BringToFront();
        }

        //-----------------------------------------------------------------------
        public void SetAttributes()
        {
            try
            {
                // The print handlers read the title back from Tag.
                Tag = m_strTitle;
                // A null column profile marks a fresh open: the profile is read by form name and
                // the exchange and instrument names are cleared. Otherwise the form is marked as
                // coming from a workspace and the names are copied from its properties.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                    m_strExchangeName = "";
                    m_strInstrumentName = "";
                    m_strInstrumentType = "";
                }
                else
                {
                    m_bIsComingFromWorkSpace = true;
                    m_strExchangeName = ExchangeName;
                    m_strInstrumentName = InstrumentName;
                    m_strInstrumentType = InstrumentType;
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // The Key and chart helper columns are hidden only if they exist. The Contains
                // check comes first because indexing Columns by a missing name would throw.
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
                this.ContextMenuStrip = m_ContextMenuStrip;
                StartRefreshTimer();
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                if (VisualSettings != null)//from WorkSpace only visual setting will come in refrace variable
                {
                    // The workspace branch applies m_objVisualSettingWorkSpace rather than
                    // VisualSettings itself.
                    CVisualSettingStructure objTemp = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objTemp);
                }
                else//Read visual setting will if open from window and not from work Space
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    // The settings just read are also stored as the workspace copy, so both fields
                    // start out equal.
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                // A return value of -1 ends setup here. The radio restore, scroll bars, label text
                // and label menu check are then all skipped.
                if (FillExchangeComboBox() == -1)
                {
                    return;
                }
                
                // The radio buttons are restored only for CCIL/NDSOM. Setting Checked raises the
                // handlers above, which rebind or request data. For example, flags (true, false)
                // check Price, and Yield is set to false.
                if ((m_TPComboBoxExchange.Text.ToString() == "CCIL" && m_TPComboBoxInstrumentType.Text == "NDSOM" )&&(m_stFilterCriteria.m_bPrice == true && m_stFilterCriteria.m_bYield == true))
                {
                    m_RadioButtonByAll.Checked = m_stFilterCriteria.m_bPrice;
                }
                else if (m_TPComboBoxExchange.Text.ToString() == "CCIL" && m_TPComboBoxInstrumentType.Text == "NDSOM")
                {
                    {
                        m_RadioButtonByPrice.Checked = m_stFilterCriteria.m_bPrice;
                        m_RadioButtonByYield.Checked = m_stFilterCriteria.m_bYield;
                    }
                }
                SetScrollBars(ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", Ex.Message, EnumMsgType.Error);
            }
        }
        
    }
}
