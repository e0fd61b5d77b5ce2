/*
 * Handles the stock screener settings form: clearing every filter, closing on Cancel or Escape,
 * enabling each optional Min/Max range box pair from its check box, and showing or hiding two
 * collapsible panels. Each check box handler empties its pair of boxes before enabling or
 * disabling them, so a pair never keeps values from before a toggle. The two collapse handlers
 * share state only through the "(+)" and "(-)" text of the labels m_lblHoldCollapse and
 * m_LabellDYCollapse. Each one reads the other label to choose one of three fixed layouts: both
 * panels collapsed (form 310 high), one panel open (385), or both open (475).
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Global;
using FennoRel;

//=======================================================
// CFrmStockScreenerConfig is used to configure Stock
// screener properties.
//=======================================================

namespace TickerPlant_UI
{
    //======================================================
    // CFrmStockScreenerConfig is used to configure Stock
    // screener properties.
    //======================================================

    public partial class CFrmStockScreenerConfig : Form
    {
        // Using delegate for sending message from one window
        // to another just to refresh stock screener window
        public delegate void m_objApplyStockScreenerConfig(CStockScreenerConfig f_objStockScreenerConfig);


        /// <summary>
        /// Resets every filter on the form: the fundamental range boxes, the holdings check boxes
        /// and their ranges, and the price check boxes and their ranges. Unchecking a box that was
        /// checked raises its CheckedChanged event, and the Text resets that follow leave its range
        /// boxes empty either way. This handler does not change any box's Enabled state itself.
        /// </summary>
        private void cTickerPlantButton1_Click(object sender, EventArgs e)
        {
            m_txtboxLTPMin.Text = "";
            m_txtboxLTPMax.Text = "";
            m_txtboxMarketCapMin.Text = "";
            m_txtboxMarketCapMax.Text = "";
            m_txtboxNetSalesTTMMin.Text = "";
            m_txtboxNetSalesTTMMax.Text = "";
            m_txtboxESPMin.Text = "";
            m_txtboxESPMax.Text = "";
            m_txtboxPERatioMin.Text = "";
            m_txtboxPERatioMax.Text = "";
            m_txtboxPBRatioMin.Text = "";
            m_txtboxPBRatioMax.Text = "";
            m_txtboxPSRatioMax.Text = "";
            m_txtboxPSRatioMin.Text = "";
            m_txtboxFaceValueMin.Text = "";
            m_txtboxFaceValueMax.Text = "";
            m_txtboxBookValueMin.Text = "";
            m_txtboxBookValueMax.Text = "";
            m_txtboxDebtEquityRatioMin.Text = "";
            m_txtboxDebtEquityRatioMax.Text = "";
            m_txtboxOPMARGINMin.Text = "";
            m_txtboxOPMARGINMax.Text = "";
            m_txtboxNPMMin.Text = "";
            m_txtboxNPMMax.Text = "";
            m_txtboxRONWMin.Text = "";
            m_txtboxRONWMax.Text = "";
            m_txtboxNetSalesQOQMin.Text = "";
            m_txtboxNetSalesQOQMax.Text = "";
            m_txtboxNetProfitAfterTaxQOQMin.Text = "";
            m_txtboxNetProfitAfterTaxQOQMax.Text = "";
            m_txtboxNetSalesYOYMin.Text = "";
            m_txtboxNetSalesYOYMax.Text = "";
            m_txtboxNetProfitAfterTaxYOYMin.Text = "";
            m_txtboxNetProfitAfterTaxYOYMax.Text = "";
            m_txtboxPercentChangeMin.Text = "";
            m_txtboxPercentChangeMax.Text = "";

            // Holdings filters: six check boxes, each followed below by the Min/Max pair it
            // controls.
            m_ChkIndFrgn.Checked = false;
            m_ChkFrgn.Checked = false;
            m_ChkInst.Checked = false;
            m_ChkGov.Checked = false;
            m_ChkCorp.Checked = false;
            m_ChkPublic.Checked = false;
            m_TxtIndFrgnMin.Text = "";
            m_TxtIndFrgnMax.Text = "";
            m_TxtFrgnMin.Text = "";
            m_TxtFrgnMax.Text = "";
            m_TxtInstMin.Text = "";
            m_TxtInstMax.Text = "";
            m_TxtGovMin.Text = "";
            m_TxtGovMax.Text = "";
            m_TxtCorpMin.Text = "";
            m_TxtCorpMax.Text = "";
            m_TxtPublicMin.Text = "";
            m_TxtPublicMax.Text = "";

            // Price filters: current, 52-week high and 52-week low, each gating its own Min/Max
            // pair.
            m_ChkCurrent.Checked = false;
            m_Chk52WHigh.Checked = false;
            m_Chk52WLow.Checked = false;
            m_TxtCurrentMin.Text = "";
            m_TxtCurrentMax.Text = "";
            m_Txt52WHighMin.Text = "";
            m_Txt52WHighMax.Text = "";
            m_Txt52WLowMin.Text = "";
            m_Txt52WLowMax.Text = "";
        }

        /// <summary>
        /// Closes the form without reading or copying any of the entered values.
        /// </summary>
        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        //===============================================
        // CFrmStockScreenerConfig_KeyDown
        // Activated when user presses escape key
        //===============================================
        private void CFrmStockScreenerConfig_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key other than Escape is ignored; Escape closes the form the same way Cancel
            // does.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Toggles the holdings panel and moves the buttons and the second panel's controls to
        /// match. The new layout also depends on whether the second panel, shown by
        /// m_LabellDYCollapse, is open.
        /// </summary>
        private void m_lblHoldCollapse_Click(object sender, EventArgs e)
        {
            if (m_lblHoldCollapse.Text == "(+)")
            {
                m_lblHoldCollapse.Text = "(-)";
                this.m_PanelHoldings.Visible = true;
                // Holdings opening while the second panel is collapsed means only one panel is
                // open, so this uses the 385-high form with buttons at y 324.
                if (m_LabellDYCollapse.Text == "(+)")
                {
                    this.Size = new Size(513, 385);
                    this.m_btnOK.Location = new Point(171, 324);
                    this.cLorvaDexButton1.Location = new Point(214, 324);
                    this.m_btnCancel.Location = new Point(260, 324);
                    this.m_LabellDYCollapse.Location = new Point(95, 326);
                    this.m_LabelDY.Location = new Point(9, 326);
                } 
                else
                {
                    // Both panels are open now, so the second panel moves below holdings to y 340
                    // and the form grows to 475 with buttons at y 415.
                    this.m_LabellDYCollapse.Location = new Point(95, 326);
                    this.m_LabelDY.Location = new Point(9, 326);
                    this.m_PanelDY.Location = new Point(5, 340);
                    this.Size = new Size(513, 475);
                    this.m_btnOK.Location = new Point(171, 415);
                    this.cLorvaDexButton1.Location = new Point(214, 415);
                    this.m_btnCancel.Location = new Point(260, 415);
                }
                
            }
            else if (m_lblHoldCollapse.Text == "(-)")
            {
                // First applies the both-collapsed layout: form 310 high, buttons at y 250, second
                // panel's label back up at y 235.
                m_lblHoldCollapse.Text = "(+)";
                this.m_PanelHoldings.Visible = false;
                this.Size = new Size(513, 310);
                this.m_btnOK.Location = new Point(171, 250);
                this.cLorvaDexButton1.Location = new Point(214, 250);
                this.m_btnCancel.Location = new Point(260, 250);
                this.m_LabelDY.Location = new Point(9, 235);
                this.m_LabellDYCollapse.Location = new Point(93, 235);
                // If the second panel is still open, the buttons drop again to y 324 and the panel
                // moves up to y 250, just under its label at 235, in place of the closed holdings
                // panel.
                if (m_LabellDYCollapse.Text == "(-)")
                {
                    this.Size = new Size(513, 385);
                    this.m_btnOK.Location = new Point(171, 324);
                    this.cLorvaDexButton1.Location = new Point(214, 324);
                    this.m_btnCancel.Location = new Point(260, 324);
                    this.m_PanelDY.Location = new Point(5, 250);
                }
            }

        }

        /// <summary>
        /// Handler for m_ChkIndFrgn. Clearing the boxes first means that re-enabling starts from
        /// empty and disabling drops any stale range. The other check box handlers below repeat the
        /// same clear-then-enable pattern, each for its own pair.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            m_TxtIndFrgnMin.Text = "";
            m_TxtIndFrgnMax.Text = "";
            if (m_ChkIndFrgn.Checked == true)
            {
                m_TxtIndFrgnMin.Enabled = true;
                m_TxtIndFrgnMax.Enabled = true;
            }
            else
            {
                m_TxtIndFrgnMin.Enabled = false;
                m_TxtIndFrgnMax.Enabled = false;
            }
            
        }

        /// <summary>
        /// Same pattern as above, for m_ChkInst and the Inst range boxes.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            m_TxtInstMin.Text = "";
            m_TxtInstMax.Text = "";
            if (m_ChkInst.Checked == true)
            {
                m_TxtInstMin.Enabled = true;
                m_TxtInstMax.Enabled = true;
            }
            else
            {
                m_TxtInstMin.Enabled = false;
                m_TxtInstMax.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern, for m_ChkCorp and the Corp range boxes.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            m_TxtCorpMin.Text = "";
            m_TxtCorpMax.Text = "";
            if (m_ChkCorp.Checked == true)
            {
                m_TxtCorpMin.Enabled = true;
                m_TxtCorpMax.Enabled = true;
            }
            else
            {
                m_TxtCorpMin.Enabled = false;
                m_TxtCorpMax.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern, for m_ChkFrgn and the Frgn range boxes.
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            m_TxtFrgnMin.Text = "";
            m_TxtFrgnMax.Text = "";
            if (m_ChkFrgn.Checked == true)
            {
                m_TxtFrgnMin.Enabled = true;
                m_TxtFrgnMax.Enabled = true;
            }
            else
            {
                m_TxtFrgnMin.Enabled = false;
                m_TxtFrgnMax.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern, for m_ChkGov and the Gov range boxes.
        /// </summary>
        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            m_TxtGovMin.Text = "";
            m_TxtGovMax.Text = "";
            if (m_ChkGov.Checked == true)
            {
                m_TxtGovMin.Enabled = true;
                m_TxtGovMax.Enabled = true;
            }
            else
            {
                m_TxtGovMin.Enabled = false;
                m_TxtGovMax.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern, for m_ChkPublic and the Public range boxes.
        /// </summary>
        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            m_TxtPublicMin.Text = "";
            m_TxtPublicMax.Text = "";
            if (m_ChkPublic.Checked == true)
            {
                m_TxtPublicMin.Enabled = true;
                m_TxtPublicMax.Enabled = true;
            }
            else
            {
                m_TxtPublicMin.Enabled = false;
                m_TxtPublicMax.Enabled = false;
            }
        }

        /// <summary>
        /// Toggles m_PanelDY and lays out the form using the state of the holdings label. This
        /// mirrors m_lblHoldCollapse_Click, so both handlers must keep agreeing on the three
        /// layouts.
        /// </summary>
        private void m_LabellDYCollapse_Click(object sender, EventArgs e)
        {
            if (m_LabellDYCollapse.Text == "(+)")
            {
                m_LabellDYCollapse.Text = "(-)";
                this.m_PanelDY.Visible = true;
                // Holdings collapsed means only this panel is open: it sits at y 250, right under
                // its label at 235, and the form is 385 high.
                if (m_lblHoldCollapse.Text == "(+)")
                {
                    this.Size = new Size(513, 385);
                    this.m_btnOK.Location = new Point(171, 324);
                    this.cLorvaDexButton1.Location = new Point(214, 324);
                    this.m_btnCancel.Location = new Point(260, 324);
                    this.m_PanelDY.Location = new Point(5, 250);

                }
                else
                {
                    // Holdings is open, so this panel goes below it at y 340 and the form takes
                    // the 475-high two-panel layout.
                    this.m_PanelDY.Location = new Point(5, 340);
                    this.Size = new Size(513, 475);
                    this.m_btnOK.Location = new Point(171, 415);
                    this.cLorvaDexButton1.Location = new Point(214, 415);
                    this.m_btnCancel.Location = new Point(260, 415);
                }

            }
            else if (m_LabellDYCollapse.Text == "(-)")
            {
                // Collapsing this panel can lead to either the both-collapsed layout or the
                // holdings-only layout.
                m_LabellDYCollapse.Text = "(+)";
                this.m_PanelDY.Visible = false;
                if (m_lblHoldCollapse.Text == "(+)")
                {
                    // Both panels are now closed: form 310 high, buttons at y 250, and this
                    // panel's label moved back up to y 235.
                    this.Size = new Size(513, 310);
                    this.m_btnOK.Location = new Point(171, 250);
                    this.cLorvaDexButton1.Location = new Point(214, 250);
                    this.m_btnCancel.Location = new Point(260, 250);
                    this.m_LabelDY.Location = new Point(9, 235);
                    this.m_LabellDYCollapse.Location = new Point(93, 235);
                }
                else
                {
                    // Holdings stays open, so the height comes from the holdings panel plus a
                    // 12-pixel gap instead of a fixed value. For example, a panel 63 pixels high
                    // gives a form 310 + 63 + 12 = 385 high and buttons at y 250 + 75 = 325. This
                    // panel's label is not moved here; it keeps the y 326 it was given when
                    // holdings opened.
                    this.Size = new Size(513, 310 + this.m_PanelHoldings.Height + 12);
                    this.m_btnOK.Location = new Point(171, 250 + this.m_PanelHoldings.Height + 12);
                    this.cLorvaDexButton1.Location = new Point(214, 250 + this.m_PanelHoldings.Height + 12);
                    this.m_btnCancel.Location = new Point(260, 250 + this.m_PanelHoldings.Height + 12);
                }
                

            }
        }

        /// <summary>
        /// Same clear-then-enable pattern as the holdings check boxes, for the Current range boxes.
        /// </summary>
        private void m_ChkCurrent_CheckedChanged(object sender, EventArgs e)
        {
            
            m_TxtCurrentMin.Text = "";
            m_TxtCurrentMax.Text = "";
            if (m_ChkCurrent.Checked == true)
            {
                m_TxtCurrentMin.Enabled = true;
                m_TxtCurrentMax.Enabled = true;
            }
            else
            {
                m_TxtCurrentMin.Enabled = false;
                m_TxtCurrentMax.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern, for the 52-week high range boxes.
        /// </summary>
        private void m_Chk52WHigh_CheckedChanged(object sender, EventArgs e)
        {
            m_Txt52WHighMin.Text = "";
            m_Txt52WHighMax.Text = "";
            if (m_Chk52WHigh.Checked == true)
            {
                m_Txt52WHighMin.Enabled = true;
                m_Txt52WHighMax.Enabled = true;
            }
            else
            {
                m_Txt52WHighMin.Enabled = false;
                m_Txt52WHighMax.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern, for the 52-week low range boxes.
        /// </summary>
        private void m_Chk52WLow_CheckedChanged(object sender, EventArgs e)
        {
            m_Txt52WLowMin.Text = "";
            m_Txt52WLowMax.Text = "";
            if (m_Chk52WLow.Checked == true)
            {
                m_Txt52WLowMin.Enabled = true;
                m_Txt52WLowMax.Enabled = true;
            }
            else
            {
                m_Txt52WLowMin.Enabled = false;
                m_Txt52WLowMax.Enabled = false;
            }
        }
    
    }
}
