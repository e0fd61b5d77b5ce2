/*
 * Restyles, zooms, prints and edits the report form's three grids (m_dgvGridView,
 * m_dgvGridViewNSA, m_dgvSingleGridView), its footnote boxes and its editable heading, and keeps
 * the context menu's states in step with the grids. A settings object passed to
 * m_objVisualSettings_SetNewVisualSettings is kept in m_objVisualSettingWorkSpace; the zoom
 * handlers later write their font size into that object, and the heading's focus handler reads its
 * label colours from it. m_nFontSizePainting is set by the settings and zoom code and read by
 * m_dgvGridView_CellPainting, which underlines and reddens chosen columns at that size on every
 * paint. m_bShowDefault picks which grid is printed and gets scroll bars, and m_bFlag, set once
 * SetScrollBars succeeds, makes zoom and mouse-up bring the form to the front. Every handler that
 * has a try block logs failures through CErrorLog instead of rethrowing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using System.Drawing.Printing;
using System.ComponentModel;

using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;


   namespace MeldaNor
    {

      /*
       Panel_Label - It is a Label which is at the top , 
                     aligned in center and for which user can put his own heading of the WorkSpace .
       
       Panel_Body - It contains a datagridview in which all the Dynamic Data Display in this WorkSpace.              
      */

     public partial class CFrmCPIReport : TickerPlant_UI.frmUIBase      {          

         #region Extra Behaviour

           /// <summary>
           /// Copies the colours, border style and fonts from f_objVisualSettings to all three
           /// grids, to any visible footnote box and to the heading text box. It then keeps the
           /// object as the workspace settings, closes the m_objVisualSettings dialog and writes
           /// XML only when f_bSave is true. If any step throws, the controls already restyled keep
           /// their new look, the rest do not change, the dialog stays open and nothing is saved.
           /// </summary>
           public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
              {
                  try
                  {                    
                      // Setting the visual settings for the default table.
                      m_dgvSingleGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                      // Even rows take the base row style and odd rows the alternating style, so
                      // m_stColorEvenColor and m_stColorOddColor give the stripes; the fore colour
                      // is the same on both.
                      m_dgvSingleGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                      m_dgvSingleGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                      m_dgvSingleGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                      m_dgvSingleGridView.GridColor = f_objVisualSettings.m_stGridColor;
                      // The grid background uses the even-row colour, so the empty area under the
                      // last row matches the rows.
                      m_dgvSingleGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                      m_dgvSingleGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                      m_dgvSingleGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                      m_dgvSingleGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                      // Setting the visual settings for the SA table.
                      m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                      m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                      m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                      m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                      m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                      m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                      m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                      m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                      m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                      // Setting the visual settings for the NSA table.
                      m_dgvGridViewNSA.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                      m_dgvGridViewNSA.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                      m_dgvGridViewNSA.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                      m_dgvGridViewNSA.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                      m_dgvGridViewNSA.GridColor = f_objVisualSettings.m_stGridColor;
                      m_dgvGridViewNSA.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                      m_dgvGridViewNSA.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                      m_dgvGridViewNSA.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                      m_dgvGridViewNSA.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                      // Only a visible footnote box is restyled; a hidden one keeps its old
                      // colours until this method runs again while it is shown.
                      if (m_RichTextBoxCPIFootNotes.Visible)
                      {
                          m_RichTextBoxCPIFootNotes.BackColor = f_objVisualSettings.m_stColorEvenColor;
                          m_RichTextBoxCPIFootNotes.ForeColor = f_objVisualSettings.m_stColorForeColor;
                      }


                      if (m_RichTextBoxFEDRATEFootNotes.Visible)
                      {
                          m_RichTextBoxFEDRATEFootNotes.BackColor = f_objVisualSettings.m_stColorEvenColor;
                          m_RichTextBoxFEDRATEFootNotes.ForeColor = f_objVisualSettings.m_stColorForeColor;
                      }

                      // objFont becomes the control Font of all three grids, but each cell style
                      // and header style gets its own Font object. The zoom handlers read the size
                      // from DefaultCellStyle and the name and style from the control Font, so
                      // both must be set here.
                      Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                      m_dgvGridView.Font = objFont;
                      m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                      m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                      m_dgvGridViewNSA.Font = objFont;
                      m_dgvGridViewNSA.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                      m_dgvGridViewNSA.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                      m_dgvSingleGridView.Font = objFont;
                      m_dgvSingleGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                      m_dgvSingleGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                      // The painting size tracks the new settings size so the red highlighted
                      // columns redraw at the same size as the rest of the grid; zero is the value
                      // the paint handler treats as unset.
                      m_nFontSizePainting = 0;
                      m_nFontSizePainting = f_objVisualSettings.m_nFontSize;

                      // Setting the visual settings for the Editable Label.
                      m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                      m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                      m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                      // Runs after the label font is set, so the panel takes the text box's height
                      // for the new font.
                      m_PanelLabel.Height = m_TxtBoxLabel.Height;
                      
                      // Store the formatted setting in the workspace variable.
                      m_objVisualSettingWorkSpace = f_objVisualSettings;

                      // The dialog is closed before the XML write, so a failing write is only
                      // logged and the dialog is already gone.
                      this.m_objVisualSettings.Close();

                      if (f_bSave)
                      {
                          // Now writing the new Xml Settings file.
                          WriteXMLVisualSettings(Name, f_objVisualSettings);
                      }
                  }
                  catch (Exception ex)
                  {
                      // Errors are logged with level 3 and not rethrown, so the caller cannot tell
                      // that the settings were only partly applied.
                      CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", ex.Message, 3);
                  }
              }      

           /// <summary>
           /// Repaints the form, then sets up printing for the single grid when m_bShowDefault is
           /// true and for m_dgvGridView otherwise, and opens the preview. Tag supplies both the
           /// title and the report name, so a null Tag throws; the exception is caught and logged
           /// and no preview opens. m_dgvGridViewNSA is never chosen here.
           /// </summary>
           private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
          {
              try
              {
                  this.Refresh();

                  string strReportName = Tag.ToString();

                  if (!m_bShowDefault)
                  {
                      SetPrinterParameters(m_dgvGridView, Tag.ToString(), strReportName, m_strFooterText);
                  }
                  else
                  {
                      SetPrinterParameters(m_dgvSingleGridView, Tag.ToString(), strReportName, m_strFooterText);
                  }
                  PrintPreview();
              }
              catch (Exception ex)
              {
                  CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, 3);
              }
          }

           /// <summary>
           /// Works the same way as the preview handler, but prints directly and does not refresh
           /// the form first.
           /// </summary>
           private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
           {
               try
               {
                   string strReportName = Tag.ToString();
            
                   if (!m_bShowDefault)
                   {
                        SetPrinterParameters(m_dgvGridView, Tag.ToString(), strReportName, m_strFooterText);
                   }
                   else
                   {
                       SetPrinterParameters(m_dgvSingleGridView, Tag.ToString(), strReportName, m_strFooterText);
                   }
                   Print();
               }
               catch (Exception ex)
               {
                   CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrint_Click()", ex.Message, 3);
               }
           }

           /// <summary>
           /// Escape closes the form and Return does nothing. Ctrl with the numeric-pad or
           /// main-keyboard plus or minus key calls the zoom handlers. The zoom check is a separate
           /// if, so it is still tested after an Escape has closed the form.
           /// </summary>
           private void CFrmCPIReport_KeyDown(object sender, KeyEventArgs e)
           {
               try
               {
                   if (e.KeyCode == Keys.Escape)
                   {
                       this.Close();
                   }
                   else if (e.KeyCode == Keys.Return)
                   {                
                   }
                 
                if ( (e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }

               }
             
               catch (Exception ex)
               {
                   // Unlike the other handlers, this one logs with a literal form name and level
                   // 1.
                   CErrorLog.WriteLog("CFrmCPIReport", "CFrmCPIReport_KeyDown()", ex.Message, 1);
               }
           }

           /// <summary>
           /// Stops the refresh timer so it cannot tick against a closed form; this handler has no
           /// try block, so an exception here goes to the caller.
           /// </summary>
           public void CFrmCPIReport_FormClosed(object sender, FormClosedEventArgs e)
           {
               m_objRefreshTimer.Stop();
           }
      
           /// <summary>
           /// Enlarges the cell and header fonts of all three grids by 2 points, starting from
           /// m_dgvGridView's current cell size. The size is rounded to an int, and the font only
           /// grows when it is 20 or less, so 22 is the largest size reached. For example, 10
           /// becomes 12, 20 becomes 22 and 22 stays 22. The new size also goes into the painting
           /// size and, when present, the workspace settings, so highlighted columns and any later
           /// save follow the zoom.
           /// </summary>
           private void m_btnZoomIn_Click(object sender, EventArgs e)
           {
               try
               {              
                   // m_bFlag only becomes true after a successful SetScrollBars call; from then
                   // on, zooming raises the form above its siblings.
                   if (m_bFlag)
                   {
                       this.BringToFront();
                   }

                   // Only m_dgvGridView's size is read, so the other two grids are set to that
                   // grid's size plus 2 even if their own sizes differed. Convert.ToInt32 rounds
                   // half to even, so 10.5 reads as 10 and 11.5 as 12.
                   m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size); // Default font noted
                   
                   if (m_nCurrentFont <= 20)
                   {
                       m_nCurrentFont += 2; // Increment font function
                       // Each grid keeps its own control font name and style; only the size
                       // changes, and only in the cell and header styles, so the control Font
                       // stays at the size set by the visual settings.
                       m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                       m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);

                       m_dgvGridViewNSA.DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.Name, (float)m_nCurrentFont, m_dgvGridViewNSA.Font.Style);
                       m_dgvGridViewNSA.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.Name, (float)m_nCurrentFont, m_dgvGridViewNSA.Font.Style);

                       m_dgvSingleGridView.DefaultCellStyle.Font = new Font(m_dgvSingleGridView.Font.Name, (float)m_nCurrentFont, m_dgvSingleGridView.Font.Style);
                       m_dgvSingleGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvSingleGridView.Font.Name, (float)m_nCurrentFont, m_dgvSingleGridView.Font.Style);
                       m_nFontSizePainting = 0;
                       m_nFontSizePainting = m_nCurrentFont;

                       if (m_objVisualSettingWorkSpace != null)
                       {
                           m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                       } 
                   }

               }
               catch (Exception ex)
               {
                   CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", ex.Message, 3);
               }
           }

           /// <summary>
           /// Shrinks all three grids' cell and header fonts by 2 points, starting from
           /// m_dgvGridView's rounded cell size. It only does this when the size is 10 or more, so
           /// the smallest size reached is 8. For example, 10 becomes 8, while 9 and 8 are left
           /// alone. The painting size and workspace settings are updated as in zoom in.
           /// </summary>
           private void m_btnZoomOut_Click(object sender, EventArgs e)
           {
               try
               {              
                   if (m_bFlag)
                   {
                       this.BringToFront();
                   }

                   m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size); // Default font noted
                   
                   if (m_nCurrentFont >= 10)
                   {
                       m_nCurrentFont -= 2; // Decrement  font function
                       m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                       m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);

                       m_dgvGridViewNSA.DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.Name, (float)m_nCurrentFont, m_dgvGridViewNSA.Font.Style);
                       m_dgvGridViewNSA.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.Name, (float)m_nCurrentFont, m_dgvGridViewNSA.Font.Style);

                       m_dgvSingleGridView.DefaultCellStyle.Font = new Font(m_dgvSingleGridView.Font.Name, (float)m_nCurrentFont, m_dgvSingleGridView.Font.Style);
                       m_dgvSingleGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvSingleGridView.Font.Name, (float)m_nCurrentFont, m_dgvSingleGridView.Font.Style);
                       m_nFontSizePainting = 0;
                       m_nFontSizePainting = m_nCurrentFont;
                       if (m_objVisualSettingWorkSpace != null)
                       {
                           m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                       } 
                   }

               }
               catch (Exception ex)
               {
                   CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", ex.Message, 3);
               }
           }

           /// <summary>
           /// Sets the menu's enabled states just before it shows. This handler is also called
           /// directly with null arguments from the right-click handler, which it allows because it
           /// never reads them. Print and preview are enabled only when the report type combo reads
           /// "US-FedRate". Excel export needs the privilege check to be non-zero, a grid with
           /// enough data, and CUIFunctions.ExportToExcel to be true.
           /// </summary>
           private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
           {
               if (m_TPComboBoxReportType.Text == "US-FedRate")
               {
                   m_ToolStripMenuItemPrint.Enabled = true;
                   m_ToolStripMenuItemPrintPreview.Enabled = true;
               }
               else
               {
                   m_ToolStripMenuItemPrint.Enabled = false;
                   m_ToolStripMenuItemPrintPreview.Enabled = false;
               }
               if (m_TPComboBoxReportType.Text == "US-FedRate")
               {
                   // A zero result from the privilege check with these arguments disables export
                   // before any grid is looked at.
                   if (0 == CUIFunctions.IsUserPrivilegesAllowed(19, 21))
                   {
                       m_ToolStripMenuItemExportExcel.Enabled = false;
                   }
                   else if (m_dgvSingleGridView.RowCount == 0 || m_dgvSingleGridView.ColumnCount <= 2)
                   {
                       m_ToolStripMenuItemExportExcel.Enabled = false;
                   }
                   else if (CUIFunctions.ExportToExcel)
                   {
                       m_ToolStripMenuItemExportExcel.Enabled = true;
                   }
                   else
                   {
                       m_ToolStripMenuItemExportExcel.Enabled = false;
                   }
               }
               else
               {
                   if (0 == CUIFunctions.IsUserPrivilegesAllowed(19, 21))
                   {
                       m_ToolStripMenuItemExportExcel.Enabled = false;
                   }
                   else if ((m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 6) && (m_dgvGridViewNSA.RowCount == 0 || m_dgvGridViewNSA.ColumnCount <= 6))
                   {
                       m_ToolStripMenuItemExportExcel.Enabled = false;
                   }
                   else if (CUIFunctions.ExportToExcel)
                   {
                       m_ToolStripMenuItemExportExcel.Enabled = true;
                   }
                   else
                   {
                       m_ToolStripMenuItemExportExcel.Enabled = false;
                   }
               }
               // The form size is recorded each time the menu is prepared.
               m_objWindowTitleSize = this.Size;
           }

           /// <summary>
           /// Records a resized column's width in the column profile for the current report title,
           /// then passes the same event to m_dgvGridViewNSA_ColumnWidthChanged. Other titles
           /// record nothing and do not forward the event.
           /// </summary>
           private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
           {
               try
               {
                   if (m_strReportTitle == "US-FedRate")
                   {
                       // The profile slot is chosen by DisplayIndex, not by the column's Index, so
                       // a moved column's width goes to the slot of its current position. An index
                       // outside m_objColumnAttr throws, and the exception is caught and logged.
                       m_objColumnInfoDefault.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                       m_dgvGridViewNSA_ColumnWidthChanged(sender, e);
                   }
                   else if (m_strReportTitle == "US-CPI")
                   {
                       m_objColumnInfoMulti.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                       m_dgvGridViewNSA_ColumnWidthChanged(sender, e);
                   }
                   else if (m_strReportTitle == "US-PPI")
                   {
                       m_objColumnInfoMultiPPI.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                       m_dgvGridViewNSA_ColumnWidthChanged(sender, e);
                   }
               }
               catch (Exception ex)
               {
                   CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", ex.Message, 3);
               }
           }

           /// <summary>
           /// Raises the form only after m_bFlag has been set by a successful scroll bar change.
           /// </summary>
           private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
           {
               if (m_bFlag)
               {
                   this.BringToFront();
               }
           }

           private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
           {
               if (m_bFlag)
               {
                   this.BringToFront();
               }
           }

           /// <summary>
           /// Applies the chosen scroll bar mode to the grid picked by m_bShowDefault and to the
           /// form's own ScrollBars member. It then unchecks every item of the scroll bars
           /// drop-down and checks the one that matches. Every drop-down item must be a
           /// ToolStripMenuItem; otherwise the foreach cast throws after the grid has changed, and
           /// the menu checks and m_bFlag are left as they were.
           /// </summary>
           private void SetScrollBars(ScrollBars f_objScrollBar)
           {
               try
               {
                   // Modifying Grid 
                   if (!m_bShowDefault)
                   {
                       m_dgvGridView.ScrollBars = f_objScrollBar;
                   }
                   else
                   {
                       m_dgvSingleGridView.ScrollBars = f_objScrollBar;
                   }

                   // Reseting options in Context Menu
                   foreach (ToolStripMenuItem objToolStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                   {
                       objToolStripMenuItem.Checked = false;
                   }

                   this.ScrollBars = f_objScrollBar;

                   // Reseting options in Context Menu
                   switch (f_objScrollBar)
                   {
                       // Each of the four ScrollBars values has its own menu item, so exactly one
                       // item ends up checked.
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
                   // Setting the flag here means it turns on only after a change that ran without
                   // an exception.
                   m_bFlag = true;
               }
               catch (Exception ex)
               {
                   CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", ex.Message, 3);
               }
           }

           private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
           {

           }

           /// <summary>
           /// Each scroll bar menu item passes its own mode to SetScrollBars, which does all the
           /// work.
           /// </summary>
           private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
           {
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
      
           /// <summary>
           /// After a column is moved in m_dgvGridView, this rebuilds the column profile for
           /// "US-CPI" or "US-PPI". m_objColumnInfo is pointed at the title's current profile
           /// before FillColumnProfile runs. A new CUIColumnInfo is then passed by ref, and
           /// whatever comes back replaces the stored profile. Other titles, "US-FedRate" included,
           /// keep their profiles unchanged on a reorder.
           /// </summary>
           private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
           {
               if (m_strReportTitle == "US-CPI")
               {
                   CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                   m_objColumnInfo = m_objColumnInfoMulti;

                   FillColumnProfile(m_dgvGridView, ref objColumnInfo);

                   m_objColumnInfoMulti = objColumnInfo;
               }
               else if (m_strReportTitle == "US-PPI")
               {
                   CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                   m_objColumnInfo = m_objColumnInfoMultiPPI;

                   FillColumnProfile(m_dgvGridView, ref objColumnInfo);

                   m_objColumnInfoMultiPPI = objColumnInfo;
               }
           }

           /// <summary>
           /// Restores the heading's label colours from the workspace settings once editing ends.
           /// If no settings object has been stored yet, the null access is caught and logged, and
           /// the text box keeps the editing colours.
           /// </summary>
           private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
           {
               try
               {
                    m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                    m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
               }
               catch (Exception ex)
               {
                   CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", ex.Message, 3);
               }
           }

           /// <summary>
           /// On click, the placeholder heading is selected whole so typing replaces it, and the
           /// box switches to system menu colours to show that it is being edited. This check trims
           /// the text, but the key handler's check does not, so a placeholder with surrounding
           /// spaces is selected here but not cleared there.
           /// </summary>
           private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
           {
               if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper()) m_TxtBoxLabel.SelectAll();
               m_TxtBoxLabel.BackColor = SystemColors.Menu;
               m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
           }
       
           /// <summary>
           /// Keeps m_strLabel equal to the box text after every change, typed or set in code.
           /// </summary>
           private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
           {
               m_strLabel = m_TxtBoxLabel.Text;
           }

           /// <summary>
           /// Return moves focus to the body panel, which ends editing and lets the LostFocus
           /// handler restore the colours. Any other key pressed while the text is exactly the
           /// placeholder clears it first. KeyDown runs before the character is inserted, so the
           /// first typed character lands in an empty box.
           /// </summary>
           private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
           {
              if (e.KeyData == Keys.Return)
              {
                  m_PanelBody.Focus();
              }
              else if(m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper()) m_TxtBoxLabel.Text = "";
           }

           /// <summary>
           /// The menu check drives both the panel's visibility and m_bIsLabelVisible, keeping the
           /// two in step.
           /// </summary>
           private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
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

           /// <summary>
           /// On a right-click, this refreshes the menu states, selects the cell under the pointer
           /// and sets m_bIsSeasonally true and m_bIsNotSeasonally false, the same flags the F6
           /// chart shortcut sets.
           /// </summary>
           private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
           {
               try
               {          
                   if (e.Button == MouseButtons.Right)
                   {             
                       m_ContextMenuStrip_Opening(null, null);

                       DataGridView.HitTestInfo hti = m_dgvGridView.HitTest(e.X, e.Y);

                       // A hit on a header or on empty grid space gives a negative row or column
                       // index, so no cell is selected then.
                       if (hti.RowIndex >= 0 && hti.ColumnIndex >= 0)
                       {
                           m_dgvGridView[hti.ColumnIndex, hti.RowIndex].Selected = true;
                       }
                       m_bIsSeasonally = true;
                       m_bIsNotSeasonally = false;
                   }
               }
               catch (Exception ex)
               {
                   CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, 3);
               }
           } 
        
           /// <summary>
           /// Runs on every cell paint and reapplies fonts and a red fore colour to the named
           /// change columns and, for yearly reports, to the year, percent and range columns. Cells
           /// in these columns are underlined, and their header keeps the grid's style, at
           /// m_nFontSizePainting. New Font objects are created on each call.
           /// </summary>
           private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
           {
               try
               {
                   #region CheckFontStyle

                   FontStyle objFontStyle = m_dgvGridView.Font.Style;

                   // The Underline test reads the enum's text. A Bold grid font reads "Bold", so
                   // the style becomes Bold plus Underline; "Bold, Underline" already contains the
                   // word and is left unchanged.
                   if (!Convert.ToString(objFontStyle).Contains("Underline"))
                   {
                       objFontStyle = m_dgvGridView.Font.Style | FontStyle.Underline;
                   }

                   FontStyle objFontStyle2 = m_dgvGridView.Font.Style;

                   if (!Convert.ToString(objFontStyle2).Contains("Regular"))
                   {
                       objFontStyle2 = m_dgvGridView.Font.Style;
                   }

                   #endregion CheckFontStyle
                   
                   // Zero means no size has been set by the settings or zoom code, so the grid's
                   // own font size is used and kept.
                   if (m_nFontSizePainting == 0)
                   {
                       m_nFontSizePainting = m_dgvGridView.Font.Size;
                   }

                   // For the nIndexValue column.
                   if (m_dgvGridView.Columns.Contains("nIndexValue"))
                   { 
                       // The header uses the grid's plain style while the data cells use the
                       // underlined style, so only the values appear underlined and red.
                       m_dgvGridView.Columns["nIndexValue"].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, objFontStyle2);
                       m_dgvGridView.Columns["nIndexValue"].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, objFontStyle);
                       m_dgvGridView.Columns["nIndexValue"].DefaultCellStyle.ForeColor = Color.Red;
                   }

                   // For the %ChngM column.
                   if (m_dgvGridView.Columns.Contains("%ChngM"))
                   { 
                       m_dgvGridView.Columns["%ChngM"].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, objFontStyle2);
                       m_dgvGridView.Columns["%ChngM"].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, objFontStyle);
                       m_dgvGridView.Columns["%ChngM"].DefaultCellStyle.ForeColor = Color.Red;
                   }

                   // For the %ChngQ column.
                   if (m_dgvGridView.Columns.Contains("%ChngQ"))
                   { 
                       m_dgvGridView.Columns["%ChngQ"].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, objFontStyle2);
                       m_dgvGridView.Columns["%ChngQ"].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, objFontStyle);
                       m_dgvGridView.Columns["%ChngQ"].DefaultCellStyle.ForeColor = Color.Red;
                   }

                   // For the nPercentChange column.
                   if (m_dgvGridView.Columns.Contains("nPercentChange"))
                   {
                       m_dgvGridView.Columns["nPercentChange"].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, objFontStyle2);
                       m_dgvGridView.Columns["nPercentChange"].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, objFontStyle);
                       m_dgvGridView.Columns["nPercentChange"].DefaultCellStyle.ForeColor = Color.Red;
                   }

                   // For the yearly reports, the year columns, the percent column and the range columns are highlighted.
                   if ((m_strReportTitle == "CA-CPI" && m_TPComboBoxReportMY.Text == "Yearly") || (m_strReportTitle == "UK-CPI" && m_TPComboBoxReportMY.Text == "Yearly")
                   || (m_strReportTitle == "ITALY-CPI" && m_TPComboBoxReportMY.Text == "Yearly") || (m_strReportTitle == "FRANCE-CPI" && m_TPComboBoxReportMY.Text == "Yearly")
                   || (m_strReportTitle == "GERMANY-CPI" && m_TPComboBoxReportMY.Text == "Yearly") || (m_strReportTitle == "JAPAN-CPI" && m_TPComboBoxReportMY.Text == "Yearly")
                   || (m_strReportTitle == "US-GDP" && m_TPComboBoxReportGDP.Text == "Yearly"))
                   {
                       // Every item in the year combo must be a boxed int, or the foreach cast
                       // throws and the rest of the highlighting is skipped after being logged. A
                       // column is styled when its name equals the year's text, for example item
                       // 2015 and column "2015".
                       foreach (int i in m_TPComboBoxYear.Items)
                       {

                           if (m_dgvGridView.Columns.Contains(i.ToString()))
                           {
                               m_dgvGridView.Columns[i.ToString()].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, objFontStyle2);
                               m_dgvGridView.Columns[i.ToString()].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, objFontStyle);
                               m_dgvGridView.Columns[i.ToString()].DefaultCellStyle.ForeColor = Color.Red;
                           }
                       }

                       // The percent column is found by the TERMINAL_CHART_TITLE_PERCENT name and
                       // is styled only when it exists.
                       if (m_dgvGridView.Columns.Contains(TERMINAL_CHART_TITLE_PERCENT))
                       {
                           m_dgvGridView.Columns[TERMINAL_CHART_TITLE_PERCENT].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, objFontStyle2);
                           m_dgvGridView.Columns[TERMINAL_CHART_TITLE_PERCENT].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, objFontStyle);
                           m_dgvGridView.Columns[TERMINAL_CHART_TITLE_PERCENT].DefaultCellStyle.ForeColor = Color.Red;
                       }

                       // Any column whose name contains a hyphen is treated as a range column and
                       // highlighted, so a name such as "2014-2015" qualifies.
                       for (int i = 0; i < m_dgvGridView.Columns.Count; i++)
                       {                      
                           if (m_dgvGridView.Columns[i].Name.Contains("-"))
                           {
                               m_dgvGridView.Columns[i].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, objFontStyle2);
                               m_dgvGridView.Columns[i].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, objFontStyle);
                               m_dgvGridView.Columns[i].DefaultCellStyle.ForeColor = Color.Red;
                           }
                       }
                   }
               }
               catch (Exception ex)
               {
                   CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellPainting()", ex.Message, 3);
               }
           }
      
           /// <summary>
           /// F6 sets the same seasonal flags as a right-click and then calls the chart menu
           /// handler, but only when the chart menu item exists.
           /// </summary>
           private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
           {
               try
               {
                    if (e.KeyCode == Keys.F6)
                    {
                        m_bIsSeasonally = true;
                        m_bIsNotSeasonally = false;

                        if (m_ToolStripMenuItemChart != null)
                        {
                            m_ToolStripMenuItemChart_Click(sender, e);
                        }
                    }
               }
               catch(Exception ex)
               {
                   CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_KeyDown()", ex.Message, 3);
               }
           }

        #endregion Extra Behaviour

     }
 }
