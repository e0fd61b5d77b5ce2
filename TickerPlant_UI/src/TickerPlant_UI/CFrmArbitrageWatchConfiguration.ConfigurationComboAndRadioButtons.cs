/*
 * Builds the arbitrage watch configuration screen's choices, keeps the field list's check column
 * in step with radio-button changes, and on OK reports the chosen configuration.
 * FillConfigurationCombo fills the combo from the user's exchange privileges. The radio handlers
 * and the OK handler share m_strSelectedConfiguration. OK writes that field from the checked radio
 * button, and each CheckedChanged handler compares it with its own pair string to set
 * m_bShowCheckColumn before AddItems runs. If no columns are selected, OK empties the string
 * before passing it, with the column info, to m_ConfigurationFieldsProcessHandler.
 */
using System;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmArbitrageWatchConfiguration : System.Windows.Forms.Form
    {
        /// <summary>
        /// Appends at most one entry for the NSE/BSE group and one for the MCX/NCDEX group, so the
        /// combo gains between zero and two items. Each entry depends on which exchanges the user
        /// may access.
        /// </summary>
        private void FillConfigurationCombo()
        {
            // Each flag stays 0 unless IsUserPrivilegesAllowed returns exactly 1, so any other
            // return value counts as not allowed.
            short bNSECashPrivilege = 0;
            short bNSEFAOPrivilege = 0;
            short bBSECashPrivlege = 0;

            short bMCXPrivilege = 0;
            short bMCXFAOPrivilege = 0;
            short bNCDEXPrivilege = 0;
            short bNCDEXFAOPrivilege = 0;


            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)ENUM_EXCHANGE.NSE, (int)ENUM_MARKET_SEGMENT.CASH))
            {
                bNSECashPrivilege = 1;
            }
            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)ENUM_EXCHANGE.NSE, (int)ENUM_MARKET_SEGMENT.FUTURE))
            {
                bNSEFAOPrivilege = 1;
            }
            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)ENUM_EXCHANGE.BSE, (int)ENUM_MARKET_SEGMENT.CASH))
            {
                bBSECashPrivlege = 1;
            }
            // NSE counts if either its cash or its futures privilege is allowed, while only cash
            // is queried for BSE. For example, NSE futures plus BSE cash gives "NSE Vs BSE", BSE
            // cash alone gives "BSE", and neither adds nothing.
            if ((1 == bNSECashPrivilege) || (1 == bNSEFAOPrivilege))
            {
                if (1 == bBSECashPrivlege)
                {
                    m_ComboBoxConfiguration.Items.Add("NSE Vs BSE");
                }
                else
                {
                    m_ComboBoxConfiguration.Items.Add("NSE");
                }
            }
            else if (1 == bBSECashPrivlege)
            {
                m_ComboBoxConfiguration.Items.Add("BSE");
            }

            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)ENUM_EXCHANGE.MCX, (int)ENUM_MARKET_SEGMENT.CASH))
            {
                bMCXPrivilege = 1;
            }
            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)ENUM_EXCHANGE.MCX, (int)ENUM_MARKET_SEGMENT.FUTURE))
            {
                bMCXFAOPrivilege = 1;
            }
            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)ENUM_EXCHANGE.NCDEX, (int)ENUM_MARKET_SEGMENT.CASH))
            {
                bNCDEXPrivilege = 1;
            }
            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)ENUM_EXCHANGE.NCDEX, (int)ENUM_MARKET_SEGMENT.FUTURE))
            {
                bNCDEXFAOPrivilege = 1;
            }

            // MCX and NCDEX each count if cash or futures is allowed. For example, MCX cash plus
            // NCDEX futures gives "MCX Vs NCDEX", and NCDEX futures alone gives "NCDEX".
            if ((1 == bMCXPrivilege) || (1 == bMCXFAOPrivilege))
            {
                if ((1 == bNCDEXPrivilege) || (1 == bNCDEXFAOPrivilege))
                {
                    m_ComboBoxConfiguration.Items.Add("MCX Vs NCDEX");
                }
                else
                {
                    m_ComboBoxConfiguration.Items.Add("MCX");
                }
            }
            else if ((1 == bNCDEXPrivilege) || (1 == bNCDEXFAOPrivilege))
            {
                m_ComboBoxConfiguration.Items.Add("NCDEX");
            }

            // With no privileged exchange the combo stays empty and SelectedIndex is left alone.
            // Otherwise the first item added is selected, which is the NSE/BSE entry when one
            // exists.
            if (m_ComboBoxConfiguration.Items.Count > 0)
                m_ComboBoxConfiguration.SelectedIndex = 0;
        }

        /// <summary>
        /// Fires on both check and uncheck of this button. It tests the configuration saved by the
        /// last OK, not the button's own Checked state. The check column is shown only while the
        /// event comes from the button whose pair matches the saved string. Any other button hides
        /// the column and clears the select-fields box.
        /// </summary>
        private void m_radioBtnNSEVsBSE_CheckedChanged(object sender, System.EventArgs e)
        {
            if ("NSE/BSE" == m_strSelectedConfiguration)
            {
                m_bShowCheckColumn = true;
            }
            else
            {
                m_bShowCheckColumn = false;
                // Clearing the select-fields box keeps it from staying ticked while the check
                // column is hidden.
                m_ChkBoxSelectFields.Checked = false;
            }

            // AddItems runs after the flag and checkbox are updated, so it sees their new values.
            AddItems();
        }

        /// <summary>
        /// Same pattern, keyed to "BSE/NSE", the string OK writes for this button.
        /// </summary>
        private void m_radioBtnBSEVsNSE_CheckedChanged(object sender, System.EventArgs e)
        {
            if ("BSE/NSE" == m_strSelectedConfiguration)
            {
                m_bShowCheckColumn = true;
            }
            else
            {
                m_bShowCheckColumn = false;
                m_ChkBoxSelectFields.Checked = false;
            }
            AddItems();
        }


        /// <summary>
        /// Same pattern, keyed to "NSE/NSE FAO".
        /// </summary>
        private void m_radioBtnNSEVsNSEFAO_CheckedChanged(object sender, System.EventArgs e)
        {
            if ("NSE/NSE FAO" == m_strSelectedConfiguration)
            {
                m_bShowCheckColumn = true;
            }
            else
            {
                m_bShowCheckColumn = false;
                m_ChkBoxSelectFields.Checked = false;
            }
            AddItems();
        }

        /// <summary>
        /// Same pattern, keyed to "BSE/NSE FAO".
        /// </summary>
        private void m_radioBtnBSEVsNSEFAO_CheckedChanged(object sender, System.EventArgs e)
        {
            if ("BSE/NSE FAO" == m_strSelectedConfiguration)
            {
                m_bShowCheckColumn = true;
            }
            else
            {
                m_bShowCheckColumn = false;
                m_ChkBoxSelectFields.Checked = false;
            }
            AddItems();
        }

        /// <summary>
        /// Same pattern, keyed to "NSE FAO/NSE", the reverse of the NSE/NSE FAO pair.
        /// </summary>
        private void m_radioBtnNSEFAOVsNSE_CheckedChanged(object sender, System.EventArgs e)
        {
            if ("NSE FAO/NSE" == m_strSelectedConfiguration)
            {
                m_bShowCheckColumn = true;
            }
            else
            {
                m_bShowCheckColumn = false;
                m_ChkBoxSelectFields.Checked = false;
            }
            AddItems();
        }

        /// <summary>
        /// Same pattern, keyed to "NSE FAO/BSE".
        /// </summary>
        private void m_radioBtnNSEFAOVsBSE_CheckedChanged(object sender, System.EventArgs e)
        {
            if ("NSE FAO/BSE" == m_strSelectedConfiguration)
            {
                m_bShowCheckColumn = true;
            }
            else
            {
                m_bShowCheckColumn = false;
                m_ChkBoxSelectFields.Checked = false;
            }
            AddItems();
        }

        /// <summary>
        /// Same pattern, keyed to "NSE FAO/NSE FAO", where both sides use the same segment.
        /// </summary>
        private void m_radioBtnNSEFAOVsNSEFAO_CheckedChanged(object sender, System.EventArgs e)
        {
            if ("NSE FAO/NSE FAO" == m_strSelectedConfiguration)
            {
                m_bShowCheckColumn = true;
            }
            else
            {
                m_bShowCheckColumn = false;
                m_ChkBoxSelectFields.Checked = false;
            }
            AddItems();
        }



        /// <summary>
        /// Currency pair handler with the same pattern. The USDINRCOMP buttons map to the "FWD ME"
        /// label, matching the string OK writes for them.
        /// </summary>
        private void m_RadioBtnUSDINRCOMPVsMCX_SX_CheckedChanged(object sender, System.EventArgs e)
        {
            if ("FWD ME/MCX-SX" == m_strSelectedConfiguration)
            {
                m_bShowCheckColumn = true;
            }
            else
            {
                m_bShowCheckColumn = false;
                m_ChkBoxSelectFields.Checked = false;
            }
            AddItems();
        }

        /// <summary>
        /// Same pattern, keyed to "FWD ME/NSE-CUR".
        /// </summary>
        private void m_RadioBtnUSDINRCOMPVsNSE_CUR_CheckedChanged(object sender, System.EventArgs e)
        {
            if ("FWD ME/NSE-CUR" == m_strSelectedConfiguration)
            {
                m_bShowCheckColumn = true;
            }
            else
            {
                m_bShowCheckColumn = false;
                m_ChkBoxSelectFields.Checked = false;
            }
            AddItems();
        }

        /// <summary>
        /// Same pattern, keyed to "MCX-SX/FWD ME".
        /// </summary>
        private void m_RadioBtnMCX_SXCDSVsUSDINRCOMP_CheckedChanged(object sender, System.EventArgs e)
        {
            if ("MCX-SX/FWD ME" == m_strSelectedConfiguration)
            {
                m_bShowCheckColumn = true;
            }
            else
            {
                m_bShowCheckColumn = false;
                m_ChkBoxSelectFields.Checked = false;
            }
            AddItems();
        }

        /// <summary>
        /// Same pattern, keyed to "MCX-SX/NSE-CUR".
        /// </summary>
        private void m_RadioBtnMCXSXCDSVsNSE_CUR_CheckedChanged(object sender, System.EventArgs e)
        {
            if ("MCX-SX/NSE-CUR" == m_strSelectedConfiguration)
            {
                m_bShowCheckColumn = true;
            }
            else
            {
                m_bShowCheckColumn = false;
                m_ChkBoxSelectFields.Checked = false;
            }
            AddItems();
        }

        /// <summary>
        /// Same pattern, keyed to "NSE-CUR/MCX-SX".
        /// </summary>
        private void m_RadioBtnNSE_CURVsMCX_SX_CheckedChanged(object sender, System.EventArgs e)
        {
            if ("NSE-CUR/MCX-SX" == m_strSelectedConfiguration)
            {
                m_bShowCheckColumn = true;
            }
            else
            {
                m_bShowCheckColumn = false;
                m_ChkBoxSelectFields.Checked = false;
            }
            AddItems();
        }
        /// <summary>
        /// Same pattern, keyed to "NSE-CUR/FWD ME".
        /// </summary>
        private void m_RadioBtnNSE_CURVsUSDINRCOMP_CheckedChanged(object sender, System.EventArgs e)
        {
            if ("NSE-CUR/FWD ME" == m_strSelectedConfiguration)
            {
                m_bShowCheckColumn = true;
            }
            else
            {
                m_bShowCheckColumn = false;
                m_ChkBoxSelectFields.Checked = false;
            }
            AddItems();
        }

        private void m_BtnOK_Click(object sender, System.EventArgs e)
        {

            // When m_ConfigurationFieldsProcessHandler is null, OK does nothing at all: no configuration string is stored and
            // nothing is reported.
            if (null != m_ConfigurationFieldsProcessHandler)
            {
                // The first checked button in this chain decides the string. If no listed button
                // is checked, m_strSelectedConfiguration keeps whatever value it already had.
                if (m_radioBtnNSEVsBSE.Checked)
                {
                    m_strSelectedConfiguration = "NSE/BSE";
                }
                else if (m_radioBtnBSEVsNSE.Checked)
                {
                    m_strSelectedConfiguration = "BSE/NSE";
                }
                else if (m_radioBtnNSEVsNSEFAO.Checked)
                {
                    m_strSelectedConfiguration = "NSE/NSE FAO";
                }
                else if (m_radioBtnBSEVsNSEFAO.Checked)
                {
                    m_strSelectedConfiguration = "BSE/NSE FAO";
                }
                else if (m_radioBtnNSEFAOVsNSE.Checked)
                {
                    m_strSelectedConfiguration = "NSE FAO/NSE";
                }
                else if (m_radioBtnNSEFAOVsBSE.Checked)
                {
                    m_strSelectedConfiguration = "NSE FAO/BSE";
                }
                else if (m_radioBtnNSEFAOVsNSEFAO.Checked)
                {
                    m_strSelectedConfiguration = "NSE FAO/NSE FAO";
                }



                else if (m_RBtnMCXFAOVsMCXFAO.Checked)
                {
                    m_strSelectedConfiguration = "MCX FAO/MCX FAO";
                }
                else if (m_RBtnNCDEXFAOVsNCDEXFAO.Checked)
                {
                    m_strSelectedConfiguration = "NCDEX FAO/NCDEX FAO";
                }
                else if (m_RBtnMCXFAOVsNCDEXFAO.Checked)
                {
                    m_strSelectedConfiguration = "MCX FAO/NCDEX FAO";
                }
                else if (m_RBtnNCDEXFAOVsMCXFAO.Checked)
                {
                    m_strSelectedConfiguration = "NCDEX FAO/MCX FAO";
                }


                else if (m_RadioBtnUSDINRCOMPVsMCX_SX.Checked)
                {
                    m_strSelectedConfiguration = "FWD ME/MCX-SX";
                }
                else if (m_RadioBtnMCX_SXCDSVsUSDINRCOMP.Checked)
                {
                    m_strSelectedConfiguration = "MCX-SX/FWD ME";
                }
                else if (m_RadioBtnUSDINRCOMPVsNSE_CUR.Checked)
                {
                    m_strSelectedConfiguration = "FWD ME/NSE-CUR";
                }
                else if (m_RadioBtnMCXSXCDSVsNSE_CUR.Checked)
                {
                    m_strSelectedConfiguration = "MCX-SX/NSE-CUR";
                }
                else if (m_RadioBtnNSE_CURVsMCX_SX.Checked)
                {
                    m_strSelectedConfiguration = "NSE-CUR/MCX-SX";
                }
                else if (m_RadioBtnNSE_CURVsUSDINRCOMP.Checked)
                {
                    m_strSelectedConfiguration = "NSE-CUR/FWD ME";
                }

                // FillSelectFields builds the column info passed to the handler. The
                // selected-column count it reports decides whether the configuration is kept.
                CColumnInfo objColumnInfo = FillSelectFields();

                // With zero selected columns the configuration is emptied. For example, "NSE/BSE"
                // checked with no fields selected gives the handler an empty string. The field
                // also stays empty, so afterwards no CheckedChanged handler matches and every one
                // hides the check column.
                if(0 == objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns)
                {
                    m_strSelectedConfiguration = string.Empty;                    
                }
                // The handler receives this form as sender, the column info,
                // m_objArbitrageWatchAttribute and the final string. This method does not close
                // the form.
                m_ConfigurationFieldsProcessHandler.Invoke(this, objColumnInfo, m_objArbitrageWatchAttribute, m_strSelectedConfiguration);
            }
        }
    }
}
