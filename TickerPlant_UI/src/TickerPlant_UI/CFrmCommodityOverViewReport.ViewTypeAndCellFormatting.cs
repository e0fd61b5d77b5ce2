/*
 * Handles the view choice and the khaki bold styling of summary rows in the commodity overview
 * form. ShowInfoFromQuickWatch takes instrument details, stores them in the form's properties and
 * sets the title. If the user and exchange privileges allow it, it builds a commodity overview
 * request and passes it to ProcessWebRequest. The view-type combo box switches between one
 * detailed grid and a tab control holding three contract grids, and each change rebuilds the
 * "~"-separated workspace string. Rows whose "Day" cell matches the weekly or contractual display
 * name are drawn khaki and bold, either stored on the row by SetFontColor or applied per cell by
 * the four CellFormatting handlers, which share one cached font that Dispose releases.
 */
namespace TickerPlant_UI
{
    #region using

    using System;
    using System.Drawing;
    using System.Data;
    using System.Windows.Forms;
    using FennoRel;
    using TickerPlant_Common;
    using System.Resources;
    using System.Text;
    #endregion using

    public partial class CFrmCommodityOverViewReport : frmUIBaseAsync
    {
        #region Form Load
        /// <summary>
        /// Populate Combobox Drop-down.
        /// </summary>
        private void BindViewType()
        {
            // Clearing first keeps repeated calls from adding the two entries twice.
            m_ComboBoxViewType.Items.Clear();
            // This text is compared case-insensitively elsewhere in this file to decide which grid
            // is visible, so renaming it here alone would make every selection show the tabbed
            // contract view.
            m_ComboBoxViewType.Items.Add("Detailed View");
            m_ComboBoxViewType.Items.Add("Contract wise View");
            // Index 0 makes the detailed single-grid view the starting choice.
            m_ComboBoxViewType.SelectedIndex = 0;
        }
        #endregion Form Load

        #region public methods
        /// <summary>
        /// A null segment does nothing. Only "MCX" or "NCDEX", each with its matching user
        /// privilege, gets past the first check, and any other segment returns silently without
        /// showing the panel or sending anything.
        /// </summary>
        public void ShowInfoFromQuickWatch(string f_strSegment, string f_strDescription, string f_strOptionType, double f_nStrikePrice,
                    int f_nMsgCode, int f_nFTCode, string f_strInstrument, string f_strStrikePrice, int f_nSegmentId
            )
        {
            try
            {

                if (f_strSegment != null)
                {
                    // MCX is paired with privilege code 2 and NCDEX with 9, and the same codes are
                    // used again for the exchange privilege checks further down.
                    if ((CUIFunctions.IsUserPrivilegesAllowed(2, 1) == 1 && f_strSegment == "MCX") ||
                    (CUIFunctions.IsUserPrivilegesAllowed(9, 1) == 1  && f_strSegment == "NCDEX"))
                    
                    {
                        // The front panel is shown only after the privilege check passes, so a
                        // refused request leaves the form as it was.
                        m_PanelFront.Visible = true;
                        m_PanelFront.BringToFront();
                        Segment = f_strSegment;
                        Symbol = f_strDescription;
                        OptionType = f_strOptionType;
                        StrikePrice = f_nStrikePrice;
                        SegmentId = f_nSegmentId;

                        // Both Text and Tag are set here, but only when both segment and symbol
                        // are non-empty.
                        if (m_ToolStripMenuItemTitle.Checked == true)
                        {
                            if (!string.IsNullOrEmpty(Segment) && !string.IsNullOrEmpty(Symbol))
                            {
                                this.Text = "Commodity Overview - " + Segment + "(" + Symbol + ")";
                                this.Tag = "Commodity Overview - " + Segment + "(" + Symbol + ")";

                            }
                        }
                        // The display strike price is parsed from the string argument and kept
                        // apart from the numeric f_nStrikePrice stored above. For example,
                        // "1250.5" gives 1250.5, while null or "" gives 0. A non-numeric string
                        // throws into the catch below, leaving the properties set so far assigned
                        // and the rest unchanged.
                        if (!string.IsNullOrEmpty(f_strStrikePrice))
                        {
                            DisplayStrikePrice = Convert.ToDouble(f_strStrikePrice);
                        }
                        else
                        {
                            DisplayStrikePrice = 0;
                        }
                        MessageCode = f_nMsgCode;
                        FTCode = f_nFTCode;
                        Instrument = f_strInstrument;

                        // This sets the title again without the empty checks used above, so with
                        // an empty symbol it reads "Commodity Overview - MCX()".
                        if (m_bIsTitileVisible == true)
                        {
                            this.Text = "Commodity Overview - " + Segment + "(" + Symbol + ")";
                        }
                        // The NCDEX and MCX blocks differ only in the exchange privilege code they
                        // check. Because Segment holds one value, at most one request is sent per
                        // call.
                        if (Segment == "NCDEX")
                        {
                            short srtMsgOverView = 0;
                            tagInfoFeedRequestStructure stOverView = new tagInfoFeedRequestStructure();
                            stOverView.l_btUserId = null;
                            stOverView.l_btUserKey = null;
                            srtMsgOverView = (short)MessageCodes.INFOFEED_COMMODITY_OVER_VIEW_DETAILS;
                            stOverView.l_nMsgCode = srtMsgOverView;
                            // The user id and key are left null, and the instrument type is fixed
                            // at 1 for this overview request.
                            stOverView.l_nInstrumentType = 1;
                            if (CUIFunctions.IsExchangePrivilegeAllowed(9) == 1)
                            {
                                stOverView.l_nSegmentId = SegmentId;
                                string strOverView = "";
                                // FillFilterCriteria is called only after every property above has
                                // been assigned, and it fills the string through ref.
                                FillFilterCriteria(ref strOverView);
                                m_stRequestStructure = stOverView;
                                // Encoding.ASCII replaces any non-ASCII character in the filter
                                // with '?', and this happens before the request is sent.
                                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strOverView);
                                // The request is also kept in m_stRequestStructure, so the form
                                // holds the last overview request it sent.
                                ProcessWebRequest(this, m_stRequestStructure);
                            }
                        }
                        if (Segment == "MCX")
                        {
                            short srtMsgOverView = 0;
                            tagInfoFeedRequestStructure stOverView = new tagInfoFeedRequestStructure();
                            stOverView.l_btUserId = null;
                            stOverView.l_btUserKey = null;
                            srtMsgOverView = (short)MessageCodes.INFOFEED_COMMODITY_OVER_VIEW_DETAILS;
                            stOverView.l_nMsgCode = srtMsgOverView;
                            stOverView.l_nInstrumentType = 1;
                            if (CUIFunctions.IsExchangePrivilegeAllowed(2) == 1)
                            {
                                stOverView.l_nSegmentId = SegmentId;
                                string strOverView = "";
                                FillFilterCriteria(ref strOverView);
                                m_stRequestStructure = stOverView;
                                // As in the NCDEX block, the filter string is ASCII-encoded before
                                // it is sent.
                                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strOverView);
                                ProcessWebRequest(this, m_stRequestStructure);
                            }
                        }
                    }
                                       
                }
            }
            catch (Exception objException)
            {
                // The exception message is logged at level 3 and swallowed, so the caller never
                // sees the failure.
                CErrorLog.WriteLog("CFrmOptionCalculator", "ShowInfoFromQuickWatch()", objException.Message, 3);
            }
        }
        #endregion public methods

        #region events
        /// <summary>
        /// Any text other than "Detailed View", compared case-insensitively, shows the tab control
        /// and hides the single grid. Choosing "Detailed View" does the reverse.
        /// </summary>
        private void m_ComboBoxViewType_SelectedValueChanged(object sender, EventArgs e)
        {

            if (m_ComboBoxViewType.Text.ToUpper() != "Detailed View".ToUpper())
            {
                tbTabularView.Visible = true;
                m_dgvGridView.Visible = false;
            }
            else
            {
                tbTabularView.Visible = false;
                m_dgvGridView.Visible = true;
            }

            // The workspace string is built only after ShowInfoFromQuickWatch has set a segment.
            // Its fields are view type, segment, segment id, symbol, FT code, instrument, from
            // date, to date and insurer type code, each wrapped in "~", for example "~Detailed
            // View~MCX~5~...~". The dates use the default culture-dependent DateTime text.
            if (Segment != null)
            {
                m_strWorkspace = string.Empty;
                m_strWorkspace = "~" + m_ComboBoxViewType.Text + "~" + Segment + "~" + SegmentId
                + "~" + Symbol + "~" + FTCode + "~" + Instrument + "~" + dtFromDate.Value + "~" + dtToDate.Value + "~" + InsurerTypeCode + "~";
            }
        }

        private void tbTabularView_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }        
        #endregion events

        #region Method
        /// <summary>
        /// Picks the grid to style from the view type, and in the tabbed view from the selected
        /// tab: index 0, 1 or 2 maps to the first, second or third contract grid, and any other
        /// index styles nothing. Styles are stored in each row's DefaultCellStyle, so they stay
        /// until replaced. This method takes its font from m_objVisualSetting, not the workspace
        /// settings.
        /// </summary>
        public void SetFontColor()
        {
            try
            {
                if (m_ComboBoxViewType.Text.ToUpper() != "Detailed View".ToUpper())
                {
                    if (tbTabularView.SelectedIndex == 0)
                    {
                        // A new Font is built for each matching row. A null "Day" value throws at
                        // ToString, the empty catch ends the method, and the later rows keep their
                        // old style.
                        for (int iCount = 0; iCount < m_dvgFirstContractView.Rows.Count; iCount++)
                        {
                            if (m_dvgFirstContractView.Rows[iCount].Cells["Day"].Value.ToString() == TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                            {
                                m_dvgFirstContractView.Rows[iCount].DefaultCellStyle.ForeColor = System.Drawing.Color.Khaki;
                                m_dvgFirstContractView.Rows[iCount].DefaultCellStyle.Font = new Font(m_objVisualSetting.m_strFontName, m_objVisualSetting.m_nFontSize, FontStyle.Bold);
                            }
                            if (m_dvgFirstContractView.Rows[iCount].Cells["Day"].Value.ToString() == TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL)
                            {
                                m_dvgFirstContractView.Rows[iCount].DefaultCellStyle.ForeColor = System.Drawing.Color.Khaki;
                                m_dvgFirstContractView.Rows[iCount].DefaultCellStyle.Font = new Font(m_objVisualSetting.m_strFontName, m_objVisualSetting.m_nFontSize, FontStyle.Bold);
                            }
                        }
                    }
                    else if (tbTabularView.SelectedIndex == 1)
                    {
                        for (int iCount = 0; iCount < m_dgvSecondContractView.Rows.Count; iCount++)
                        {
                            if (m_dgvSecondContractView.Rows[iCount].Cells["Day"].Value.ToString() == TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                            {
                                m_dgvSecondContractView.Rows[iCount].DefaultCellStyle.ForeColor = System.Drawing.Color.Khaki;
                                m_dgvSecondContractView.Rows[iCount].DefaultCellStyle.Font = new Font(m_objVisualSetting.m_strFontName, m_objVisualSetting.m_nFontSize, FontStyle.Bold);
                            }
                            if (m_dgvSecondContractView.Rows[iCount].Cells["Day"].Value.ToString() == TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL)
                            {
                                m_dgvSecondContractView.Rows[iCount].DefaultCellStyle.ForeColor = System.Drawing.Color.Khaki;
                                m_dgvSecondContractView.Rows[iCount].DefaultCellStyle.Font = new Font(m_objVisualSetting.m_strFontName, m_objVisualSetting.m_nFontSize, FontStyle.Bold);
                            }
                        }
                    }
                    else if (tbTabularView.SelectedIndex == 2)
                    {
                        for (int iCount = 0; iCount < m_dgvThirdContractView.Rows.Count; iCount++)
                        {
                            if (m_dgvThirdContractView.Rows[iCount].Cells["Day"].Value.ToString() == TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                            {
                                m_dgvThirdContractView.Rows[iCount].DefaultCellStyle.ForeColor = System.Drawing.Color.Khaki;
                                m_dgvThirdContractView.Rows[iCount].DefaultCellStyle.Font = new Font(m_objVisualSetting.m_strFontName, m_objVisualSetting.m_nFontSize, FontStyle.Bold);
                            }
                            if (m_dgvThirdContractView.Rows[iCount].Cells["Day"].Value.ToString() == TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL)
                            {
                                m_dgvThirdContractView.Rows[iCount].DefaultCellStyle.ForeColor = System.Drawing.Color.Khaki;
                                m_dgvThirdContractView.Rows[iCount].DefaultCellStyle.Font = new Font(m_objVisualSetting.m_strFontName, m_objVisualSetting.m_nFontSize, FontStyle.Bold);
                            }
                        }
                    }
                }
                else
                {
                    // In the detailed view only the single grid is styled, whichever tab is
                    // selected.
                    for (int iCount = 0; iCount < m_dgvGridView.Rows.Count; iCount++)
                    {
                        if (m_dgvGridView.Rows[iCount].Cells["Day"].Value.ToString() == TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                        {
                            m_dgvGridView.Rows[iCount].DefaultCellStyle.ForeColor = System.Drawing.Color.Khaki;
                            m_dgvGridView.Rows[iCount].DefaultCellStyle.Font = new Font(m_objVisualSetting.m_strFontName, m_objVisualSetting.m_nFontSize, FontStyle.Bold);
                        }
                        if (m_dgvGridView.Rows[iCount].Cells["Day"].Value.ToString() == TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL)
                        {
                            m_dgvGridView.Rows[iCount].DefaultCellStyle.ForeColor = System.Drawing.Color.Khaki;
                            m_dgvGridView.Rows[iCount].DefaultCellStyle.Font = new Font(m_objVisualSetting.m_strFontName, m_objVisualSetting.m_nFontSize, FontStyle.Bold);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs for each cell as it is formatted. Every cell in a row checks that row's "Day"
        /// value, so a matching row turns khaki and bold as a whole. The change goes only into this
        /// formatting pass's CellStyle and does not touch the row's stored style. Any exception,
        /// such as a null "Day" value, is swallowed and the cell keeps its default look.
        /// </summary>
        private void m_dvgFirstContractView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (m_dvgFirstContractView.Rows[e.RowIndex].Cells["Day"].Value.ToString() == TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                {
                    // The style is applied to the cell being painted, using one shared bold Font
                    // that is recreated only when the workspace font settings change.
                    e.CellStyle.ForeColor = Color.Khaki;
                    e.CellStyle.Font = GetSummaryBoldFont();
                }
                if (m_dvgFirstContractView.Rows[e.RowIndex].Cells["Day"].Value.ToString() == TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL)
                {
                    e.CellStyle.ForeColor = Color.Khaki;
                    e.CellStyle.Font = GetSummaryBoldFont();
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This cached bold font is owned by the form and shared by every CellFormatting handler.
        /// It is disposed when it is replaced or when the form is disposed.
        /// </summary>
        private Font m_fntSummaryBold;

        /// <summary>
        /// Returns the cached font and rebuilds it only when it is missing or its name or size
        /// differs from the workspace settings. For example, if the size changes from 9 to 10, the
        /// next call builds a 10-point bold font and disposes the 9-point one. OriginalFontName is
        /// the name requested at construction, so a substituted family does not force a rebuild on
        /// every call.
        /// </summary>
        private Font GetSummaryBoldFont()
        {
            if (m_fntSummaryBold == null
                || m_fntSummaryBold.OriginalFontName != m_objVisualSettingWorkSpace.m_strFontName
                || m_fntSummaryBold.Size != m_objVisualSettingWorkSpace.m_nFontSize)
            {
                // The new font is stored before the old one is disposed, so the field never points
                // at a disposed font.
                Font fntOld = m_fntSummaryBold;
                m_fntSummaryBold = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, FontStyle.Bold);
                if (fntOld != null)
                {
                    fntOld.Dispose();
                }
            }
            return m_fntSummaryBold;
        }

        /// <summary>
        /// Same per-cell rule as the first contract grid, applied to the second contract grid.
        /// </summary>
        private void m_dgvSecondContractView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (m_dgvSecondContractView.Rows[e.RowIndex].Cells["Day"].Value.ToString() == TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                {
                    e.CellStyle.ForeColor = Color.Khaki;
                    e.CellStyle.Font = GetSummaryBoldFont();
                }
                if (m_dgvSecondContractView.Rows[e.RowIndex].Cells["Day"].Value.ToString() == TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL)
                {
                    e.CellStyle.ForeColor = Color.Khaki;
                    e.CellStyle.Font = GetSummaryBoldFont();
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same per-cell rule, applied to the third contract grid.
        /// </summary>
        private void m_dgvThirdContractView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (m_dgvThirdContractView.Rows[e.RowIndex].Cells["Day"].Value.ToString() == TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                {
                    e.CellStyle.ForeColor = Color.Khaki;
                    e.CellStyle.Font = GetSummaryBoldFont();
                }
                if (m_dgvThirdContractView.Rows[e.RowIndex].Cells["Day"].Value.ToString() == TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL)
                {
                    e.CellStyle.ForeColor = Color.Khaki;
                    e.CellStyle.Font = GetSummaryBoldFont();
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same per-cell rule, applied to the single grid of the detailed view.
        /// </summary>
        private void m_dgvGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (m_dgvGridView.Rows[e.RowIndex].Cells["Day"].Value.ToString() == TERMINAL_COLUMN_DISPLAY_NAME_WEEKLY)
                {
                    e.CellStyle.ForeColor = Color.Khaki;
                    e.CellStyle.Font = GetSummaryBoldFont();
                }
                if (m_dgvGridView.Rows[e.RowIndex].Cells["Day"].Value.ToString() == TERMINAL_COLUMN_DISPLAY_NAME_CONTRACTUAL)
                {
                    e.CellStyle.ForeColor = Color.Khaki;
                    e.CellStyle.Font = GetSummaryBoldFont();
                }

            }
            catch (Exception)
            {
            }
        }
        #endregion Method

        /// <summary>
        /// Disposes resources used by this form.
        /// </summary>
        /// <param name="disposing">true to release managed resources as well.</param>
        protected override void Dispose(bool disposing) {
            // The designer's components are released only when disposing is true. On the finalizer
            // path they are skipped.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // Setting the field to null after disposing means any later call to GetSummaryBoldFont
            // builds a fresh font instead of returning the disposed one.
            if (disposing && (m_fntSummaryBold != null)) {
                m_fntSummaryBold.Dispose();
                m_fntSummaryBold = null;
            }
            // The base form is disposed last, after this form's own resources.
            base.Dispose(disposing);
        }
    }
}
