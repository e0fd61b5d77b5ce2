/*
 * Renders the result of a corporate-information data request into this form, after the base form
 * calls the overridden CallBackOnMainThread. The flag m_bIsChildReq picks one of two paths. The
 * main path takes m_objDataSet and shows it in the one shared grid, laid out for whichever tab is
 * selected. The child path takes m_ObjDataSetChild and opens it in a modal
 * CFrmCorporateInfoChildWindow. The m_bIsCaseOne and m_bIsCaseTwo flags choose what is passed to
 * that window, and both are cleared afterwards. Whichever path runs, the finally block re-enables
 * the tab control.
 */
#region NameSpaces

using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using FennoRel;

#endregion


namespace SelveLor
{
    public partial class CFrmCorporateInfo : frmUIBaseAsync
    {
        #region Constructor Helper Methods
        /// <summary>
        /// Static, so one value is shared by every instance of this form rather than held per
        /// window.
        /// </summary>
        private static CFrmCorporateInfo m_objFrmCorporateInfo = null;
        #endregion

        #region Delegates

		/// <summary>
		/// Callback signature that carries a single portfolio info object to its handler.
		/// </summary>
		public delegate void m_objDelegateCorpInfoSearch(CTickerPlantPortFolioInfo f_objTickerPlantPortfolioInfo);
		/// <summary>
		/// Every argument is a string, so a caller must turn codes, indexes, values and dates into
		/// text before invoking a handler of this type.
		/// </summary>
		public delegate void m_objDelegateCorpProcessFinanceChildWindow(string f_nFTCode, string f_strIndex, string f_strFinValue, string f_strSHPDate);
        #endregion

        /// <summary>
        /// Runs in one of two modes set by m_bIsChildReq. Each mode locks the dataset it reads,
        /// changes the form's controls, and then hides m_PanelFront. Any exception is caught and
        /// dropped, and the tab control is enabled again in every case.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                // Main-data path: the selected tab alone decides how table 0 of m_objDataSet is
                // bound and which of its columns are shown.
                if (!m_bIsChildReq)
                {
                    // Other code that locks this same dataset instance cannot run while the grid
                    // is being bound to its tables.
                    lock (m_objDataSet)
                    {
                        // Only the Working Results branch uses this, to hold the normalised column
                        // name it switches on.
                        string strSHP = "";
                        int colcount = 0;
                        // Runs first on every main-data render, whatever tab is selected and even
                        // when the dataset has no tables.
                        Clear();


                        // Company Profile is tested before the table count, so FillCompanyProfile
                        // runs even for an empty dataset, and the grid is left unbound.
                        if (m_TabControlCorpInfo.SelectedTab == m_TabPageCompanyProfile)
                        {
                            m_dgvGridView.DataSource = null;
                            FillCompanyProfile();

                            m_PanelGridView.Dock = DockStyle.Fill;

                            tableLayoutPanel1.Dock = DockStyle.Fill;
                       }else
                       if (m_objDataSet.Tables.Count != 0)
                       {
                        // Each tab branch below follows the same steps: unbind the grid, bind it
                        // to table 0, fill the panel, hide the footnote label, turn off sorting,
                        // then show or hide columns by name.
                        if (m_TabControlCorpInfo.SelectedTab == m_TabPageBoardOfDirectors)
                        {
                                // Setting DataSource to null first makes the grid drop its old
                                // columns, so the columns it generates next come from the new
                                // table only.
                                m_dgvGridView.DataSource = null;
                                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                                
                                m_PanelGridView.Dock = DockStyle.Fill;

                                m_LabelShareHoldingFootNotes.Visible = false;

                                DisableSorting();
                                // Grid columns and table columns are read with the same index,
                                // which relies on the generated columns following the table's
                                // column order. Names are upper-cased and trimmed before the
                                // comparison, so " Director " matches. Given columns Id, Director
                                // and Designation, only the last two stay visible.
                                for (colcount = 0; colcount < m_dgvGridView.Columns.Count; colcount++)
                                                    {
                                                        switch (m_objDataSet.Tables[0].Columns[colcount].ColumnName.ToUpper().Trim())
                                                        {
                                                            case "DIRECTOR":
                                                            m_dgvGridView.Columns[colcount].Visible = true;
                                                            break;
                                                            case "DESIGNATION":
                                                            m_dgvGridView.Columns[colcount].Visible = true;
                                                            break;
                                                            default:
                                                            m_dgvGridView.Columns[colcount].Visible = false;
                                                            break;
                                                            
                                                        }

                                                     }
                        }
                        else if (m_TabControlCorpInfo.SelectedTab == m_TabPageBalanceSheet)
                        {
                                m_dgvGridView.DataSource = null;
                                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                                // Wider first column for the row captions of the statement.
                                m_dgvGridView.Columns[0].Width = 180; 
                               
                                m_PanelGridView.Dock = DockStyle.Fill;

                                m_LabelShareHoldingFootNotes.Visible = false;

                                DisableSorting();
                                // Hides five helper columns (XBOLD, HIDDENDIVTAGFIELD, NCOLUMNID,
                                // XALLOWCHILD, SDISPLAYTEXT) and shows every other column, such as
                                // the period values.
                                for (colcount = 0; colcount < m_dgvGridView.Columns.Count; colcount++)
                                                    {
                                                        switch (m_objDataSet.Tables[0].Columns[colcount].ColumnName.ToUpper().Trim())
                                                        {
                                                          case "XBOLD":
                                                            m_dgvGridView.Columns[colcount].Visible = false;
                                                            break;
                                                           case "HIDDENDIVTAGFIELD":
                                                            m_dgvGridView.Columns[colcount].Visible = false;
                                                            break;
                                                           case "NCOLUMNID":
                                                            m_dgvGridView.Columns[colcount].Visible = false;
                                                            break;
                                                            case "XALLOWCHILD":
                                                            m_dgvGridView.Columns[colcount].Visible = false;
                                                            break;
                                                            case "SDISPLAYTEXT":
                                                            m_dgvGridView.Columns[colcount].Visible = false;
                                                            break;
                                                            default:
                                                            m_dgvGridView.Columns[colcount].Visible = true;
                                                            break;

                                                        }

                                                        }
                               
                        }
                        else if (m_TabControlCorpInfo.SelectedTab == m_TabPageProfitAndLossAccount)
                        {
                            m_dgvGridView.DataSource = null;
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                            // Profit and Loss uses the same width and the same five hidden columns
                            // as the Balance Sheet.
                            m_dgvGridView.Columns[0].Width = 180; 
                               
                            m_PanelGridView.Dock = DockStyle.Fill;

                            m_LabelShareHoldingFootNotes.Visible = false;

                            DisableSorting();
                            for (colcount = 0; colcount < m_dgvGridView.Columns.Count; colcount++)
                                            {
                                                        switch (m_objDataSet.Tables[0].Columns[colcount].ColumnName.ToUpper().Trim())
                                                        {
                                                          case "XBOLD":
                                                            m_dgvGridView.Columns[colcount].Visible = false;
                                                            break;
                                                           case "HIDDENDIVTAGFIELD":
                                                            m_dgvGridView.Columns[colcount].Visible = false;
                                                            break;
                                                           case "NCOLUMNID":
                                                            m_dgvGridView.Columns[colcount].Visible = false;
                                                            break;
                                                            case "XALLOWCHILD":
                                                            m_dgvGridView.Columns[colcount].Visible = false;
                                                            break;
                                                            case "SDISPLAYTEXT":
                                                            m_dgvGridView.Columns[colcount].Visible = false;
                                                            break;
                                                            default:
                                                            m_dgvGridView.Columns[colcount].Visible = true;
                                                            break;

                                                        }

                                                        }
                               
                        }
                        else if (m_TabControlCorpInfo.SelectedTab == m_TabPageWorkingResults)
                        {

                                    // Working Results is the only tab branch here that makes this
                                    // label visible.
                                    m_LabelWorkingResultsQuterFull.Visible=true;
                                m_dgvGridView.DataSource = null;
                                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                                m_dgvGridView.Columns[0].Width = 180;
                                                 
                                m_PanelGridView.Dock = DockStyle.Fill;

                                m_LabelShareHoldingFootNotes.Visible = false;

                                // The combo box is filled on the first render after the flag is
                                // set. Because the flag is then cleared, later renders skip the
                                // refill until the flag is set again.
                                if (m_boolFillViewHistory)
                                {
                                    FillViewHistoryComboBox();
                                    m_boolFillViewHistory = false;
                                }
                            DisableSorting();
                            // A left padding of 20 pixels indents the text in the first column.
                            m_dgvGridView.Columns[0].DefaultCellStyle.Padding = new Padding(20, 0, 0, 0);
                            for (colcount = 0; colcount < m_dgvGridView.Columns.Count; colcount++)
                            {
                                strSHP = m_objDataSet.Tables[0].Columns[colcount].ColumnName.ToUpper().Trim();
                                switch (strSHP)
                                {
                                    // Working Results hides seven columns in all: the five the
                                    // statement tabs hide, plus SALLOWVARIANCE and XALLOWVARIANCE.
                                    case "SALLOWVARIANCE":
                                        m_dgvGridView.Columns[colcount].Visible = false;
                                        break;
                               case "XBOLD":
                                   m_dgvGridView.Columns[colcount].Visible = false;
                                                break;
                            case "HIDDENDIVTAGFIELD":
                                m_dgvGridView.Columns[colcount].Visible = false;
                                            break;
                        case "NCOLUMNID":
                            m_dgvGridView.Columns[colcount].Visible = false;
                                        break;
                    case "XALLOWCHILD":
                        m_dgvGridView.Columns[colcount].Visible = false;
                                    break;
                    case "SDISPLAYTEXT":
                        m_dgvGridView.Columns[colcount].Visible = false;
                                break;
                     case "XALLOWVARIANCE":
                            m_dgvGridView.Columns[colcount].Visible = false;
                            break;
                            default:
                        m_dgvGridView.Columns[colcount].Visible = true;
                    break;

                }
                            }
                        }
                        else if (m_TabControlCorpInfo.SelectedTab == m_TabPageShareHoldingPattern)
                        {

                             // The footnote text is emptied first, so a dataset without notes
                             // leaves the label blank instead of keeping the notes of an earlier
                             // render.
                             m_LabelShareHoldingFootNotes.Text = "";
                                m_dgvGridView.DataSource = null;
                                    if (m_objDataSet.Tables.Count > 0)
                                    {
                                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                                    }
                                
                                m_dgvGridView.Columns[0].Width = 225; 
                               
                                m_PanelGridView.Dock = DockStyle.Fill;
                                
                                m_PanelGridView.AutoScroll = false;
                                // Measures the first cell of the last row so the panel can stop
                                // just below the grid's rows.
                                Rectangle rect_pannelHeader = (Rectangle)m_dgvGridView.GetCellDisplayRectangle(0, m_dgvGridView.RowCount - 1, false);
                                // The panel height is the bottom of that cell plus 5 pixels, and
                                // its width is the form's width. For example, a last row ending at
                                // y=400 gives a height of 405.
                                m_PanelGridView.Size = new Size(this.Width, rect_pannelHeader.Bottom + 5);

                                m_LabelShareHoldingFootNotes.BackColor = Color.Black;
                                m_LabelShareHoldingFootNotes.ForeColor = Color.White;
                                // Puts the label directly under the panel, at the panel's top plus
                                // its height.
                                m_LabelShareHoldingFootNotes.Location = new Point(0, this.m_PanelGridView.Location.Y + this.m_PanelGridView.Height);
                                m_LabelShareHoldingFootNotes.Visible = true;


                                // The notes come from the SHPNotes column of the first row of the
                                // third table (index 2). Each nested check makes sure that table,
                                // row and column exist before they are read.
                                if (m_objDataSet.Tables.Count > 2)
                                {                                    
                                if( m_objDataSet.Tables[2].Rows.Count>0)
                                {
                                if (m_objDataSet.Tables[2].Columns.Count > 0)
                                {
                                    if (m_objDataSet.Tables[2].Columns.Contains("SHPNotes"))
                                    {                                       
                                        // The notes are cleaned by removing <p> and <P> tags,
                                        // replacing the other listed sequences with a space, and
                                        // widening each tab to 15 spaces. The "Foot Notes" heading
                                        // replaces the label text only when the cleaned result is
                                        // not empty.
                                        if (m_objDataSet.Tables[2].Rows[0]["SHPNotes"].ToString().Replace("<p>", "").Replace("<P>", "").Replace("/r/n", " ").Replace("/r", " ").Replace("\t", "               ") != "")
                                { 
	                                m_LabelShareHoldingFootNotes.Text ="Foot Notes \n";
                                    }
                                        // The same cleaned notes are appended, so an empty result
                                        // adds nothing and the label stays blank.
                                        m_LabelShareHoldingFootNotes.Text += m_objDataSet.Tables[2].Rows[0]["SHPNotes"].ToString().Replace("<p>", "").Replace("<P>", "").Replace("/r/n", " ").Replace("/r", " ").Replace("\t", "               ");
                                    // The label text is copied for print preview only when the
                                    // SHPNotes column exists. Otherwise this field keeps its
                                    // earlier value.
                                    m_strFooterPrintPreviewText = m_LabelShareHoldingFootNotes.Text;
	                            }
                                }
                                }
                                }

                                DisableSorting();

                                // The history combo box is filled only while its text is empty, so
                                // a value already chosen is not refilled.
                                if (m_TPcomboBoxShareHoldingViewHistory.Text == "")
                                {
                                    FillViewHistoryComboBox();
                                }
                                for (colcount = 0; colcount < m_dgvGridView.Columns.Count; colcount++)
                                {
                                    // The Share Holding Pattern tab hides the same five helper
                                    // columns as the statement tabs.
                                    switch (m_objDataSet.Tables[0].Columns[colcount].ColumnName.ToUpper().Trim())
                                    {
                                        case "XBOLD":
                                            m_dgvGridView.Columns[colcount].Visible = false;
                                            break;
                                        case "HIDDENDIVTAGFIELD":
                                            m_dgvGridView.Columns[colcount].Visible = false;
                                            break;
                                        case "NCOLUMNID":
                                            m_dgvGridView.Columns[colcount].Visible = false;
                                            break;
                                        case "XALLOWCHILD":
                                            m_dgvGridView.Columns[colcount].Visible = false;
                                            break;
                                        case "SDISPLAYTEXT":
                                            m_dgvGridView.Columns[colcount].Visible = false;
                                            break;
                                        default:
                                            m_dgvGridView.Columns[colcount].Visible = true;
                                            break;

                                    }
                                }
                        }
                        else if (m_TabControlCorpInfo.SelectedTab == m_TabPageRatioAnalysis)
                        {
                                m_dgvGridView.DataSource = null;
                                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                                // Ratio Analysis has the widest first column of the
                                // statement-style tabs.
                                m_dgvGridView.Columns[0].Width = 200;

                                m_PanelGridView.Dock = DockStyle.Fill;

                                m_LabelShareHoldingFootNotes.Visible = false;

                                DisableSorting();
                                for (colcount = 0; colcount < m_dgvGridView.Columns.Count; colcount++)
                                {
                                    // Only XBOLD is hidden here. The other columns keep the
                                    // visibility the grid gave them when it generated them.
                                    switch (m_objDataSet.Tables[0].Columns[colcount].ColumnName.ToUpper().Trim())
                                    {
                                        case "XBOLD":
                                            m_dgvGridView.Columns[colcount].Visible = false;
                                            break;
                                    }
                                }
                        }
                            } else if(m_objDataSet.Tables.Count==0)
                            {
                                // When there are no tables, only the Share Holding Pattern tab
                                // changes anything: its footnote label is emptied. Other tabs are
                                // left as Clear left them.
                                if (m_TabControlCorpInfo.SelectedTab == m_TabPageShareHoldingPattern)
                                {
                                    m_LabelShareHoldingFootNotes.Text = "";
                                }
                            }
                    }
                }
                else
                {
                    // Child-request path: the child dataset is locked while a drill-down window is
                    // built from it.
                    lock (m_ObjDataSetChild)
                    {
                        // Case one opens a drill-down window, but only when the child data has
                        // rows and m_pt lies inside m_rect.
                        if (m_bIsCaseOne)
                        {
                            if (m_ObjDataSetChild.Tables.Count > 0)
                            {
                                if (m_ObjDataSetChild.Tables[0].Rows.Count > 0)
                                {
                                    DataSet objCorporateInfoChildWindow = new DataSet();
                                    // The window receives the shared child dataset itself. The new
                                    // DataSet created on the line above is replaced here.
                                    objCorporateInfoChildWindow = m_ObjDataSetChild;
                                    string l_strDecimalUpTo = m_TPcomboBoxDecimalUpto.Text;

                                    string l_strUnitsIn = m_TPcomboBoxUnitsIn.Text;
                                    string l_strURLLink = "";
                                    l_strURLLink = m_LabelWorkingResultsQuterFull.Text;
                                    // Convert.ToInt32 throws on empty or non-numeric text. The
                                    // outer catch then drops the exception, so no window opens and
                                    // the resets below are skipped.
                                    int l_nFTCode = Convert.ToInt32(m_TxtBoxHiddenFTCode.Text.ToString());
                                    // The eight Add calls fix the positions from 0 to 7: parent
                                    // id, decimals, units, the label's link text, the code as an
                                    // int, row index id, parent info, and company name.
                                    ArrayList l_ArrayTemp = new ArrayList();

                                    l_ArrayTemp.Add(l_strParentId);
                                    l_ArrayTemp.Add(l_strDecimalUpTo);
                                    l_ArrayTemp.Add(l_strUnitsIn);
                                    l_ArrayTemp.Add(l_strURLLink);
                                    l_ArrayTemp.Add(l_nFTCode);
                                    l_ArrayTemp.Add(l_strRowIndexID);
                                    l_ArrayTemp.Add(m_strParentInfo);
                                    l_ArrayTemp.Add(m_LabelCompanyName.Text);
                                    // Rectangle.Contains is true only when the point lies inside
                                    // the rectangle. If it does not, the data is loaded but no
                                    // window appears.
                                    if (m_rect.Contains(m_pt) == true)
                                    {

                                        CFrmCorporateInfoChildWindow l_objCorporateInfoChildWindow = new CFrmCorporateInfoChildWindow(objCorporateInfoChildWindow, m_ArrayList, l_ArrayTemp);
                                        // Requests raised by the child window are routed back to a
                                        // handler on this form.
                                        l_objCorporateInfoChildWindow.m_objEventProcessRequest += new CFrmCorporateInfoChildWindow.m_objProcessRequest(l_objCorporateInfoChildWindow_m_objEventProcessRequest);
                                        l_objCorporateInfoChildWindow.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                                        l_objCorporateInfoChildWindow.TopMost = true;
                                        // ShowDialog returns only when the child window closes, so
                                        // the resets below run after the user is done with it.
                                        l_objCorporateInfoChildWindow.ShowDialog();
                                    }
                                }
                            }
                            // Parent and row ids are cleared whether or not a window was shown, so
                            // the next request starts from empty ids.
                            l_strParentId = "";
                            l_strRowIndexID = "";
                        }
                        // Case two opens a separate copy of the child data with the stored
                        // footnotes and company name, without checking m_rect.
                        if (m_bIsCaseTwo)
                        {
                            if (m_ObjDataSetChild.Tables.Count > 0)
                            {
                                if (m_ObjDataSetChild.Tables[0].Rows.Count > 0)
                                {
                                    DataSet objCorporateInfoChildWindow = m_ObjDataSetChild.Copy();
                                    CFrmCorporateInfoChildWindow l_objCorporateInfoChildWindow = new CFrmCorporateInfoChildWindow(objCorporateInfoChildWindow, m_strFootNotes, m_LabelCompanyName.Text);
                                    l_objCorporateInfoChildWindow.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                                    l_objCorporateInfoChildWindow.TopMost = true;
                                    l_objCorporateInfoChildWindow.ShowDialog();
                                    // Cleared only after a case-two window has been shown and
                                    // closed.
                                    m_strfootnotesvalue2 = "";
                                }
                            }
                        }
                        // Both case flags are reset so the next child callback does nothing unless
                        // one is set again. This is skipped if an exception occurred earlier.
                        m_bIsCaseOne = false;
                        m_bIsCaseTwo = false;
                    }
                }
                // Hidden on both paths after a successful render. If an exception occurred
                // earlier, its visibility is left unchanged.
                m_PanelFront.Visible = false;
            }
            catch (Exception)
            {

            }
            finally
            {
                // Runs on success and on failure, so the tabs never stay disabled after a
                // callback.
                m_TabControlCorpInfo.Enabled = true;
            }
        }
    }
}
