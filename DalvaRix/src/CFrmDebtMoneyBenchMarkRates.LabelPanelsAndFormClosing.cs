/*
 * Manages an editable heading text box and two panels on a benchmark rates form. The heading box
 * starts with placeholder text, which is selected on click and cleared on the first key other than
 * Enter. Clicking switches the box to menu colours, and losing focus restores the workspace label
 * colours. Releasing the mouse over either panel raises the form, and each handler logs its
 * exceptions under the form name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Xml.XPath;

using TickerPlant_UI;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_Common;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
    {
        private void m_TxtBoxLabel_KeyDown(Object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves focus to the body panel and returns before the placeholder check, so
                // the placeholder stays if Enter is the first key.
                if (e.KeyData == Keys.Enter)
                {
                    this.m_PanelBody.Focus();
                    return;
                }

                // KeyDown runs before the character is inserted, so the typed key begins a fresh
                // heading; this comparison is exact, with no Trim.
                if (this.m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    this.m_TxtBoxLabel.Text = "";
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_KeyDown()", ex.Message, (short)3);
            }
        }

        private void m_TxtBoxLabel_MouseDown(Object sender, MouseEventArgs e)
        {
            try
            {
                // Trim lets the placeholder match even with surrounding spaces.
                if (this.m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                    this.m_TxtBoxLabel.SelectAll();
                this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()", ex.Message, (short)3);
            }
        }
        
        private void m_TxtBoxLabel_LostFocus(Object sender, EventArgs e)
        {
            try
            {
                // Color.Empty means the workspace holds no colour, so the market watch default is
                // used instead.
                this.m_TxtBoxLabel.BackColor = this.m_objVisualSettingWorkSpace.m_stLblBackColor != Color.Empty ? this.m_objVisualSettingWorkSpace.m_stLblBackColor : CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                this.m_TxtBoxLabel.ForeColor = this.m_objVisualSettingWorkSpace.m_stLblForeColor != Color.Empty ? this.m_objVisualSettingWorkSpace.m_stLblForeColor : CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", ex.Message, (short)3);
            }
        }
        
        private void m_PanelFIMMDAControls_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Raises the whole form, not just the panel.
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_PanelFIMMDAControls_MouseUp()", ex.Message, (short)3);
            }
        }
        
        private void m_PanelFootNotes_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_PanelFootNotes_MouseUp()", ex.Message, (short)3);
            }
        }

        private void CFrmDebtMoneyBenchMarkRates_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }
    }
}
