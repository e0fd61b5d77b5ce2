/*
 * Applies, reads back and saves the screener window's grid and label appearance, and keeps the
 * grid's column layout in step with a shared column profile. SetVisualSetting applies settings
 * loaded from file, with fallbacks for empty values. FillSettingStructure reads the live grid and
 * label back into a CVisualSettingStructure. m_objVisualSettings_SetNewVisualSettings applies a
 * structure sent by the settings dialog, keeps it as the workspace settings and can write it out.
 * The column profile in m_objColumnInfo is rebuilt from the grid whenever the layout may have
 * changed, and UpdateColumnProfileInGridView turns a profile back into grid columns. Zoom, scroll
 * bar, title, header, float, print and export handlers change this form's state directly, and
 * every method logs and swallows its own exceptions.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using System.Drawing;
using TickerPlant_UI;
using Microsoft.Win32;
using System.Linq;


namespace SelveLor
{
    public partial class CFrmScreeners : frmUIBaseAsync
    {

        #region VisualSettings

        /// <summary>
        /// SetVisualSetting is used to set the Visual Setting to the workspace screen from the .xml file.
        /// </summary>
        /// <param name="f_objVisualSettings">f_objVisualSettings is of type CVisualSettingStructure contains all the visual setting details.</param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // Any exception stops the remaining steps and is only logged, so a failure part way
            // through leaves the earlier settings applied and the later ones unchanged.
            try
            {
                // The even colour goes to the default row style and the odd colour to the
                // alternating style, which DataGridView uses for every second row.
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                // The same fore colour is given to both row styles, so only the background
                // alternates and the text colour stays the same.
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The empty area below the last row takes the even row colour, so it blends with
                // the rows.
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // The Font constructor throws ArgumentException for a size of zero or less, and
                // the catch then skips every label and header step below. Only the grid's Font is
                // set here; the DefaultCellStyle and header fonts are not set, unlike
                // m_objVisualSettings_SetNewVisualSettings.
                Font objFontNameType = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = objFontNameType;
                //If label BackColor is not empty.
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    // An empty Color means no label colour was stored, so the CUIConstants default
                    // is used in that case.
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                //If label Fore Color is not empty.
                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    // Same fallback rule as the back colour: a stored colour wins, and an empty
                    // one falls back to the default constant.
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                // The label font is used only when both a name and a non-zero size are present.
                // Otherwise the fixed Tahoma 12 bold below is used, so a settings file without
                // label font data still gives a readable label.
                if ((f_objVisualSettings.m_strLblFontName != null) && (f_objVisualSettings.m_nLblFontSize != 0))
                {
                    Font objSettingtLable = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = objSettingtLable;
                }

                else
                {
                    // Fallback label font, used when the settings carry no label font name or have
                    // a zero size.
                    Font objSettingtLable = new Font("Tahoma", 12F, FontStyle.Bold);
                    m_TxtBoxLabel.Font = objSettingtLable;
                }


                // Header colours are assigned only when they are stored, so an empty value keeps
                // whatever header colour the grid already has.
                if (!(f_objVisualSettings.m_objColumnBackColor.IsEmpty))
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!(f_objVisualSettings.m_objColumnForeColor.IsEmpty))
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // This must run after the label font is assigned, so the panel takes the label's
                // height under the new font.
                m_PanelLabel.Height =m_TxtBoxLabel.Height;
            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", generatedExceptionName.Message, 3);

            }
        }

        /// <summary>
        /// FillSettingStructure Fill the CVisualSettingStructure.
        /// </summary>
        /// <returns> Returns the object of type CVisualSettingStructure, that contains all visual setting infomation.</returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // The structure is created before the try, so the caller always gets an object back,
            // even if reading a property fails part way.
            CVisualSettingStructure objVisualsettings = new CVisualSettingStructure();
            try
            {
                objVisualsettings.m_stColorEvenColor = this.m_dgvGridView.RowsDefaultCellStyle.BackColor;
                objVisualsettings.m_stColorOddColor = this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                objVisualsettings.m_stColorForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                objVisualsettings.m_strFontName = this.m_dgvGridView.Font.Name;
                // The size comes from DefaultCellStyle.Font, while the name and style come from
                // the grid's Font. The zoom handlers change only DefaultCellStyle.Font, so a
                // zoomed size is captured here. For example, after one zoom in from 10 the size
                // stored is 12.
                objVisualsettings.m_nFontSize = this.m_dgvGridView.DefaultCellStyle.Font.Size;
                objVisualsettings.m_nFontStyle = this.m_dgvGridView.Font.Style;
                objVisualsettings.m_DataGridViewCellBorderStyleGridLines = this.m_dgvGridView.CellBorderStyle;
                objVisualsettings.m_stGridColor = this.m_dgvGridView.GridColor;
                objVisualsettings.m_objColumnForeColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                objVisualsettings.m_objColumnBackColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;


                // The label's current appearance is read too, so SetVisualSetting can restore it
                // later through its label branches.
                objVisualsettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                objVisualsettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                objVisualsettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                objVisualsettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                objVisualsettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", generatedExceptionName.Message, 3);

            }
            // Returned even after a caught exception, in which case only the fields filled before
            // the failure hold live values.
            return (objVisualsettings);

        }

        /// <summary>
        /// m_objVisualSettings_SetNewVisualSettings : The CSetVisualSetting form set button click will raise this event.
        /// </summary>
        /// <param name="f_objVisualSettings">f_objVisualSettings is type of CVisualSettingStructure contails all the visual settings information.</param>
        /// <param name="f_bSave">f_bSave is type o bool, if true visual settings are saved to .xml file.</param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Unlike SetVisualSetting, nothing here falls back to defaults. Every value in the
            // incoming structure is applied as it stands.
            try
            {
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // Header colours are set unconditionally here. An empty colour is therefore
                // assigned as given instead of keeping the previous header colour.
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                // Grid font, default cell font and header font are each set to a new Font with the
                // same values. The zoom handlers then start from this size, because they read
                // DefaultCellStyle.Font.
                Font objSettingsFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objSettingsFont;

                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);



                // Label colour and font are taken as given. A zero label size makes the Font
                // constructor below throw, which skips the panel resize, the workspace update,
                // closing the dialog and saving.
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);

                // Placed after the label font change so the panel follows the label's new height.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                // Kept as the workspace settings. The zoom handlers update its m_nFontSize, so a
                // later save of this object carries the zoomed size.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // The settings dialog is closed only after every setting has applied without an
                // exception. Once it is closed, the settings are written to the XML file when
                // asked.
                m_objVisualSettings.Close();

                // Only when f_bSave is true are the settings written, keyed by this form's Name.
                // Otherwise the settings last only for this session.
                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", generatedExceptionName.Message, 3);

            }

        }

        #endregion
        #region XML and Datagridview

        /// <summary>
        /// UpdateColumnProfileInGridView : This function will add the columns to datagridview according to the column profile set.
        /// </summary>
        /// <param name="f_objColumnInfo">f_objColumnInfo is type of CUIColumnInfo contains all the columns details selected by the user.</param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // All existing columns are removed first, so the grid ends up with exactly the
                // profile's selected columns in profile order.
                m_dgvGridView.Columns.Clear();
                // With automatic generation off, binding a data source adds no columns of its own,
                // and only the columns built below are shown.
                m_dgvGridView.AutoGenerateColumns = false;
                // Only the first m_nNoOfSelectedColumns entries of m_objColumnAttr are used. The
                // array must hold at least that many, or the index throws and the catch logs it,
                // leaving only the columns added so far.
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    // The column name is the ASCII decoding of m_btName, and the header text is
                    // the ASCII decoding of m_btDisplayName.
                    m_dgvGridView.Columns.Add(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName),
                                               ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));

                    // The data property is set to the column name, so the column binds to the data
                    // field with the same name as the column.
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName =
                                                      ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);

                    // Width and alignment come from the profile entry. The header alignment
                    // matches the cell alignment, so the header text lines up with the values.
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    // Columns are added in loop order after Clear, so index i is the column just
                    // added. Sorting is switched off for each column.
                    m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

                    // Only the thirteen column names listed below get a header tooltip. Any other
                    // name leaves the tooltip unset.
                    switch (ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName))
                    {
                        case "sExchange":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText = "Exchange Name";
                            break;

                        case "sSymbol":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText = "Symbol";
                            break;

                        case "CompanyName":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText = "Company Name";
                            break;

                        case "nCloseRate":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText = "Last Traded Price";
                            break;

                        case "MCap":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText = "Market Capitalization";
                            break;

                        case "ROE":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText = "Return On Equity";
                            break;

                        case "ROA":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText = "Return On Assets";
                            break;

                        case "nPERatio":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText = "Price to Earning Ratio";
                            break;

                        case "NetProfitMargin":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText = "Net Profit Margin";
                            break;

                        case "nNetProfit":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText = "Net Profit";
                            break;

                        case "nNetSalesTTM":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText = "Sales in Millions";
                            break;

                        case "nDebtEquityRatio":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText = "Debt to Equity Ratio";
                            break;

                        case "nPSRatio":
                            m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.ToolTipText = "Price to Sales Ratio";
                            break;
                    }
                }


            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", generatedExceptionName.Message, 3);

            }
        }

        /// <summary>
        /// m_MenuItemSelectFields_Click : This function will call the CFrmUISelectFields to open with in the same workspace.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void m_MenuItemSelectFields_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The profile is rebuilt from the grid as it is now, so the dialog sees the
                // current column order and widths, not an older saved profile.
                CUIColumnInfo objColumsInformation = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumsInformation);
                m_objColumnInfo = objColumsInformation;
                CUIColumnInfo objDefaultColumns = new CUIColumnInfo();
                // The default profile is looked up by this form's Name, so the dialog can offer it
                // next to the current selection.
                ReturnDefaultProfile(ref objDefaultColumns, this.Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(objDefaultColumns, m_objColumnInfo);
                // Apply in the dialog raises this event while the dialog is still open, which
                // rebuilds the grid through m_objFrmUISelectFields_m_eventApplySelectFields.
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                // ShowDialog blocks until the dialog closes, and the dialog is disposed right
                // after. A fresh dialog and a fresh handler subscription are made on each click.
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", generatedExceptionName.Message, 3);
            }
        }

        /// <summary>
        /// m_MenuItemSaveColumnProfile_Click : This funciton save the current column profile as XML.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void m_MenuItemSaveColumnProfile_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The profile saved is taken from the live grid, so reordered or resized columns
                // are saved as they appear.
                CUIColumnInfo objColumsInformation = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumsInformation);
                m_objColumnInfo = objColumsInformation;
                // The profile is written under this form's Name, the same key ReturnDefaultProfile
                // and the visual settings use.
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                // The confirmation is reached only when the write did not throw. A failed save is
                // logged instead, with no message shown.
                CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™",
                                                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", generatedExceptionName.Message, 3);

            }
        }

        /// <summary>
        /// m_objFrmUISelectFields_m_eventApplySelectFields : This event is raised when user click on apply button on CFrmUISelectFields.
        /// </summary>
        /// <param name="f_objColumnInfo">f_objColumnInfo is of type CUIColumnInfo contains all the column information.</param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // The new profile replaces the shared one before the grid is rebuilt, so the width
                // and display index handlers work against the new columns.
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // Rows are refilled only when a data set with at least one table is loaded.
                // Otherwise the rebuilt grid stays empty.
                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                {
                    // Pages hold 100 rows and m_nCurrentPage counts from 1. The end index is
                    // capped at the row count. With 250 rows, page 2 gives start 100 and end 200,
                    // and page 3 gives start 200 and end 250.
                    int lastindex = 0;
                    if (m_objDataSet.Tables[0].Rows.Count > 100 * m_nCurrentPage)
                    {
                        lastindex = 100 * m_nCurrentPage;
                    }
                    else
                    {
                        lastindex = m_objDataSet.Tables[0].Rows.Count;
                    }
                    FillDataGrid((m_nCurrentPage - 1) * 100, lastindex);
                }
            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", generatedExceptionName.Message, 3);

            }
        }

        #endregion

        #region Misc

        #region ToolStripMenuItem

        /// <summary>
        /// exportToExcelToolStripMenuItem_Click: Raised in the Contents menu item, which export the data in the grid to the excel for viewing and procss.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void exportToExcelToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Tag holds the window's data source name. If Tag is null, ToString throws, the
                // exception is logged and nothing is exported.
                string strDataSourceName = Tag.ToString();
                // The same Tag text is passed as both name arguments of the export.
                SetExcelDataForProcess(this.m_dgvGridView, Tag.ToString(), Tag.ToString());

            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()",
                                                                          generatedExceptionName.Message, 3);

            }
        }

        /// <summary>
        /// m_ToolStripMenuItemPrintPreview_Click : This function opens the grid in the print preview mode.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The form is repainted before the grid is handed to the printer set-up.
                this.Refresh();
                string strFileName1 = Tag.ToString();
                // Tag supplies both the title and the file name for the print preview.
                SetPrinterParameters(this.m_dgvGridView, Tag.ToString(), strFileName1);
                PrintPreview();
            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()",
                                                                          generatedExceptionName.Message, 3);

            }
        }
        /// <summary>
        /// m_ToolStripMenuItemPint_Click : This function prints the grid when called.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void m_ToolStripMenuItemPint_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strFileName1 = Tag.ToString();
                // Same set-up as the preview, but the grid is printed directly.
                SetPrinterParameters(this.m_dgvGridView, Tag.ToString(), strFileName1);
                Print();
            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPint_Click()", generatedExceptionName.Message, 3);

            }
        }

        /// <summary>
        /// m_ToolStripMenuItemFloat_CheckedChanged : Funciton will be raised when floating is switched on or off.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // When floating, the docked location is saved before the form leaves its MDI
                // parent, so it can be restored when the form docks again.
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    m_objDockLocation = this.Location;
                    // Clearing MdiParent turns the form into a top-level window.
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);

                }
                else
                {
                    // The saved docked location is restored before FloatChildWindow(false) runs.
                    this.Location = m_objDockLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }

            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()",
                                                                          generatedExceptionName.Message, 3);
            }
        }

        /// <summary>
        /// m_ToolStripMenuItemTitle_CheckedChanged : This function will be called when user cange Title Visibilty.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Showing the title brings back the control box and sets the caption from Tag.
                // Hiding it clears both.
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    this.ControlBox = true;
                    this.Text = Tag.ToString();
                    m_bIsTitileVisible = true;

                }
                else
                {
                    this.Text = "";
                    this.ControlBox=false;
                    m_bIsTitileVisible = false;
                }
                // The size is reset to the one recorded when the context menu opened, so toggling
                // the title bar leaves the window at its earlier size.
                this.Size = m_objWindowTitleSize;
            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", generatedExceptionName.Message, 3);

            }
        }

        /// <summary>
        /// m_ToolStripMenuItemHeader_CheckedChanged : This funciton is called when users changes the header visibiltiy.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked)
                {
                    m_PanelHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                    // The button text decides the header layout. When it equals DETAILS_STRING,
                    // the header is collapsed to 47 pixels, the query builder controls are hidden
                    // and the filter tab index is 1.
                    if (m_btnHideandDetail.Text == DETAILS_STRING)
                    {
                        m_PanelHeader.Size = new Size(1240, 47);
                        m_GroupBoxQueryBuilder.Visible = false;
                        m_GroupBoxExpession.Visible = false;
                        m_BtnClearQuery.Visible = false;
                        m_btnBack.Visible = false;
                        m_btnClose.Visible = false;
                        m_btnSaveQuery.Visible = false;
                        m_stFilterCriteria.m_nTabIndex = 1;

                    }
                    else
                    {
                        // Otherwise the full 360-pixel header with all query builder controls is
                        // shown, and the filter tab index is 2.
                        m_PanelHeader.Size = new Size(1240, 360);
                        m_GroupBoxQueryBuilder.Visible = true;
                        m_GroupBoxExpession.Visible = true;
                        m_BtnClearQuery.Visible = true;
                        m_btnBack.Visible = true;
                        m_btnClose.Visible = true;
                        m_btnSaveQuery.Visible = true;
                        m_stFilterCriteria.m_nTabIndex = 2;
                    }
                }
                else
                {
                    // Hiding the header only hides the panel. Its inner layout is left as it was
                    // for the next time it is shown.
                    m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }
            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", generatedExceptionName.Message, 3);

            }
        }

        #endregion

        /// <summary>
        /// CFrmScreeners_KeyDown : Raised when user press key down with in the screen.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void CFrmScreeners_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the form. The zoom checks below still run for the same key press,
                // but they only match Ctrl key combinations.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                // Ctrl with either the numpad Add key or the main-keyboard plus key zooms in. Ctrl
                // with either minus key zooms out.
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    // The KeyEventArgs is passed on as the EventArgs of the click handler, which
                    // ignores it.
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }

            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmScreeners_KeyDown()",
                                                                          generatedExceptionName.Message, 3);

            }
        }

        /// <summary>
        /// m_btnZoomIn_Click increase the current zoom size with plus 2.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void m_btnZoomIn_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.BringToFront();
                // Convert.ToInt32 rounds the float size to the nearest whole number, so a size of
                // 9.75 becomes 10 before the step.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // Zoom in works only up to 20, and each step adds 2, so the largest size reached
                // is 22. A size of 20 becomes 22, and 22 stays 22.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    // The new size keeps the grid Font's name and style. Only the cell and header
                    // fonts change, not the grid's own Font.
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                    // The workspace settings exist only once a settings structure has been stored.
                    // When present, their size is kept in step, so a later save holds the zoomed
                    // size.
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }

                }

            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", generatedExceptionName.Message, 3);

            }
        }

        /// <summary>
        /// m_btnZoomOut_Click decrease the current zoom size with minus 2.
        /// </summary>
        /// <param name="sender">.</param> 
        /// <param name="e">.</param>
        private void m_btnZoomOut_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // Zoom out works only from 10 and above, and each step subtracts 2. From 10 it
                // goes to 8, but from 11 it goes to 9 and stops there, so the smallest size
                // depends on where you start.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    // The workspace size is kept in step, as in zoom in, so a later save keeps the
                    // reduced size.
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", generatedExceptionName.Message, 3);

            }
        }

        /// <summary>
        /// m_ContextMenuStrip_Opening : This event is raised when theright clikc to open context menu strip.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The window size is recorded each time the menu opens, for use by the title
                // toggle handler.
                m_objWindowTitleSize = Size;
                // Export is enabled only when the grid has at least one row and one column and the
                // CUIFunctions.ExportToExcel flag is true.
                if (this.m_dgvGridView.RowCount == 0 || this.m_dgvGridView.ColumnCount <= 0)
                {
                    this.m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (CUIFunctions.ExportToExcel == true)
                    {
                        this.m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                    else
                    {
                        this.m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }
            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", generatedExceptionName.Message, 3);

            }
        }
        /// <summary>
        /// m_dgvGridView_ColumnWidthChanged : Raised when column width ch;anged on datagridview.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // The width is stored at the column's display position, not its collection index.
                // This relies on m_objColumnInfo being ordered by display position, which the
                // display index handler keeps. An out-of-range position is only logged.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", generatedExceptionName.Message, 3);

            }
        }

        /// <summary>
        /// m_PanelHeader_MouseUp : Raised when user releases the mouse from pannel header.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // A mouse release on the header panel brings this window in front of the others.
                BringToFront();
            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "m_PanelHeader_MouseUp()", generatedExceptionName.Message, 3);

            }
        }

        /// <summary>
        /// m_dgvGridView_MouseUp : Raised when releasing the mouse invoke from datagridview.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // A mouse release on the grid brings this window to the front, as with the header
                // panel.
                BringToFront();
            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseUp()", generatedExceptionName.Message, 3);

            }
        }

        #region ScrollBarLogic
        /// <summary>
        /// m_ToolStripMenuItemScrollBars_Click : Raised when user changes scrollbar from control menu strip.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void m_ToolStripMenuItemScrollBars_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// m_ToolStripMenuItemScrollBarNone_Click : set scrollbar to none.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Each scroll bar item goes through SetScrollBars, which also updates the check
                // marks.
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", generatedExceptionName.Message, 3);

            }
        }

        /// <summary>
        /// m_ToolStripMenuItemScrollBarHorizontal_Click : Set scrollbar to only horizontal.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Horizontal scrolling only, through the same method.
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarHorizontal_Click()", generatedExceptionName.Message, 3);

            }
        }

        /// <summary>
        /// m_ToolStripMenuItemScrollBarVertical_Click : Set scrollbar to only Vertical.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Vertical scrolling only, through the same method.
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarVertical_Click()", generatedExceptionName.Message, 3);

            }
        }

        /// <summary>
        /// m_ToolStripMenuItemScrollBarBoth_Click : Set scrollbar to both vertical and horizontal.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Both scroll bars, through the same method.
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarBoth_Click()", generatedExceptionName.Message, 3);

            }
        }

        /// <summary>
        /// SetScrollBars : This fuction is set ScrollBar.
        /// </summary>
        /// <param name="f_objScrollBar">f_objScrollBar is of type scrollbars.</param>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // The grid setting is changed first. Then every drop-down item is unchecked and
                // only the matching one is checked again, so exactly one of the four items shows
                // as selected.
                m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem tobItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    tobItem.Checked = false;
                }
                // The choice is also kept in the ScrollBars member.
                ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;

                    case ScrollBars.None:
                        m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;

                    case ScrollBars.Horizontal:
                        m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;

                    case ScrollBars.Vertical:
                        m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }


            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", generatedExceptionName.Message, 3);

            }
        }

        #endregion

        /// <summary>
        /// m_dgvGridView_ColumnDisplayIndexChanged : This fucntion is raised when user changes the display order of a column.
        /// </summary>
        /// <param name="sender">.</param>
        /// <param name="e">.</param>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // After a column is moved, the profile is rebuilt from the grid so its order
                // matches the new display order. The width handler depends on this because it
                // indexes the profile by DisplayIndex.
                CUIColumnInfo objColumsInformation = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumsInformation);
                m_objColumnInfo = objColumsInformation;

            }
            catch (Exception generatedExceptionName)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()",
                                                                          generatedExceptionName.Message, 3);

            }
        }
        #endregion


    }

}
