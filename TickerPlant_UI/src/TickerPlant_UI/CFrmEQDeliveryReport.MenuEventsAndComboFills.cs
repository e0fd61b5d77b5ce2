/*
 * Drives the equity delivery report window's context menu, grid layout events and selector combo
 * boxes. Menu handlers toggle window chrome, float or dock the form, export the grid, print it and
 * edit visual settings, each wrapping its work in a try block that logs exceptions through
 * CErrorLog instead of letting them escape. The fill methods load the exchange, portfolio, group
 * and frequency combo boxes from privilege checks, master data and saved workspace values, and
 * return 0 on success or -1 on failure. Several handlers share form fields: the context menu
 * captures m_objFormSize for the title toggle, and m_objVisualSettings links the settings dialog
 * to its apply callback.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using TorveZo;

namespace TickerPlant_UI
{
    public partial class CFrmEQDeliveryReport : frmUIBaseAsync
    {        
        #region Constants

        /// <summary>
        /// Log levels passed as the last argument to CErrorLog.WriteLog; most handlers log at the
        /// exception level.
        /// </summary>
        private const short DLV_LOG_LEVEL_INFORMATION        = 1;
        private const short DLV_LOG_LEVEL_EXCEPTION          = 3;
        /// <summary>
        /// Values compared against the result of CUIFunctions.IsUserPrivilegesAllowed.
        /// </summary>
        private const short DLV_PRIVILEGES_NOT_ALLOWED       = 0;
        private const short DLV_PRIVILEGES_ALLOWED           = 1;
        /// <summary>
        /// Menu and item codes checked together to decide whether Export to Excel may be enabled.
        /// </summary>
        private const short DLV_MENU_TOOLS                   = 19;
        private const short DLV_MENU_ITEM_EXPORT_TO_EXCEL    = 21;
        /// <summary>
        /// Segment codes passed to the privilege check and to CCommonFunctions.GetStringForSegment
        /// when filling the exchange combo.
        /// </summary>
        private const short DLV_SEGMENT_NSE                  = 4;
        private const short DLV_SEGMENT_BSE                  = 3;
        private const short DLV_SEGMENT_MCX_SX               = 34;
        /// <summary>
        /// Privilege items paired with the segment codes; NSE and BSE are checked against the
        /// equity item, MCX-SX against its own item.
        /// </summary>
        private const short DLV_PRIVILEGE_ITEM_EQUITY        = 1;
        private const short DLV_PRIVILEGE_ITEM_MCX_SX        = 3;

        #endregion


        #region Event Handlers

        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Bitwise test, so the drag is forwarded whenever the left button is among the
                // buttons held, even if others are pressed too.
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    m_DgvControl_MouseMove(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_dgvGridView_MouseMove()", ex.Message, DLV_LOG_LEVEL_EXCEPTION);
            }
        }


        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Builds the profile into a fresh object and assigns it only afterwards, so if
                // FillColumnProfile throws, the previous m_objColumnInfo stays in place.
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile((DataGridViewControl)m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, DLV_LOG_LEVEL_EXCEPTION);
            }
        }


        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Indexes the stored attributes by the column's display position, so
                // m_objColumnInfo must have an entry for every display index; an index out of
                // range throws and is only logged, leaving the width unrecorded.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_dgvGridView_ColumnWidthChanged()", ex.Message, DLV_LOG_LEVEL_EXCEPTION);
            }
        }


        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {               
               // Export is enabled only when all four checks pass in order: the user holds the
               // Tools/Export privilege, the grid has at least one row, it has more than three
               // columns, and the global CUIFunctions.ExportToExcel flag is set.
               if (CUIFunctions.IsUserPrivilegesAllowed(DLV_MENU_TOOLS, DLV_MENU_ITEM_EXPORT_TO_EXCEL) == DLV_PRIVILEGES_NOT_ALLOWED)
               {
                  m_ToolStripMenuItemExportExcel.Enabled = false;
               }
               else if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 3)
               {
                  m_ToolStripMenuItemExportExcel.Enabled = false;
               }
               else if (CUIFunctions.ExportToExcel == true)
               {
                   m_ToolStripMenuItemExportExcel.Enabled     = true;
               }
               else
              {
                   m_ToolStripMenuItemExportExcel.Enabled     = false;
              }
              // Captures the current size each time the menu opens; the title toggle later
              // restores this size after changing ControlBox and Text.
              m_objFormSize = Size;
          }
          catch (Exception ex)
          {
              CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_ContextMenuStrip_Opening()", ex.Message, DLV_LOG_LEVEL_EXCEPTION);
          }
        }


        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Each scroll bar menu item passes its ScrollBars value to SetScrollBars; the four
                // handlers differ only in that value.
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, DLV_LOG_LEVEL_EXCEPTION);
            }
        }


        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, DLV_LOG_LEVEL_EXCEPTION);
            }
        }


        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, DLV_LOG_LEVEL_EXCEPTION);
            }
        }


        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, DLV_LOG_LEVEL_EXCEPTION);
            }
        }


        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked == true)
                {
                    // The docked location is saved before the form is detached from its MDI
                    // parent, so unchecking Float can put the window back where it was.
                    m_objDockedLocation = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    // Restores the location saved when the window was floated;
                    // FloatChildWindow(false) does the remaining work of returning to the docked
                    // state.
                    this.Location = m_objDockedLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, DLV_LOG_LEVEL_EXCEPTION);
            }
        }


        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked == true)
                {
                    this.ControlBox = true;
                    // The caption is restored from Tag, so Tag must hold the window title; a null
                    // Tag throws here and the change is only logged.
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                // Reapplies the size captured when the context menu opened, so hiding or showing
                // the title bar does not leave the window at a different size.
                this.Size = m_objFormSize;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, DLV_LOG_LEVEL_EXCEPTION);
            }
        }


        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked == true)
                {
                    // The visibility flags are set together with the panels so that the stored
                    // state always matches what is on screen.
                    m_PanelHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message, DLV_LOG_LEVEL_EXCEPTION);
            }
        }


        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, System.EventArgs e)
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
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message, DLV_LOG_LEVEL_EXCEPTION);
            }
        }



        private void m_ToolStripMenuItemExportExcel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Nothing is exported until an exchange name has been set.
                if (m_strExchangeName != "")
                {
                    frmUIBase.m_strExportToExcelTitle = m_strFormName;
                    // The Excel title is built as segments joined by " >> ": tag, exchange, BSE
                    // group if any, portfolio, frequency, then volume and range or the date span,
                    // then filter, symbol and last update time.
                    string strTitle = TERMINAL_EQUITY_DELIVERY_TAG;

                    // Only BSE shows a group selector, so only BSE titles include the group label
                    // and name.
                    if (m_TPComboBoxExchange.Text == "BSE")
                    {
                        strTitle += " >> " + m_strExchangeName;
                        strTitle += " >> " + m_LabelGroup.Text + ": " + m_strGroupName;
                    }
                    else
                    {
                        strTitle += " >> " + m_strExchangeName;
                    }
                    strTitle += " >> " + m_LabelPortfolio.Text + ": " + m_strIndexName;
                    strTitle += " >> Freq: " + m_strFrequency;

                    // For the delivery filter the title shows the date span; for any other filter
                    // it shows volume and range.
                    if (!m_strFilter.Equals(TERMINAL_EQUITY_DELIVERY_REPORT_DELIVERY))
                    {
                       strTitle += " >> Volume: " + m_strVolume;
                       strTitle += " >> Range: " + m_strRange;
                    }
                    else
                    {
                       // The stored dates are parsed with Convert.ToDateTime and reformatted as
                       // day, abbreviated month and four-digit year; a string that cannot be
                       // parsed throws, and the export is abandoned and only logged.
                       strTitle += " >> From Date: " + Convert.ToDateTime(m_strFromDate).ToString("dd-MMM-yyyy");
                       strTitle += " >> To Date: " + Convert.ToDateTime(m_strToDate).ToString("dd-MMM-yyyy");                      
                    }
                    strTitle += " >> Filter on: " + m_strFilter;

                    strTitle += " >> Symbol: " + m_strSymbol + " >> " + m_strLastUpdateTime;
                    // Collapses gaps left by empty values: for example an empty symbol produces
                    // "Symbol:  >> 10:30", and the second Replace turns the double space into
                    // "Symbol: >> 10:30".
                    strTitle = strTitle.Replace(" >>  >>", " >> ").Replace("  ", " ");
                    // The footnote text on the form is passed along with the grid and title to the
                    // CSV/Excel export.
                    OpenExcelForCsvvString(m_dgvGridView, this, m_strFormName, strTitle, m_RichTextBoxFootNotes.Text);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_ToolStripMenuItemExportExcel_Click()", ex.Message, DLV_LOG_LEVEL_EXCEPTION);
            }
        }


        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, System.EventArgs e)
        {
            try
            {
                // An empty grid exports nothing and the event is not raised.
                if (m_dgvGridView.RowCount <= 0) return;

                // m_objKeyArrayList is a reused field, so it is cleared before use and again after
                // the event has fired.
                m_objKeyArrayList.Clear();
                for (int nCount = 0; nCount < m_dgvGridView.Rows.Count; nCount++)
                {
                    // Keeps each Key value once, in row order; Contains is a linear search, so the
                    // cost grows with the square of the row count.
                    if (m_objKeyArrayList.Contains(m_dgvGridView.Rows[nCount].Cells["Key"].Value) == false)
                        m_objKeyArrayList.Add(m_dgvGridView.Rows[nCount].Cells["Key"].Value);
                }

                // The list is passed by ref, so InsertMsgCode may change its contents before
                // subscribers receive it through the event.
                CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                fireEventExportToMarketWatch(m_objKeyArrayList);

                m_objKeyArrayList.Clear();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "m_ToolStripMenuItemExportToMarketWatch_Click()", ex.Message, DLV_LOG_LEVEL_INFORMATION);
            }
        }



        private void m_ToolStripMenuItemPrintPreview_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (m_strExchangeName != "")
                {
                    // Repaints the form before the preview is prepared.
                    this.Refresh();

                    string strTitle = TERMINAL_EQUITY_DELIVERY_TAG;
                    if (m_TPComboBoxExchange.Text == "BSE")
                    {
                        strTitle += " >> " + m_strExchangeName;
                        strTitle += " >> " + m_LabelGroup.Text + ": " + m_strGroupName;
                    }
                    else
                    {
                        strTitle += " >> " + m_strExchangeName;
                    }
                    strTitle += " >> " + m_LabelPortfolio.Text + ": " + m_strIndexName;
                    // The preview title is shorter than the Excel title: it stops after frequency
                    // and the last update time, with no filter, volume, range, date or symbol
                    // segments.
                    strTitle += " >> Freq: " + m_strFrequency + " >> " + m_strLastUpdateTime;

                    strTitle = strTitle.Replace(" >>  >>", " >> ").Replace("  ", " ");
                    // The window caption from Tag is passed as the print heading, together with
                    // the assembled title and the fixed delivery report footnote.
                    SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strTitle, TERMINAL_DELIVERY_REPORT_FOOTNOTE.ToString());
                    PrintPreview();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, DLV_LOG_LEVEL_EXCEPTION);
            }
        }


        private void m_ToolStripMenuItemPrint_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (m_strExchangeName != "")
                {
                    // The print title puts the last update time right after the tag instead of at
                    // the end.
                    string strTitle = TERMINAL_EQUITY_DELIVERY_TAG + " >> " + m_strLastUpdateTime;

                    if (m_TPComboBoxExchange.Text == "BSE")
                    {
                        strTitle += " >> " + m_strExchangeName;
                        strTitle += " >> " + m_LabelGroup.Text + ": " + m_strGroupName;
                    }
                    else
                    {
                        strTitle += " >> " + m_strExchangeName;
                    }
                    strTitle += " >> " + m_LabelPortfolio.Text + ": " + m_strIndexName;
                    strTitle += " >> Freq: " + m_strFrequency;

                    // Only the " >>  >>" collapse is applied to the print title, so a double space
                    // left by an empty value stays in it.
                    strTitle = strTitle.Replace(" >>  >>", " >> ");
                    SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strTitle, TERMINAL_DELIVERY_REPORT_FOOTNOTE.ToString());
                    Print();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_ToolStripMenuItemPrint_Click()", ex.Message, DLV_LOG_LEVEL_EXCEPTION);
            }
        }


        private void m_ToolStripMenuItemVisualSettings_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    // A new dialog is created for each click and seeded with the grid's current
                    // settings; the apply callback is subscribed before ShowDialog, which blocks
                    // until the dialog closes.
                    m_objVisualSettings        = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner  = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(this.m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost                     = true;
                    m_objVisualSettings.ShowDialog();
                    // Disposed as soon as ShowDialog returns; the field still refers to the
                    // disposed dialog afterwards.
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, DLV_LOG_LEVEL_EXCEPTION);
            }
        }


        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                // Applies the chosen settings to the grid: even and odd rows get separate back
                // colors but share one fore color, and the grid background uses the even color so
                // the empty area below the rows matches them.
                m_dgvGridView.RowsDefaultCellStyle.BackColor                     = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor          = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor                     = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor          = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor                                          = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor                                    = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle                                    = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor            = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor            = f_objVisualSettings.m_objColumnForeColor;
                // Separate Font instances are created for cells and headers from the same name,
                // size and style.
                m_dgvGridView.DefaultCellStyle.Font                              = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font                 = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_TxtBoxLabel.BackColor                                          = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor                                          = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font                                               = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);

                // The label panel is resized to the text box after its font changes, so a larger
                // font is not clipped.
                m_PanelLabel.Height                                              = m_TxtBoxLabel.Height;             

                // Stored as the workspace settings, and the dialog that raised this callback is
                // then closed, which ends its ShowDialog call.
                m_objVisualSettingWorkSpace                                      = f_objVisualSettings;
                m_objVisualSettings.Close();
                // Settings are written to XML under the form's Name only when the dialog asks to
                // save them; otherwise they last only for this session.
                if (f_bSave == true)
                {
                    WriteXMLVisualSettings(Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "m_objVisualSettings_SetNewVisualSettings()", ex.Message, DLV_LOG_LEVEL_EXCEPTION);
            }
        }


        /// <summary>
        /// Reads the grid's and label's current appearance into a settings structure, the reverse
        /// of m_objVisualSettings_SetNewVisualSettings; if a read throws, the partly filled
        /// structure is still returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objVisualSetting = new CVisualSettingStructure();
            try
            {
                objVisualSetting.m_stColorEvenColor                              = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                objVisualSetting.m_stColorOddColor                               = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                // Only the even row fore color is read, since applying settings always gives both
                // row styles the same fore color.
                objVisualSetting.m_stColorForeColor                              = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                objVisualSetting.m_strFontName                                   = m_dgvGridView.DefaultCellStyle.Font.Name;
                objVisualSetting.m_nFontSize                                     = m_dgvGridView.DefaultCellStyle.Font.Size;
                objVisualSetting.m_nFontStyle                                    = m_dgvGridView.DefaultCellStyle.Font.Style; 
                objVisualSetting.m_DataGridViewCellBorderStyleGridLines          = m_dgvGridView.CellBorderStyle;
                objVisualSetting.m_stGridColor                                   = m_dgvGridView.GridColor;
                objVisualSetting.m_objColumnForeColor                            = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                objVisualSetting.m_objColumnBackColor                            = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor; 
                objVisualSetting.m_stLblBackColor                                = m_TxtBoxLabel.BackColor;
                objVisualSetting.m_stLblForeColor                                = m_TxtBoxLabel.ForeColor;
                objVisualSetting.m_strLblFontName                                = m_TxtBoxLabel.Font.Name;
                objVisualSetting.m_nLblFontSize                                  = m_TxtBoxLabel.Font.Size;
                objVisualSetting.m_nLblFontStyle                                 = m_TxtBoxLabel.Font.Style;                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "FillSettingStructure()", ex.Message, DLV_LOG_LEVEL_EXCEPTION);
            }
            return objVisualSetting;
        }
        #endregion
        #region Call Back Functions

        short FillExchangeComboBox()
        {
            try
            {
                // Holds the segment code whose name matched the preferred exchange; it only
                // decides whether the preferred exchange can be selected and is never returned.
                short shPriceIndiciesIndex = -1;
                string strSegment = "";
                // Segments are added in a fixed order, NSE then BSE then MCX-SX, and each only if
                // the user's privilege for it is allowed.
                m_TPComboBoxExchange.Items.Clear();

                if (CUIFunctions.IsUserPrivilegesAllowed(DLV_SEGMENT_NSE, DLV_PRIVILEGE_ITEM_EQUITY) == DLV_PRIVILEGES_ALLOWED)
                {
                    strSegment = TickerPlant_Common.CCommonFunctions.GetStringForSegment(DLV_SEGMENT_NSE);
                    m_TPComboBoxExchange.Items.Add(strSegment);

                    // A match on a later segment overwrites an earlier one, so the last matching
                    // segment wins.
                    if (strSegment.CompareTo(m_strPreferredExchange) == 0)
                    {
                        shPriceIndiciesIndex = DLV_SEGMENT_NSE;
                    }
                }

                if (CUIFunctions.IsUserPrivilegesAllowed(DLV_SEGMENT_BSE, DLV_PRIVILEGE_ITEM_EQUITY) == DLV_PRIVILEGES_ALLOWED)
                {
                    strSegment = TickerPlant_Common.CCommonFunctions.GetStringForSegment(DLV_SEGMENT_BSE);
                    m_TPComboBoxExchange.Items.Add(strSegment);

                    if (strSegment.CompareTo(m_strPreferredExchange) == 0)
                    {
                        shPriceIndiciesIndex = DLV_SEGMENT_BSE;
                    }
                }

                if (CUIFunctions.IsUserPrivilegesAllowed(DLV_SEGMENT_MCX_SX, DLV_PRIVILEGE_ITEM_MCX_SX) == DLV_PRIVILEGES_ALLOWED)
                {
                    strSegment = TickerPlant_Common.CCommonFunctions.GetStringForSegment(DLV_SEGMENT_MCX_SX);
                    m_TPComboBoxExchange.Items.Add(strSegment);

                    if (strSegment.CompareTo(m_strPreferredExchange) == 0)
                    {
                        shPriceIndiciesIndex = DLV_SEGMENT_MCX_SX;
                    }
                }



                // If the user may see no segment, the combo stays empty and -1 is returned.
                if (m_TPComboBoxExchange.Items.Count <= 0) return -1;

                // Selection order: a saved ExchangeName wins; otherwise the first item is chosen
                // if the preferred exchange matched no added segment or is empty; otherwise the
                // preferred exchange is selected by text.
                if (ExchangeName != "" && ExchangeName != null)
                {
                    m_TPComboBoxExchange.Text = ExchangeName;
                }
                else if (shPriceIndiciesIndex == -1)
                {
                    m_TPComboBoxExchange.SelectedIndex = 0;
                }
                else if (m_strPreferredExchange.CompareTo(string.Empty) == 0)
                {
                    m_TPComboBoxExchange.SelectedIndex = 0;
                }
                else
                {
                    m_TPComboBoxExchange.Text = m_strPreferredExchange;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "FillExchangeComboBox()", ex.Message, DLV_LOG_LEVEL_EXCEPTION);
                return -1;
            }
            return 0;
        }

        short FillIndexComboBox()
        {
            try
            {
                m_TPComboBoxPortfolio.Refresh();
                // The exchange text picks the index master set: NSE disables the group combo, BSE
                // enables it, and MCX-SX returns -1 if loading fails. For any other text
                // m_objDataSetIndex keeps whatever it held before.
                if (m_TPComboBoxExchange.Text == "NSE")
                {
                    m_TPComboBoxGroup.Enabled = false;
                    CUIFunctions.GetNSEEQIndexMasterDataSet(ref m_objDataSetIndex);
                }
                else if (m_TPComboBoxExchange.Text == "BSE")
                {
                    m_TPComboBoxGroup.Enabled = true;
                    CUIFunctions.GetBSEEQIndexMasterInfo(ref m_objDataSetIndex);
                }
                else if (m_TPComboBoxExchange.Text == "MCX-SX")
                {
                    if (CUIFunctions.GetMCXSEEQIndexMasterDataSet(ref m_objDataSetIndex) == -1)
                    {
                        CErrorLog.WriteLog("CFrmBarReversal", "FillIndexComboBox()", "CUIFunctions.GetMCXSEEQIndexMasterDataSet() Failed.", DLV_LOG_LEVEL_INFORMATION);
                        return -1;
                    }
                }

                // The first table is bound through its default view, showing IndexName and using
                // the FT code column as the value; a first table with no rows returns -1.
                if (m_objDataSetIndex.Tables.Count > 0)
                {
                    if (m_objDataSetIndex.Tables[0].Rows.Count <= 0) return -1;
                    m_TPComboBoxPortfolio.DisplayMember    = "IndexName";
                    m_TPComboBoxPortfolio.ValueMember      = TERMINAL_COLUMN_FTCODE;                       
                    m_TPComboBoxPortfolio.DataSource       = m_objDataSetIndex.Tables[0].DefaultView;
                }

                if (m_TPComboBoxPortfolio.Items.Count <= 0) return -1;
                 // A saved index code other than -1 or 0 is selected by value; otherwise a default
                 // portfolio is chosen by exchange.
                 if(IndexCode!=-1 && IndexCode!=0)
                {
                    m_TPComboBoxPortfolio.SelectedValue = IndexCode;
                }
                else if (m_bCheckFormLoad == true && CheckWorkSpaceLoad == false)
                {
                    // SelectedItem must be set by this point; a null selection throws and the
                    // method logs it and returns -1.
                    if(m_TPComboBoxExchange.SelectedItem.ToString()=="NSE")
                    {
                        if (m_TPComboBoxPortfolio.FindStringExact(TERMINAL_EQUITY_DELIVERY_REPORT_NEW_NIFTY_50) != -1)
                        {
                            m_TPComboBoxPortfolio.Text = TERMINAL_EQUITY_DELIVERY_REPORT_NEW_NIFTY_50;
                        }
                        else
                        {
                            m_TPComboBoxPortfolio.SelectedIndex = 0;
                        }
                    }
                    else if(m_TPComboBoxExchange.SelectedItem.ToString()=="BSE")
                    {
                        if (m_TPComboBoxPortfolio.FindStringExact(TERMINAL_EQUITY_DELIVERY_REPORT_BSE_SENSITIVE) != -1)
                        {
                            m_TPComboBoxPortfolio.Text = TERMINAL_EQUITY_DELIVERY_REPORT_BSE_SENSITIVE.ToString();
                        }
                        else
                        {
                            m_TPComboBoxPortfolio.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    // Same defaults as the load branch, except that any other exchange such as
                    // MCX-SX also falls back to the first entry.
                    if (m_TPComboBoxExchange.SelectedItem.ToString() == "NSE")
                    {
                        if (m_TPComboBoxPortfolio.FindStringExact(TERMINAL_EQUITY_DELIVERY_REPORT_NEW_NIFTY_50) != -1)
                        {
                            m_TPComboBoxPortfolio.Text = TERMINAL_EQUITY_DELIVERY_REPORT_NEW_NIFTY_50;
                        }
                        else
                        {
                            m_TPComboBoxPortfolio.SelectedIndex = 0;
                        }
                    }
                    else if(m_TPComboBoxExchange.SelectedItem.ToString()=="BSE")
                    {
                        if (m_TPComboBoxPortfolio.FindStringExact(TERMINAL_EQUITY_DELIVERY_REPORT_BSE_SENSITIVE) != -1)
                        {
                            m_TPComboBoxPortfolio.Text = TERMINAL_EQUITY_DELIVERY_REPORT_BSE_SENSITIVE.ToString();
                        }
                        else
                        {
                            m_TPComboBoxPortfolio.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        m_TPComboBoxPortfolio.SelectedIndex = 0;
                    }
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "FillIndexComboBox()", ex.Message, DLV_LOG_LEVEL_EXCEPTION);
                return -1;
            }
            return 0;
        }

        short FillGroupComboBox()
        {
            try
            {
                ArrayList objGroupArrayList = new ArrayList();
                // "ALL" is always the first entry, so exchanges other than BSE end up with only
                // this one choice.
                m_TPComboBoxGroup.Items.Clear();
                m_TPComboBoxGroup.Items.Add("ALL");
                m_TPComboBoxGroup.Text = "ALL";

                if (m_TPComboBoxExchange.Text == "BSE")
                {
                    int nCount = -1;
                    // BSE groups are fetched and sorted, and the B1, B2 and F groups are left out
                    // of the list.
                    CUIFunctions.GetBSEGroupMasterInfo(ref objGroupArrayList);
                    objGroupArrayList.Sort();
                    for (nCount = 0; nCount < objGroupArrayList.Count; nCount++)
                    {
                        if ((objGroupArrayList[nCount].ToString() == "B1") || (objGroupArrayList[nCount].ToString() == "B2") || (objGroupArrayList[nCount].ToString() == "F"))
                            continue;
                        m_TPComboBoxGroup.Items.Add(objGroupArrayList[nCount]);
                    }

                    if (m_TPComboBoxGroup.Items.Count <= 0) return -1;
                    // A saved GroupName is selected by text; otherwise index 0, which is "ALL".
                    if (GroupName != "" && GroupName != null)
                    {
                        m_TPComboBoxGroup.Text = GroupName;
                    }
                    else
                    {
                        m_TPComboBoxGroup.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "FillGroupComboBox()", ex.Message, DLV_LOG_LEVEL_EXCEPTION);
                return -1;
            }
            return 0;
        }


        short FillFrequencyComboBox()
        {
            try
            {
                // The list always holds the same four frequencies, and "Daily" is selected unless
                // a saved value takes its place.
                m_TPComboBoxFrequency.Items.Clear();
                m_TPComboBoxFrequency.Items.Add("Daily");
                m_TPComboBoxFrequency.Items.Add("Weekly");            
                m_TPComboBoxFrequency.Items.Add(TERMINAL_EQUITY_DELIVERY_REPORT_MONTHLY);
                m_TPComboBoxFrequency.Items.Add(TERMINAL_EQUITY_DELIVERY_REPORT_QUARTERLY);

                m_TPComboBoxFrequency.Text = "Daily";

                // During a workspace load, Source holds the saved frequency; empty, null and "~"
                // count as no saved value and leave "Daily" in place.
                if (m_TPComboBoxFrequency.Items.Count > 0 && m_bCheckWorkSpaceLoad == true && Source != "" && Source != null && Source != "~")
                {
                    // A saved value is used only if it is one of the four items; any other value
                    // falls back to index 0, which is "Daily".
                    if (m_TPComboBoxFrequency.Items.Contains(Source))
                    {
                        m_TPComboBoxFrequency.Text = Source;
                    }
                    else
                    {
                        m_TPComboBoxFrequency.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQDeliveryReport", "FillFrequencyComboBox()", ex.Message, DLV_LOG_LEVEL_EXCEPTION);
                return -1;
            }
            return 0;
        }
        #endregion
    }
}
