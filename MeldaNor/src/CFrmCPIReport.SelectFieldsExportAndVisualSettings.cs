/*
 * Handles the CPI report form's menu actions: choosing visible columns, saving column profiles,
 * exporting to Excel and changing the grids' look. The flag m_bShowDefault picks the working set.
 * When it is true the code uses the single grid m_dgvSingleGridView and m_objColumnInfoDefault.
 * When it is false it uses the main grid m_dgvGridView, the NSA grid and one of three stored
 * multi-grid profiles chosen by m_strReportTitle. Select-fields first captures the grid's current
 * layout into the matching profile, then opens CFrmUISelectFields modally, and that dialog's apply
 * event pushes the chosen profile back into the grid and refreshes the LUT caption. The
 * visual-settings dialog is seeded from FillSettingStructure, and SetVisualSetting applies a
 * settings structure to all three grids, the footnote boxes and the label.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace MeldaNor
{
    public partial class CFrmCPIReport : frmUIBase
    {
        /// <summary>
        /// Opens the column chooser. It runs in three stages: capture the live grid layout into the
        /// stored profile for the current mode and title, build a default layout in
        /// objColumnInfoTemp, then hand both to a new CFrmUISelectFields. The capture must happen
        /// first, so the dialog starts from what the user currently sees rather than from the last
        /// saved profile.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                string strHeaderText = "";
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                // In each branch, m_objColumnInfo is pointed at the stored profile before
                // FillColumnProfile fills the fresh objColumnInfo through ref. The filled object
                // then replaces the stored field, so m_objColumnInfo is left holding the profile
                // as it was before this capture.
                if(m_bShowDefault == false)
                {
                    // US-CPI, CA-CPI, JAPAN-CPI, UK-CPI, ITALY-CPI, FRANCE-CPI and GERMANY-CPI all
                    // read and write the one shared m_objColumnInfoMulti. Only US-PPI and US-GDP
                    // keep profiles of their own, so a column change made under one CPI title
                    // carries over to the others.
                    if (m_strReportTitle == "US-CPI")
                    {
                        m_objColumnInfo = m_objColumnInfoMulti;
                        FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                        m_objColumnInfoMulti = objColumnInfo;
                    }
                    else if (m_strReportTitle == "US-PPI")
                    {
                        m_objColumnInfo = m_objColumnInfoMultiPPI;
                        FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                        m_objColumnInfoMultiPPI = objColumnInfo;
                    }
                    else if (m_strReportTitle == "CA-CPI")
                    {
                        m_objColumnInfo = m_objColumnInfoMulti;
                        FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                        m_objColumnInfoMulti = objColumnInfo;
                    }
                    else if (m_strReportTitle == "JAPAN-CPI")
                    {
                        m_objColumnInfo = m_objColumnInfoMulti;
                        FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                        m_objColumnInfoMulti = objColumnInfo;
                    }
                    else if (m_strReportTitle == "UK-CPI")
                    {
                        m_objColumnInfo = m_objColumnInfoMulti;
                        FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                        m_objColumnInfoMulti = objColumnInfo;
                    }
                    else if (m_strReportTitle == "ITALY-CPI")
                    {
                        m_objColumnInfo = m_objColumnInfoMulti;
                        FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                        m_objColumnInfoMulti = objColumnInfo;
                    }
                    else if (m_strReportTitle == "FRANCE-CPI")
                    {
                        m_objColumnInfo = m_objColumnInfoMulti;
                        FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                        m_objColumnInfoMulti = objColumnInfo;
                    }
                    else if (m_strReportTitle == "GERMANY-CPI")
                    {
                        m_objColumnInfo = m_objColumnInfoMulti;
                        FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                        m_objColumnInfoMulti = objColumnInfo;
                    }
                    else if (m_strReportTitle == "US-GDP")
                    {
                        m_objColumnInfo = m_objColumnInfoMultiGDP;
                        FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                        m_objColumnInfoMultiGDP = objColumnInfo;
                    }
                }
                else if(m_bShowDefault == true)
                {
                    // Default mode captures from the single grid instead of the main grid, and
                    // writes the result back into m_objColumnInfoDefault.
                    m_objColumnInfo = m_objColumnInfoDefault;
                    FillColumnProfile(m_dgvSingleGridView, ref objColumnInfo);
                    m_objColumnInfoDefault  = objColumnInfo;
                }
               
                // objColumnInfoTemp receives a default layout from one of the ReturnDefaultProfile
                // methods and becomes the dialog's first constructor argument, next to the stored
                // current profile.
                CUIColumnInfo objColumnInfoTemp = new CUIColumnInfo();
                if(m_bShowDefault == false)
                {

                    // The yearly view of CA-CPI or JAPAN-CPI gets its own default layout, and
                    // US-GDP gets another. Any other title, including one not named anywhere in
                    // this method, falls through to ReturnDefaultProfileDoubleGrid.
                    if ((m_strReportTitle == "CA-CPI" && m_TPComboBoxReportMY.Text == "Yearly") || (m_strReportTitle == "JAPAN-CPI" && m_TPComboBoxReportMY.Text == "Yearly"))
                    {
                        ReturnDefaultProfileDoubleGridCAYrly(ref objColumnInfoTemp);
                    }
                    else if (m_strReportTitle == "US-GDP")
                    {
                        ReturnDefaultProfileGDPGrid(ref objColumnInfoTemp);
                    }
                    else
                    {
                        ReturnDefaultProfileDoubleGrid(ref objColumnInfoTemp);
                    }

                    // Column names are stored as ASCII byte arrays, and only the first
                    // m_nNoOfSelectedColumns entries are scanned. The comparison is exact, so
                    // m_btName must decode to exactly "nIndexValue". For a matching column, the
                    // display name becomes "FrequencyValue(" plus m_strIndexValueHeaderText plus
                    // ")"; with a header text of "Monthly" the column shows
                    // "FrequencyValue(Monthly)".
                    for (int nCounter = 0; nCounter < objColumnInfoTemp.ColumnProperites.m_nNoOfSelectedColumns; nCounter++)
                    {
                        if (Encoding.ASCII.GetString(objColumnInfoTemp.m_objColumnAttr[nCounter].m_btName) == "nIndexValue")
                        {
                            strHeaderText = "FrequencyValue(" + m_strIndexValueHeaderText + ")";
                            objColumnInfoTemp.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes(strHeaderText);
                        }
                    }

                    // The same header rename is applied to m_objColumnInfo, the profile object
                    // that was stored before the capture above. This keeps the frequency header
                    // text in line with the defaults layout.
                    for (int nCounter = 0; nCounter < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nCounter++)
                    {
                        if (Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[nCounter].m_btName) == "nIndexValue")
                        {
                            strHeaderText = "FrequencyValue(" + m_strIndexValueHeaderText + ")";
                            m_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName = Encoding.ASCII.GetBytes(strHeaderText);
                        }
                    }
                }
                
                // Default mode takes the single-grid default layout and skips the nIndexValue
                // rename entirely.
                if(m_bShowDefault == true)
                {
                    ReturnDefaultProfileSingleGrid(ref objColumnInfoTemp);
                }

                if (m_bShowDefault == true)
                {
                    // In default mode the dialog compares the single-grid defaults with
                    // m_objColumnInfoDefault, which was just refreshed from the live grid.
                    m_objFrmUISelectFields = new CFrmUISelectFields(objColumnInfoTemp, m_objColumnInfoDefault);
                }

                if (m_bShowDefault == false)
                {
                    // The same title-to-profile mapping as the capture step, so the dialog
                    // receives the profile that was just captured for this title.
                    if (m_strReportTitle == "US-CPI")
                    {
                        m_objFrmUISelectFields = new CFrmUISelectFields(objColumnInfoTemp, m_objColumnInfoMulti);
                    }
                    else if(m_strReportTitle == "US-PPI")
                    {
                        m_objFrmUISelectFields = new CFrmUISelectFields(objColumnInfoTemp, m_objColumnInfoMultiPPI);
                    }
                    else if (m_strReportTitle == "CA-CPI")
                    {
                        m_objFrmUISelectFields = new CFrmUISelectFields(objColumnInfoTemp, m_objColumnInfoMulti);
                    }
                    else if (m_strReportTitle == "JAPAN-CPI")
                    {
                        m_objFrmUISelectFields = new CFrmUISelectFields(objColumnInfoTemp, m_objColumnInfoMulti);
                    }
                    else if (m_strReportTitle == "UK-CPI")
                    {
                        m_objFrmUISelectFields = new CFrmUISelectFields(objColumnInfoTemp, m_objColumnInfoMulti);
                    }
                    else if (m_strReportTitle == "ITALY-CPI")
                    {
                        m_objFrmUISelectFields = new CFrmUISelectFields(objColumnInfoTemp, m_objColumnInfoMulti);
                    }
                    else if (m_strReportTitle == "FRANCE-CPI")
                    {
                        m_objFrmUISelectFields = new CFrmUISelectFields(objColumnInfoTemp, m_objColumnInfoMulti);
                    }
                    else if (m_strReportTitle == "GERMANY-CPI")
                    {
                        m_objFrmUISelectFields = new CFrmUISelectFields(objColumnInfoTemp, m_objColumnInfoMulti);
                    }
                    else if (m_strReportTitle == "US-GDP")
                    {
                        m_objFrmUISelectFields = new CFrmUISelectFields(objColumnInfoTemp, m_objColumnInfoMultiGDP);
                    }
                }
                
                // The apply handler is attached before ShowDialog, because ShowDialog blocks until
                // the dialog closes and any apply inside it must reach the grid at once. Each
                // click creates a new dialog instance, so subscriptions never pile up on one
                // object, and the dialog is disposed after it closes.
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception ex)
            {
                // Any exception is written to the error log and not rethrown, so a failing capture
                // or dialog leaves the form open with no message shown to the user.
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", ex.Message, (short)CUIConstants.ERRORLOG_STATUS.CALLTYPE_EXCEPTION);
            }
        }

        /// <summary>
        /// Saves the column layout. It captures the live grid into the stored profile and then
        /// persists the settings through WriteECOINDXmlUISettings. In multi mode only US-CPI and
        /// US-PPI are captured here; for the other titles, whatever profile is already stored in
        /// the fields is what gets written.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                if(m_bShowDefault == true)
                {
                    // As in the select-fields handler, m_objColumnInfo is set to the stored
                    // profile before FillColumnProfile fills the new object, which then replaces
                    // the stored field.
                    m_objColumnInfo = m_objColumnInfoDefault;
                    FillColumnProfile(m_dgvSingleGridView, ref objColumnInfo);
                    m_objColumnInfoDefault = objColumnInfo;
                }
                if(m_bShowDefault == false)
                {
                    if (m_strReportTitle == "US-CPI")
                    {
                        m_objColumnInfo = m_objColumnInfoMulti;
                        FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                        m_objColumnInfoMulti = objColumnInfo;
                    }
                    else if(m_strReportTitle == "US-PPI")
                    {
                        m_objColumnInfo = m_objColumnInfoMultiPPI;
                        FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                        m_objColumnInfoMultiPPI = objColumnInfo;
                    }
                }
                // Writing runs after the capture so the saved file holds the current layout. The
                // success box is reached only if the write did not throw; on an exception the
                // catch logs it and no message appears.
                WriteECOINDXmlUISettings();
                CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", ex.Message, (short)CUIConstants.ERRORLOG_STATUS.CALLTYPE_EXCEPTION);
            }
        }

        /// <summary>
        /// Applies the layout chosen in the column dialog. It stores f_objColumnInfo in the profile
        /// field for the current mode and title, reshapes the grid with
        /// UpdateColumnProfileInGridView, rebinds the data, hides the helper columns and refreshes
        /// the caption with the last update time. In default mode the rows come from table 0 and
        /// the timestamp from table 1; in multi mode the timestamp comes from table 2.
        /// </summary>
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                if(m_bShowDefault == true)
                {
                    // The single grid is detached from its data before its profile changes, and is
                    // bound to table 0 again only when that table has rows; otherwise the grid is
                    // left unbound.
                    m_dgvSingleGridView.DataSource = null;
                    m_objColumnInfoDefault = f_objColumnInfo;
                    UpdateColumnProfileInGridView("Default", m_objColumnInfoDefault, "US-FedRate");
                    if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        m_dgvSingleGridView.DataSource = m_objDataSet.Tables[0];
                        SetZeroToBlankForSinglegrid();
                        // Key and SymbolForChart are helper columns hidden after every bind. The
                        // Contains check is needed because the column collection's string indexer
                        // returns null for a missing name, and setting Visible on null would
                        // throw.
                        if (m_dgvSingleGridView.Columns.Contains("Key"))
                        {
                            m_dgvSingleGridView.Columns["Key"].Visible = false;
                        }
                        if (m_dgvSingleGridView.Columns.Contains("SymbolForChart"))
                        {
                            m_dgvSingleGridView.Columns["SymbolForChart"].Visible = false;
                        }
                    }
                    else
                    {
                        if (m_dgvGridView.Columns.Contains("Key"))
                        {
                            m_dgvGridView.Columns["Key"].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                        {
                            m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                        }
                    }
                    // Default mode reads the last update time from the first row of table 1, and
                    // only if that table has rows and an nMsgTimeStamp column. Otherwise the
                    // previous m_strLastUpdateTime is kept and reused in the caption.
                    if (m_objDataSet.Tables.Count > 1)
                    {
                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                            {
                                // The "HH" format is a 24-hour clock. The " IST" suffix is fixed
                                // text and is not a time-zone conversion.
                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";
                            }
                        }
                        // The caption is updated only when IsTitleVisible is true, while Tag
                        // always gets the same text. In this branch the title and "LUT" are
                        // separated by four spaces, one more than in the multi-mode branch below.
                        if (IsTitleVisible == true)
                            this.Text = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                        this.Tag = m_strReportTitle + "    LUT : " + m_strLastUpdateTime;
                    }
                }
                else
                {
                    // In multi mode the new profile is stored and applied only when table 0 and
                    // table 1 both have rows. If either is empty, only the helper columns are
                    // hidden and f_objColumnInfo is not kept.
                    if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        if (m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            // The third argument to UpdateColumnProfileInGridView is a report name
                            // string, passed per branch together with the profile field that
                            // matches the title.
                            if (m_strReportTitle == "US-CPI")
                            {
                                m_objColumnInfoMulti = f_objColumnInfo;
                                UpdateColumnProfileInGridView("Multi", m_objColumnInfoMulti, "US-CPI");
                            }
                            else if(m_strReportTitle == "US-PPI")
                            {
                                m_objColumnInfoMultiPPI = f_objColumnInfo;
                                UpdateColumnProfileInGridView("Multi", m_objColumnInfoMultiPPI, "US-PPI");
                            }
                            else if (m_strReportTitle == "CA-CPI")
                            {
                                m_objColumnInfoMulti = f_objColumnInfo;
                                UpdateColumnProfileInGridView("Multi", m_objColumnInfoMulti, "CA-CPI");
                            }
                            else if (m_strReportTitle == "JAPAN-CPI")
                            {
                                m_objColumnInfoMulti = f_objColumnInfo;
                                UpdateColumnProfileInGridView("Multi", m_objColumnInfoMulti, "JAPAN-CPI");
                            }
                            else if (m_strReportTitle == "UK-CPI")
                            {
                                m_objColumnInfoMulti = f_objColumnInfo;
                                UpdateColumnProfileInGridView("Multi", m_objColumnInfoMulti, "UK-CPI");
                            }
                            else if (m_strReportTitle == "ITALY-CPI")
                            {
                                m_objColumnInfoMulti = f_objColumnInfo;
                                UpdateColumnProfileInGridView("Multi", m_objColumnInfoMulti, "ITALY-CPI");
                            }
                            else if (m_strReportTitle == "FRANCE-CPI")
                            {
                                m_objColumnInfoMulti = f_objColumnInfo;
                                UpdateColumnProfileInGridView("Multi", m_objColumnInfoMulti, "FRANCE-CPI");
                            }
                            else if (m_strReportTitle == "GERMANY-CPI")
                            {
                                m_objColumnInfoMulti = f_objColumnInfo;
                                UpdateColumnProfileInGridView("Multi", m_objColumnInfoMulti, "GERMANY-CPI");
                            }
                            else if (m_strReportTitle == "US-GDP")
                            {
                                m_objColumnInfoMultiGDP = f_objColumnInfo;
                                UpdateColumnProfileInGridView("Multi", m_objColumnInfoMultiGDP, "GERMANY-CPI");
                            }
                            // BindDataGridView and SetZeroToBlank run after the profile update so
                            // the new layout is bound. The hiding below comes after binding so it
                            // acts on the columns that exist after the rebind.
                            BindDataGridView();
                            SetZeroToBlank();

                            // Six helper columns are hidden on both the main grid and the NSA
                            // grid: Key and SymbolForChart, plus their ForIndex and ForMonth
                            // variants. Each is guarded by Contains, because a grid may lack some
                            // of them.
                            if (m_dgvGridView.Columns.Contains("Key"))
                            {
                                m_dgvGridView.Columns["Key"].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                            {
                                m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains("KeyForIndex"))
                            {
                                m_dgvGridView.Columns["KeyForIndex"].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains("SymbolForChartForIndex"))
                            {
                                m_dgvGridView.Columns["SymbolForChartForIndex"].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains("KeyForMonth"))
                            {
                                m_dgvGridView.Columns["KeyForMonth"].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains("SymbolForChartForMonth"))
                            {
                                m_dgvGridView.Columns["SymbolForChartForMonth"].Visible = false;
                            }

                            if (m_dgvGridViewNSA.Columns.Contains("Key"))
                            {
                                m_dgvGridViewNSA.Columns["Key"].Visible = false;
                            }
                            if (m_dgvGridViewNSA.Columns.Contains("SymbolForChart"))
                            {
                                m_dgvGridViewNSA.Columns["SymbolForChart"].Visible = false;
                            }
                            if (m_dgvGridViewNSA.Columns.Contains("KeyForIndex"))
                            {
                                m_dgvGridViewNSA.Columns["KeyForIndex"].Visible = false;
                            }
                            if (m_dgvGridViewNSA.Columns.Contains("SymbolForChartForIndex"))
                            {
                                m_dgvGridViewNSA.Columns["SymbolForChartForIndex"].Visible = false;
                            }
                            if (m_dgvGridViewNSA.Columns.Contains("KeyForMonth"))
                            {
                                m_dgvGridViewNSA.Columns["KeyForMonth"].Visible = false;
                            }
                            if (m_dgvGridViewNSA.Columns.Contains("SymbolForChartForMonth"))
                            {
                                m_dgvGridViewNSA.Columns["SymbolForChartForMonth"].Visible = false;
                            }
                        }
                        else
                        {
                            // This path runs when table 1 is missing or empty. No profile is
                            // applied and nothing is rebound; the helper columns already on the
                            // two grids are simply hidden again.
                            if (m_dgvGridView.Columns.Contains("Key"))
                            {
                                m_dgvGridView.Columns["Key"].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                            {
                                m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains("KeyForIndex"))
                            {
                                m_dgvGridView.Columns["KeyForIndex"].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains("SymbolForChartForIndex"))
                            {
                                m_dgvGridView.Columns["SymbolForChartForIndex"].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains("KeyForMonth"))
                            {
                                m_dgvGridView.Columns["KeyForMonth"].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains("SymbolForChartForMonth"))
                            {
                                m_dgvGridView.Columns["SymbolForChartForMonth"].Visible = false;
                            }

                            if (m_dgvGridViewNSA.Columns.Contains("Key"))
                            {
                                m_dgvGridViewNSA.Columns["Key"].Visible = false;
                            }
                            if (m_dgvGridViewNSA.Columns.Contains("SymbolForChart"))
                            {
                                m_dgvGridViewNSA.Columns["SymbolForChart"].Visible = false;
                            }
                            if (m_dgvGridViewNSA.Columns.Contains("KeyForIndex"))
                            {
                                m_dgvGridViewNSA.Columns["KeyForIndex"].Visible = false;
                            }
                            if (m_dgvGridViewNSA.Columns.Contains("SymbolForChartForIndex"))
                            {
                                m_dgvGridViewNSA.Columns["SymbolForChartForIndex"].Visible = false;
                            }
                            if (m_dgvGridViewNSA.Columns.Contains("KeyForMonth"))
                            {
                                m_dgvGridViewNSA.Columns["KeyForMonth"].Visible = false;
                            }
                            if (m_dgvGridViewNSA.Columns.Contains("SymbolForChartForMonth"))
                            {
                                m_dgvGridViewNSA.Columns["SymbolForChartForMonth"].Visible = false;
                            }
                        }
                    }
                    // Multi mode takes the timestamp from table 2 and refreshes the caption
                    // whenever that table exists, even if it has no rows.
                    if (m_objDataSet.Tables.Count > 2)
                    {
                        if (m_objDataSet.Tables[2].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[2].Columns.Contains("nMsgTimeStamp"))
                            {
                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nMsgTimeStamp"].ToString()).ToString("dd-MMMM-yyyy HH:mm") + " IST";

                            }
                        }
                        if (IsTitleVisible == true)
                            this.Text = m_strReportTitle + "   LUT : " + m_strLastUpdateTime;
                        this.Tag = m_strReportTitle + "   LUT : " + m_strLastUpdateTime;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, (short)CUIConstants.ERRORLOG_STATUS.CALLTYPE_EXCEPTION);
            }
        }

        /// <summary>
        /// Exports the visible grid data. Default mode sends the single grid with a fixed title and
        /// the FedRate top-notes label. Multi mode sends the main grid and the NSA grid together,
        /// titled "&lt;report&gt; &gt;&gt; &lt;month text&gt; &lt;year text&gt;" from the two combo
        /// boxes, with the CPI top-notes label.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_bShowDefault == true)
                {
                    // m_strExportToExcelTitle is reached through the class name, so it is static
                    // and shared by every open CFrmCPIReport; the most recent export sets it for
                    // all of them.
                    CFrmCPIReport.m_strExportToExcelTitle = "US FedRate Report";
                    SetExcelDataForProcess(m_dgvSingleGridView, "US FedRate Report", m_LabelFEDRATETopNotes.Text);
                }
                else
                {
                    // The chain copies the title for each known report. For a title not listed,
                    // the static value keeps whatever an earlier export left in it, and that older
                    // value ends up in the export heading.
                    if (m_strReportTitle == "US-CPI")
                    {
                        CFrmCPIReport.m_strExportToExcelTitle = "US-CPI";
                    }
                    else if (m_strReportTitle == "US-PPI")
                    {
                        CFrmCPIReport.m_strExportToExcelTitle = "US-PPI";
                    }
                    else if (m_strReportTitle == "CA-CPI")
                    {
                        CFrmCPIReport.m_strExportToExcelTitle = "CA-CPI";
                    }
                    else if (m_strReportTitle == "JAPAN-CPI")
                    {
                        CFrmCPIReport.m_strExportToExcelTitle = "JAPAN-CPI";
                    }
                    else if (m_strReportTitle == "UK-CPI")
                    {
                        CFrmCPIReport.m_strExportToExcelTitle = "UK-CPI";
                    }
                    else if (m_strReportTitle == "ITALY-CPI")
                    {
                        CFrmCPIReport.m_strExportToExcelTitle = "ITALY-CPI";
                    }
                    else if (m_strReportTitle == "FRANCE-CPI")
                    {
                        CFrmCPIReport.m_strExportToExcelTitle = "FRANCE-CPI";
                    }
                    else if (m_strReportTitle == "GERMANY-CPI")
                    {
                        CFrmCPIReport.m_strExportToExcelTitle = "GERMANY-CPI";
                    }
                    else if (m_strReportTitle == "US-GDP")
                    {
                        CFrmCPIReport.m_strExportToExcelTitle = "US-GDP";
                    }
                    // The heading is built as title, " >> ", then month text, a space and year
                    // text; for US-CPI it reads "US-CPI >> " followed by the two combo box texts.
                    SetExcelDataForProcessFWDCalc(this.m_dgvGridView, this.m_dgvGridViewNSA, CFrmCPIReport.m_strExportToExcelTitle + " >> " + m_TPComboBoxMonth.Text + " " + m_TPComboBoxYear.Text, m_LabelCPITopNotes.Text);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", ex.Message, (short)CUIConstants.ERRORLOG_STATUS.CALLTYPE_EXCEPTION);
            }
        }

        /// <summary>
        /// Opens the visual-settings dialog, but only when m_dgvGridView exists. The dialog is
        /// seeded with the form's current look from FillSettingStructure, and its
        /// IntializeNewVisualSettings event is wired to m_objVisualSettings_SetNewVisualSettings
        /// before the modal ShowDialog. Setting Owner ties the dialog to this form; it is disposed
        /// after it closes.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmActiveContract()", ex.Message, (short)CUIConstants.ERRORLOG_STATUS.CALLTYPE_EXCEPTION);
            }
        }

        /// <summary>
        /// Applies one settings structure to all three grids alike. Even-row colour becomes the
        /// normal row background and also the grid background, so empty space below the last row
        /// matches it; odd-row colour is used for alternating rows. A single fore colour is used
        /// for both row styles.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                this.m_dgvSingleGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvSingleGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvSingleGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvSingleGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvSingleGridView.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_dgvSingleGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvSingleGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                this.m_dgvGridViewNSA.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridViewNSA.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridViewNSA.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridViewNSA.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridViewNSA.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_dgvGridViewNSA.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridViewNSA.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                // Each footnote box is restyled only while it is visible. A hidden box keeps its
                // old colours until settings are applied again while it is showing.
                if (m_RichTextBoxCPIFootNotes.Visible == true)
                {
                    m_RichTextBoxCPIFootNotes.BackColor = f_objVisualSettings.m_stColorEvenColor;
                    m_RichTextBoxCPIFootNotes.ForeColor = f_objVisualSettings.m_stColorForeColor;
                }

                if (m_RichTextBoxFEDRATEFootNotes.Visible == true)
                {
                    m_RichTextBoxFEDRATEFootNotes.BackColor = f_objVisualSettings.m_stColorEvenColor;
                    m_RichTextBoxFEDRATEFootNotes.ForeColor = f_objVisualSettings.m_stColorForeColor;
                }

                // One Font object, built from the stored name, size and style, is shared by all
                // three grids. FontStyle is a flags enum, so the integer style may combine bold,
                // italic and similar flags.
                Font objFontDefaultCell = new Font(f_objVisualSettings.m_strFontName, (float)f_objVisualSettings.m_nFontSize,
                                                                  (FontStyle)f_objVisualSettings.m_nFontStyle);
                // DataGridView 
                this.m_dgvGridView.Font = objFontDefaultCell;
                this.m_dgvGridViewNSA.Font = objFontDefaultCell;
                this.m_dgvSingleGridView.Font = objFontDefaultCell;

                // Label
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    // Color.IsEmpty is true only for an unset Color value, so an unset label
                    // colour falls back to the terminal default colours in CUIConstants instead of
                    // becoming empty.
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }


                Font objFontLbl;
                // A null font name or a zero size means no label font was stored, so the label
                // falls back to Tahoma 12. Style value 1 is FontStyle.Bold.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    objFontLbl = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = objFontLbl;
                }
                else
                {
                    objFontLbl = new Font(f_objVisualSettings.m_strLblFontName, (float)f_objVisualSettings.m_nLblFontSize,
                                                  (FontStyle)f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = objFontLbl;
                }


                // Column Header
                 if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    // Header colours follow the same rule on all three grids: a colour is applied
                    // only when it is set, and an empty colour leaves that grid's current header
                    // colour unchanged.
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvSingleGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvSingleGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridViewNSA.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridViewNSA.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                // The panel height is reset after the label font may have changed, so the panel
                // keeps the text box's new height.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, (short)CUIConstants.ERRORLOG_STATUS.CALLTYPE_EXCEPTION);
            }
        }

        /// <summary>
        /// Builds a settings structure from the form's current look, to seed the visual-settings
        /// dialog. Row colours, font and grid lines are read from the single grid first and then
        /// overwritten from the main grid when m_bShowDefault is false. Header colours always come
        /// from the main grid, and the label fields from m_TxtBoxLabel. If any read throws, the
        /// structure is still returned with the fields filled up to that point.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objFillSettingStructure = new CVisualSettingStructure();
            try
            {
                objFillSettingStructure.m_stColorEvenColor = this.m_dgvSingleGridView.RowsDefaultCellStyle.BackColor;
                objFillSettingStructure.m_stColorOddColor = this.m_dgvSingleGridView.AlternatingRowsDefaultCellStyle.BackColor;
                objFillSettingStructure.m_stColorForeColor = this.m_dgvSingleGridView.RowsDefaultCellStyle.ForeColor;
                objFillSettingStructure.m_strFontName = this.m_dgvSingleGridView.Font.Name;
                // The font name and style come from the grid's Font, but the size comes from
                // DefaultCellStyle.Font.
                objFillSettingStructure.m_nFontSize = this.m_dgvSingleGridView.DefaultCellStyle.Font.Size;
                objFillSettingStructure.m_nFontStyle = this.m_dgvSingleGridView.Font.Style;
                objFillSettingStructure.m_DataGridViewCellBorderStyleGridLines = this.m_dgvSingleGridView.CellBorderStyle;
                objFillSettingStructure.m_stGridColor = this.m_dgvSingleGridView.GridColor;
                objFillSettingStructure.m_objColumnForeColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                objFillSettingStructure.m_objColumnBackColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                if (m_bShowDefault == false)
                {
                    objFillSettingStructure.m_stColorEvenColor = this.m_dgvGridView.RowsDefaultCellStyle.BackColor;
                    objFillSettingStructure.m_stColorOddColor = this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                    objFillSettingStructure.m_stColorForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                    objFillSettingStructure.m_strFontName = this.m_dgvGridView.Font.Name;
                    objFillSettingStructure.m_nFontSize = this.m_dgvGridView.DefaultCellStyle.Font.Size;
                    objFillSettingStructure.m_nFontStyle = this.m_dgvGridView.Font.Style;
                    objFillSettingStructure.m_DataGridViewCellBorderStyleGridLines = this.m_dgvGridView.CellBorderStyle;
                    objFillSettingStructure.m_stGridColor = this.m_dgvGridView.GridColor;
                }

                // The label settings are read the same way in both modes, so SetVisualSetting can
                // restore the label's colours and font.
                objFillSettingStructure.m_stLblBackColor = this.m_TxtBoxLabel.BackColor;
                objFillSettingStructure.m_stLblForeColor = this.m_TxtBoxLabel.ForeColor;
                objFillSettingStructure.m_strLblFontName = this.m_TxtBoxLabel.Font.Name;
                objFillSettingStructure.m_nLblFontSize = this.m_TxtBoxLabel.Font.Size;
                objFillSettingStructure.m_nLblFontStyle = this.m_TxtBoxLabel.Font.Style;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", ex.Message, (short)CUIConstants.ERRORLOG_STATUS.CALLTYPE_EXCEPTION);
            }
            return objFillSettingStructure;
        }
    }
}
