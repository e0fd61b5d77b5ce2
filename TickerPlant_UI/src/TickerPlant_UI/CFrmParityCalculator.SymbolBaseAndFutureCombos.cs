/*
 * Drives the parity calculator's cascading selectors. Choosing a symbol sets which cost, duty and
 * fineness labels are visible, turns the edit buttons on or off, hides the inline edit controls,
 * then rebuilds the base list from the exchange privilege flags. Choosing a base rebuilds the
 * base-symbol list and then the future list. The future list depends on both the symbol and the
 * base, and choosing a future rebuilds the future-symbol list. Two radio-button handlers show or
 * hide the manual USD/INR box and the MCXSX expiry combo. Every handler catches its own exception
 * and logs it with the method name.
 */
using System;
using System.Windows.Forms;
using FennoRel;
using TorveZo;
using TickerPlant_Common;
using TickerPlant_Global;
namespace TickerPlant_UI
{
    public partial class CFrmParityCalculator : frmUIBase , IGeneralUIWindow
    {
        /// <summary>
        /// Handles a new symbol choice. The symbol text goes into m_stFilterCriteria before any
        /// layout work, so the filter still holds the new symbol even if a later step throws.
        /// Symbol text that matches no branch leaves the cost and duty layout as it was, but still
        /// runs the shared hiding steps and the base refill at the end.
        /// </summary>
        private void m_TPComboBoxSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                m_stFilterCriteria.m_strSymbol = m_TPComboBoxSymbol.Text;

                // GOLD is the richest layout: bank cost, CIF, custom duty and fineness are all
                // shown, and Edit, Restore and Set As Default are enabled so its constants can be
                // changed.
                if (m_TPComboBoxSymbol.Text == "GOLD")
                {
                    m_GroupBoxEditable.Text = "GOLD";

                    m_LabelBankCost.Visible = true;
                    m_LabelBankCostValue.Visible = true;
                    m_LabelCIF.Visible = true;
                    m_LabelCIFValue.Visible = true;
                    m_GroupBoxCustomDuty.Visible = true;
                    m_rdobtnCustomDutyRs.Visible = true;
                    m_rdobtnCustomDutyPercent.Visible = true;
                    m_LabelFineness.Visible = true;
                    m_LabelFinenessValue.Visible = true;
                    
                    m_BtnEdit.Enabled = true;
                    m_BtnRestore.Enabled = true;
                    m_BtnSetAsDefault.Enabled = true;

                    // m_strGoldConstants is a hyphen-separated list. Only the sixth field (index
                    // 5) is read here, and it picks how custom duty is shown. For example,
                    // "a-b-c-d-e-P" splits into six parts with "P" last, so the percent radio is
                    // checked and only the percent value label is visible.
                    string[] strConstant = m_strGoldConstants.Split('-');
                    // A string with fewer than six fields has no duty-mode field at all. The else
                    // branch below then falls back to rupee mode, the same result as any non-"P"
                    // value.
                    if (strConstant.Length > 5)
                    {
                        if (strConstant[5] == "P")
                        {
                            // Exactly one of the two duty value labels is left visible, so it
                            // always matches whichever radio button was just checked.
                            m_rdobtnCustomDutyPercent.Checked = true;
                            m_LabelCustomDutyPercentValue.Visible = true;
                            m_LabelCustomDutyValue.Visible = false;
                        }
                        else
                        {
                            m_rdobtnCustomDutyRs.Checked = true;
                            m_LabelCustomDutyValue.Visible = true;
                            m_LabelCustomDutyPercentValue.Visible = false;
                        }
                    }
                    else
                    {
                        m_rdobtnCustomDutyRs.Checked = true;
                        m_LabelCustomDutyValue.Visible = true;
                        m_LabelCustomDutyPercentValue.Visible = false;
                    }


                    // Runs only after the duty mode and its value label are set, so the constants
                    // are filled into a layout that already matches the stored mode.
                    FillConstantsValues();
                    
                }
                else if (m_TPComboBoxSymbol.Text == "SILVER")
                {
                    // SILVER uses the same layout as GOLD, except the fineness label and value
                    // stay hidden.
                    m_GroupBoxEditable.Text = "SILVER";

                    m_LabelBankCost.Visible = true;
                    m_LabelBankCostValue.Visible = true;
                    m_LabelCIF.Visible = true;
                    m_LabelCIFValue.Visible = true;
                    m_GroupBoxCustomDuty.Visible = true;
                    m_rdobtnCustomDutyRs.Visible = true;
                    m_rdobtnCustomDutyPercent.Visible = true;
                    m_LabelFineness.Visible = false;
                    m_LabelFinenessValue.Visible = false;

                    m_BtnEdit.Enabled = true;
                    m_BtnRestore.Enabled = true;
                    m_BtnSetAsDefault.Enabled = true;

                    // Silver's constants string carries one field fewer than gold's, so the duty
                    // flag is the fifth field (index 4). For example, "a-b-c-d-P" selects percent
                    // mode, while "a-b-c-d" or "a-b-c-d-R" selects rupees.
                    string[] strConstant = m_strSilverConstants.Split('-');
                    if (strConstant.Length > 4)
                    {
                        if (strConstant[4] == "P")
                        {
                            m_rdobtnCustomDutyPercent.Checked = true;
                            m_LabelCustomDutyPercentValue.Visible = true;
                            m_LabelCustomDutyValue.Visible = false;
                        }
                        else
                        {
                            m_rdobtnCustomDutyRs.Checked = true;
                            m_LabelCustomDutyValue.Visible = true;
                            m_LabelCustomDutyPercentValue.Visible = false;
                        }
                    }
                    else
                    {
                        m_rdobtnCustomDutyRs.Checked = true;
                        m_LabelCustomDutyValue.Visible = true;
                        m_LabelCustomDutyPercentValue.Visible = false;
                    }

                    // As for gold, values are filled only after the duty mode has been chosen.
                    FillConstantsValues();
                }
                else if (m_TPComboBoxSymbol.Text == "COPPER")
                {
                    // COPPER hides every cost and duty input and disables the three edit buttons,
                    // so it has no editable constants. Unlike GOLD and SILVER, this branch hides
                    // both duty value labels directly instead of choosing between them. Every
                    // branch from here down through TIN repeats this layout and differs only in
                    // the group box caption.
                    m_GroupBoxEditable.Text = "COPPER";

                    m_LabelBankCost.Visible = false;
                    m_LabelBankCostValue.Visible = false;
                    m_LabelCIF.Visible = false;
                    m_LabelCIFValue.Visible = false;
                    m_rdobtnCustomDutyRs.Visible = false;
                    m_LabelCustomDutyValue.Visible = false;
                    m_rdobtnCustomDutyPercent.Visible = false;
                    m_LabelCustomDutyPercentValue.Visible = false;
                    m_LabelFineness.Visible = false;
                    m_LabelFinenessValue.Visible = false;

                    m_BtnEdit.Enabled = false;
                    m_BtnRestore.Enabled = false;
                    m_BtnSetAsDefault.Enabled = false;
                    // The duty group box is hidden along with its radios and labels, so no empty
                    // frame is left showing.
                    m_GroupBoxCustomDuty.Visible = false;
                }
                else if (m_TPComboBoxSymbol.Text == "PLATINUM")
                {
                    // Same fully hidden, non-editable layout as COPPER.
                    m_GroupBoxEditable.Text = "PLATINUM";

                    m_LabelBankCost.Visible = false;
                    m_LabelBankCostValue.Visible = false;
                    m_LabelCIF.Visible = false;
                    m_LabelCIFValue.Visible = false;
                    m_rdobtnCustomDutyRs.Visible = false;
                    m_LabelCustomDutyValue.Visible = false;
                    m_rdobtnCustomDutyPercent.Visible = false;
                    m_LabelCustomDutyPercentValue.Visible = false;
                    m_LabelFineness.Visible = false;
                    m_LabelFinenessValue.Visible = false;

                    m_BtnEdit.Enabled = false;
                    m_BtnRestore.Enabled = false;
                    m_BtnSetAsDefault.Enabled = false;
                    m_GroupBoxCustomDuty.Visible = false;
                }
                else if (m_TPComboBoxSymbol.Text == "CRUDEOIL")
                {
                    // Same fully hidden, non-editable layout as COPPER.
                    m_GroupBoxEditable.Text = "CRUDEOIL";

                    m_LabelBankCost.Visible = false;
                    m_LabelBankCostValue.Visible = false;
                    m_LabelCIF.Visible = false;
                    m_LabelCIFValue.Visible = false;
                    m_rdobtnCustomDutyRs.Visible = false;
                    m_LabelCustomDutyValue.Visible = false;
                    m_rdobtnCustomDutyPercent.Visible = false;
                    m_LabelCustomDutyPercentValue.Visible = false;
                    m_LabelFineness.Visible = false;
                    m_LabelFinenessValue.Visible = false;

                    m_BtnEdit.Enabled = false;
                    m_BtnRestore.Enabled = false;
                    m_BtnSetAsDefault.Enabled = false;
                    m_GroupBoxCustomDuty.Visible = false;
                }
                else if (m_TPComboBoxSymbol.Text == "NATURALGAS")
                {
                    // Same fully hidden, non-editable layout as COPPER.
                    m_GroupBoxEditable.Text = "NATURALGAS";

                    m_LabelBankCost.Visible = false;
                    m_LabelBankCostValue.Visible = false;
                    m_LabelCIF.Visible = false;
                    m_LabelCIFValue.Visible = false;
                    m_rdobtnCustomDutyRs.Visible = false;
                    m_LabelCustomDutyValue.Visible = false;
                    m_rdobtnCustomDutyPercent.Visible = false;
                    m_LabelCustomDutyPercentValue.Visible = false;
                    m_LabelFineness.Visible = false;
                    m_LabelFinenessValue.Visible = false;

                    m_BtnEdit.Enabled = false;
                    m_BtnRestore.Enabled = false;
                    m_BtnSetAsDefault.Enabled = false;
                    m_GroupBoxCustomDuty.Visible = false;
                }
                else if (m_TPComboBoxSymbol.Text == "GASOLINE")
                {
                    // Same fully hidden, non-editable layout as COPPER.
                    m_GroupBoxEditable.Text = "GASOLINE";

                    m_LabelBankCost.Visible = false;
                    m_LabelBankCostValue.Visible = false;
                    m_LabelCIF.Visible = false;
                    m_LabelCIFValue.Visible = false;
                    m_rdobtnCustomDutyRs.Visible = false;
                    m_LabelCustomDutyValue.Visible = false;
                    m_rdobtnCustomDutyPercent.Visible = false;
                    m_LabelCustomDutyPercentValue.Visible = false;
                    m_LabelFineness.Visible = false;
                    m_LabelFinenessValue.Visible = false;

                    m_BtnEdit.Enabled = false;
                    m_BtnRestore.Enabled = false;
                    m_BtnSetAsDefault.Enabled = false;
                    m_GroupBoxCustomDuty.Visible = false;
                }
                else if (m_TPComboBoxSymbol.Text == "HEATINGOIL")
                {
                    // Same fully hidden, non-editable layout as COPPER.
                    m_GroupBoxEditable.Text = "HEATINGOIL";

                    m_LabelBankCost.Visible = false;
                    m_LabelBankCostValue.Visible = false;
                    m_LabelCIF.Visible = false;
                    m_LabelCIFValue.Visible = false;
                    m_rdobtnCustomDutyRs.Visible = false;
                    m_LabelCustomDutyValue.Visible = false;
                    m_rdobtnCustomDutyPercent.Visible = false;
                    m_LabelCustomDutyPercentValue.Visible = false;
                    m_LabelFineness.Visible = false;
                    m_LabelFinenessValue.Visible = false;

                    m_BtnEdit.Enabled = false;
                    m_BtnRestore.Enabled = false;
                    m_BtnSetAsDefault.Enabled = false;
                    m_GroupBoxCustomDuty.Visible = false;
                }
                else if (m_TPComboBoxSymbol.Text == "ALUMINIUM")
                {
                    // Same fully hidden, non-editable layout as COPPER.
                    m_GroupBoxEditable.Text = "ALUMINIUM";

                    m_LabelBankCost.Visible = false;
                    m_LabelBankCostValue.Visible = false;
                    m_LabelCIF.Visible = false;
                    m_LabelCIFValue.Visible = false;
                    m_rdobtnCustomDutyRs.Visible = false;
                    m_LabelCustomDutyValue.Visible = false;
                    m_rdobtnCustomDutyPercent.Visible = false;
                    m_LabelCustomDutyPercentValue.Visible = false;
                    m_LabelFineness.Visible = false;
                    m_LabelFinenessValue.Visible = false;

                    m_BtnEdit.Enabled = false;
                    m_BtnRestore.Enabled = false;
                    m_BtnSetAsDefault.Enabled = false;
                    m_GroupBoxCustomDuty.Visible = false;
                }
                else if (m_TPComboBoxSymbol.Text == "ZINC")
                {
                    // Same fully hidden, non-editable layout as COPPER.
                    m_GroupBoxEditable.Text = "ZINC";

                    m_LabelBankCost.Visible = false;
                    m_LabelBankCostValue.Visible = false;
                    m_LabelCIF.Visible = false;
                    m_LabelCIFValue.Visible = false;
                    m_rdobtnCustomDutyRs.Visible = false;
                    m_LabelCustomDutyValue.Visible = false;
                    m_rdobtnCustomDutyPercent.Visible = false;
                    m_LabelCustomDutyPercentValue.Visible = false;
                    m_LabelFineness.Visible = false;
                    m_LabelFinenessValue.Visible = false;

                    m_BtnEdit.Enabled = false;
                    m_BtnRestore.Enabled = false;
                    m_BtnSetAsDefault.Enabled = false;
                    m_GroupBoxCustomDuty.Visible = false;
                }
                else if (m_TPComboBoxSymbol.Text == "NICKEL")
                {
                    // Same fully hidden, non-editable layout as COPPER.
                    m_GroupBoxEditable.Text = "NICKEL";

                    m_LabelBankCost.Visible = false;
                    m_LabelBankCostValue.Visible = false;
                    m_LabelCIF.Visible = false;
                    m_LabelCIFValue.Visible = false;
                    m_rdobtnCustomDutyRs.Visible = false;
                    m_LabelCustomDutyValue.Visible = false;
                    m_rdobtnCustomDutyPercent.Visible = false;
                    m_LabelCustomDutyPercentValue.Visible = false;
                    m_LabelFineness.Visible = false;
                    m_LabelFinenessValue.Visible = false;

                    m_BtnEdit.Enabled = false;
                    m_BtnRestore.Enabled = false;
                    m_BtnSetAsDefault.Enabled = false;
                    m_GroupBoxCustomDuty.Visible = false;
                }
                else if (m_TPComboBoxSymbol.Text == "LEAD")
                {
                    // Same fully hidden, non-editable layout as COPPER.
                    m_GroupBoxEditable.Text = "LEAD";

                    m_LabelBankCost.Visible = false;
                    m_LabelBankCostValue.Visible = false;
                    m_LabelCIF.Visible = false;
                    m_LabelCIFValue.Visible = false;
                    m_rdobtnCustomDutyRs.Visible = false;
                    m_LabelCustomDutyValue.Visible = false;
                    m_rdobtnCustomDutyPercent.Visible = false;
                    m_LabelCustomDutyPercentValue.Visible = false;
                    m_LabelFineness.Visible = false;
                    m_LabelFinenessValue.Visible = false;

                    m_BtnEdit.Enabled = false;
                    m_BtnRestore.Enabled = false;
                    m_BtnSetAsDefault.Enabled = false;
                    m_GroupBoxCustomDuty.Visible = false;
                }
                else if (m_TPComboBoxSymbol.Text == "TIN")
                {
                    // Same fully hidden, non-editable layout as COPPER.
                    m_GroupBoxEditable.Text = "TIN";

                    m_LabelBankCost.Visible = false;
                    m_LabelBankCostValue.Visible = false;
                    m_LabelCIF.Visible = false;
                    m_LabelCIFValue.Visible = false;
                    m_rdobtnCustomDutyRs.Visible = false;
                    m_LabelCustomDutyValue.Visible = false;
                    m_rdobtnCustomDutyPercent.Visible = false;
                    m_LabelCustomDutyPercentValue.Visible = false;
                    m_LabelFineness.Visible = false;
                    m_LabelFinenessValue.Visible = false;

                    m_BtnEdit.Enabled = false;
                    m_BtnRestore.Enabled = false;
                    m_BtnSetAsDefault.Enabled = false;
                    m_GroupBoxCustomDuty.Visible = false;
                }

                // These inline edit inputs are hidden for every symbol text, matched or not. A
                // half-finished edit from the previous symbol therefore never stays on screen
                // after a switch.
                m_TPComboBoxFineness.Visible = false;
                m_TPTextBoxBankCost.Visible = false;
                m_TPTextBoxCIF.Visible = false;
                m_TPTextBoxCustomDuty.Visible = false;
                m_TPTextBoxCustomValuePercent.Visible = false;

                // Called last so the base list is built from the symbol text that was just laid
                // out.
                FillBaseComboBox();

            }
            catch (Exception ex)
            {
                // Any failure in the handler ends here. Controls already changed keep their new
                // state, and the base list is not refilled.
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxSymbol_SelectedIndexChanged()", ex.Message, 3);
            }


        }

        /// <summary>
        /// Lists the base price sources for the current symbol, adding only those whose privilege
        /// flag is true. The order of the checks is the order shown in the list, so item 0 is the
        /// first allowed source.
        /// </summary>
        private void FillBaseComboBox()
        {
            try
            {
                // Cleared first, so entries for the previous symbol never carry over.
                m_TPComboBoxBase.Items.Clear();
                if (m_TPComboBoxSymbol.Text == "GOLD")
                {
                    if (m_bIsIntlSpotPrivilegeAllowed == true)
                        m_TPComboBoxBase.Items.Add("INTL.SPOT");

                    if (m_bIsCOMEXPrivilegeAllowed == true)
                       m_TPComboBoxBase.Items.Add("COMEX");

                    // For gold, one MCX privilege adds two separate contracts, so gold can show up
                    // to six base entries.
                    if(m_bIsMCXPrivilegeAllowed == true)
                    {
                        m_TPComboBoxBase.Items.Add("MCX GOLD");
                        m_TPComboBoxBase.Items.Add("MCX GOLDM");
                    }

                    if (m_bIsNCDEXPrivilegeAllowed == true)
                        m_TPComboBoxBase.Items.Add("NCDEX GOLD100AHM");

                    if (m_bIsSMXPrivilegeAllowed == true)
                        m_TPComboBoxBase.Items.Add("SMX");
                }
                else if (m_TPComboBoxSymbol.Text == "SILVER")
                {
                    // Silver offers the same international sources as gold but no SMX, and one
                    // contract each from MCX and NCDEX.
                    if (m_bIsIntlSpotPrivilegeAllowed == true)
                        m_TPComboBoxBase.Items.Add("INTL.SPOT");

                    if (m_bIsCOMEXPrivilegeAllowed == true)
                       m_TPComboBoxBase.Items.Add("COMEX");

                    if (m_bIsMCXPrivilegeAllowed == true)
                       m_TPComboBoxBase.Items.Add("MCX SILVER");

                    if (m_bIsNCDEXPrivilegeAllowed == true)
                        m_TPComboBoxBase.Items.Add("NCDEX SILVER5DEL");
                }
                else if (m_TPComboBoxSymbol.Text == "COPPER")
                {
                    // Copper has no INTL.SPOT base and is the only symbol here offering both COMEX
                    // and LME.
                    if (m_bIsCOMEXPrivilegeAllowed == true)
                       m_TPComboBoxBase.Items.Add("COMEX");

                    if (m_bIsLMEMetalPrivilegeAllowed == true)
                        m_TPComboBoxBase.Items.Add("LME");

                    if (m_bIsMCXPrivilegeAllowed == true)
                        m_TPComboBoxBase.Items.Add("MCX COPPER");
                }
                else if (m_TPComboBoxSymbol.Text == "PLATINUM")
                {
                    // Platinum's MCX and NCDEX entries are the bare exchange names, with no
                    // contract suffix.
                    if (m_bIsIntlSpotPrivilegeAllowed == true)
                        m_TPComboBoxBase.Items.Add("INTL.SPOT");

                    if (m_bIsMCXPrivilegeAllowed == true)
                        m_TPComboBoxBase.Items.Add("MCX");

                    if (m_bIsNCDEXPrivilegeAllowed == true)
                        m_TPComboBoxBase.Items.Add("NCDEX");
                }
                else if (m_TPComboBoxSymbol.Text == "CRUDEOIL")
                {
                    // Crude oil is the only energy symbol that may offer SMX as a base.
                    if (m_bIsNYMEXPrivilegeAllowed == true)
                        m_TPComboBoxBase.Items.Add("NYMEX");

                    if (m_bIsMCXPrivilegeAllowed == true)
                        m_TPComboBoxBase.Items.Add("MCX");

                    if (m_bIsSMXPrivilegeAllowed == true)
                        m_TPComboBoxBase.Items.Add("SMX");

                }
                else if (m_TPComboBoxSymbol.Text == "NATURALGAS" || m_TPComboBoxSymbol.Text == "GASOLINE" || m_TPComboBoxSymbol.Text == "HEATINGOIL")
                {
                    // Natural gas, gasoline and heating oil share one list, gated only by the
                    // NYMEX and MCX flags.
                    if (m_bIsNYMEXPrivilegeAllowed == true)
                        m_TPComboBoxBase.Items.Add("NYMEX");

                    if (m_bIsMCXPrivilegeAllowed == true)
                        m_TPComboBoxBase.Items.Add("MCX");
                }
                else if (m_TPComboBoxSymbol.Text == "ALUMINIUM" || m_TPComboBoxSymbol.Text == "ZINC" ||
                         m_TPComboBoxSymbol.Text == "NICKEL" || m_TPComboBoxSymbol.Text == "LEAD" || m_TPComboBoxSymbol.Text == "TIN")
                {
                    // The five base metals share one list: LME, then MCX.
                    if (m_bIsLMEMetalPrivilegeAllowed == true)
                        m_TPComboBoxBase.Items.Add("LME");

                    if (m_bIsMCXPrivilegeAllowed == true)
                        m_TPComboBoxBase.Items.Add("MCX");
                }

                // Items.Clear above leaves no selection, so picking item 0 counts as a selection
                // change and raises the base combo's SelectedIndexChanged. When
                // m_TPComboBoxBase_SelectedIndexChanged handles that event, the base-symbol and
                // future lists are rebuilt in turn. If no flag added an item, the list is empty,
                // so this assignment throws ArgumentOutOfRangeException, the catch logs it, and
                // the cascade stops here.
                m_TPComboBoxBase.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillBaseComboBox()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Keeps a USD/INR source selected. Checking this radio shows the manual entry box.
        /// Unchecking it hides the box, unless all three other sources are disabled.
        /// </summary>
        private void m_rdoBtnManualUSDINRValue_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_rdoBtnManualUSDINRValue.Checked == true)
                {
                    m_TPTextBoxUSDINRValue.Visible = true;
                }
                else if (m_rdoBtnManualUSDINRValue.Checked == false)
                {
                    // With broadcast, USDINR COMP and MCXSX all disabled, no other source can
                    // stand in, so the radio checks itself again. That re-check raises this
                    // handler once more with Checked true, which takes the first branch and shows
                    // the text box.
                    if (m_rdoBtnValuefromBCast.Enabled == false && m_rdobtnUSDINRCOMP.Enabled == false && m_rdobtnMCXSX.Enabled == false)
                    {
                        m_rdoBtnManualUSDINRValue.Checked = true;
                    }
                    else
                    {
                        // Another source is available, so the manual box is hidden and the value
                        // comes from whichever radio is now checked.
                        m_TPTextBoxUSDINRValue.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_rdoBtnManualUSDINRValue_CheckedChanged()", ex.Message, 3);
            }

        }

        /// <summary>
        /// Shows the MCXSX expiry combo only while MCXSX is the selected source. Checking it also
        /// hides the DGCX expiry combo, so the two are never both visible because of this handler.
        /// Unchecking hides only the MCXSX combo and leaves DGCX visibility to other code.
        /// </summary>
        private void m_rdobtnMCXSX_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_rdobtnMCXSX.Checked == true)
                {
                    m_TPComboBoxMCXSXExpiry.Visible = true;
                    m_TPComboBoxDGCXExpiry.Visible = false;
                }
                else
                {
                    m_TPComboBoxMCXSXExpiry.Visible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_rdobtnMCXSX_CheckedChanged()", ex.Message, 3);
            }
        }
        
        /// <summary>
        /// Builds the list of futures to compare against the chosen base. Each symbol splits its
        /// sources into two sides; a base on one side lists the allowed sources from the other
        /// side. For example, GOLD with base "COMEX" and the MCX flag set gives "MCX GOLD" and "MCX
        /// GOLDM". Base "MCX GOLD" instead lists INTL.SPOT, COMEX and SMX, each only if its flag
        /// allows.
        /// </summary>
        private void FillFutureComboBox()
        {
            try
            {
                // Cleared first, because the list depends on both the symbol and the base, and
                // either may have changed.
                m_TPComboBoxFuture.Items.Clear();

                if (m_TPComboBoxSymbol.Text == "GOLD")
                {
                    // For gold, SMX counts on the same side as INTL.SPOT and COMEX, so an SMX base
                    // lists MCX and NCDEX contracts. Any other base, such as an MCX or NCDEX
                    // contract, lists the other three.
                    if (m_TPComboBoxBase.Text == "INTL.SPOT" || m_TPComboBoxBase.Text == "COMEX" || m_TPComboBoxBase.Text == "SMX")
                    {
                        if (m_bIsMCXPrivilegeAllowed == true)
                        {
                            m_TPComboBoxFuture.Items.Add("MCX GOLD");
                            m_TPComboBoxFuture.Items.Add("MCX GOLDM");
                        }

                        if (m_bIsNCDEXPrivilegeAllowed == true)
                            m_TPComboBoxFuture.Items.Add("NCDEX GOLD100AHM");
                    }
                    else
                    {
                        if (m_bIsIntlSpotPrivilegeAllowed == true)
                            m_TPComboBoxFuture.Items.Add("INTL.SPOT");

                        if (m_bIsCOMEXPrivilegeAllowed == true)
                            m_TPComboBoxFuture.Items.Add("COMEX");

                        if (m_bIsSMXPrivilegeAllowed == true)
                            m_TPComboBoxFuture.Items.Add("SMX");
                    }
                }
                else if (m_TPComboBoxSymbol.Text == "SILVER")
                {
                    // For silver, only INTL.SPOT and COMEX trigger the MCX/NCDEX futures. A base
                    // of "MCX SILVER" or "NCDEX SILVER5DEL" lists INTL.SPOT and COMEX.
                    if (m_TPComboBoxBase.Text == "INTL.SPOT" || m_TPComboBoxBase.Text == "COMEX")
                    {
                        if (m_bIsMCXPrivilegeAllowed == true)
                            m_TPComboBoxFuture.Items.Add("MCX SILVER");

                        if (m_bIsNCDEXPrivilegeAllowed == true)
                            m_TPComboBoxFuture.Items.Add("NCDEX SILVER5DEL");
                    }
                    else
                    {
                        if (m_bIsIntlSpotPrivilegeAllowed == true)
                            m_TPComboBoxFuture.Items.Add("INTL.SPOT");

                        if (m_bIsCOMEXPrivilegeAllowed == true)
                            m_TPComboBoxFuture.Items.Add("COMEX");
                    }
                }
                else if (m_TPComboBoxSymbol.Text == "COPPER")
                {
                    // For copper, LME and COMEX are on one side and MCX COPPER on the other. A
                    // base of "MCX COPPER" therefore lists COMEX and LME.
                    if (m_TPComboBoxBase.Text == "LME" || m_TPComboBoxBase.Text == "COMEX")
                    {
                        if (m_bIsMCXPrivilegeAllowed == true)
                            m_TPComboBoxFuture.Items.Add("MCX COPPER");
                    }
                    else
                    {
                        if (m_bIsCOMEXPrivilegeAllowed == true)
                            m_TPComboBoxFuture.Items.Add("COMEX");

                        if (m_bIsLMEMetalPrivilegeAllowed == true)
                            m_TPComboBoxFuture.Items.Add("LME");
                    }
                }
                else if (m_TPComboBoxSymbol.Text == "PLATINUM")
                {
                    // For platinum, a base of "INTL.SPOT" lists MCX and NCDEX. Any other base
                    // lists only INTL.SPOT.
                    if (m_TPComboBoxBase.Text == "INTL.SPOT" || m_TPComboBoxBase.Text == "COMEX")
                    {
                        if (m_bIsMCXPrivilegeAllowed == true)
                            m_TPComboBoxFuture.Items.Add("MCX");

                        if (m_bIsNCDEXPrivilegeAllowed == true)
                            m_TPComboBoxFuture.Items.Add("NCDEX");
                    }
                    else
                    {
                        if (m_bIsIntlSpotPrivilegeAllowed == true)
                            m_TPComboBoxFuture.Items.Add("INTL.SPOT");
                    }
                }
                else if (m_TPComboBoxSymbol.Text == "NATURALGAS" || m_TPComboBoxSymbol.Text == "GASOLINE" || m_TPComboBoxSymbol.Text == "HEATINGOIL")
                {
                    // For the three shared energy symbols, a NYMEX base lists MCX and an MCX base
                    // lists NYMEX.
                    if (m_TPComboBoxBase.Text == "NYMEX")
                    {
                        if (m_bIsMCXPrivilegeAllowed == true)
                            m_TPComboBoxFuture.Items.Add("MCX");
                    }
                    else
                    {
                        if (m_bIsNYMEXPrivilegeAllowed == true)
                            m_TPComboBoxFuture.Items.Add("NYMEX");
                    }
                }
                else if (m_TPComboBoxSymbol.Text == "CRUDEOIL")
                {
                    // For crude oil, NYMEX and SMX are both on one side, so either one lists MCX.
                    // An MCX base lists NYMEX and SMX.
                    if (m_TPComboBoxBase.Text == "NYMEX" || m_TPComboBoxBase.Text == "SMX")
                    {
                        if (m_bIsMCXPrivilegeAllowed == true)
                            m_TPComboBoxFuture.Items.Add("MCX");
                    }
                    else
                    {
                        if (m_bIsNYMEXPrivilegeAllowed == true)
                            m_TPComboBoxFuture.Items.Add("NYMEX");

                        if (m_bIsSMXPrivilegeAllowed == true)
                            m_TPComboBoxFuture.Items.Add("SMX");
                    }
                }
                else if (m_TPComboBoxSymbol.Text == "ALUMINIUM" || m_TPComboBoxSymbol.Text == "ZINC" ||
                         m_TPComboBoxSymbol.Text == "NICKEL" || m_TPComboBoxSymbol.Text == "LEAD" || m_TPComboBoxSymbol.Text == "TIN")
                {
                    // For base metals, an LME base lists MCX and an MCX base lists LME.
                    if (m_TPComboBoxBase.Text == "LME")
                    {
                        if (m_bIsMCXPrivilegeAllowed == true)
                            m_TPComboBoxFuture.Items.Add("MCX");
                    }
                    else
                    {
                        if (m_bIsLMEMetalPrivilegeAllowed == true)
                            m_TPComboBoxFuture.Items.Add("LME");
                    }
                }

                // As with the base list, selecting item 0 after Clear raises the future combo's
                // SelectedIndexChanged, which leads to FillFutureSymbolComboBox. An empty list,
                // for example when the only counterpart exchange is not allowed, throws on this
                // assignment and the exception is logged.
                m_TPComboBoxFuture.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFutureComboBox()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Runs whenever the base changes, including the automatic pick of item 0 in
        /// FillBaseComboBox. FillFutureComboBox reads m_TPComboBoxBase.Text, so it must run after
        /// the new base is selected. Both calls share one try, so if FillBaseSymbolComboBox throws,
        /// the future list keeps its old entries.
        /// </summary>
        private void m_TPComboBoxBase_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                FillBaseSymbolComboBox();
                FillFutureComboBox();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxBase_SelectedIndexChanged()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Final step of the cascade. A new future, whether chosen by the user or by the automatic
        /// pick of item 0, rebuilds the future-symbol list.
        /// </summary>
        private void m_TPComboBoxFuture_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                FillFutureSymbolComboBox();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxFuture_SelectedIndexChanged()", ex.Message, 3);
            }
        }



    }
}
