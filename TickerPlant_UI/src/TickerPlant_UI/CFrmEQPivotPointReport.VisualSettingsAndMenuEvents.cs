/*
 * Applies and reads back the look of the pivot point report grid and its label, and handles the
 * report's context menu commands. Visual settings arrive in two ways. SetVisualSetting applies a
 * stored structure, using defaults where values are empty. The menu path fills a
 * CFrmUIVisualSettings dialog from FillSettingStructure and gets the chosen values back through
 * m_objVisualSettings_SetNewVisualSettings, which applies them, closes the dialog and can save
 * them. The Select Fields path rebuilds the grid columns from a column profile and rebinds the
 * first table of m_objDataSet, while the other handlers toggle scroll bars, floating, title,
 * header, label and window size state, or pass the selected row's Key to quote and time-and-sales
 * events.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using System.Drawing;
using TickerPlant_UI;
using TickerPlant_UI.Properties;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;
using System.Text;

namespace TickerPlant_UI
{
    public partial class CFrmEQPivotPointReport : frmUIBaseAsync
    {
        /// <summary>
        /// Applies a stored visual setting structure to the grid and label, using defaults where
        /// the structure has empty colors or no label font. Grid colors, grid line color and border
        /// style are copied as given. The grid background takes the even row color, so empty space
        /// below the last row matches the rows. Header colors are applied only when set, so an
        /// empty header color leaves the grid's current header color in place. Any exception is
        /// logged and the remaining assignments are skipped.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                //Setting the GridView Colors
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;

                //Setting the GridLine Color of the grid
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;

                //Setting the Monitor Color of the grid
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;

                //Set the GridBorderStyle
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;


                // The font goes to the grid control's Font, which cell styles inherit unless they
                // carry a font of their own.
                Font font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = font;

                //Setting label back ground color
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                //Setting label fore color
                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                //Setting label Font
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font lblfmDefault = new System.Drawing.Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    this.m_TxtBoxLabel.Font = lblfmDefault;
                }
                else
                {
                    Font lblfm = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    this.m_TxtBoxLabel.Font = lblfm;
                }

                //Setting Comlumn Header Back Color
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                //Setting Comlumn Header Fore Color
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                // The label panel takes the textbox height only after the label font is set, so
                // the panel follows whatever height the new font gives the textbox.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "SetVisualSetting()", ex.Message, (short)CErrorLog.ENUM_ERROR_TYPE.ERROR_NORMAL_REPORT);

            }
        }

        //Click Event to initialize CFrmUIVisualSettings form to set Visual Settings and handle it accordingly
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            // Opens the visual settings dialog modally, filled with the current look from
            // FillSettingStructure. The dialog is kept in m_objVisualSettings so that
            // m_objVisualSettings_SetNewVisualSettings can close it when settings are applied. The
            // event must be subscribed before ShowDialog, which blocks until the dialog closes;
            // the dialog is disposed after that. Nothing happens while the grid field is null.
            try
            {
                if (m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    // A new dialog is created on each click, so each dialog instance has exactly
                    // one subscriber and is disposed together with it.
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, (short)CErrorLog.ENUM_ERROR_TYPE.ERROR_NORMAL_REPORT);

            }
        }

        //Fills the struct to show as current settings
        private CVisualSettingStructure FillSettingStructure()
        {
            // Copies the current grid and label appearance into a new structure, which the dialog
            // shows as the current values. Colors and border style come from the grid styles,
            // header colors from the header style and label values from the textbox. If a read
            // throws, the error is logged and the structure is returned with only the fields
            // filled before the failure.
            CVisualSettingStructure objVsGlobalSettings = new CVisualSettingStructure();
            try
            {
                objVsGlobalSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                objVsGlobalSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                objVsGlobalSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                objVsGlobalSettings.m_strFontName = m_dgvGridView.DefaultCellStyle.Font.Name;
                // The font size comes from DefaultCellStyle.Font, because the dialog path writes
                // the size there. The name and style come from it as well.
                objVsGlobalSettings.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                objVsGlobalSettings.m_nFontStyle = m_dgvGridView.DefaultCellStyle.Font.Style;
                objVsGlobalSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                objVsGlobalSettings.m_stGridColor = m_dgvGridView.GridColor;

                //Header Section Settings
                objVsGlobalSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                objVsGlobalSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                //Label Section Settings
                objVsGlobalSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                objVsGlobalSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;

                objVsGlobalSettings.m_strLblFontName = this.m_TxtBoxLabel.Font.Name;
                objVsGlobalSettings.m_nLblFontSize = this.m_TxtBoxLabel.Font.Size;
                objVsGlobalSettings.m_nLblFontStyle = this.m_TxtBoxLabel.Font.Style;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "FillSettingStructure()", ex.Message, (short)CErrorLog.ENUM_ERROR_TYPE.ERROR_NORMAL_REPORT);
            }
            return objVsGlobalSettings;
        }


        //Method is use to set a visual setting
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Handles the dialog's apply event. It applies every value of the structure to the
            // grid and label and records it as the current workspace settings. It then closes the
            // open dialog and, when f_bSave is true, writes the settings to XML under this form's
            // Name. Unlike SetVisualSetting it uses no defaults, so empty colors are applied as
            // they are. If any step throws, the error is logged and the later steps, including
            // closing the dialog and saving, are skipped.
            try
            {
                //Setting the GridView Colors
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                ColorGrid(f_objVisualSettings.m_stColorForeColor);
                //Setting the GridLine Color of the grid
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;

                //Setting the Monitor Color of the grid
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;

                //Set the GridBorderStyle
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                //Setting Column Header Back Color
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;

                //Setting Column Header Fore Color
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                // The font is set on DefaultCellStyle and on the header style, each with its own
                // Font instance. FillSettingStructure reads this same DefaultCellStyle font back
                // the next time the dialog opens.
                Font font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.DefaultCellStyle.Font = font;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                //Setting label back ground color
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;

                //Setting label fore color
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;


                Font lblfm = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                this.m_TxtBoxLabel.Font = lblfm;

                m_PanelLabel.Height = m_TxtBoxLabel.Height;

                // This runs before the dialog is closed. m_objVisualSettings must still refer to
                // the dialog that raised this event, because Close is called on that field.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                m_objVisualSettings.Close();
                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_objVisualSettings_SetNewVisualSettings()", ex.Message, (short)CErrorLog.ENUM_ERROR_TYPE.ERROR_NORMAL_REPORT);
            }
        }

        /// <summary>
        /// Builds the list of columns the grid now shows into m_objColumnInfo, and the full list of
        /// selectable columns from the default profile for this form's Name. It then shows the
        /// select fields dialog modally with both lists. The apply event is handled while the
        /// dialog is open, and the dialog is disposed once ShowDialog returns.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objCurrentColumnsList = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objCurrentColumnsList);
                m_objColumnInfo = objCurrentColumnsList;
                CUIColumnInfo objSelectableColumnsList = new CUIColumnInfo();
                ReturnDefaultProfile(ref objSelectableColumnsList, this.Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(objSelectableColumnsList, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_MenuItemSelectFields_Click()", ex.Message, (short)CErrorLog.ENUM_ERROR_TYPE.ERROR_NORMAL_REPORT);
            }
        }

        /// <summary>
        /// Stores the chosen profile, rebuilds the grid columns from it and rebinds the data.
        /// DataSource is set again only when m_objDataSet has at least one table, so the new
        /// columns bind to their data through DataPropertyName. Whether or not a table exists, the
        /// Key, SymbolForChart and SeriesForChart columns are hidden when the rebuilt grid has
        /// them.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                //Update the GridView Column profile as per selection form CFrmSelectFields
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (m_objDataSet.Tables.Count > 0)
                {
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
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
                    if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                    {
                        m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, (short)CErrorLog.ENUM_ERROR_TYPE.ERROR_NORMAL_REPORT);
            }
        }
        /// <summary>
        /// Replaces all grid columns with the first m_nNoOfSelectedColumns entries of the profile,
        /// in profile order. Names and header texts are decoded from ASCII byte arrays. Each column
        /// binds to the data column of the same name through DataPropertyName, and its width and
        /// alignment come from the profile entry. Turning off AutoGenerateColumns keeps a later
        /// DataSource assignment from adding columns that are not in the profile. Exceptions are
        /// logged, and the grid keeps whatever columns were added before the failure.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                //Disabling the auto generated Columns so as to add the Coulmns as per the settings defined in the report.
                m_dgvGridView.AutoGenerateColumns = false;

                //Adding of the Columns to the Grid as per Settings
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    // Each later lookup decodes the same bytes again, which gives an equal string,
                    // so each lookup by name finds the column just added.
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    //Binding Property Name with grid view
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    //Setting the With of the Column whose Width is specified in the Profile
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    //Applying Text Alignment to the Columns
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    // Only the sDescription column stays sortable. Columns[i] is the column added
                    // in this pass, because the collection was cleared first and each pass adds
                    // one column.
                    if (m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName != "sDescription")
                    {
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
                // During a workspace load the nScripCode column is added when the profile lacks
                // it. It is written into the profile's attribute array at index
                // m_nNoOfSelectedColumns, so the array needs a free slot there. For example, with
                // 5 selected columns it fills slot 5 and the count becomes 6. The profile object
                // passed in is changed, and on the select fields path that object is
                // m_objColumnInfo, so the stored profile keeps the added column.
                if (m_bCheckWorkSpaceLoad)
                {
                    if (!m_dgvGridView.Columns.Contains("nScripCode"))
                    {
                        //Adding of scripCode in column Profile
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = Encoding.ASCII.GetBytes("nScripCode");
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = 1271;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = Encoding.ASCII.GetBytes("ScripCode");
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SSECTOR = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 100;
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns += 1;

                        //Adding of scripCode in column of data Grid View.
                        m_dgvGridView.Columns.Add("nScripCode", "ScripCode");
                        m_dgvGridView.Columns["nScripCode"].DataPropertyName = "nScripCode";
                        m_dgvGridView.Columns["nScripCode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView.Columns["nScripCode"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView.Columns["nScripCode"].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "UpdateColumnProfileInGridView()", ex.Message, (short)CErrorLog.ENUM_ERROR_TYPE.ERROR_NORMAL_REPORT);
            }
        }

        /// <summary>
        /// Decides whether Export to Excel is offered, each time the menu opens. The privilege
        /// check comes first, and a disabled privilege always wins. Otherwise the grid needs at
        /// least one row and more than three columns, and then the global ExportToExcel flag
        /// decides. For example, 10 rows with 3 columns disables the item whatever the flag says.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (CUIFunctions.IsUserPrivilegesAllowed((int)ENUM_UI_FEATURE.UI_FEATURE_VIEW_REPORT, (int)ENUM_UI_REPORT.UI_REPORT_VIEW_RPT_ADMIN_EQUITY_PIVOT_POINT) == (int)ENUM_VISIBLITY.VISIBLITY_DISABLED)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                //Enable Export to Excel Option if no. of Columns is greater than 3 and No. Of Rows is greater than 0
                else if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (CUIFunctions.ExportToExcel == true)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                }
                else
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                // The form size is captured before any menu command runs, so
                // m_ToolStripMenuItemTitle_CheckedChanged can restore it after showing or hiding
                // the title bar.
                m_objSavedSize = this.Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_ContextMenuStrip_Opening()", ex.Message, (short)CErrorLog.ENUM_ERROR_TYPE.ERROR_NORMAL_REPORT);
            }
        }

        /// <summary>
        /// Applies a scroll bar mode to the grid and to the form's ScrollBars property. It makes
        /// the scroll bar submenu act like a radio group: every item is unchecked, then the item
        /// matching the mode is checked.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                this.m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem menuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    menuItem.Checked = false;
                }
                this.ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        this.m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case ScrollBars.None:
                        this.m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        this.m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        this.m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "SetScrollBars()", ex.Message, (short)CErrorLog.ENUM_ERROR_TYPE.ERROR_NORMAL_REPORT);
            }
        }

        /// <summary>
        /// Checking Float saves the form's location, then detaches the form from its MDI parent.
        /// Unchecking puts that saved location back before FloatChildWindow(false) runs.
        /// m_bIsFloatWindow records the current state alongside the menu item.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //Refreshing the Form to float/unfloat the form
                if (this.m_ToolStripMenuItemFloat.Checked)
                {
                    m_objFloatLocation = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objFloatLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, (short)CErrorLog.ENUM_ERROR_TYPE.ERROR_NORMAL_REPORT);
            }
        }

        /// <summary>
        /// Toggles the header panel between an expanded height of 55 and a collapsed height of 30,
        /// and swaps the button image to match. m_bIsFilterCollapsed records which state is
        /// showing, so the next click goes the other way.
        /// </summary>
        private void m_BtnMultipleSource_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_bIsFilterCollapsed)
                {
                    m_BtnMultipleSource.BackgroundImage = Resources.toggle;
                    m_PanelHeader.Height = 55;
                    m_bIsFilterCollapsed = false;
                }
                else
                {
                    m_BtnMultipleSource.BackgroundImage = Resources.toggle_expand;
                    m_PanelHeader.Height = 30;
                    m_bIsFilterCollapsed = true;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnMultipleSource_Click()", ex.Message, (short)CErrorLog.ENUM_ERROR_TYPE.ERROR_DASHBOARD_HEADLINES);
            }
        }

        /// <summary>
        /// Checking Title restores the title bar: Text comes from Tag and the control box is shown.
        /// Unchecking clears both. A null Tag makes ToString throw, and that exception is logged.
        /// The size saved when the context menu opened is applied again at the end, because
        /// changing the title bar and control box can change the form's size.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ToolStripMenuItemTitle.Checked)
                {
                    this.ControlBox = true;
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                this.Size = m_objSavedSize;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, (short)CErrorLog.ENUM_ERROR_TYPE.ERROR_NORMAL_REPORT);
            }
        }

        /// <summary>
        /// Shows or hides the header panel to match the menu item, and keeps m_bHStripVisible in
        /// step.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ToolStripMenuItemHeader.Checked)
                {
                    m_PanelHeader.Visible = true;
                    m_bHStripVisible = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bHStripVisible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message, (short)CErrorLog.ENUM_ERROR_TYPE.ERROR_NORMAL_REPORT);
            }
        }

        /// <summary>
        /// Each scroll bar menu item passes its mode to SetScrollBars, which also updates the check
        /// marks.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, (short)CErrorLog.ENUM_ERROR_TYPE.ERROR_NORMAL_REPORT);
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_ToolStripMenuItemScrollBarHorizontal_Click()", ex.Message, (short)CErrorLog.ENUM_ERROR_TYPE.ERROR_NORMAL_REPORT);
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_ToolStripMenuItemScrollBarVertical_Click()", ex.Message, (short)CErrorLog.ENUM_ERROR_TYPE.ERROR_NORMAL_REPORT);
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_ToolStripMenuItemScrollBarBoth_Click()", ex.Message, (short)CErrorLog.ENUM_ERROR_TYPE.ERROR_NORMAL_REPORT);
            }
        }

        /// <summary>
        /// Raises the get quote event for the row of the first selected cell, passing that row's
        /// Key value and an exchange of 0. Nothing is raised when the grid has no rows, three or
        /// fewer columns, no selected cell, no Key column, or a missing or empty Volume.
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
            {
                return;
            }
            int nExchange = 0;
            string sSymbol = "";
            int i;
            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                i = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    // Only the first selected cell's row is used. A missing or empty Volume skips
                    // the row; otherwise its Key cell must hold a non-null value, as this handler has no catch.
                    if (!m_dgvGridView.Columns.Contains("Volume") || string.IsNullOrEmpty(Convert.ToString(m_dgvGridView.Rows[i].Cells["Volume"].Value)))
                    {
                        sSymbol = "";
                    }
                    else
                    {
                        sSymbol = m_dgvGridView.Rows[i].Cells["Key"].Value.ToString();
                    }
                }
            }
            // sSymbol is still empty in every skipped case above, so this check is where all of
            // them leave the handler.
            if (sSymbol == "" || sSymbol == null)
            {
                return;
            }

            AttachGetQuoteEvent(this, sSymbol, nExchange);
        }

        /// <summary>
        /// Uses the same row and Key choice as the get quote handler, and raises the time and sales
        /// event instead.
        /// </summary>
        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
            {
                return;
            }
            int nExchange = 0;
            string sSymbol = "";
            int i;
            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                i = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    if (!m_dgvGridView.Columns.Contains("Volume") || string.IsNullOrEmpty(Convert.ToString(m_dgvGridView.Rows[i].Cells["Volume"].Value)))
                    {
                        sSymbol = "";
                    }
                    else
                    {
                        sSymbol = m_dgvGridView.Rows[i].Cells["Key"].Value.ToString();
                    }
                }
            }
            // A Key of exactly three characters also leaves without raising the event, even when
            // Volume is set.
            if (sSymbol == "" || sSymbol == null || sSymbol.Length == 3)
            {
                return;
            }

            AttachTimeAndSalesEvent(sSymbol, nExchange);
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Minimizing sets m_bMinimize and clears m_bMaximize, so the Restore handler later knows
        /// the window came from the minimized state.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        /// <summary>
        /// This handler always ends with m_bMaximize true and m_bMinimize false, and Maximise(this)
        /// then sizes the form. Restore later uses m_objRestoreSize and m_objLocation to return the
        /// form from this state.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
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

        /// <summary>
        /// The first Restore after a workspace load sets the form to its default size and location
        /// and clears m_bCheckWorkSpaceLoad. Clearing it also stops UpdateColumnProfileInGridView
        /// from adding nScripCode afterwards. In other cases, a form that is minimized but not
        /// maximized is maximized, a maximized form returns to its saved size and location, and a
        /// form that is neither stays as it is.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
                return;
            }
            else if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                    m_bMaximize = true;
                    Maximise(this);
                }
            }
            else
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// Passes this form to fireEventCopyObject. The cut handler below does the same with
        /// fireEventCutObject, and failures in either are logged.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, (short)CErrorLog.ENUM_ERROR_TYPE.ERROR_NORMAL_REPORT);
            }
        }
        private void m_ToolStripMenuItemcutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_ToolStripMenuItemcutObject_Click()", ex.Message, (short)CErrorLog.ENUM_ERROR_TYPE.ERROR_NORMAL_REPORT);
            }
        }
        /// <summary>
        /// Shows or hides the label panel to match the menu item, and keeps m_bIsLabelVisible in
        /// step.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked)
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
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message, (short)CErrorLog.ENUM_ERROR_TYPE.ERROR_NORMAL_REPORT);
            }
        }
    }
}
