/*
 * Copies display settings between a CVisualSettingStructure and this report form's controls.
 * SetVisualSetting takes one settings object and applies its row colours, grid colour, border
 * style, header colours and font to each of the seven grids; it gives the two footnote boxes the
 * even-row and fore colours and styles the label box with its own fields or fallbacks.
 * FillSettingStructure goes the other way: it builds a new settings object from the main grid,
 * replaces those values with the grid that suits the current report type, and adds the label's
 * colours and font. Both methods catch every exception and send it to CErrorLog at level 3 instead
 * of passing it on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        #region Form Members

        /// <summary>
        /// The argument must not be null: a null one throws on the first access, is caught below
        /// and leaves the form unchanged. Controls are styled in order, so a failure partway
        /// through leaves the earlier grids restyled and the later ones untouched. For example, a
        /// non-positive m_nFontSize makes the first Font constructor throw after the main grid's
        /// colours are set, and the other grids keep their old look.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Even rows use the base row style and odd rows use the alternating style. Both
                // get the same fore colour, so text looks the same on either band.
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The empty area below the last row uses the even-row colour, so a grid with few
                // rows does not show a second background colour.
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                // For header colours, Color.Empty means "not set". The grid then keeps its current
                // header colour instead of taking an empty colour. The label colours further down
                // handle Color.Empty differently.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                // The WPI footnotes box matches the even rows and the grid text colour.
                this.m_RichTextBoxWPIFootNotes.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_RichTextBoxWPIFootNotes.ForeColor = f_objVisualSettings.m_stColorForeColor;
                
                // Each grid gets its own Font built from the same name, size and style. If the
                // name, size or style is rejected, the constructor throws and the outer catch ends
                // the whole method.
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = objFont;


                // The TDLI grid repeats the main grid's steps with the same source fields. A
                // change to one grid's block should be made in every block to keep the grids
                // alike.
                this.m_dgvGridViewTDLI.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridViewTDLI.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridViewTDLI.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridViewTDLI.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridViewTDLI.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_dgvGridViewTDLI.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridViewTDLI.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    this.m_dgvGridViewTDLI.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    this.m_dgvGridViewTDLI.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridViewTDLI.Font = objFont;

                //NSA
                this.m_dgvGridViewNSA.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                // The NSA grid is styled the same way as the main grid.
                this.m_dgvGridViewNSA.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridViewNSA.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridViewNSA.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridViewNSA.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_dgvGridViewNSA.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridViewNSA.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    this.m_dgvGridViewNSA.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    this.m_dgvGridViewNSA.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridViewNSA.Font = objFont;

                //CPI FirstGridView
                this.m_dgvCPIFirstGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                // The four CPI grids each repeat the same block. FillSettingStructure reads back
                // only the first of them.
                this.m_dgvCPIFirstGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvCPIFirstGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvCPIFirstGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvCPIFirstGridView.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_dgvCPIFirstGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvCPIFirstGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    this.m_dgvCPIFirstGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    this.m_dgvCPIFirstGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                // This is a separate Font instance again, not shared with the other grids.
                objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvCPIFirstGridView.Font = objFont;

                //CPI SecondGridView
                this.m_dgvCPISecondGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvCPISecondGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvCPISecondGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvCPISecondGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvCPISecondGridView.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_dgvCPISecondGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvCPISecondGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    this.m_dgvCPISecondGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    this.m_dgvCPISecondGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvCPISecondGridView.Font = objFont;

                //CPI ThirdGridView
                this.m_dgvCPIThirdGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvCPIThirdGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvCPIThirdGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvCPIThirdGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvCPIThirdGridView.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_dgvCPIThirdGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvCPIThirdGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    this.m_dgvCPIThirdGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    this.m_dgvCPIThirdGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvCPIThirdGridView.Font = objFont;

                //CPI FourthGridView
                this.m_dgvCPIFourthGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvCPIFourthGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvCPIFourthGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvCPIFourthGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvCPIFourthGridView.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_dgvCPIFourthGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvCPIFourthGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    this.m_dgvCPIFourthGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    this.m_dgvCPIFourthGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvCPIFourthGridView.Font = objFont;
                

                // The CPI footnotes box gets the same colours as the WPI footnotes box.
                this.m_RichTextBoxCPIFootNotes.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_RichTextBoxCPIFootNotes.ForeColor = f_objVisualSettings.m_stColorForeColor;

                #region "Label BG and Fore Color & Font"
                // Here, unlike the header colours, an empty label colour does not leave the old
                // value in place. It is replaced with the CUIConstants default, so the label takes
                // a colour from one source or the other on every call.
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                // The fore colour follows the same rule: the settings value if it is non-empty,
                // otherwise the CUIConstants default.
                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                // A null font name or a size of exactly 0 selects the fallback font.
                // Convert.ToInt32("0") is 0, so this is a plain zero test. A negative size passes
                // this test, reaches the Font constructor in the else branch and throws. That
                // happens after all the grids have been styled, so only the label and panel are
                // left unchanged.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == Convert.ToInt32("0"))
                {
                    // Convert.ToSingle("12") gives 12f and Convert.ToInt32("1") gives 1, which is
                    // cast to FontStyle. The result is Tahoma at size 12 in that style.
                    Font objLblFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = objLblFont;
                }
                else
                {
                    // All three label font values come from the settings object.
                    // FillSettingStructure saves the label's live Font name and size, so a saved
                    // snapshot normally lands in this branch.
                    Font objLblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = objLblFont;
                }

                // This must come after the font is set. The text box height can change with the
                // new font, and the panel is then sized to match so the label is neither clipped
                // nor padded.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                #endregion              
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller gets no sign that styling
                // stopped partway.
                CErrorLog.WriteLog(this.m_strFormName, "SetVisualSetting()", ex.Message, 3);
            }

        }

        /// <summary>
        /// Builds a new settings snapshot from the current state of the controls. The main grid is
        /// read first as the default. If the report type calls for it, one of the two blocks below
        /// replaces every grid field. The two conditions cannot both be true, because the combo
        /// text cannot be both "Yearly" and "Monthly". When neither matches, the main grid's values
        /// are kept. An example is the IIP report with any other combo text.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            // The object is created before the try, so the method returns a non-null object even
            // when reading fails. Any fields not reached keep the values the
            // CVisualSettingStructure constructor gives them.
            CVisualSettingStructure f_objVisualSetting = new CVisualSettingStructure();
            try
            {
                // All ten grid fields read here mirror the fields SetVisualSetting writes to each
                // grid. Because that method gives every grid the same values, the main grid is a
                // fair default.
                f_objVisualSetting.m_stColorEvenColor = this.m_dgvGridView.RowsDefaultCellStyle.BackColor;
                f_objVisualSetting.m_stColorOddColor = this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                f_objVisualSetting.m_stColorForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                f_objVisualSetting.m_strFontName = this.m_dgvGridView.Font.Name;
                // The size comes from DefaultCellStyle.Font, while the name and style come from
                // the grid's own Font.
                f_objVisualSetting.m_nFontSize = (float)this.m_dgvGridView.DefaultCellStyle.Font.Size;
                f_objVisualSetting.m_nFontStyle = this.m_dgvGridView.Font.Style;
                f_objVisualSetting.m_DataGridViewCellBorderStyleGridLines = this.m_dgvGridView.CellBorderStyle;
                f_objVisualSetting.m_stGridColor = this.m_dgvGridView.GridColor;
                f_objVisualSetting.m_objColumnForeColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                f_objVisualSetting.m_objColumnBackColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                // In C#, && binds tighter than ||. So each "&& Yearly" applies only to the report
                // type just before it, and the government finances, GDP and merchandise trade
                // reports match whatever the combo says. For example, IIP with "Yearly" matches
                // here and reads the TDLI grid.
                if (m_strReportType == "India's Index of Industrial Production(IIP)" && m_TPComboBoxTypeForIIP.Text == "Yearly" ||
                    m_strReportType == "Indian government's finances" ||
                    m_strReportType == "Gross Domestic Products(GDP)" ||
                    m_strReportType == "Indian Foreign Merchandise Trade" ||
                    m_strReportType == "IIP Core Industry Output" && m_TPComboBoxTypeForIIP.Text == "Yearly")
                {
                    // These overwrite the main grid values already stored, field by field.
                    f_objVisualSetting.m_stColorEvenColor = this.m_dgvGridViewTDLI.RowsDefaultCellStyle.BackColor;
                    f_objVisualSetting.m_stColorOddColor = this.m_dgvGridViewTDLI.AlternatingRowsDefaultCellStyle.BackColor;
                    f_objVisualSetting.m_stColorForeColor = this.m_dgvGridViewTDLI.RowsDefaultCellStyle.ForeColor;
                    f_objVisualSetting.m_strFontName = this.m_dgvGridViewTDLI.Font.Name;
                    f_objVisualSetting.m_nFontSize = (float)this.m_dgvGridViewTDLI.DefaultCellStyle.Font.Size;
                    f_objVisualSetting.m_nFontStyle = this.m_dgvGridViewTDLI.Font.Style;
                    f_objVisualSetting.m_DataGridViewCellBorderStyleGridLines = this.m_dgvGridViewTDLI.CellBorderStyle;
                    f_objVisualSetting.m_stGridColor = this.m_dgvGridViewTDLI.GridColor;
                    f_objVisualSetting.m_objColumnForeColor = this.m_dgvGridViewTDLI.ColumnHeadersDefaultCellStyle.ForeColor;
                    f_objVisualSetting.m_objColumnBackColor = this.m_dgvGridViewTDLI.ColumnHeadersDefaultCellStyle.BackColor;
                }

                // CPI matches whatever the combo says. IIP and Core Industry Output match only
                // with "Monthly", and those cases read the first CPI grid.
                if (m_strReportType == "Consumer Price Index(CPI)" ||
                    m_strReportType == "India's Index of Industrial Production(IIP)" && m_TPComboBoxTypeForIIP.Text == "Monthly"||
                    m_strReportType == "IIP Core Industry Output" && m_TPComboBoxTypeForIIP.Text == "Monthly")
                {
                    f_objVisualSetting.m_stColorEvenColor = this.m_dgvCPIFirstGridView.RowsDefaultCellStyle.BackColor;
                    f_objVisualSetting.m_stColorOddColor = this.m_dgvCPIFirstGridView.AlternatingRowsDefaultCellStyle.BackColor;
                    f_objVisualSetting.m_stColorForeColor = this.m_dgvCPIFirstGridView.RowsDefaultCellStyle.ForeColor;
                    f_objVisualSetting.m_strFontName = this.m_dgvCPIFirstGridView.Font.Name;
                    f_objVisualSetting.m_nFontSize = (float)this.m_dgvCPIFirstGridView.DefaultCellStyle.Font.Size;
                    f_objVisualSetting.m_nFontStyle = this.m_dgvCPIFirstGridView.Font.Style;
                    f_objVisualSetting.m_DataGridViewCellBorderStyleGridLines = this.m_dgvCPIFirstGridView.CellBorderStyle;
                    f_objVisualSetting.m_stGridColor = this.m_dgvCPIFirstGridView.GridColor;
                    f_objVisualSetting.m_objColumnForeColor = this.m_dgvCPIFirstGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                    f_objVisualSetting.m_objColumnBackColor = this.m_dgvCPIFirstGridView.ColumnHeadersDefaultCellStyle.BackColor;
                }

                #region "Label BG and Fore Color & Font"
                // The label fields are read in every case, whatever the report type. The label
                // always has a Font with a name and a positive size, so applying this snapshot
                // does not trigger SetVisualSetting's Tahoma fallback.
                f_objVisualSetting.m_stLblBackColor = this.m_TxtBoxLabel.BackColor;
                f_objVisualSetting.m_stLblForeColor = this.m_TxtBoxLabel.ForeColor;
                f_objVisualSetting.m_strLblFontName = this.m_TxtBoxLabel.Font.Name;
                f_objVisualSetting.m_nLblFontSize = this.m_TxtBoxLabel.Font.Size;
                f_objVisualSetting.m_nLblFontStyle = this.m_TxtBoxLabel.Font.Style;
                #endregion
            }
            catch (Exception ex)
            {
                // If a read fails, it is logged and the object filled so far is still returned
                // below.
                CErrorLog.WriteLog(this.m_strFormName, "FillSettingStructure()", ex.Message, 3);
            }

            // Callers get either a full snapshot or a partial one after a logged failure, but
            // never null.
            return f_objVisualSetting;
        }

        #endregion Members
    }
}
