/*
 * These handlers of the preferences form copy what the user picks in its controls into the form's
 * chart and report settings, enable or disable the controls that depend on a checkbox or radio
 * button, and start historical loads. Each colour button follows the same steps: it opens one
 * shared colour dialog at the current colour and stores the new colour only when the user
 * confirms. The two checked-list handlers copy checked items into lists, and they unhook
 * themselves while they call SetItemChecked so that the call does not run them again. The two
 * apply handlers disable their button, save preferences, then raise a parameterless event if a
 * handler is attached. The numeric text boxes accept only digits, backspace and character 127.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace TickerPlant_UI
{
    public partial class CFrmPreferences : Form
    {

        #region CallBack Dedicates...

        /// <summary>
        /// The dialog starts at the current ChartSellColor. Only an OK result changes anything, so
        /// Cancel keeps both the button and the property as they were.
        /// </summary>
        private void m_butChartSellColor_Click(object sender, EventArgs e)
        {
            // One colour dialog instance is shared by every colour button, so it must be loaded
            // with this button's colour before each show. Otherwise it would open at whatever
            // colour the last button chose.
            l_objColorDialog.Color = ChartSellColor;  

            // Passing this makes the preferences form the owner, so the dialog is modal over it
            // and this handler blocks until the dialog closes.
            DialogResult l_drResult = l_objColorDialog.ShowDialog(this);
            if (l_drResult == DialogResult.OK)
            {
                // ForeColor and BackColor both get the chosen colour, so the button face becomes a
                // solid colour swatch of the setting.
                m_butChartSellColor.ForeColor = m_butChartSellColor.BackColor = l_objColorDialog.Color;
                ChartSellColor = l_objColorDialog.Color;
            }
        }

        /// <summary>
        /// Same steps as the sell colour handler, but for ChartShortColor and its button.
        /// </summary>
        private void m_butChartShortColor_Click(object sender, EventArgs e)
        {
            l_objColorDialog.Color = ChartShortColor;  

            DialogResult l_drResult = l_objColorDialog.ShowDialog(this);
            if (l_drResult == DialogResult.OK)
            {
                m_butChartShortColor.ForeColor = m_butChartShortColor.BackColor = l_objColorDialog.Color;
                ChartShortColor= l_objColorDialog.Color;
            }
        }

        /// <summary>
        /// Same steps as the sell colour handler, but for ChartExitShortColor.
        /// </summary>
        private void m_butChartExitShortColor_Click(object sender, EventArgs e)
        {           
           l_objColorDialog.Color  = ChartExitShortColor;  

            DialogResult l_drResult = l_objColorDialog.ShowDialog(this);
            if (l_drResult == DialogResult.OK)
            {
                m_butChartExitShortColor.ForeColor = m_butChartExitShortColor.BackColor = l_objColorDialog.Color;
                ChartExitShortColor = l_objColorDialog.Color;
            }
            
        }

        /// <summary>
        /// ChartColorAllowed follows the checkbox state on every change, in both directions.
        /// </summary>
        private void m_checkBoxAllow_CheckedChanged(object sender, EventArgs e)
        {
            ChartColorAllowed = m_checkBoxAllowColors.Checked;
        }

        private void m_checkBoxSignalAllowed_CheckedChanged(object sender, EventArgs e)
        {
            ChartSignalAllowed = m_checkBoxSignalAllowed.Checked;
        }

        /// <summary>
        /// Same colour steps for the stop-loss colour. The profit-stop, trailing-stop and
        /// inactivity-stop handlers below repeat them for their own property and button.
        /// </summary>
        private void m_ButtonStopLoss_Click(object sender, EventArgs e)
        {
            l_objColorDialog.Color =ChartStopLossColor;  

            DialogResult l_drResult = l_objColorDialog.ShowDialog(this);
            if (l_drResult == DialogResult.OK)
            {
                m_ButtonStopLoss.ForeColor = m_ButtonStopLoss.BackColor= l_objColorDialog.Color;
                ChartStopLossColor = l_objColorDialog.Color;
            }

        }

        private void m_ButtonProfitStop_Click(object sender, EventArgs e)
        {
            l_objColorDialog.Color = ChartProfitStopColor;  

            DialogResult l_drResult = l_objColorDialog.ShowDialog(this);
            if (l_drResult == DialogResult.OK)
            {
                m_ButtonProfitStop.ForeColor = m_ButtonProfitStop.BackColor = l_objColorDialog.Color;
                ChartProfitStopColor = l_objColorDialog.Color; 
            }
        }

        private void m_ButtonTrailingStop_Click(object sender, EventArgs e)
        {
            l_objColorDialog.Color = ChartTrailingStopColor; 

            DialogResult l_drResult = l_objColorDialog.ShowDialog(this);
            if (l_drResult == DialogResult.OK)
            {
                m_ButtonTrailingStop.ForeColor = m_ButtonTrailingStop.BackColor = l_objColorDialog.Color;
                ChartTrailingStopColor = l_objColorDialog.Color; 
            }
        }

        private void m_ButtonInActivityStop_Click(object sender, EventArgs e)
        {
            l_objColorDialog.Color  = ChartInActivityStopColor; 

            DialogResult l_drResult = l_objColorDialog.ShowDialog(this);
            if (l_drResult == DialogResult.OK)
            {
                m_ButtonInActivityStop.ForeColor = m_ButtonInActivityStop.BackColor = l_objColorDialog.Color;
                ChartInActivityStopColor = l_objColorDialog.Color; 
            }
        }
        #endregion

        /// <summary>
        /// When this radio becomes checked, IsChartContinuous is set and the contract radio is
        /// cleared directly. If the contract radio's handler is attached, clearing it runs that
        /// handler's else branch, which sets IsChartContract to false, so the two flags end up
        /// opposite.
        /// </summary>
        private void m_radioButtonContinuous_CheckedChanged(object sender, EventArgs e)
        {
            if (m_radioButtonContinuous.Checked)
            {
                IsChartContinuous = true;
                m_radioButtonContract.Checked = false;
                // The early return keeps the unchecked branch below from running once the flag has
                // been set.
                return;
            }
            IsChartContinuous = false;
        }

        /// <summary>
        /// Mirror of the continuous handler. Checking the contract radio sets IsChartContract and
        /// clears the continuous radio.
        /// </summary>
        private void m_radioButtonContract_CheckedChanged(object sender, EventArgs e)
        {
            if (m_radioButtonContract.Checked)
            {
               IsChartContract = true;
               m_radioButtonContinuous.Checked = false; 
               return;
            }
            IsChartContract = false;
        }

        #region TP_Dedicates

        

        #region CallBacks...

        /// <summary>
        /// Keeps the report list in step with the checkboxes of the forex report list. Checking an
        /// item adds the selected item's Tag text. Unchecking removes that text only if it is
        /// present.
        /// </summary>
        private void m_TPComboBoxDumpForexReport_CheckStateChanged(object sender, ItemCheckEventArgs e)
        {
            try
            {
                // SetItemChecked below raises ItemCheck itself. Removing this handler first stops
                // it from running again inside its own call.
                m_TPComboBoxDumpForexReport.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.m_TPComboBoxDumpForexReport_CheckStateChanged);

                if (sender != null)
                {
                    CheckedListBox l_clbSender = (CheckedListBox)sender;

                    // The list is updated only when an item is selected. The text added or removed
                    // comes from SelectedItem, while e.Index only chooses which row SetItemChecked
                    // sets.
                    if (l_clbSender.SelectedItem != null)
                    {
                        FennoRel.CTPCheckComboBoxItemMVT l_objSelectedItem =
                            (FennoRel.CTPCheckComboBoxItemMVT)l_clbSender.SelectedItem;

                        if (e.NewValue == CheckState.Checked)
                        {
                            m_TPComboBoxDumpForexReport.SetItemChecked(e.Index, true);
                            // Add runs on every checked event without a Contains test, while
                            // removal below first tests Contains.
                            m_ArrayListSelectedReports.Add(l_objSelectedItem.Tag.ToString());
                        }
                        else
                        {
                            m_TPComboBoxDumpForexReport.SetItemChecked(e.Index, false);
                            
                            if (m_ArrayListSelectedReports.Contains(l_objSelectedItem.Tag.ToString()))
                            {
                                m_ArrayListSelectedReports.Remove(l_objSelectedItem.Tag.ToString());
                            }
                        }
                    }
                }

                // The handler is hooked up again on the normal path.
                m_TPComboBoxDumpForexReport.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPComboBoxDumpForexReport_CheckStateChanged);
            }
            catch (Exception l_Exception)
            {               
                // The handler is also hooked up again here, so an exception does not leave the
                // list without its ItemCheck handling for the rest of the form's life.
                m_TPComboBoxDumpForexReport.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPComboBoxDumpForexReport_CheckStateChanged);                    
                TickerPlant_Common.CErrorLog.WriteLog("CFrmPreferences", "m_TPComboBoxDumpForexReport_CheckStateChanged()", l_Exception.Message, 1);
            }        
        }

        /// <summary>
        /// The dialog's result is not looked at. The text box takes whatever SelectedPath holds
        /// afterwards, as long as it is neither empty nor null.
        /// </summary>
        private void m_BtnSelectDumpPath_Click(object sender, EventArgs e)
        {
            m_SelectDumpPathDialog.ShowDialog();

            if (m_SelectDumpPathDialog.SelectedPath != string.Empty  && m_SelectDumpPathDialog.SelectedPath !=null)
            {
                m_TxtSelectedDumpPath.Text = m_SelectDumpPathDialog.SelectedPath;
            }            
        }
         
        /// <summary>
        /// Disabling the group box also disables every control inside it, so the Excel dump
        /// settings can be edited only while this box is checked.
        /// </summary>
        private void m_ChkBoxActivateExcelDump_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkBoxActivateExcelDump.Checked)
            {
                m_groupBoxExcelDump.Enabled = true;
            }
            else
            {
                m_groupBoxExcelDump.Enabled = false;
            }

        }

        /// <summary>
        /// LoadActiveWorksheet follows the checkbox state directly.
        /// </summary>
        private void m_checkBoxBacktestAllow_CheckedChanged(object sender, EventArgs e)
        {            
            LoadActiveWorksheet = m_checkBoxBacktestAllow.Checked;
        }

        #endregion


        #region CallBacks (Historical EOD)

        /// <summary>
        /// The NSE F&amp;O date picker is usable only when the last-expiry radio is not checked.
        /// Choosing last expiry makes a specific date meaningless, so the picker is greyed out.
        /// </summary>
        private void m_TPRadioRollOverOnExpiry_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_TPRadioNSEFAOLastExpiry.Checked)
            {
                this.m_TPDTNSEFAODate.Enabled = false;
            }
            else
            {
                this.m_TPDTNSEFAODate.Enabled = true;
            }
        }

        private void m_TPbtnApply_Click(object sender, EventArgs e)
        {

            // The button stays disabled after this handler returns. Nothing here enables it again,
            // which blocks repeated clicks while the load runs.
            m_TPbtnApply.Enabled = false;  
            // The status text is set before saving and before the event, so it shows while that
            // work runs on the UI thread.
            m_TPlblStatus.Text = "Loading historical data ...";
            // Preferences are saved before the event is raised, so a handler of
            // m_eventCallHistoricalEOD runs after the new settings are saved.
            SaveHistoricalInfoPreferences();  
        
            // The call is skipped when m_eventCallHistoricalEOD has no handler. The preferences are still saved.
            if (m_eventCallHistoricalEOD != null)
                m_eventCallHistoricalEOD();

        }

        /// <summary>
        /// Each exchange checkbox enables or disables its group of options. The NSE CUR and MCX
        /// handlers below do the same for their groups.
        /// </summary>
        private void m_TPCheckNSEFAO_CheckedChanged(object sender, EventArgs e)
        {
            m_TPGroupNSEFAO.Enabled = m_TPCheckNSEFAO.Checked;
        }

        private void m_TPCheckNSECUR_CheckedChanged(object sender, EventArgs e)
        {
            m_TPGroupNSECUR.Enabled = m_TPCheckNSECUR.Checked;
        }

        private void m_TPCheckMCX_CheckedChanged(object sender, EventArgs e)
        {
            m_TPGroupMCX.Enabled = m_TPCheckMCX.Checked;
        }
        /// <summary>
        /// Same rule as for NSE F&amp;O. The NCX F&amp;O date picker is disabled while its
        /// last-expiry radio is checked.
        /// </summary>
        private void m_TPRadioNCXFAOLastExpiry_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_TPRadioNCXFAOLastExpiry.Checked)
            {
                this.m_TPDTNCXFAODate.Enabled = false;
            }
            else
            {
                this.m_TPDTNCXFAODate.Enabled = true;
            }
        }

        /// <summary>
        /// Same rule for the MCX date picker.
        /// </summary>
        private void m_TPRadioMCXLastExpiry_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_TPRadioMCXLastExpiry.Checked)
            {
                this.m_TPDTMCXDate.Enabled = false;
            }
            else
            {
                this.m_TPDTMCXDate.Enabled = true;
            }
        }

        /// <summary>
        /// Same detach, update and reattach steps as the forex report handler, but the portfolio
        /// list stores the selected item's Name text instead of its Tag.
        /// </summary>
        private void m_ComboMarketWatchPortfolio_ItemCheck(object sender, ItemCheckEventArgs e)
        {

            try
            {
                // Unhooked so that SetItemChecked below does not re-enter this handler.
                m_ComboMarketWatchPortfolio.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.m_ComboMarketWatchPortfolio_ItemCheck);

                if (sender != null)
                {
                    CheckedListBox l_clbSender = (CheckedListBox)sender;

                    if (l_clbSender.SelectedItem != null)
                    {
                        FennoRel.CTPCheckComboBoxItemMVT l_objSelectedItem =
                            (FennoRel.CTPCheckComboBoxItemMVT)l_clbSender.SelectedItem;

                        if (e.NewValue == CheckState.Checked)
                        {
                            m_ComboMarketWatchPortfolio.SetItemChecked(e.Index, true);
                            m_ArrayListSelectedportfolio.Add(l_objSelectedItem.Name.ToString());
                        }
                        else
                        {
                            m_ComboMarketWatchPortfolio.SetItemChecked(e.Index, false);

                            if (m_ArrayListSelectedportfolio.Contains(l_objSelectedItem.Name.ToString()))
                            {
                                m_ArrayListSelectedportfolio.Remove(l_objSelectedItem.Name.ToString());
                            }
                        }
                    }
                }

                m_ComboMarketWatchPortfolio.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_ComboMarketWatchPortfolio_ItemCheck);
            }
            catch (Exception l_Exception)
            {
                // Hooked up again even after a failure, so the list keeps its ItemCheck handling.
                m_ComboMarketWatchPortfolio.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_ComboMarketWatchPortfolio_ItemCheck);
                TickerPlant_Common.CErrorLog.WriteLog("CFrmPreferences", "m_ComboMarketWatchPortfolio_ItemCheck()", l_Exception.Message, 1);
            }        


        }

        /// <summary>
        /// Choosing the tick colour font option forces the LTP colour change checkbox off and locks
        /// it. Setting Checked to false runs that checkbox's handler if it is attached, which
        /// clears CUIFunctions.IsLTPColorChange.
        /// </summary>
        private void m_RadioBtnTickColorFont_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RadioBtnTickColorFont.Checked)
            {
                m_TPCheckBoxLTPColorChange.Checked = false;
                m_TPCheckBoxLTPColorChange.Enabled = false;            
            }
            else 
            {
                // When this radio is cleared, the checkbox is only re-enabled. It stays unchecked
                // until the user checks it again.
                m_TPCheckBoxLTPColorChange.Enabled = true;            
            }
        }


        /// <summary>
        /// IsLTPColorChange is set on the CUIFunctions type, not on this form. The change applies
        /// at once, before any save or apply step.
        /// </summary>
        private void m_TPCheckBoxLTPColorChange_CheckedChanged(object sender, EventArgs e)
        {
            if (m_TPCheckBoxLTPColorChange.Checked)
            {
                CUIFunctions.IsLTPColorChange  = true;

            }
            else
            {
                CUIFunctions.IsLTPColorChange = false;
            }
        } 

        #endregion

        #endregion

        #region Temp

        private void m_TPRadioNSEFAOExpiryDate_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each of these radio buttons enables its own text box or date picker only while the radio
        /// is checked. The handlers below repeat this for the other boxes and pickers.
        /// </summary>
        private void m_RadioButtonT1_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {           
                m_TextBox1.Enabled = true;
            }
            else
            {
                m_TextBox1.Enabled = false;
            }
        }

        private void radioButton7_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                m_TextBox3.Enabled = true;
            }
            else
            {
                m_TextBox3.Enabled = false;
            }
        }

        private void label18_Click(object sender, EventArgs e)
        {

        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {                             
                cLorvaDexDateTimePickerColumn1.Enabled = true;
            }
            else
            {
                cLorvaDexDateTimePickerColumn1.Enabled = false;
            }
        }

        private void m_ComboBoxDateCoulmn1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }


        private void label17_Click(object sender, EventArgs e)
        {

        }

        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                m_TextBox2.Enabled = true;
            }
            else
            {
                m_TextBox2.Enabled = false;
            }
        }

        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                m_TextBox5.Enabled = true;
            }
            else
            {
                m_TextBox5.Enabled = false;
            }
        }

        private void m_comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void m_comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void m_comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The button is disabled at the start and enabled again on each early return. It stays
        /// disabled only on the path that starts a load.
        /// </summary>
        private void cTickerPlantButtonDatedColumnApply_Click(object sender, EventArgs e)
        {
            cLorvaDexButtonDatedColumnApply.Enabled = false;
            // The handler stops here only when both privilege calls return 0. For example, 0 and 1
            // lets it go on, and 0 and 0 shows the message and returns.
            if ((CUIFunctions.IsUserPrivilegesAllowed(4, 1) == 0) &&
                (CUIFunctions.IsUserPrivilegesAllowed(24, 1) == 0))
            {
                m_LabelDatedColumn.Text = "Data is Not Availbale for NSE EQ and CCIL NDSOM";
                cLorvaDexButtonDatedColumnApply.Enabled = true;
                return;

            }
            // A return value of -1 from SaveColumnInfoPreferences means the save failed. The
            // handler re-enables the button and returns without changing the label or raising the
            // event.
            if (SaveColumnInfoPreferences() == -1)
            {
                cLorvaDexButtonDatedColumnApply.Enabled = true;
                return;
            }

            m_LabelDatedColumn.Text = "Loading historical data ...";

            // The call is skipped when m_eventCallDatedColumn has no handler. The status label already reads "Loading" by
            // then.
            if (m_eventCallDatedColumn != null)
                m_eventCallDatedColumn();
        }

        private void m_TextBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void m_RadioButtonT4_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                m_TextBox4.Enabled = true;
            }
            else
            {
                m_TextBox4.Enabled = false;
            }
        }

        private void m_comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A digit, backspace or character 127 is let through with Handled false. Any other key is
        /// swallowed by setting Handled true, so the character never reaches the text box. The
        /// other numeric text boxes below use the same filter.
        /// </summary>
        private void m_TextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '\x0008') || (e.KeyChar == 127))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
                return;
            }
        }

        private void m_TextBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '\x0008') || (e.KeyChar == 127))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
                return;
            }
        }

        private void m_TextBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '\x0008') || (e.KeyChar == 127))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
                return;
            }
        }


        private void m_TextBox5_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '\x0008') || (e.KeyChar == 127))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
                return;
            }
        }

        private void m_TextBox4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == '\x0008') || (e.KeyChar == 127))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
                return;
            }
        }

        private void m_TPDTNSEFAODate_ValueChanged(object sender, EventArgs e)
        {
            DateTime l_Date = m_TPDTNSEFAODate.Value;

        }

        

        
        #endregion


        /// <summary>
        /// Radios 2 to 5 each enable their matching dated-column date picker only while they are
        /// checked.
        /// </summary>
        private void m_radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {            
                cLorvaDexDateTimePickerColumn2.Enabled = true;
            }
            else
            {
                cLorvaDexDateTimePickerColumn2.Enabled = false;
            }
        }

        private void m_radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                cLorvaDexDateTimePickerColumn3.Enabled = true;
            }
            else
            {
                cLorvaDexDateTimePickerColumn3.Enabled = false;
            }
        }

        private void m_radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                cLorvaDexDateTimePickerColumn4.Enabled = true;
            }
            else
            {
                cLorvaDexDateTimePickerColumn4.Enabled = false;
            }
        }

        private void m_radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                cLorvaDexDateTimePickerColumn5.Enabled = true;
            }
            else
            {
                cLorvaDexDateTimePickerColumn5.Enabled = false;
            }
        }       

        /// <summary>
        /// components is the designer's container. When disposing is true, meaning Dispose was
        /// called directly, the components in it are released. base.Dispose always runs, so the
        /// form's own resources are freed in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
    }
}
