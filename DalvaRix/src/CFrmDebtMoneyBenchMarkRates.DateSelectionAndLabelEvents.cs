/*
 * Drives the context menu, grid column, date-picker, period and label events of the benchmark
 * rates window, together with the SetAttributes setup routine. The Opening handler rebuilds which
 * menu items are enabled or visible from four things: the exchange combo text, the index name in
 * m_strIndexName, the Daily/Monthly type combo and the row counts of the grids. SetAttributes
 * prepares the column and visual settings, applies the grid column profile, starts the refresh
 * timer and fills the exchange combo. The From and To date buttons open a modal calendar and read
 * the chosen date back from CUIFunctions.CalenderDate when, after the dialog closes, both
 * m_bCalenderDate and m_bCalenderDateFrom are true; they then validate the range and call
 * FormAndProcessRequest, whereas the period combos rebind the grid directly. Column width and
 * order changes flow into m_objColumnInfo, and the label menu item and text box keep
 * m_bIsLabelVisible and m_strLabel in step with the label panel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Text;

using TickerPlant_Common;
using TickerPlant_UI;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
    {
        /// <summary>
        /// Runs each time the menu opens and recomputes item states. Export to Excel starts enabled
        /// and can only be switched off afterwards, first by the privilege check and then by the
        /// empty-grid and ExportToExcel checks below, so any one failing check leaves it disabled
        /// for this opening.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                m_ToolStripMenuItemExportExcel.Enabled = true;

                // A result of zero from the ADMIN / EXPORT_DATA privilege check disables export;
                // any other result leaves it enabled.
                if (0 == CUIFunctions.IsUserPrivilegesAllowed((int)enmProductId.ADMIN, (int)enmActivityId.EXPORT_DATA))
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }

                // The current window size is stored in m_objWindowTitleSize on every opening.
                m_objWindowTitleSize = this.Size;
                string strExhangeName = m_TPComboBoxExchange.Text;

                // Print and Print Preview are off for the four "Spreads for ..." indices and the
                // four "Corporate Bonds Traded, Spreads(...)" indices, and on for any index
                // outside these groups. For the annual Yield/ZCYC curve indices they are switched
                // on only when the type is Daily or Monthly; with any other type they keep
                // whatever state they had from the previous opening.
                if (m_strIndexName == "Spreads for Corporates" || m_strIndexName == "Spreads for bonds of NBFCs" || m_strIndexName == "Spreads for bonds of PSUs & FIs" || m_strIndexName == "Spreads for bonds of Banks")
                {
                    m_ToolStripMenuItemPint.Enabled = false;
                    m_ToolStripMenuItemPrintPreview.Enabled = false;
                }
                else if (m_strIndexName == "Yield-Curves-BANK-AN" || m_strIndexName == "Yield-Curves-CORP-AN" || m_strIndexName == "Yield-Curves-NBFC-AN" || m_strIndexName == "Yield-Curves-PSU&FI-AN" ||        
                    m_strIndexName == "ZCYC-Curves-BANK-AN" || m_strIndexName == "ZCYC-Curves-CORP-AN" || m_strIndexName == "ZCYC-Curves-NBFC-AN" || m_strIndexName == "ZCYC-Curves-PSU&FI-AN")
                {
                    if (m_TPComboBoxType.Text == "Daily" || m_TPComboBoxType.Text == "Monthly")
                    {
                        m_ToolStripMenuItemPint.Enabled = true;
                        m_ToolStripMenuItemPrintPreview.Enabled = true;
                    }
                }
                else if (m_strIndexName == "Corporate Bonds Traded, Spreads(FIMMDA)" || m_strIndexName == "Corporate Bonds Traded, Spreads(BSE)" || m_strIndexName == "Corporate Bonds Traded, Spreads(PI)" || m_strIndexName == "Corporate Bonds Traded, Spreads(NSE)")
                {
                    m_ToolStripMenuItemPint.Enabled = false;
                    m_ToolStripMenuItemPrintPreview.Enabled = false;
                }
                else
                {
                    m_ToolStripMenuItemPint.Enabled = true;
                    m_ToolStripMenuItemPrintPreview.Enabled = true;
                }

                // Chart, Export to Market Watch and View are set from the exchange name, which is
                // compared with the enum member name produced by Enum.GetName rather than with a
                // literal string.
                if (strExhangeName == Enum.GetName(typeof(enmDebtMoneyDateToDateBenchMarkRates), enmDebtMoneyDateToDateBenchMarkRates.FIMMDA))
                {
                    // Under FIMMDA, an index outside this exclusion list gets Chart and Market
                    // Watch export. The second test re-enables both for the eight curve indices
                    // and for three of the four spread indices. Example: "Spreads for bonds of
                    // Banks", "MITOR" and "Corp Bonds Benchmark" fail both tests, so both items
                    // are disabled for them.
                    if (m_strIndexName != "MITOR" && m_strIndexName != "Corporate Bonds Traded, Spreads(FIMMDA)" && m_strIndexName != "Corporate Bonds Traded, Spreads(NSE)" && m_strIndexName != "Corporate Bonds Traded, Spreads(BSE)" && m_strIndexName != "Corporate Bonds Traded, Spreads(PI)" &&
                         m_strIndexName != "Corp Bonds Average Traded Spreads" && m_strIndexName != "Corp Bonds Benchmark" && m_strIndexName != "Spreads for Corporates" && m_strIndexName != "Spreads for bonds of NBFCs" && m_strIndexName != "Spreads for bonds of PSUs & FIs" && m_strIndexName != "Spreads for bonds of Banks" &&
                        m_strIndexName != "Yield-Curves-BANK-AN" && m_strIndexName != "Yield-Curves-CORP-AN" && m_strIndexName != "Yield-Curves-NBFC-AN" && m_strIndexName != "Yield-Curves-PSU&FI-AN" &&
                        m_strIndexName != "ZCYC-Curves-BANK-AN" && m_strIndexName != "ZCYC-Curves-CORP-AN" && m_strIndexName != "ZCYC-Curves-NBFC-AN" && m_strIndexName != "ZCYC-Curves-PSU&FI-AN")
                    {
                        m_ToolStripMenuItemChart.Enabled = true;
                        m_ToolStripMenuItemExportToMarketWatch.Enabled = true;
                    }
                    else if (m_strIndexName == "Yield-Curves-BANK-AN" || m_strIndexName == "Yield-Curves-CORP-AN" || m_strIndexName == "Yield-Curves-NBFC-AN" || m_strIndexName == "Yield-Curves-PSU&FI-AN" || 
                        m_strIndexName == "ZCYC-Curves-BANK-AN" || m_strIndexName == "ZCYC-Curves-CORP-AN" || m_strIndexName == "ZCYC-Curves-NBFC-AN" || m_strIndexName == "ZCYC-Curves-PSU&FI-AN" ||
                        m_strIndexName == "Spreads for Corporates" || m_strIndexName == "Spreads for bonds of NBFCs" || m_strIndexName == "Spreads for bonds of PSUs & FIs")
                    {
                        m_ToolStripMenuItemChart.Enabled = true;
                        m_ToolStripMenuItemExportToMarketWatch.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemChart.Enabled = false;
                        m_ToolStripMenuItemExportToMarketWatch.Enabled = false;
                    }

                    // View is hidden for FIMMDA. It is shown only in the LIBOR branch, and the
                    // SIBOR/HIBOR/AUDIBOR/SHIBOR/EURIBOR/TIBOR branch leaves it as it was.
                    m_ToolStripMenuItemView.Visible = false;
                }
                else if (strExhangeName == Enum.GetName(typeof(enmDebtMoneyDateToDateBenchMarkRates), enmDebtMoneyDateToDateBenchMarkRates.FBIL))
                {
                    m_ToolStripMenuItemChart.Enabled = true;
                    m_ToolStripMenuItemExportToMarketWatch.Enabled = false;
                    m_ToolStripMenuItemView.Visible = false;
                }
                else if (strExhangeName == Enum.GetName(typeof(enmDebtMoneyDateToDateBenchMarkRates), enmDebtMoneyDateToDateBenchMarkRates.LIBOR))
                {
                    // For LIBOR, ViewType 2 keeps Chart but disables Market Watch export; any
                    // other view type enables both.
                    if (ViewType == 2)
                    {
                        m_ToolStripMenuItemChart.Enabled = true;
                        m_ToolStripMenuItemExportToMarketWatch.Enabled = false;
                    }
                    else
                    {
                        m_ToolStripMenuItemChart.Enabled = true;
                        m_ToolStripMenuItemExportToMarketWatch.Enabled = true;
                    }
                    m_ToolStripMenuItemView.Visible = true;
                }
                else if (strExhangeName == Enum.GetName(typeof(enmDebtMoneyDateToDateBenchMarkRates), enmDebtMoneyDateToDateBenchMarkRates.SIBOR) || strExhangeName == Enum.GetName(typeof(enmDebtMoneyDateToDateBenchMarkRates), enmDebtMoneyDateToDateBenchMarkRates.HIBOR)
                   || strExhangeName == Enum.GetName(typeof(enmDebtMoneyDateToDateBenchMarkRates), enmDebtMoneyDateToDateBenchMarkRates.AUDIBOR) || strExhangeName == Enum.GetName(typeof(enmDebtMoneyDateToDateBenchMarkRates), enmDebtMoneyDateToDateBenchMarkRates.SHIBOR)
                   || strExhangeName == Enum.GetName(typeof(enmDebtMoneyDateToDateBenchMarkRates), enmDebtMoneyDateToDateBenchMarkRates.EURIBOR) || strExhangeName == Enum.GetName(typeof(enmDebtMoneyDateToDateBenchMarkRates), enmDebtMoneyDateToDateBenchMarkRates.TIBOR))
                {
                    m_ToolStripMenuItemChart.Enabled = true;
                    m_ToolStripMenuItemExportToMarketWatch.Enabled = false;
                }
                else
                {
                    m_ToolStripMenuItemChart.Enabled = false;
                    m_ToolStripMenuItemExportToMarketWatch.Enabled = false;
                    m_ToolStripMenuItemView.Visible = false;
                }

                // Chooses which grid must hold rows for export to stay enabled. The LIBOR matrix
                // grid is used for LIBOR with ViewType 2, for FIMMDA "Corp Bonds Average Traded
                // Spreads" and for the FIMMDA curve indices. Both the annual and the zero-coupon
                // spread grids are used for the FIMMDA spread indices, and the main grid is used
                // in every other case.
                if (strExhangeName == Enum.GetName(typeof(enmDebtMoneyDateToDateBenchMarkRates), enmDebtMoneyDateToDateBenchMarkRates.LIBOR) && ViewType == 2)
                {
                    if (m_dgvGridViewLiborMatrix.RowCount == 0)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else
                    {
                        // The empty branch leaves export as the privilege check set it when
                        // CUIFunctions.ExportToExcel is true; only false disables it.
                        if (CUIFunctions.ExportToExcel)
                        { }
                        else
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = false;
                        }
                    }
                }
                else if (strExhangeName == Enum.GetName(typeof(enmDebtMoneyDateToDateBenchMarkRates), enmDebtMoneyDateToDateBenchMarkRates.FIMMDA) && m_strIndexName == "Corp Bonds Average Traded Spreads")
                {
                    if (m_dgvGridViewLiborMatrix.RowCount == 0)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else
                    {
                        if (CUIFunctions.ExportToExcel)
                        { }
                        else
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = false;
                        }
                    }
                }
                else if (strExhangeName == Enum.GetName(typeof(enmDebtMoneyDateToDateBenchMarkRates), enmDebtMoneyDateToDateBenchMarkRates.FIMMDA) && (m_strIndexName == "Spreads for Corporates" || m_strIndexName == "Spreads for bonds of NBFCs" || m_strIndexName == "Spreads for bonds of PSUs & FIs" || m_strIndexName == "Spreads for bonds of Banks"))
                {
                    // For the spread indices either spread grid being empty disables export. A
                    // type other than Monthly or Daily skips these checks, so export keeps the
                    // privilege-based state.
                    if (m_TPComboBoxType.Text == "Monthly")
                    {
                        if (m_dgvGridViewAnnualSpreads.RowCount == 0 || m_dgvGridViewZeroCouponSpreads.RowCount == 0)
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = false;
                        }
                        else
                        {
                            if (CUIFunctions.ExportToExcel)
                            { }
                            else
                            {
                                m_ToolStripMenuItemExportExcel.Enabled = false;
                            }
                        }
                    }
                    else if (m_TPComboBoxType.Text == "Daily")
                    {
                        if (m_dgvGridViewAnnualSpreads.RowCount == 0 || m_dgvGridViewZeroCouponSpreads.RowCount == 0)
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = false;
                        }
                        else
                        {
                            if (CUIFunctions.ExportToExcel)
                            { }
                            else
                            {
                                m_ToolStripMenuItemExportExcel.Enabled = false;
                            }
                        }
                    }
                }
                else if (strExhangeName == Enum.GetName(typeof(enmDebtMoneyDateToDateBenchMarkRates), enmDebtMoneyDateToDateBenchMarkRates.FIMMDA) && (m_strIndexName == "Yield-Curves-BANK-AN" || m_strIndexName == "Yield-Curves-CORP-AN" || m_strIndexName == "Yield-Curves-NBFC-AN" || m_strIndexName == "Yield-Curves-PSU&FI-AN" ||
                    m_strIndexName == "ZCYC-Curves-BANK-AN" || m_strIndexName == "ZCYC-Curves-CORP-AN" || m_strIndexName == "ZCYC-Curves-NBFC-AN" || m_strIndexName == "ZCYC-Curves-PSU&FI-AN"))
                {
                    if (m_TPComboBoxType.Text == "Daily" || m_TPComboBoxType.Text == "Monthly")
                    {
                        // An empty matrix grid for a curve index also disables Chart and Market
                        // Watch export, overriding the enabling done in the exchange chain above.
                        if (m_dgvGridViewLiborMatrix.RowCount == 0)
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = false;
                            m_ToolStripMenuItemChart.Enabled = false;
                            m_ToolStripMenuItemExportToMarketWatch.Enabled = false;
                        }
                        else
                        {
                            if (CUIFunctions.ExportToExcel)
                            { }
                            else
                            {
                                m_ToolStripMenuItemExportExcel.Enabled = false;
                            }
                        }
                    }
                }
                else
                {
                    if (m_dgvGridView.RowCount == 0)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else
                    {
                        if (CUIFunctions.ExportToExcel)
                        { }
                        else
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with the form and handler names and then swallowed, so the
                // menu still opens with whatever item states were set before the failure.
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", ex.Message, (short)enmErrorFatalLevel.ERROR);
            }
        }


        /// <summary>
        /// Stores the new width at the position given by the column's DisplayIndex, so the
        /// attribute array is indexed by display order. After a reorder, ColumnDisplayIndexChanged
        /// rebuilds the array from the grid so that later widths land on the matching entry.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // A display index beyond the attribute array throws here; the exception is only
                // logged and the width is not saved.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = (int)e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", ex.Message, (short)enmErrorFatalLevel.ERROR);
            }
        }
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // A new profile is filled from the grid's current columns and replaces
                // m_objColumnInfo as a whole instead of editing the old one.
                CUIColumnInfo strColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref strColumnInfo);
                m_objColumnInfo = strColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, (short)enmErrorFatalLevel.ERROR);
            }
        }

        /// <summary>
        /// Brings the single-grid panel to the front and tags the form with its title. With no
        /// column info yet, it reads the column settings from the web UI settings keyed by the form
        /// Name. With existing column info it adjusts a few saved index/exchange combinations and
        /// sets m_bIsComingFromWorkSpace before the profile is applied to the grid.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                m_PanelGridView.BringToFront();
                m_PanelMultipleGridView.SendToBack();
                Tag = m_strTitle;

                // m_strDate is seeded with the current date; the period handler compares the To
                // date against it.
                m_strDate = m_strCurrentDate;

                if (null == m_objColumnInfo)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(Name, ref m_objColumnInfo);
                }
                else
                {
                    // A saved FIMMDA "Corp Bonds Average Traded Spreads" setting is renamed to
                    // "Yield-Curves-CG-SA(D)" before the profile is applied.
                    if (ExchangeName == Enum.GetName(typeof(enmDebtMoneyDateToDateBenchMarkRates), enmDebtMoneyDateToDateBenchMarkRates.FIMMDA) && m_strIndexName == "Corp Bonds Average Traded Spreads")
                    {
                        m_strIndexName = "Yield-Curves-CG-SA(D)";
                    }
                    else if (ExchangeName == Enum.GetName(typeof(enmDebtMoneyDateToDateBenchMarkRates), enmDebtMoneyDateToDateBenchMarkRates.LIBOR))
                    {
                        // A saved LIBOR setting is switched to FIMMDA and the dealt-date panel is
                        // shown. The first four column attributes are then overwritten with Date,
                        // maturity, YTM and Key at terminal positions 0 to 3.
                        ExchangeName = Enum.GetName(typeof(enmDebtMoneyDateToDateBenchMarkRates), enmDebtMoneyDateToDateBenchMarkRates.FIMMDA);
                        m_PanelFIMMDADateDealt.Visible = true;

                        int nIndex = 0;
                        // Names are stored as byte arrays, some encoded as ASCII and some as UTF8;
                        // for these plain ASCII texts both encodings give the same bytes.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes("Date");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)enmColumnInfoFields.DATE;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("ReportDate");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(enmDebt_MoneyUIGridInfo.nMaturityPeriod.ToString());
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)enmColumnInfoFields.NMATURITYPERIOD;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.UTF8.GetBytes("Maturity(InYrs)");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NMATURITYPERIOD = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 100;
                        nIndex++;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes("nYTM");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)enmColumnInfoFields.NYTM;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes(enmColumnInfoFields.YTM.ToString());
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NYTM = nIndex;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 80;
                        nIndex++;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes(enmDebt_MoneyUIGridInfo.Key.ToString());
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nColoumnId = (int)enmColumnInfoFields.KEY;
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.UTF8.GetBytes("Key");
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nIndex;
                        // The Key column gets a width of zero.
                        m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 00;
                        nIndex++;
                        // After four increments nIndex is 4, so only the four columns just written
                        // count as selected.
                        m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nIndex;

                    }

                    m_bIsComingFromWorkSpace = true;
                }

                // Four FIMMDA indices ("Corporate Bonds Traded, Spreads(FIMMDA)", "Corp Bonds
                // Benchmark", "CP Dealt Level", "CD Dealt Level") use the FIMMDA-specific profile
                // update, which also receives the index name; every other case uses the generic
                // update.
                if (ExchangeName == Enum.GetName(typeof(enmDebtMoneyDateToDateBenchMarkRates), enmDebtMoneyDateToDateBenchMarkRates.FIMMDA) && (m_strIndexName == "Corporate Bonds Traded, Spreads(FIMMDA)" || m_strIndexName == "Corp Bonds Benchmark" || m_strIndexName == "CP Dealt Level" || m_strIndexName == "CD Dealt Level"))
                {
                    UpdateFIMMDDAColumnProfileInGridView(m_objColumnInfo, m_strIndexName);
                }
                else
                {
                    UpdateColumnProfileInGridView(m_objColumnInfo);

                }
                this.ContextMenuStrip = m_ContextMenuStrip;

                // When VisualSettings is non-null, the stored workspace copy
                // m_objVisualSettingWorkSpace is applied. Otherwise the settings are read from the
                // web visual settings by form Name, kept as the workspace copy as well, and then
                // applied.
                if (null != VisualSettings)
                {
                    CVisualSettingStructure objVisualSettingWorkSpace;
                    objVisualSettingWorkSpace = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objVisualSettingWorkSpace);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                // The refresh timer is started before the exchange combo is filled.
                StartRefreshTimer();
                FillExchangeComboBox();

                // The menu check marks are restored from the header, title and float flags held by
                // the form.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                SetScrollBars(ScrollBars);

                // Restoring the text can raise TextChanged, which writes the same value back into
                // m_strLabel.
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", ex.Message, (short)enmErrorFatalLevel.ERROR);
            }
        }
        private void m_MonthCalendarFromDate_DateChanged(object sender, DateRangeEventArgs e)
        {
        }
        /// <summary>
        /// Parses the From date, the To date and m_strDate, using 1980/01/01 for any empty text.
        /// m_bIsDailyHistoricalData is set to true only when From &lt; To and To equals m_strDate,
        /// and it is never cleared here. Example: From 01Jan, To 05Jan and m_strDate 05Jan sets it;
        /// equal From and To dates leave it unchanged. Text that Convert.ToDateTime cannot parse
        /// throws, and the error is logged with no rebind.
        /// </summary>
        private void m_TPComboBoxPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_dgvGridView.Focus();
                DateTime dtFromDate = Convert.ToDateTime("1980/01/01");
                DateTime dtToDate = Convert.ToDateTime("1980/01/01");
                DateTime dt = Convert.ToDateTime("1980/01/01");
                if (m_TPTextBoxFromDate.Text != "")
                {
                    dtFromDate = Convert.ToDateTime(m_TPTextBoxFromDate.Text);
                }
                if (m_TPTextBoxToDate.Text != "")
                {
                    dtToDate = Convert.ToDateTime(m_TPTextBoxToDate.Text);
                }
                if (m_strDate != "")
                {
                    dt = Convert.ToDateTime(m_strDate);
                }
                if (dtFromDate < dtToDate && dtToDate == dt)
                {
                    m_bIsDailyHistoricalData = true;
                }
                        // The chosen period is written both to m_strCurrentPeriod and to the
                        // filter criteria before BindGridView runs. The grid style is reapplied
                        // after binding.
                        m_strCurrentPeriod = m_TPComboBoxPeriod.Text;
                        m_stFilterCriteria.m_strPeriod = m_TPComboBoxPeriod.Text;
                        m_bIsBinded = true;
                        BindGridView();
                        SetGridViewStyle();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxPeriod_SelectedIndexChanged()", ex.Message, (short)enmErrorFatalLevel.ERROR);
            }
        }
        
        /// <summary>
        /// Does the same as the period combo but takes the monthly period text, and it has no date
        /// checks.
        /// </summary>
        private void m_ComboMonthlyPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_dgvGridView.Focus();

                m_strCurrentPeriod = m_ComboMonthlyPeriod.Text;
                m_stFilterCriteria.m_strPeriod = m_ComboMonthlyPeriod.Text;
                m_bIsBinded = true;
                BindGridView();
                SetGridViewStyle();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxPeriod_SelectedIndexChanged()", ex.Message, (short)enmErrorFatalLevel.ERROR);
            }
        }

        /// <summary>
        /// Clears m_bCheckValidateDate, which the To-date handler sets after it resets both dates
        /// to the latest data date.
        /// </summary>
        private void m_DateTimePickerFrom_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                m_bCheckValidateDate = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_DateTimePickerFrom_MouseLeave()", ex.Message, (short)enmErrorFatalLevel.ERROR);
            }
        }

        /// <summary>
        /// With non-empty From text, any earlier calendar is disposed and replaced by one opened on
        /// that date. With empty text and no calendar yet, a new one is opened on m_strLUT if that
        /// is set, or with the calendar's default otherwise. With empty text and an existing
        /// calendar, the old one is shown again. In each case the dialog is modal, topmost and
        /// placed at the cursor.
        /// </summary>
        private void m_TPBtnFromDate_Click(object sender, EventArgs e)
        {
            try
            {

                m_strSelectedFromDate = "";

                if (m_TPTextBoxFromDate.Text != "")
                {
                    if (null != m_objFrmCalenderFrom)
                    {
                        m_objFrmCalenderFrom.Dispose();
                    }
                    m_objFrmCalenderFrom = new CFrmCalender(Convert.ToDateTime(m_TPTextBoxFromDate.Text));
                }

                if (null != m_objFrmCalenderFrom)
                {
                    m_objFrmCalenderFrom.Focus();
                    m_objFrmCalenderFrom.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderFrom.Location = new Point(Cursor.Position.X, Cursor.Position.Y);
                    m_objFrmCalenderFrom.TopMost = true;
                    m_objFrmCalenderFrom.ShowDialog();
                }
                else
                {
                    if (m_strLUT != "")
                    {
                        m_objFrmCalenderFrom = new CFrmCalender(Convert.ToDateTime(m_strLUT));
                    }
                    else
                    {
                        m_objFrmCalenderFrom = new CFrmCalender();
                    }
                    m_objFrmCalenderFrom.Focus();
                    m_objFrmCalenderFrom.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderFrom.Location = new Point(Cursor.Position.X, Cursor.Position.Y);
                    m_objFrmCalenderFrom.TopMost = true;
                    m_objFrmCalenderFrom.ShowDialog();
                }

                // The picked date is used only if both calendar flags are true and
                // CUIFunctions.CalenderDate is non-null once the modal dialog returns.
                if (m_bCalenderDate == true && m_bCalenderDateFrom == true )
                {
                    if (null != CUIFunctions.CalenderDate)
                    {
                        m_strSelectedFromDate = CUIFunctions.CalenderDate;

                        m_bIsDateFirstCheck = true;

                        m_TPTextBoxFromDate.Text = m_strSelectedFromDate;

                        int nErrorCode = 0;
                        DateTime dtFromDate = Convert.ToDateTime("1980/01/01");
                        DateTime dtToDate = Convert.ToDateTime("1980/01/01");
                        if (m_TPTextBoxFromDate.Text != "")
                        {
                            dtFromDate = Convert.ToDateTime(m_TPTextBoxFromDate.Text);
                        }
                        if (m_TPTextBoxToDate.Text != "")
                        {
                            dtToDate = Convert.ToDateTime(m_TPTextBoxToDate.Text);
                        }

                        // m_bIsDateFirstCheck was set to true just above, so the request depends
                        // only on m_bIsDateChecked being false.
                        if (!m_bIsDateChecked && m_bIsDateFirstCheck)
                        {
                            // m_bFBILDateFlag is cleared for any exchange other than FBIL. A null
                            // SelectedItem would throw here and the exception would only be
                            // logged.
                            if (m_TPComboBoxExchange.SelectedItem.ToString() != Enum.GetName(typeof(enmDebtMoneyDateToDateBenchMarkRates), enmDebtMoneyDateToDateBenchMarkRates.FBIL))
                            {
                                m_bFBILDateFlag = false;
                            }

                            // A ValidateDate result of 0 marks the grid for binding. The request
                            // is sent whether or not validation passed.
                            if (0 == ValidateDate(dtFromDate, dtToDate, ref nErrorCode))
                            {
                                m_bIsBinded = true;
                            }

                            m_bIsReqByRefreshTimer = true;
                            FormAndProcessRequest();
                        }

                        m_bIsDateFirstCheck = true;
                    }
                    // Both flags are reset so that the next dialog must set them again before a
                    // date is accepted.
                    m_bCalenderDate = false;
                    m_bCalenderDateFrom = false;
                }
                else
                {
                    // No date was taken. If a last-update time is known, the data is requested
                    // again with the dates already in the text boxes.
                    if (m_strLUT != "")
                    {
                        m_bIsBinded = true;
                        m_bIsReqByRefreshTimer = true;
                        FormAndProcessRequest();
                    }
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnFromDate_Click()", ex.Message, (short)enmErrorFatalLevel.ERROR);
            }
        }
        /// <summary>
        /// Mirrors the From-date handler for the To date, adding a range limit for LIBOR. It opens,
        /// reuses or creates the To calendar under the same rules and then requests data.
        /// </summary>
        private void m_TPBtnToDate_Click(object sender, EventArgs e)
        {
            try
            {

                m_strSelectedToDate = "";

                if (m_TPTextBoxToDate.Text != "")
                {
                    if (null != m_objFrmCalenderTo)
                    {
                        m_objFrmCalenderTo.Dispose();
                    }
                    m_objFrmCalenderTo = new CFrmCalender(Convert.ToDateTime(m_TPTextBoxToDate.Text));
                }

                if (null != m_objFrmCalenderTo)
                {
                    m_objFrmCalenderTo.Focus();
                    m_objFrmCalenderTo.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderTo.Location = new Point(Cursor.Position.X, Cursor.Position.Y);
                    m_objFrmCalenderTo.TopMost = true;
                    m_objFrmCalenderTo.ShowDialog();
                }
                else
                {
                    if (m_strLUT != "")
                    {
                        m_objFrmCalenderTo = new CFrmCalender(Convert.ToDateTime(m_strLUT));
                    }
                    else
                    {
                        m_objFrmCalenderTo = new CFrmCalender();
                    }
                    m_objFrmCalenderTo.Focus();
                    m_objFrmCalenderTo.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderTo.Location = new Point(Cursor.Position.X, Cursor.Position.Y);
                    m_objFrmCalenderTo.TopMost = true;
                    m_objFrmCalenderTo.ShowDialog();
                }

                // Accepts the date under the same pair of flags as the From handler, including
                // m_bCalenderDateFrom.
                if (m_bCalenderDate == true && m_bCalenderDateFrom == true)
                {
                    if (null != CUIFunctions.CalenderDate)
                    {
                        m_strSelectedToDate = CUIFunctions.CalenderDate;

                        m_bIsDateFirstCheck = true;

                        m_TPTextBoxToDate.Text = m_strSelectedToDate;

                        int nErrorCode = 0;
                        DateTime dtFromDate = Convert.ToDateTime("1980/01/01");
                        DateTime dtToDate = Convert.ToDateTime("1980/01/01");
                        if (m_TPTextBoxFromDate.Text != "")
                        {
                            dtFromDate = Convert.ToDateTime(m_TPTextBoxFromDate.Text);
                        }
                        if (m_TPTextBoxToDate.Text != "")
                        {
                            dtToDate = Convert.ToDateTime(m_TPTextBoxToDate.Text);
                        }

                        // For LIBOR the range end is limited to about seven business days. The
                        // loop steps seven times, one day per step, plus one extra day when a step
                        // lands on a weekend. Example: starting on a Monday, the fifth step lands
                        // on Saturday and moves to Sunday, and the result is the following
                        // Tuesday. Starting on a Friday, the result falls on a Sunday, which the
                        // next step moves to Monday.
                        if (m_TPComboBoxExchange.SelectedItem.ToString() == Enum.GetName(typeof(enmDebtMoneyDateToDateBenchMarkRates), enmDebtMoneyDateToDateBenchMarkRates.LIBOR))
                        {
                            DateTime dtNextMonthDate = dtFromDate;
                            DateTime dtResolutionMonthDate = new DateTime();
                            for (int nIndex = 0; nIndex < 7; nIndex++)
                            {
                                dtNextMonthDate = dtNextMonthDate.AddDays(1);
                                if (dtNextMonthDate.DayOfWeek == DayOfWeek.Saturday || dtNextMonthDate.DayOfWeek == DayOfWeek.Sunday || dtNextMonthDate.DayOfWeek == DayOfWeek.Saturday || dtNextMonthDate.DayOfWeek == DayOfWeek.Sunday)
                                {
                                    dtNextMonthDate = dtNextMonthDate.AddDays(1);
                                }
                            }
                            dtResolutionMonthDate = dtNextMonthDate;
                            // An end date that falls on a weekend is moved forward to the next
                            // Monday.
                            if (dtResolutionMonthDate.DayOfWeek == DayOfWeek.Saturday)
                            { dtResolutionMonthDate = dtResolutionMonthDate.AddDays(2); }
                            else if (dtResolutionMonthDate.DayOfWeek == DayOfWeek.Sunday)
                            { dtResolutionMonthDate = dtResolutionMonthDate.AddDays(1); }

                            // If To is past this limit and earlier than m_strMaxDataDate, the user
                            // is warned and both text boxes are reset to the latest data date with
                            // the "ddMMMyyy" format. If To is past the limit but not earlier than
                            // m_strMaxDataDate, it is validated like any other range.
                            if (dtResolutionMonthDate.Date < dtToDate)
                            {
                                if (dtToDate < Convert.ToDateTime(m_strMaxDataDate))
                                {
                                    CTopMostMessageBox.Show("To Date can not exceed more than 7 days", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("ddMMMyyy");
                                    m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("ddMMMyyy");
                                    m_bCheckValidateDate = true;
                                }
                                else
                                {
                                    if (0 == ValidateDate(dtFromDate, dtToDate, ref nErrorCode))
                                    {
                                        m_bIsBinded = true;
                                    }
                                }
                            }
                            else
                            {
                                if (0 == ValidateDate(dtFromDate, dtToDate, ref nErrorCode))
                                {
                                    // The selected To text is written again only after a
                                    // successful validation.
                                    m_TPTextBoxToDate.Text = m_strSelectedToDate;
                                    m_bIsBinded = true;
                                }
                            }
                        }
                        else
                        {
                            if (0 == ValidateDate(dtFromDate, dtToDate, ref nErrorCode))
                            {
                                m_TPTextBoxToDate.Text = m_strSelectedToDate;
                                m_bIsBinded = true;
                            }
                        }
                        // The request is sent after every branch, including after the warning has
                        // reset both dates.
                        m_bIsReqByRefreshTimer = true;
                        FormAndProcessRequest();
                    }
                    m_bCalenderDate = false;
                    m_bCalenderDateFrom = false;
                }
                else
                {
                    if (m_strLUT != "")
                    {
                        m_bIsBinded = true;
                        m_bIsReqByRefreshTimer = true;
                        FormAndProcessRequest();
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnToDate_Click()", ex.Message, (short)enmErrorFatalLevel.ERROR);
            }
        }

        /// <summary>
        /// Clears m_bCheckValidateDate in the same way as the From picker's mouse-leave handler.
        /// </summary>
        private void m_TPBtnFromDate_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                m_bCheckValidateDate = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnFromDate_MouseLeave()", ex.Message, (short)enmErrorFatalLevel.ERROR);
            }
        }
        /// <summary>
        /// Does the same for the To button.
        /// </summary>
        private void m_TPBtnToDate_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                m_bCheckValidateDate = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnToDate_MouseLeave()", ex.Message, (short)enmErrorFatalLevel.ERROR);
            }
        }

        /// <summary>
        /// This handler and the two that follow are empty.
        /// </summary>
        private void m_TPBtnFromDate_KeyPress(Object sender, KeyPressEventArgs e)
        {
        }

        private void m_TPBtnFromDate_KeyDown(Object sender, KeyEventArgs e)
        {
        }

        private void m_TPBtnFromDate_KeyUp(Object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Keeps the label panel's visibility and m_bIsLabelVisible equal to the check state;
        /// SetAttributes restores the check from this flag.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked == true)
                {
                    m_PanelLabel.Visible = true;
                    m_bIsLabelVisible = true;
                }
                else
                {
                    m_PanelLabel.Visible = false;
                    m_bIsLabelVisible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message, (short)enmErrorFatalLevel.ERROR);
            }
        }

        /// <summary>
        /// Copies the label text into m_strLabel, which SetAttributes reads back into the text box.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_TextChanged()", ex.Message, (short)enmErrorFatalLevel.ERROR);
            }
        }
    }
}
