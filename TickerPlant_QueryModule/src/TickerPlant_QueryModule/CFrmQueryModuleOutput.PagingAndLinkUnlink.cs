using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace TickerPlant_QueryModule
{
    /// <summary>
    /// Purpose: This class derived from frmBaseUI implements query module output data grid.
    /// </summary>
    public partial class CFrmQueryModuleOutput : frmUIBase
    {
        /// <summary>
        /// Delegates to link/unlink option
        /// </summary>
        // m_DelLinked, m_DelUnlinked: declared once, in CFrmQueryModuleOutput.IndicatorBCastRequests.cs (the public Form form that 046's handlers fit); this piece repeated them
#if QUERY_OUTPUT_DELEGATES_REPEATED
        private delegate void m_DelLinked(CFrmQueryModuleOutput du);
        private delegate void m_DelUnlinked(CFrmQueryModuleOutput du);
#endif

        #region FirstPosition
        private void m_BtnFirstPosition_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (CurrentPage > 1)
                {
                    m_nCurrentPage = 1;
                    // Page one is served from m_objDataSet rather than through
                    // FillGridViewFromDataSet. The grid is unbound before that table is cleared
                    // and refilled.
                    m_dgvGridView.DataSource = null;
                    if (m_bIsFilterApply)
                    {
                        // When a filter is on, m_objDataSet is emptied and loaded with up to the
                        // first 100 filtered rows. With fewer than 100 filtered rows, all of them
                        // are loaded; with none, the table stays empty.
                        m_objDataSet.Tables[0].Rows.Clear();
                        int nEndIndex = 0;
                        if (m_objFilterDataSet.Tables[0].Rows.Count >= 100)
                        {
                            nEndIndex = 100;
                        }
                        else
                        {
                            nEndIndex = m_objFilterDataSet.Tables[0].Rows.Count;
                        }
                        for (int nCnt = 0; nCnt < nEndIndex; nCnt++)
                        {
                            m_objDataSet.Tables[0].ImportRow(m_objFilterDataSet.Tables[0].Rows[nCnt]);
                        }
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    }
                    else
                    {
                        // Without a filter, m_objDataSet is bound as it stands for page one, while
                        // later pages come from m_objDataSetBkp.
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    }
                    SetGridViewColor();
                    ChangeCounterInfo();
                    EnableDisableButton();
                }
            }
            catch (System.Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnFirstPosition_Click()", Ex.Message, (short)ErrorLevel.SEVERE);
            }
        }
        #endregion

        #region LastPosition
        private void m_BtnLastPosition_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (CurrentPage < TotalPage)
                {
                    // Jumps straight to TotalPage. The last page may hold fewer than 100 rows.
                    m_nCurrentPage = TotalPage;
                    if (m_bIsFilterApply)
                    {
                        FillGridViewFromDataSet(m_objFilterDataSet);
                    }
                    else
                    {
                        FillGridViewFromDataSet(m_objDataSetBkp);
                    }
                    ChangeCounterInfo();
                }
                // Runs even when no page change happened, so the button states are refreshed on
                // every click.
                EnableDisableButton();
            }
            catch (System.Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnLastPosition_Click()", Ex.Message, (short)ErrorLevel.SEVERE);
            }
        }
        #endregion

        #region Previous
        private void m_BtnPrevious_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (CurrentPage > 1)
                {
                    // The page is decremented before the branch, so reaching page one takes the
                    // same rebuild path as the First button.
                    CurrentPage -= 1;
                    if (CurrentPage == 1)
                    {
                        // Unbinds the grid before m_objDataSet is cleared and refilled for page
                        // one.
                        m_dgvGridView.DataSource = null;
                        if (m_bIsFilterApply)
                        {
                            // Same page-one rebuild as the First button: up to 100 rows from the
                            // filtered set.
                            m_objDataSet.Tables[0].Rows.Clear();
                            int nEndIndex = 0;
                            if (m_objFilterDataSet.Tables[0].Rows.Count >= 100)
                            {
                                nEndIndex = 100;
                            }
                            else
                            {
                                nEndIndex = m_objFilterDataSet.Tables[0].Rows.Count;
                            }
                            for (int nCnt = 0; nCnt < nEndIndex; nCnt++)
                            {
                                m_objDataSet.Tables[0].ImportRow(m_objFilterDataSet.Tables[0].Rows[nCnt]);
                            }
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        }
                        else
                        {
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        }
                        SetGridViewColor();
                        ChangeCounterInfo();
                        EnableDisableButton();
                        // Returns early because the buttons were already updated for page one, and
                        // the shared update below would run a second time.
                        return;
                    }
                    else
                    {
                        // Any page after the first comes from the filtered set when a filter is
                        // on, otherwise from the backup set.
                        if (m_bIsFilterApply)
                        {
                            FillGridViewFromDataSet(m_objFilterDataSet);
                        }
                        else
                        {
                            FillGridViewFromDataSet(m_objDataSetBkp);
                        }
                        ChangeCounterInfo();
                    }
                }
                EnableDisableButton();
            }
            catch (System.Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnPrevious_Click()", Ex.Message, (short)ErrorLevel.SEVERE);
            }
        }
        #endregion

        #region Next
        private void m_BtnNext_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (CurrentPage < TotalPage)
                {
                    // Only advances while below TotalPage, so FillGridViewFromDataSet never gets a
                    // page past the last one.
                    m_nCurrentPage++;
                    if (m_bIsFilterApply)
                    {
                        FillGridViewFromDataSet(m_objFilterDataSet);
                    }
                    else
                    {
                        FillGridViewFromDataSet(m_objDataSetBkp);
                    }
                    ChangeCounterInfo();
                }
                EnableDisableButton();
            }
            catch (System.Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnNext_Click()", Ex.Message, (short)ErrorLevel.SEVERE);
            }
        }
        #endregion

        #region ChangeCounterInfo()
        /// <summary>
        /// Writes the counter as "current Of total", for example "3 Of 7". Returns 0 on success and
        /// -1 after logging an error.
        /// </summary>
        private System.Int16 ChangeCounterInfo()
        {
            try
            {
                // A current page past the total, for example after the result shrinks, is pulled
                // back to the last page before the counter is shown.
                if (CurrentPage > TotalPage)
                {
                    CurrentPage = TotalPage;
                }
                string strCounter;
                strCounter = System.Convert.ToString(CurrentPage) + ' ' + "Of" + ' ' + System.Convert.ToString(TotalPage);

                m_TxtBoxCounter.Text = strCounter;
                return (0);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ChangeCounterInfo()", Ex.Message, (short)ErrorLevel.SEVERE);
                return (-1);
            }
        }
        #endregion

        #region FillGridViewFromDataSet()
        /// <summary>
        /// Shows one 100-row page of the given set, picked by CurrentPage. Page N covers rows
        /// (N-1)*100 to N*100-1. For example, page 3 of a 250-row set gives a start of 200 and an
        /// end of 299, which is clamped to 249, so 50 rows are shown. Returns 0 on success and -1
        /// after logging an error.
        /// </summary>
        private System.Int16 FillGridViewFromDataSet(System.Data.DataSet f_DataSetBkp)
        {
            try
            {
                // The page is built from a copy, so the caller's set keeps its rows. Clone() on
                // that copy below gives an empty table with the same columns for the page rows.
                System.Data.DataSet objDataSetCopy = f_DataSetBkp.Copy();
                int nRows = objDataSetCopy.Tables[0].Rows.Count;
                int nEndIndex = (CurrentPage * 100) - 1;
                int nStartIndex = nEndIndex - 100 + 1;
                //Set the bound for the counter
                if (nEndIndex >= nRows)
                {
                    // The last page may be short, so the end index is clamped to the last row. The
                    // start index is not clamped, so it relies on CurrentPage never being past
                    // TotalPage.
                    nEndIndex = nRows - 1;
                }
                if (objDataSetCopy.Tables.Count > 0)
                {
                    // With no rows the grid is left bound to whatever it showed before.
                    if (nRows > 0)
                    {
                        //Fetch next 100 records
                        System.Data.DataSet objDataSetTemp = objDataSetCopy.Clone();
                        for (int nCount = nStartIndex; nCount <= nEndIndex; nCount++)
                        {
                            objDataSetTemp.Tables[0].ImportRow(objDataSetCopy.Tables[0].Rows[nCount]);
                        }
                        // The grid is unbound before the new page table is bound, and the colours
                        // are reapplied afterwards.
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = objDataSetTemp.Tables[0];
                        SetGridViewColor();
                    }
                }

                return (0);
            }
            catch (System.Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, " FillGridViewFromDataSet()", Ex.Message, (short)ErrorLevel.SEVERE);
                return (-1);
            }

        }
        #endregion

        #region EnableDisableButton()
        /// <summary>
        /// Sets the navigation buttons from the current page and total page count.
        /// </summary>
        private void EnableDisableButton()
        {
            try
            {
                // An empty counter means no result is shown, so both page numbers are reset to 1
                // and every navigation button is disabled.
                if (m_TxtBoxCounter.Text == "")
                {
                    m_nTotalPage = 1;
                    m_nCurrentPage = 1;
                    m_BtnNext.Enabled = false;
                    m_BtnLastPosition.Enabled = false;
                    m_BtnPrevious.Enabled = false;
                    m_BtnFirstPosition.Enabled = false;
                }
                else
                {
                    // On a single-page result both of these checks are true, so all four buttons
                    // end up disabled.
                    if (CurrentPage == TotalPage)
                    {
                        m_BtnNext.Enabled = false;
                        m_BtnLastPosition.Enabled = false;
                    }
                    else
                    {
                        m_BtnNext.Enabled = true;
                        m_BtnLastPosition.Enabled = true;
                    }
                    if (CurrentPage == 1)
                    {
                        m_BtnPrevious.Enabled = false;
                        m_BtnFirstPosition.Enabled = false;
                    }
                    else
                    {
                        m_BtnPrevious.Enabled = true;
                        m_BtnFirstPosition.Enabled = true;
                    }
                }
            }
            catch (System.Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, " EnableDisableButton()", Ex.Message, (short)ErrorLevel.SEVERE);
            }
        }
        #endregion

        #region m_ChkBoxPredefined_CheckedChanged()
        private void m_ChkBoxPredefined_CheckedChanged(object sender, System.EventArgs e)
        {
            // The checked portfolio list is emptied on every toggle, and the profile combo is
            // refilled only in portfolio-based mode.
            m_ArrListCheckedPortfolio.Clear();
            if (m_rbPortfolioBased.Checked == true)
            {
                AddInProfileCombo();
            }
        }
        #endregion

        #region m_dgvAppliedStrategy_CellDoubleClick()
        //for double click on applied strategy
        private void m_dgvAppliedStrategy_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int nrowindex = e.RowIndex;
                if (nrowindex >= 0)
                {
                    string strStrategyName = System.Convert.ToString(m_dgvAppliedStrategy[0, nrowindex].Value);
                    // Keeps only the text before the first '(' in the first cell, as the strategy
                    // name. A cell without '(' makes IndexOf return -1, so Substring throws, and
                    // the error is logged.
                    strStrategyName = strStrategyName.Substring(0, strStrategyName.IndexOf('(')).Trim();
                    // One builder window is kept open at a time. The closing handler clears the
                    // field, so the next double-click creates a new builder for the clicked
                    // strategy.
                    if (m_objFrmStrategyBuilder == null)
                    {
                        m_objFrmStrategyBuilder = new CFrmStrategyBuilder(m_strUserId, strStrategyName, m_bIsStrategyTrackerAllowed, m_bIsStrategyReportAllowed, false);
                        m_objFrmStrategyBuilder.StartPosition = FormStartPosition.CenterScreen;
                        m_objFrmStrategyBuilder.FormClosing += new FormClosingEventHandler(m_objFrmStrategyBuilder_FormClosing);
                        m_objFrmStrategyBuilder.TopMost = true;
                        System.Windows.Forms.Form objFrmBuilder = (System.Windows.Forms.Form)m_objFrmStrategyBuilder;
                        objFrmBuilder.ShowDialog();
                        if (m_objFrmStrategyBuilder == null)
                        {
                            objFrmBuilder.Dispose();
                        }
                    }
                    else
                    {
                        // An existing builder is shown again as it is. The strategy name from this
                        // click is not passed to it.
                        m_objFrmStrategyBuilder.TopMost = true;
                        ((System.Windows.Forms.Form)m_objFrmStrategyBuilder).ShowDialog();
                    }

                }
            }
            catch (System.Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, " m_dgvAppliedStrategy_CellDoubleClick()", Ex.Message, (short)ErrorLevel.SEVERE);
            }
        }

        /// <summary>
        /// Clearing the reference here is what lets the next double-click construct a fresh
        /// builder.
        /// </summary>
        private void m_objFrmStrategyBuilder_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_objFrmStrategyBuilder = null;
        }
        #endregion

        #region SetVisualSetting()
        /// <summary>
        /// Initialize form controls according to the visual settings.
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {

                System.Drawing.Font objFont;

                // For each setting that is empty or unset, a default is applied and also written
                // back into VisualSettings, so the stored settings always end up holding concrete
                // values.
                if (f_objVisualSettings != null)
                {
                    if (f_objVisualSettings.m_stColorEvenColor.IsEmpty == false)
                    {
                        m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                        m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                    }
                    else
                    {
                        m_dgvGridView.RowsDefaultCellStyle.BackColor = Color.Black;
                        m_dgvGridView.BackgroundColor = Color.Black;
                        // Black is the default even-row and background colour.
                        VisualSettings.m_stColorEvenColor = Color.Black;
                    }

                    if (f_objVisualSettings.m_stColorOddColor.IsEmpty == false)
                    {
                        m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                    }
                    else
                    {
                        // The default odd-row colour is a dark grey, used for alternating rows.
                        m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(40, 40, 40);
                        VisualSettings.m_stColorOddColor = Color.FromArgb(40, 40, 40);
                    }

                    if (f_objVisualSettings.m_stColorForeColor.IsEmpty == false)
                    {
                        m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                        m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                    }
                    else
                    {
                        m_dgvGridView.RowsDefaultCellStyle.ForeColor = Color.White;
                        m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = Color.White;
                        VisualSettings.m_stColorForeColor = Color.White;
                    }

                    if (f_objVisualSettings.m_stGridColor.IsEmpty == false)
                    {
                        m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                    }
                    else
                    {
                        m_dgvGridView.GridColor = Color.FromArgb(80, 80, 80);
                        VisualSettings.m_stGridColor = Color.FromArgb(80, 80, 80);
                    }

                    m_dgvGridView.CellBorderStyle = DataGridViewCellBorderStyle.Single;

                    // The applied-strategy grid always uses the fixed dark scheme and ignores the
                    // passed settings.
                    m_dgvAppliedStrategy.RowsDefaultCellStyle.BackColor = Color.Black;
                    m_dgvAppliedStrategy.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(40, 40, 40);
                    m_dgvAppliedStrategy.RowsDefaultCellStyle.ForeColor = Color.White;
                    m_dgvAppliedStrategy.AlternatingRowsDefaultCellStyle.ForeColor = Color.White;
                    m_dgvAppliedStrategy.GridColor = Color.FromArgb(80, 80, 80);
                    m_dgvAppliedStrategy.BackgroundColor = Color.Black;
                    m_dgvAppliedStrategy.CellBorderStyle = DataGridViewCellBorderStyle.Single;

                    //set grid font
                    objFont = new Font("Tahoma", System.Convert.ToSingle("8.25"), ((System.Drawing.FontStyle)(System.Convert.ToInt32("0"))));
                    m_dgvAppliedStrategy.Font = objFont;

                    // A font size of zero or less falls back to Tahoma 8.25, regular.
                    if (f_objVisualSettings.m_nFontSize <= 0)
                    {
                        objFont = new Font("Tahoma", System.Convert.ToSingle("8.25"), ((System.Drawing.FontStyle)(System.Convert.ToInt32("0"))));
                        base.VisualSettings.m_strFontName = "Tahoma";
                        base.VisualSettings.m_nFontSize = Convert.ToSingle("8.25");
                        base.VisualSettings.m_nFontStyle = (System.Drawing.FontStyle)(Convert.ToInt32("0"));
                    }
                    else
                    {
                        objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                    }
                    ((System.Windows.Forms.Control)m_dgvGridView).Font = objFont;

                    //set label backcolor and forecolor
                    if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                    {
                        m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                    }
                    else
                    {
                        m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                        base.VisualSettings.m_stLblBackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                    }

                    if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                    {
                        m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                    }
                    else
                    {
                        m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                        base.VisualSettings.m_stLblForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                    }

                    // A missing label font name or a zero label size falls back to Tahoma 12 with
                    // style value 1 (Bold).
                    if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                    {
                        objFont = new Font("Tahoma", System.Convert.ToSingle("12"), ((System.Drawing.FontStyle)(System.Convert.ToInt32("1"))));
                        m_TxtBoxLabel.Font = objFont;
                        base.VisualSettings.m_strLblFontName = "Tahoma";
                        base.VisualSettings.m_nLblFontSize = Convert.ToSingle("12");
                        base.VisualSettings.m_nLblFontStyle = (System.Drawing.FontStyle)(Convert.ToInt32("1"));
                    }
                    else
                    {
                        objFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                        m_TxtBoxLabel.Font = objFont;
                    }

                    //set column backcolor and forecolor
                    if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                    {
                        m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                    }
                    else
                    {
                        // When no header colour is given, only the stored setting is filled in.
                        // The grid's header style is left as it was.
                        base.VisualSettings.m_objColumnBackColor = Color.FromArgb(255, 236, 233, 216);
                    }

                    if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                    {
                        m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                    }
                    else
                    {
                        base.VisualSettings.m_objColumnForeColor = Color.FromArgb(255, 0, 0, 0);
                    }
                    // The panel is resized after the label font is set, so it follows the label's
                    // new height.
                    m_PanelLabel.Height = m_TxtBoxLabel.Height;
                }
                else
                {
                    // With no settings object at all, every stored value and control is set to the
                    // same defaults used above one by one.
                    base.VisualSettings.m_stColorEvenColor = Color.Black;
                    base.VisualSettings.m_stColorOddColor = Color.FromArgb(40, 40, 40);
                    base.VisualSettings.m_stColorForeColor = Color.White;
                    base.VisualSettings.m_stGridColor = Color.FromArgb(80, 80, 80);
                    base.VisualSettings.m_strFontName = "Tahoma";
                    base.VisualSettings.m_nFontSize = Convert.ToSingle("8.25");
                    base.VisualSettings.m_nFontStyle = (System.Drawing.FontStyle)(Convert.ToInt32("0"));
                    base.VisualSettings.m_stLblBackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                    base.VisualSettings.m_stLblForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                    base.VisualSettings.m_strLblFontName = "Tahoma";
                    base.VisualSettings.m_nLblFontSize = Convert.ToSingle("12");
                    base.VisualSettings.m_nLblFontStyle = (System.Drawing.FontStyle)(Convert.ToInt32("1"));
                    base.VisualSettings.m_objColumnBackColor = Color.FromArgb(255, 236, 233, 216);
                    base.VisualSettings.m_objColumnForeColor = Color.FromArgb(255, 0, 0, 0);

                    m_dgvGridView.RowsDefaultCellStyle.BackColor = Color.Black;
                    m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(40, 40, 40);
                    m_dgvGridView.RowsDefaultCellStyle.ForeColor = Color.White;
                    m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = Color.White;
                    m_dgvGridView.GridColor = Color.FromArgb(80, 80, 80);
                    m_dgvGridView.BackgroundColor = Color.Black;
                    m_dgvGridView.CellBorderStyle = DataGridViewCellBorderStyle.Single;

                    m_dgvAppliedStrategy.RowsDefaultCellStyle.BackColor = Color.Black;
                    m_dgvAppliedStrategy.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(40, 40, 40);
                    m_dgvAppliedStrategy.RowsDefaultCellStyle.ForeColor = Color.White;
                    m_dgvAppliedStrategy.AlternatingRowsDefaultCellStyle.ForeColor = Color.White;
                    m_dgvAppliedStrategy.GridColor = Color.FromArgb(80, 80, 80);
                    m_dgvAppliedStrategy.BackgroundColor = Color.Black;
                    m_dgvAppliedStrategy.CellBorderStyle = DataGridViewCellBorderStyle.Single;

                    //set grid font
                    objFont = new Font("Tahoma", System.Convert.ToSingle("8.25"), ((System.Drawing.FontStyle)(System.Convert.ToInt32("0"))));
                    ((System.Windows.Forms.Control)m_dgvGridView).Font = objFont;
                    m_dgvAppliedStrategy.Font = objFont;

                    //set label backcolor and forecolor
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                    objFont = new Font("Tahoma", System.Convert.ToSingle("12"), ((System.Drawing.FontStyle)(System.Convert.ToInt32("1"))));
                    m_TxtBoxLabel.Font = objFont;

                    // The panel height is taken after the label font is assigned, so it matches
                    // the new label height.
                    m_PanelLabel.Height = m_TxtBoxLabel.Height;
                }
            }
            catch (System.Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", Ex.Message, (short)ErrorLevel.SEVERE);
            }
        }
        #endregion

        #region m_dgvAppliedStrategy_CellMouseMove()
        /// <summary>
        /// For row level link/un-link dragging
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvAppliedStrategy_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Shows a hand cursor whenever the pointer moves over the applied-strategy grid.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;
        }

        #endregion

        #region m_dgvGridView_DoubleClick()
        private void m_dgvGridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Double-clicks are forwarded to the base form only while this output is linked.
                if (IsLinkQueryModuleOutput)
                    base.m_DgvControl_DoubleClick(sender, e);
            }
            catch (System.Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_DoubleClick()", Ex.Message, (short)ErrorLevel.SEVERE);
            }
        }
        #endregion

        #region m_ToolStripMenuItemLinkUnlink_Click()
        /// <summary>
        /// Functionality for the link/Unlink
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemLinkUnlink_Click(object sender, EventArgs e)
        {
            // The menu item shares the button's handler. Null arguments are passed because the
            // handler does not read them.
            m_ButtonLinkUnlink_Click(null, null);
        }
        #endregion

        #region m_ButtonLinkUnlink_Click();
        /// <summary>
        /// Functionality for the link/unlink button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_ButtonLinkUnlink_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Toggles the link state. m_eventLinked is notified on linking and m_eventUnlinked on unlinking, each only
                // if set, and the button then shows the image and tooltip for the opposite action.
                if (!IsLinkQueryModuleOutput)
                {
                    IsLinkQueryModuleOutput = true;
                    if (m_eventLinked != null)
                        m_eventLinked(this);
                    m_ButtonLinkUnlink.BackgroundImage = TickerPlant_QueryModule.Properties.Resources.Unlink;
                    m_ButtonLinkUnlink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
                }
                else if (IsLinkQueryModuleOutput)
                {
                    IsLinkQueryModuleOutput = false;
                    if (m_eventUnlinked != null)
                        m_eventUnlinked(this);
                    m_ButtonLinkUnlink.BackgroundImage = TickerPlant_QueryModule.Properties.Resources.Link;
                    m_ButtonLinkUnlink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                }
            }
            catch (System.Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ButtonLinkUnlink_Click()", Ex.Message, (short)ErrorLevel.SEVERE);
            }
        }
        #endregion

        #region m_CmbStrategy_SelectedIndexChanged()
        /// <summary>
        /// Change the message name dropdown whenever strategy changes in run qm dropdown.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_CmbStrategy_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string strKey = "";
                string[] arrKey = null;
                ArrayList objMessageTypeList = new ArrayList();
                int nTextWidth = 1;

                if (m_objExpressionHash != null)
                {
                    // "ALL" collects message types from every strategy, and the same type can
                    // appear more than once when several strategies share it.
                    if (m_CmbStrategy.Text == "ALL")
                    {
                        foreach (DictionaryEntry stStrategy in m_objExpressionHash)
                        {
                            Hashtable objStrategyHash = ((Hashtable)stStrategy.Value);
                            foreach (DictionaryEntry stExp in objStrategyHash)
                            {
                                strKey = Convert.ToString(stExp.Key);
                                // Keys are split on ':', and the third part is taken as the
                                // message type. Keys with fewer than three parts are skipped.
                                arrKey = strKey.Split(new char[] { ':' });
                                if (arrKey.Length > 2)
                                {
                                    objMessageTypeList.Add(arrKey[2]);
                                    if (arrKey[2].Length > nTextWidth)
                                    {
                                        nTextWidth = arrKey[2].Length;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // The selected strategy name is used as the key into the expression table.
                        Hashtable objStrategyHash = ((Hashtable)m_objExpressionHash[m_CmbStrategy.Text]);
                        foreach (DictionaryEntry stExp in objStrategyHash)
                        {
                            strKey = Convert.ToString(stExp.Key);
                            arrKey = strKey.Split(new char[] { ':' });
                            if (arrKey.Length > 2)
                            {
                                objMessageTypeList.Add(arrKey[2]);
                                if (arrKey[2].Length > nTextWidth)
                                {
                                    nTextWidth = arrKey[2].Length;
                                }
                            }
                        }
                    }
                }
                // The list is rebuilt with "ALL" first even when no types were found or the table
                // is null. Selecting index 0 raises the message combo's own change event.
                m_CmbMessage.Items.Clear();
                m_CmbMessage.Items.Add("ALL");
                m_CmbMessage.Items.AddRange(objMessageTypeList.ToArray());
                m_CmbMessage.SelectedIndex = 0;
                // The width allows about 6 pixels per character of the longest type. For example,
                // 20 characters give 120 pixels. The minimum is 6, because nTextWidth starts at 1.
                m_CmbMessage.DropDownWidth = nTextWidth * 6;
            }
            catch (System.Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_CmbStrategy_SelectedIndexChanged()", Ex.Message, (short)ErrorLevel.SEVERE);
            }
        }
        #endregion

    }
}
