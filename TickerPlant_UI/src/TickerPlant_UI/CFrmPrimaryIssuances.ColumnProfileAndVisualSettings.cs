/*
 * Builds, restyles and exports the primary-issuances grid from column profiles and visual-setting
 * structures. UpdateColumnProfileInGridView rebuilds every grid column from a CUIColumnInfo and
 * relabels some headers for particular exchange and instrument choices. The select-fields dialog
 * feeds it through the apply handler, which then rebinds the grid to the first table of
 * m_objDataSet. Saving reads the live grid back into a new profile and writes it as XML.
 * FillSettingStructure snapshots the grid and label appearance to seed the visual-settings dialog,
 * and SetVisualSetting does the reverse, applying a structure to the grid and label. Each method
 * catches exceptions and logs only the message to CErrorLog.
 */
#region Using Directives
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;

using System.Data;
using TickerPlant_Common;
using FennoRel;
#endregion

namespace TickerPlant_UI
{
    public partial class CFrmPrimaryIssuances : TickerPlant_UI.frmUIBaseAsync
    {
        #region Private Functions
        /// <summary>
        /// Rebuilds the grid's column set from the profile, one column per selected entry and in
        /// profile order. Each column is keyed by its ASCII-decoded m_btName. It gets that name as
        /// its DataPropertyName, so it binds to the data-table column of the same name once a
        /// DataSource is set. Columns whose name matches no table column stay empty.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // On an exception the error is only logged, so the grid can be left with just the
            // columns added before the failure.
            try
            {
                // Clearing first is what makes index i below equal to the column just added in the
                // same iteration.
                m_dgvGridView.Columns.Clear();
                // With auto-generation off, binding a table later adds no extra columns, so only
                // profile entries are shown.
                m_dgvGridView.AutoGenerateColumns = false;
                // Only the first m_nNoOfSelectedColumns entries of m_objColumnAttr are used. Any
                // later entries are ignored, and a count larger than the array raises an exception
                // that the catch logs.
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    // Every case adds, binds, sizes and aligns the column in the same way. The
                    // cases differ only in how the header text is chosen before the column is
                    // added.
                    switch (ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName))
                    {
                       // Unlike the cases below, this case keeps the header in a local string, so
                       // the profile itself is left untouched.
                       case "InstrumentDescription":
                            string l_strDisplayName = ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName);
                            if (this.m_strExchangeName == "CCIL" && this.m_strInstrumentName == "NDSOM")
                            {
                                // This changes only the grid header; the caller's profile object
                                // keeps its own display name, so a rebuild from the same profile
                                // for another market shows the original header.
                                l_strDisplayName = "Descr.";
                            } 
                            // Columns.Add takes the name as the column key and the display name as
                            // header text; the lines that follow look the column up again by that
                            // key.
                            this.m_dgvGridView.Columns.Add(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), l_strDisplayName);
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                            // The same alignment is used for the data cells and the header cell,
                            // so headers line up with their values.
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            if (!this.m_bIsSortingAllowed)
                            {
                                // Indexing by position rather than by name works because the
                                // columns were cleared and one is added per iteration.
                                this.m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }
                            break;

                       // For CCIL with the NDS CALL MONEY instrument, the display name is written
                       // back into the caller's profile. The changed header therefore stays in
                       // that profile object after this method returns, and in any later rebuild
                       // from it.
                       case "nBestBuyQty":
                            if (this.m_strExchangeName == "CCIL" && this.m_strInstrumentName == "NDS CALL MONEY")
                            {
                                // ASCII encoding turns any non-ASCII character of the constant
                                // into '?' in the stored bytes.
                                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_BORROWQTY);
                            } 
                            this.m_dgvGridView.Columns.Add(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            if (!this.m_bIsSortingAllowed)
                            {
                                this.m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }
                            break;

                        // Same pattern as the buy-quantity case: for CCIL NDS CALL MONEY the
                        // profile's display name is overwritten with the borrow-rate header.
                        case "nBestBuyPrice":
                            if (this.m_strExchangeName == "CCIL" && this.m_strInstrumentName == "NDS CALL MONEY")
                            {
                                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_BORROWRATE);
                            } 
                            this.m_dgvGridView.Columns.Add(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            if (!this.m_bIsSortingAllowed)
                            {
                                this.m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }
                            break;

                        // Same pattern: for CCIL NDS CALL MONEY the profile's display name is
                        // overwritten with the lend-rate header.
                        case "nBestSellPrice":
                            if (this.m_strExchangeName == "CCIL" && this.m_strInstrumentName == "NDS CALL MONEY")
                            {
                                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_LENDRATE);
                            } 
                            this.m_dgvGridView.Columns.Add(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            if (!this.m_bIsSortingAllowed)
                            {
                                this.m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }
                            break;
                        // Same pattern: for CCIL NDS CALL MONEY the profile's display name is
                        // overwritten with the lend-quantity header.
                        case "nBestSellQty":
                            if (this.m_strExchangeName == "CCIL" && this.m_strInstrumentName == "NDS CALL MONEY")
                            {
                                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_LENDQTY);
                            } 
                            this.m_dgvGridView.Columns.Add(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            if (!this.m_bIsSortingAllowed)
                            {
                                this.m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }
                            break;
                        // Same pattern: for CCIL NDS CALL MONEY the profile's display name is
                        // overwritten with the last-traded header.
                        case "nLastTradedPrice":
                            if (this.m_strExchangeName == "CCIL" && this.m_strInstrumentName == "NDS CALL MONEY")
                            {
                                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_LTR);
                            } 
                            this.m_dgvGridView.Columns.Add(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            if (!this.m_bIsSortingAllowed)
                            {
                                this.m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }
                            break;
                        // This case reads the combo-box texts, not m_strExchangeName and
                        // m_strInstrumentName. Its header therefore follows what is selected on
                        // screen at the moment of the rebuild.
                        case "nTradedVolume":
                            // Applies to FIMMDA corporate bonds, or to any CCIL instrument type
                            // except CROMS.
                            if ((this.m_TPComboBoxExchange.Text == "FIMMDA" && this.m_TPComboBoxInstrumentType.Text == "CORPORATE BONDS") || (this.m_TPComboBoxExchange.Text == "CCIL" && this.m_TPComboBoxInstrumentType.Text != "CROMS"))
                            {
                                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes(TERRMINAL_COLUMN_DISPLAY_NAME_TTA_CRS);
                            }
                            // This condition and the one above need different exchanges, so at
                            // most one of them rewrites the header. When neither holds, whatever
                            // display name the profile already carries is used, including one
                            // written by an earlier rebuild.
                            if (this.m_TPComboBoxExchange.Text == "NSE" && this.m_TPComboBoxInstrumentType.Text == "CORPORATE BONDS")
                            {
                                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_TTA_LAKHS);

                            } 
                            this.m_dgvGridView.Columns.Add(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                            if (!this.m_bIsSortingAllowed)
                            {
                                this.m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }
                            break;
                        // Every other column takes its header straight from the profile's display
                        // name.
                        default:
                            this.m_dgvGridView.Columns.Add(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            if (!this.m_bIsSortingAllowed)
                            {
                                this.m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }
                            break;
                    }
                }

                // These three columns are hidden, not removed, so they stay in the grid and can
                // still be bound. Contains guards against profiles that leave them out.
                if (this.m_dgvGridView.Columns.Contains("Key"))
                {
                    this.m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (this.m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged; the stack trace is lost.
                CErrorLog.WriteLog(this.m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, (short)Enumerations.ErrorLevel.Error);
            }
        }
        #endregion



        #region Other Event Handlers
        /// <summary>
        /// Opens the modal select-fields dialog with the full profile and the currently selected
        /// profile.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                // m_objColumnInfo is passed by ref, so the call can replace the form's reference
                // before the dialog receives it.
                ReturnPrimaryIssuancesDefaultProfile(ref this.m_objColumnInfo);
                // A new dialog is built on every click, so the event subscription below is
                // attached to a fresh instance each time and cannot pile up.
                m_objFrmUISelectFields = new CFrmUISelectFields(this.m_objColumnInfo, this.m_objColumnInfoSelected);
                // The apply handler can run while the dialog is still open, because ShowDialog
                // blocks here until the dialog closes.
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                // Disposed right after the modal call returns; the field still refers to the
                // disposed dialog until the next click.
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_MenuItemSelectFields_Click()", ex.Message, (short)Enumerations.ErrorLevel.Error);
            }
        }

        /// <summary>
        /// Captures the grid as the user has arranged it into a new profile, makes that the form's
        /// profile, and persists it.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                // FillColumnProfile reads the columns from the live grid, so any width or order
                // changes made by the user are what get saved.
                this.FillColumnProfile(this.m_dgvGridView, ref l_objColumnInfo);
                // m_objColumnInfo is replaced before the XML write. If WriteXmlUISettings throws,
                // the in-memory profile has already changed and the confirmation box is skipped.
                this.m_objColumnInfo = l_objColumnInfo;
                // The form's Name is passed as the first argument, so settings are stored per
                // form.
                WriteXmlUISettings(this.Name, this.m_objColumnInfo);
                CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_MenuItemSaveColumnProfile_Click()", ex.Message, (short)Enumerations.ErrorLevel.Error);
            }
        }

        /// <summary>
        /// Receives the profile chosen in the select-fields dialog, rebuilds the columns from it
        /// and rebinds the data.
        /// </summary>
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // The grid is unbound before UpdateColumnProfileInGridView clears and re-adds the
                // columns. It is bound again only once the new column set is in place.
                this.m_dgvGridView.DataSource = null;
                // The chosen profile is kept as the selection, and the next select-fields dialog
                // is seeded with it.
                this.m_objColumnInfoSelected = f_objColumnInfo;
                this.UpdateColumnProfileInGridView(this.m_objColumnInfoSelected);
            
                // When the data set has no table, the grid stays unbound and shows the new columns
                // with no rows.
                if (this.m_objDataSet.Tables.Count > 0)
                {
                    // Only the first table of m_objDataSet is shown.
                    this.m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                   
                    
                    // The three columns are hidden again after binding, repeating the step done
                    // during the rebuild.
                    if (this.m_dgvGridView.Columns.Contains("Key"))
                    {
                        this.m_dgvGridView.Columns["Key"].Visible = false;
                    }
                    if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    }
                    if (this.m_dgvGridView.Columns.Contains("SeriesForChart"))
                    {
                        this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                    }
                    this.SetZeroToBlank(); 
                }


            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, (short)Enumerations.ErrorLevel.Error);
            }
        }

        void SetZeroToBlank()
        {
        }
        #endregion

        /// <summary>
        /// Builds a one-line heading from the current filter selections and passes it, together
        /// with the grid, to OpenExcelForCsvvString.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string f_strHeaderStringOnLog;
                // Each non-empty selection adds a labelled part. For example, title T with only
                // the two combos filled gives "T>>Instrument Type:A >> Sector:B >> " followed by
                // m_strLastUpdateTime.
                f_strHeaderStringOnLog = m_strTitle + ">>";

                // The exchange combo's text is written under the label "Instrument Type:", and the
                // instrument-type combo's text under "Sector:".
                if (m_TPComboBoxExchange.Text != "")
                    f_strHeaderStringOnLog = f_strHeaderStringOnLog + "Instrument Type:" + m_TPComboBoxExchange.Text + " >> ";
                if (m_TPComboBoxInstrumentType.Text != "")
                    f_strHeaderStringOnLog = f_strHeaderStringOnLog + "Sector:" + m_TPComboBoxInstrumentType.Text + " >> ";
                if(m_DateTimeDealtDate.Text != "")
                    f_strHeaderStringOnLog = f_strHeaderStringOnLog + "Dealt from Date :" + m_DateTimeDealtDate.Text + " >> ";
                // The last part has no trailing separator, so m_strLastUpdateTime follows it
                // directly.
                if (m_DateTimeDealtToDate.Text != "")
                    f_strHeaderStringOnLog = f_strHeaderStringOnLog + "Dealt To Date :" + m_DateTimeDealtToDate.Text;

                f_strHeaderStringOnLog = f_strHeaderStringOnLog + this.m_strLastUpdateTime;
                // The title is passed separately as well as at the start of the heading; the last
                // argument is an empty string.
                OpenExcelForCsvvString(this.m_dgvGridView, this, this.m_strTitle, f_strHeaderStringOnLog,"");

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "exportToExcelToolStripMenuItem_Click()", ex.Message, (short)Enumerations.ErrorLevel.Error);
            }
        
        }

        /// <summary>
        /// Opens the visual-settings dialog pre-filled with the grid's current appearance. The
        /// dialog's new settings come back through m_objVisualSettings_SetNewVisualSettings.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // When the grid is null, nothing happens and no dialog is shown.
                if (m_dgvGridView != null)
                {
                    this.m_objVisualSettings = new CFrmUIVisualSettings();
                    // Setting Owner ties the dialog to this form, in addition to TopMost.
                    this.m_objVisualSettings.Owner = this;
                    // The dialog starts from a snapshot of the live grid and label, not from saved
                    // settings.
                    this.m_objVisualSettings.SetVisualSettings(this.FillSettingStructure());
                    this.m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    this.m_objVisualSettings.TopMost = true;
                    this.m_objVisualSettings.ShowDialog();
                    this.m_objVisualSettings.Dispose();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, (short)Enumerations.ErrorLevel.Error);

            }

        }

        /// <summary>
        /// Applies a settings structure to the grid rows, grid lines, header row and label. The
        /// header colours keep their old values when left empty, while the label falls back to
        /// defaults.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Convert.ToInt32 rounds the font size to the nearest whole number, with midpoints
                // going to the even value. For example, 8.25 gives 8 and 9.5 gives 10.
                m_nCurrentFont = Convert.ToInt32(f_objVisualSettings.m_nFontSize);
                // The even-row colour also sets the grid background below, so the empty area
                // matches the base row colour.
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                // One fore colour is used for both normal and alternating rows.
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                // Font size comes from the structure. A zero or negative size makes the Font
                // constructor throw, which the catch logs, and the remaining settings are then not
                // applied.
                Font l_LabelFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_LabelFont;
                // Color.IsEmpty marks an unset colour, and the label then takes the constant
                // default instead of keeping its old colour.
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    this.m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    this.m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                // A label font is built only when both a name and a non-zero size are present.
                // Otherwise the label falls back to Tahoma 12, and style value 1 is
                // FontStyle.Bold.
                if (f_objVisualSettings.m_strLblFontName != null && f_objVisualSettings.m_nLblFontSize != 0)
                {
                    Font l_LabelFontTB = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_LabelFontTB;
                }
                else
                {
                    Font l_LabelFontTB = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = l_LabelFontTB;
                }

                // Unlike the label colours, empty header colours are simply skipped, so the header
                // keeps its current colours.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // Run last, after the label font has been set, so the panel takes the label's
                // height under the new font.
                m_PanelLabel.Height = this.m_TxtBoxLabel.Height;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "SetVisualSetting()", ex.Message, (short)Enumerations.ErrorLevel.Error);
            }

        }

       

        /// <summary>
        /// Snapshots the grid and label appearance into a new structure, with the same fields that
        /// SetVisualSetting reads.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Created before the try, so a structure is always returned. If a read throws, the
            // fields not yet copied keep their defaults.
            CVisualSettingStructure f_objVisualSetting = new CVisualSettingStructure();
            try
            {

                f_objVisualSetting.m_stColorEvenColor = this.m_dgvGridView.RowsDefaultCellStyle.BackColor;
                f_objVisualSetting.m_stColorOddColor = this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                f_objVisualSetting.m_stColorForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                f_objVisualSetting.m_strFontName = this.m_dgvGridView.Font.Name;
                // Size is read from DefaultCellStyle.Font, while the name and style are read from
                // the grid's Font.
                f_objVisualSetting.m_nFontSize = this.m_dgvGridView.DefaultCellStyle.Font.Size;
                f_objVisualSetting.m_nFontStyle = this.m_dgvGridView.Font.Style;
                f_objVisualSetting.m_DataGridViewCellBorderStyleGridLines = this.m_dgvGridView.CellBorderStyle;
                f_objVisualSetting.m_stGridColor = this.m_dgvGridView.GridColor;
                f_objVisualSetting.m_objColumnForeColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                f_objVisualSetting.m_objColumnBackColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                // The label's current colours are copied even if they are the defaults set by
                // SetVisualSetting, so they reach the dialog as non-empty colours.
                f_objVisualSetting.m_stLblBackColor = this.m_TxtBoxLabel.BackColor;
                f_objVisualSetting.m_stLblForeColor = this.m_TxtBoxLabel.ForeColor;
                f_objVisualSetting.m_strLblFontName = this.m_TxtBoxLabel.Font.Name;
                f_objVisualSetting.m_nLblFontSize = this.m_TxtBoxLabel.Font.Size;
                f_objVisualSetting.m_nLblFontStyle = this.m_TxtBoxLabel.Font.Style;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "FillSettingStructure()", ex.Message, (short)Enumerations.ErrorLevel.Error);
            }
            // The return sits outside the try, so callers receive the structure even after an
            // exception has been logged.
            return f_objVisualSetting;

        }
        

        
    }
}
