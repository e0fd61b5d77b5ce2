/*
 * Drives part of the stock screener form: it fills the exchange combo with the segments this user
 * may see, manages the editable heading text box, and handles the window, scroll bar, column
 * selection and visual settings menu items. FillExchangeComboBox checks three segments in a fixed
 * order. For each permitted one it adds the segment name, notes whether that name matches the
 * preferred exchange, and stores its delay. It then picks the selection. The maximise, restore and
 * minimise handlers share the m_bMaximize and m_bMinimize flags with saved size and location
 * fields. The select fields and visual settings dialogs are modal, and each returns its result
 * through an event handler that writes it back to the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using TickerPlant_Global;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmStockScreener : frmUIBaseAsync
    {
        /// <summary>
        /// Fill Exchange Combo Box with List of all Roles Permitted for this User
        /// </summary>
        /// <returns>-1 and 0</returns>
        short FillExchangeComboBox()
        {
            // Any exception is logged and reported as -1, the same result as an empty combo.
            try
            {
                // Holds the enum value, not the combo index, of the segment whose name equals
                // m_strPreferredExchange. It is only ever compared with -1 later, and stays -1
                // when no added name matches.
                short shValuetoBeSelected = -1;
                string strSegment = "";

                //NSE Role Not There then dont Enable
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)ENTITLEDSEGMENTS.NSECASHENTITLEDSEGMENT,
                                                                                    (int)ENTITLEDFEEDS.REALTIMEENTITLEDSEGMENT))
                {
                    // The order of these three checks is the order the items appear in the combo,
                    // so index 0 is NSE when the user holds that real-time entitlement.
                    strSegment = CCommonFunctions.GetStringForSegment((short)ENTITLEDSEGMENTS.NSECASHENTITLEDSEGMENT);

                    m_TPComboExchange.Items.Add(strSegment);

                    if (strSegment.CompareTo(m_strPreferredExchange) == 0)
                    {
                        shValuetoBeSelected = (int)ENTITLEDSEGMENTS.NSECASHENTITLEDSEGMENT;
                    }

                    // The delay is stored per exchange at the moment the segment is added, so a
                    // segment the user lacks leaves its delay field untouched.
                    m_nNSEDelay = CCommonFunctions.GetDelay((int)ENTITLEDSEGMENTS.NSECASHENTITLEDSEGMENT,
                                                                       (int)ENTITLEDFEEDS.REALTIMEENTITLEDSEGMENT);
                }

                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)ENTITLEDSEGMENTS.BSECASHENTITLEDSEGMENT,
                                                                                        (int)ENTITLEDFEEDS.REALTIMEENTITLEDSEGMENT))
                {
                    strSegment = CCommonFunctions.GetStringForSegment((short)ENTITLEDSEGMENTS.BSECASHENTITLEDSEGMENT);

                    m_TPComboExchange.Items.Add(strSegment);

                    if (strSegment.CompareTo(m_strPreferredExchange) == 0)
                    {
                        shValuetoBeSelected = (int)ENTITLEDSEGMENTS.BSECASHENTITLEDSEGMENT;
                    }

                    m_nBSEDelay = CCommonFunctions.GetDelay((int)ENTITLEDSEGMENTS.BSECASHENTITLEDSEGMENT,
                                                                    (int)ENTITLEDFEEDS.REALTIMEENTITLEDSEGMENT);
                }

                // Unlike the two checks above, MCX is gated on the delayed-feed entitlement rather
                // than the real-time one, and its delay is read for that same feed.
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)ENTITLEDSEGMENTS.MCXCOMMENTITLEDSEGMENT,
                                                                                    (int)ENTITLEDFEEDS.DELAYEDENTITLEDSEGMENT))
                {
                    strSegment = CCommonFunctions.GetStringForSegment((short)ENTITLEDSEGMENTS.MCXCOMMENTITLEDSEGMENT);

                    m_TPComboExchange.Items.Add(strSegment);

                    if (strSegment.CompareTo(m_strPreferredExchange) == 0)
                    {
                        shValuetoBeSelected = (int)ENTITLEDSEGMENTS.MCXCOMMENTITLEDSEGMENT;
                    }

                    m_nMCXSEDelay = CCommonFunctions.GetDelay((int)ENTITLEDSEGMENTS.MCXCOMMENTITLEDSEGMENT,
                                                                        (int)ENTITLEDFEEDS.DELAYEDENTITLEDSEGMENT);
                }

                // With no permitted segment, nothing is selected and -1 is returned.
                if (m_TPComboExchange.Items.Count > 0)
                {
                    // A non-empty ExchangeName overrides the preferred exchange and is applied as
                    // Text, not as an index.
                    if (null != ExchangeName && "" != ExchangeName)
                    {
                        m_TPComboExchange.Text = ExchangeName;
                    }
                    else
                    {
                        // Example: the user has NSE and BSE and the preferred name matches
                        // neither, so the first item (NSE) is selected. If the preferred name
                        // equals the BSE string, the value is set and the final branch shows that
                        // text.
                        if (shValuetoBeSelected == -1)
                        {
                            m_TPComboExchange.SelectedIndex = 0;
                        }
                        else if (m_strPreferredExchange.CompareTo("") == 0)
                        {
                            m_TPComboExchange.SelectedIndex = 0;
                        }
                        else
                        {
                            m_TPComboExchange.Text = m_strPreferredExchange;
                        }
                    }
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockScreener", "FillExchangeComboBox()", ex.Message, (short)MESSAGERECEIVERENUM.RECEIVENOTIFICATION);
                return -1;
            }
        }

        /// <summary>
        /// Text Changed done in m_TxtBoxLabel
        /// </summary>
        /// <param name="sender">Reference to the object</param>
        /// <param name="e">EventArgs</param>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Keeps m_strLabel in step with every edit, including the clearing of the placeholder
            // in KeyDown.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        /// <summary>
        /// MouseDown done in m_TxtBoxLabel
        /// </summary>
        /// <param name="sender">Reference to the object</param>
        /// <param name="e">MouseEventArgs</param>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // The placeholder is compared in upper case and after trimming, so clicking on it
            // selects it whole and the first typed character replaces it.
            if (m_TxtBoxLabel.Text.Trim() == "Enter Heading Here".ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }

            // Menu colours mark the box as being edited; LostFocus puts back the workspace label
            // colours.
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        /// <summary>
        /// KeyDown done in m_TxtBoxLabel
        /// </summary>
        /// <param name="sender">Reference to the object</param>
        /// <param name="e">KeyEventArgs</param>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter ends the edit by moving focus to the body panel instead of inserting anything
            // into the box.
            if (e.KeyData == Keys.Enter)
            {
                m_PanelBody.Focus();
            }
            else
            {
                // KeyDown runs before the typed character is inserted, so the exact placeholder is
                // cleared and the key's character becomes the start of the heading. Unlike
                // MouseDown, this test does not trim.
                if (m_TxtBoxLabel.Text == "Enter Heading Here".ToUpper())
                {
                    m_TxtBoxLabel.Text = "";
                }
            }
        }

        /// <summary>
        /// LostFocus done in m_TxtBoxLabel
        /// </summary>
        /// <param name="sender">Reference to the object</param>
        /// <param name="e">EventArgs</param>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            // These are the label colours last applied through the visual settings dialog, so
            // editing colours never persist after focus leaves.
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // The flag is cleared just before it is tested, so every click clears the minimised
            // flag, marks the form maximised and calls Maximise.
            m_bMaximize = false;
            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                    m_bMinimize = false;
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // The first restore after a workspace load returns to the default size and location
            // and consumes the flag. Later restores use the maximise and minimise flags instead.
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                // When not maximised, a minimised form is brought back by maximising it. A normal
                // form is left unchanged.
                if (m_bMaximize == false)
                {
                    if (m_bMinimize == true)
                    {
                        //*********SITUATION : Minimized, Restore
                        this.m_bMinimize = false;
                        this.m_bMaximize = true;
                        Maximise(this);
                    }
                    return;
                }
                // When maximised, the saved size and location are reapplied and both flags are
                // cleared, so the next restore does nothing until the state changes again.
                if (m_bMaximize == true)
                {
                    if (m_bMinimize == true)
                        this.m_bMinimize = false;
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    this.m_bMaximize = false;
                }
            }
        }

        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Clearing m_bMaximize here is what sends a later Restore into its minimised branch.
            this.WindowState = FormWindowState.Minimized;
            if (this.m_bMinimize == false)
                this.m_bMinimize = true;
            this.m_bMaximize = false;
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            // Each of the four scroll bar items passes its own ScrollBars value to SetScrollBars.
            SetScrollBars(ScrollBars.None);
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }

        private void m_ToolStripMenuItemSelectField_Click(object sender, EventArgs e)
        {
            // The grid's current column layout is captured and kept as m_objColumnInfo. The form's
            // default profile, looked up by this.Name, is loaded beside it so the dialog can offer
            // both.
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView.m_dgvGridView, ref objColumnInfo);
            m_objColumnInfo = objColumnInfo;
            CUIColumnInfo objTempColumnInfo = new CUIColumnInfo();
            ReturnDefaultProfile(ref objTempColumnInfo, this.Name);

            m_objFrmUISelectFields = new CFrmUISelectFields(objTempColumnInfo, m_objColumnInfo);

            // The handler is attached before ShowDialog because the dialog raises the event while
            // it is still modal. The dialog is disposed only after it returns.
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
            m_objFrmUISelectFields.TopMost = true;
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();
        }

        /// <summary>
        /// The chosen profile replaces m_objColumnInfo before being pushed into the grid.
        /// </summary>
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            m_objColumnInfo = f_objColumnInfo;
            UpdateColumnProfileInGridView(m_objColumnInfo);

            // Key and SymbolForChart are hidden again after every applied profile, whatever it
            // says. The Contains checks avoid dereferencing a column the grid lacks.
            if (m_dgvGridView.m_dgvGridView.Columns.Contains("Key"))
                m_dgvGridView.m_dgvGridView.Columns["Key"].Visible = false;

            if (m_dgvGridView.m_dgvGridView.Columns.Contains("SymbolForChart"))
                m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
        }

        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            // Nothing opens unless the inner grid exists, since FillSettingStructure reads from
            // it.
            if (null != m_dgvGridView.m_dgvGridView)
            {
                m_objVisualSettings = new CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;
                m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                // Applying settings comes back through m_objVisualSettings_SetNewVisualSettings,
                // which also closes this dialog and so ends ShowDialog.
                m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(this.m_objVisualSettings_SetNewVisualSettings);
                m_objVisualSettings.TopMost = true;
                m_objVisualSettings.ShowDialog();
                m_objVisualSettings.Dispose();
            }
        }

        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objCVisualSettingStructure = new CVisualSettingStructure();
            // Even rows map to RowsDefaultCellStyle and odd rows to
            // AlternatingRowsDefaultCellStyle. The single foreground colour is read from the
            // normal rows.
            objCVisualSettingStructure.m_stColorEvenColor = m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor;
            objCVisualSettingStructure.m_stColorOddColor = m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            objCVisualSettingStructure.m_stColorForeColor = m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            // The font name and style come from the grid's Font, but the size comes from
            // DefaultCellStyle.Font, so the two can describe different fonts.
            objCVisualSettingStructure.m_strFontName = m_dgvGridView.m_dgvGridView.Font.Name;
            objCVisualSettingStructure.m_nFontSize = m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size;
            objCVisualSettingStructure.m_nFontStyle = m_dgvGridView.m_dgvGridView.Font.Style;
            objCVisualSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.m_dgvGridView.CellBorderStyle;
            objCVisualSettingStructure.m_stGridColor = m_dgvGridView.m_dgvGridView.GridColor;
            objCVisualSettingStructure.m_objColumnForeColor = m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            objCVisualSettingStructure.m_objColumnBackColor = m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

            // The label part of the snapshot uses the text box's current colours and font.
            objCVisualSettingStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            objCVisualSettingStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            objCVisualSettingStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            objCVisualSettingStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            objCVisualSettingStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            return objCVisualSettingStructure;
        }

        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            // One foreground colour is written to both row styles, so normal and alternating rows
            // always share a text colour.
            m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            // The grid background takes the even row colour, so the empty area below the last row
            // matches the rows.
            m_dgvGridView.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            // A new Font is built from the chosen name, size and style and set on the grid.
            Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.m_dgvGridView.Font = objFont;

            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
            // The label panel is resized to the text box's height after the font change so a
            // larger or smaller heading font fits.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;

            // Stored so that LostFocus on the label restores these chosen colours rather than
            // older ones.
            m_objVisualSettingWorkSpace = f_objVisualSettings;
            // This relies on m_objVisualSettings still referring to the open dialog, as set in
            // m_ToolStripMenuItemVisualSettings_Click.
            m_objVisualSettings.Close();

            // Settings are persisted under the form's name only when the dialog asks for it.
            // Otherwise they last only for this session of the form.
            if (f_bSave)
            {
                WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }
        }
    }
}
