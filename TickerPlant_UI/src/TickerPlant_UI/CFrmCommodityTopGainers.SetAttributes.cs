/*
 * Sets up the top-gainers window in one pass: column layout, exchange-specific panels, row count,
 * refresh timer, menu checks and visual settings. The column profile comes from the window's saved
 * web settings under its Name, unless a workspace has already supplied one, which is marked with
 * m_bCheckWorkSpaceLoad. The exchange chosen by FillExchangeComboBox decides which panel shows and
 * which row-count box is filled, and the filter criteria are read from that same box. Steps run in
 * a fixed order inside one try, so an exception logs and skips every later step.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using System.Drawing;

namespace TickerPlant_UI
{
    public partial class CFrmCommodityTopGainers : frmUIBaseAsync
    {
        // m_panelUpdateTime: declared once, in TickerPlant_UI/CFrmCommodityTopGainers.cs (this piece repeated it)
        // m_TPTextBoxNoOfRecordsUpdatePanel: declared once, in TickerPlant_UI/CFrmCommodityTopGainers.cs (this piece repeated it)
        // m_panelTradingType: declared once, in TickerPlant_UI/CFrmCommodityTopGainers.cs (this piece repeated it)
        // m_TPtextBoxNoOfRecordsPanelTrading: declared once, in TickerPlant_UI/CFrmCommodityTopGainers.cs (this piece repeated it)
        // m_panelINstrumentName: declared once, in TickerPlant_UI/CFrmCommodityTopGainers.cs (this piece repeated it)
        // m_TPtextBoxNoOfRecordsPanelInst: declared once, in TickerPlant_UI/CFrmCommodityTopGainers.cs (this piece repeated it)
        // m_TPComboBoxExchange: declared once, in TickerPlant_UI/CFrmCommodityTopGainers.cs (this piece repeated it)
        // m_dgvGridView: declared once, in TickerPlant_UI/CFrmCommodityTopGainers.cs (this piece repeated it)
        // m_ContextMenuStrip: declared once, in TickerPlant_UI/CFrmCommodityTopGainers.cs (this piece repeated it)
        // m_TxtBoxLabel: declared once, in TickerPlant_UI/CFrmCommodityTopGainers.cs (this piece repeated it)
        // m_ToolStripMenuItemHeader: declared once, in TickerPlant_UI/CFrmCommodityTopGainers.cs (this piece repeated it)
        // m_ToolStripMenuItemTitle: declared once, in TickerPlant_UI/CFrmCommodityTopGainers.cs (this piece repeated it)
        // m_ToolStripMenuItemFloat: declared once, in TickerPlant_UI/CFrmCommodityTopGainers.cs (this piece repeated it)
        // m_ToolStripMenuItemLabel: declared once, in TickerPlant_UI/CFrmCommodityTopGainers.cs (this piece repeated it)
        // m_bIsFirstTime: declared once, in TickerPlant_UI/CFrmCommodityTopGainers.cs (this piece repeated it)

        // m_strFormName: declared once, in TickerPlant_UI/CFrmCommodityTopGainersAndTopLosers.cs (this piece repeated it)


        public void SetAttributes()
        {
            // Any exception, including a failed number conversion below, is logged and leaves the
            // rest of the setup undone.
            try
            {
                // This stays true while setup runs and is cleared only on the last line, so after
                // an exception it remains true.
                m_bIsFirstTime = true;

                this.Tag = "Commodity - Top Gainers";
                
                // The size at open is kept apart from later resizing.
                m_objFormSize = Size;
                
                // A null here means no workspace gave this window its columns, so the saved
                // profile is read from web settings under the window's Name.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                else
                {
                    // The workspace already set the column info, so only the flag is raised; it
                    // later lets the row-count box drive the filter criteria.
                    m_bCheckWorkSpaceLoad = true;
                }

                // The profile must be applied before the hide checks below, because it decides
                // which columns exist in the grid.
                UpdateColumnProfileInGridView(m_objColumnInfo);

                FillCommodityComboBox();
                // Each hide is guarded by Contains because indexing a missing column name gives
                // null, and setting Visible on it would throw into the catch and skip the rest of
                // the setup.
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
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SESSIONINDICATOR))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SESSIONINDICATOR].Visible = false;
                }
                // The window's right-click menu is set here, before the exchange-dependent panels
                // are arranged.
                this.ContextMenuStrip = m_ContextMenuStrip;

                // The combo must be filled first because every branch below reads its Text.
                FillExchangeComboBox();
                // MCX, CBOT and NCDEX use the update-time panel only, LME the instrument-name
                // panel, and COMEX and NYMEX the trading-type panel. Any other text leaves all
                // three panels as they were.
                if (m_TPComboBoxExchange.Text == "MCX" || m_TPComboBoxExchange.Text == "CBOT" || m_TPComboBoxExchange.Text == "NCDEX")
                {
                    m_panelINstrumentName.Visible = false;
                    m_panelTradingType.Visible = false;
                    m_panelUpdateTime.Visible = true;
                }
                else if (m_TPComboBoxExchange.Text == "LME")
                {
                    m_panelINstrumentName.Visible = true;
                    m_panelTradingType.Visible = false;
                    m_panelUpdateTime.Visible = false;
                }
                else if (m_TPComboBoxExchange.Text == "COMEX" || m_TPComboBoxExchange.Text == "NYMEX")
                {
                    m_panelINstrumentName.Visible = false;
                    m_panelTradingType.Visible = true;
                    m_panelUpdateTime.Visible = false;
                } 
                // Only the row-count box on the panel made visible above gets a value. It takes
                // NoOfRecords, or "15" when NoOfRecords is 0. For example, with LME and
                // NoOfRecords 0, the instrument-panel box shows 15.
                switch (m_TPComboBoxExchange.Text)
                {
                    case "MCX":
                        if (NoOfRecords != 0)
                            m_TPTextBoxNoOfRecordsUpdatePanel.Text = NoOfRecords.ToString();
                        else
                            m_TPTextBoxNoOfRecordsUpdatePanel.Text = ("15").ToString();
                        break;
                    case "CBOT":
                        if (NoOfRecords != 0)
                            m_TPTextBoxNoOfRecordsUpdatePanel.Text = NoOfRecords.ToString();
                        else
                            m_TPTextBoxNoOfRecordsUpdatePanel.Text = ("15").ToString();
                        break;
                    case "NCDEX":
                        if (NoOfRecords != 0)
                            m_TPTextBoxNoOfRecordsUpdatePanel.Text = NoOfRecords.ToString();
                        else
                            m_TPTextBoxNoOfRecordsUpdatePanel.Text = ("15").ToString();
                        break;
                    case "COMEX":
                        if (NoOfRecords != 0)
                            m_TPtextBoxNoOfRecordsPanelTrading.Text = NoOfRecords.ToString();
                        else
                            m_TPtextBoxNoOfRecordsPanelTrading.Text = ("15").ToString();
                        break;
                    case "LME":
                        if (NoOfRecords != 0)
                            m_TPtextBoxNoOfRecordsPanelInst.Text = NoOfRecords.ToString();
                        else
                            m_TPtextBoxNoOfRecordsPanelInst.Text = ("15").ToString();
                        break;
                    case "NYMEX" :
                        if (NoOfRecords != 0)
                            m_TPtextBoxNoOfRecordsPanelTrading.Text = NoOfRecords.ToString();
                        else
                            m_TPtextBoxNoOfRecordsPanelTrading.Text = ("15").ToString();
                        break;
                }
                // Only when a workspace supplied the column info is the box text copied into the
                // filter criteria; on a fresh open the criteria keep whatever value they already
                // hold. CBOT shares the MCX branch, since both use the update-time panel.
                if (m_bCheckWorkSpaceLoad == true)
                {
                    // A box that is empty or reads "0", "00" or "000" is skipped, so the criteria
                    // keep their prior count. Text that passes those checks and converts to a
                    // number from 1 to 98 becomes the count, and any other number becomes 15. For
                    // example, "120" gives 15, and "0000" passes the text checks, converts to 0
                    // and also gives 15. Non-numeric text, or a value outside the Int16 range,
                    // throws from Convert.ToInt16 into the catch.
                    Int16 nTemp =0;
                    if (m_TPComboBoxExchange.Text == "LME")
                    {
                        if (m_TPtextBoxNoOfRecordsPanelInst.Text != "" && m_TPtextBoxNoOfRecordsPanelInst.Text != "0" && m_TPtextBoxNoOfRecordsPanelInst.Text != "00" && m_TPtextBoxNoOfRecordsPanelInst.Text != "000")
                        {
                            nTemp = Convert.ToInt16(m_TPtextBoxNoOfRecordsPanelInst.Text);
                            if (nTemp < 99 && nTemp > 0)
                                m_stFilterCriteria.m_nNoOfRecords = nTemp;
                            else
                                m_stFilterCriteria.m_nNoOfRecords = 15;
                        }                        
                    }
                    else if (m_TPComboBoxExchange.Text == "COMEX")
                    {
                        // COMEX and NYMEX share the trading-panel box, so both branches read the
                        // same text.
                        if (m_TPtextBoxNoOfRecordsPanelTrading.Text != "" && m_TPtextBoxNoOfRecordsPanelTrading.Text != "0" && m_TPtextBoxNoOfRecordsPanelTrading.Text != "00" && m_TPtextBoxNoOfRecordsPanelTrading.Text != "000")
                        {
                            nTemp = Convert.ToInt16(m_TPtextBoxNoOfRecordsPanelTrading.Text);
                            if (nTemp < 99 && nTemp > 0)
                                m_stFilterCriteria.m_nNoOfRecords = nTemp;
                            else
                                m_stFilterCriteria.m_nNoOfRecords = 15;
                        }
                    }
                    else if (m_TPComboBoxExchange.Text == "NYMEX")
                    {
                        if (m_TPtextBoxNoOfRecordsPanelTrading.Text != "" && m_TPtextBoxNoOfRecordsPanelTrading.Text != "0" && m_TPtextBoxNoOfRecordsPanelTrading.Text != "00" && m_TPtextBoxNoOfRecordsPanelTrading.Text != "000")
                        {
                            nTemp = Convert.ToInt16(m_TPtextBoxNoOfRecordsPanelTrading.Text);
                            if (nTemp < 99 && nTemp > 0)
                                m_stFilterCriteria.m_nNoOfRecords = nTemp;
                            else
                                m_stFilterCriteria.m_nNoOfRecords = 15;
                        }
                    } 
                    else if (m_TPComboBoxExchange.Text == "MCX" || m_TPComboBoxExchange.Text == "CBOT")
                    {
                        if (m_TPTextBoxNoOfRecordsUpdatePanel.Text != "" && m_TPTextBoxNoOfRecordsUpdatePanel.Text != "0" && m_TPTextBoxNoOfRecordsUpdatePanel.Text != "00" && m_TPTextBoxNoOfRecordsUpdatePanel.Text != "000")
                        {
                            nTemp = Convert.ToInt16(m_TPTextBoxNoOfRecordsUpdatePanel.Text);
                            if (nTemp < 99 && nTemp > 0)
                                m_stFilterCriteria.m_nNoOfRecords = nTemp;
                            else
                                m_stFilterCriteria.m_nNoOfRecords = 15;
                        }
                    } 
                    else if (m_TPComboBoxExchange.Text == "NCDEX")
                    {
                        // NCDEX reads the update-panel box just as MCX and CBOT do.
                        if (m_TPTextBoxNoOfRecordsUpdatePanel.Text != "" && m_TPTextBoxNoOfRecordsUpdatePanel.Text != "0" && m_TPTextBoxNoOfRecordsUpdatePanel.Text != "00" && m_TPTextBoxNoOfRecordsUpdatePanel.Text != "000")
                        {
                            nTemp = Convert.ToInt16(m_TPTextBoxNoOfRecordsUpdatePanel.Text);
                            if (nTemp < 99 && nTemp > 0)
                                m_stFilterCriteria.m_nNoOfRecords = nTemp;
                            else
                                m_stFilterCriteria.m_nNoOfRecords = 15;
                        }
                    }                   
                }
                // The timer starts only after the criteria are settled, so the first refresh uses
                // the final row count.
                StartRefreshTimer();

                // The menu checks mirror the header, title and float flags as they stand at this
                // point.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                
                // When VisualSettings is non-null, the stored workspace structure is applied.
                // Otherwise the settings are read from web settings under the window's Name, kept
                // as the workspace copy and then applied.
                if (VisualSettings != null)
                {
                    SetVisualSetting(m_objVisualSettingWorkSpace);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                // Scroll bars are set after the visual settings are applied.
                SetScrollBars(ScrollBars);

                // The label text and its menu check follow the stored label state.
                m_TxtBoxLabel.Text = m_strLabel;

                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

                m_bIsFirstTime = false;
            }
            catch (Exception objException)
            {
                // The log entry names the window and this method, with the exception message and
                // level 3.
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", objException.Message, 3);
            }
        }
    }
}
