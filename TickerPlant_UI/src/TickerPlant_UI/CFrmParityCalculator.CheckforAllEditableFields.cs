/*
 * Handles the Parity Calculator's editable inputs and keyboard shortcuts. Pressing Enter, once all
 * five symbol combo boxes have a value, first runs CheckforAllEditableFields. That method checks
 * that each visible input is filled, copies the inputs into read-only labels, and packs the label
 * texts into a dash-joined string on m_stFilterCriteria. Only if it returns 0 does KeyDown set
 * m_bIsNewRowAddition and call SendRequestOnApplyOrEnter. Escape closes the form, and Ctrl with
 * plus or minus zooms.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common ;
using FennoRel ;


namespace TickerPlant_UI
{
	public partial class CFrmParityCalculator : frmUIBase,IGeneralUIWindow
	{
		
		/// <summary>
		/// Returns 0 on success and -1 when a field is blank or any step throws. A blank field
		/// shows a message and gets focus.
		/// </summary>
		private short CheckforAllEditableFields()
		{

			try
			{
					
					// The USD/INR box counts as required only when the manual rate option is
					// selected.
					if(this.m_rdoBtnManualUSDINRValue.Checked == true)
					{
					
						if( this.m_TPTextBoxUSDINRValue.Visible == true && this.m_TPTextBoxUSDINRValue.Text == "")
						{
							CTopMostMessageBox.Show("Value should not be blank.", "Parity Calculator");
							this.m_TPTextBoxUSDINRValue.Focus();
							return -1;
						}

					}

					if( this.m_TPTextBoxCIF.Visible == true && this.m_TPTextBoxCIF.Text == "")
					{
						CTopMostMessageBox.Show("Value should not be blank.", "Parity Calculator");
						this.m_TPTextBoxCIF.Focus();
						return -1;
					}

					// Only the duty box that matches the selected duty mode, rupees or percent,
					// must be filled.
					if(this.m_rdobtnCustomDutyRs.Checked == true)
					{
							if( this.m_TPTextBoxCustomDuty.Visible == true && this.m_TPTextBoxCustomDuty.Text == "")
							{
							CTopMostMessageBox.Show("Value should not be blank.", "Parity Calculator");
							this.m_TPTextBoxCustomDuty.Focus();
							return -1;
							}
					}
					if(this.m_rdobtnCustomDutyPercent.Checked == true)
					{
							if( this.m_TPTextBoxCustomValuePercent.Visible == true && this.m_TPTextBoxCustomValuePercent.Text == "")
							{
								CTopMostMessageBox.Show("Value should not be blank.", "Parity Calculator");
								this.m_TPTextBoxCustomValuePercent.Focus();
								return -1;
							}
					}
					if(this.m_TPTextBoxBankCost.Visible == true &&this.m_TPTextBoxBankCost.Text == "")
					{
						CTopMostMessageBox.Show("Value should not be blank.", "Parity Calculator");
						this.m_TPTextBoxBankCost.Focus();
						return -1;
					}
					if(this.m_TPTextBoxCIF.Visible == true  && this.m_TPTextBoxBankCost.Visible == true )
					{
						this.m_LabelCIFValue.Text = Convert.ToDouble(m_TPTextBoxCIF.Text).ToString("0.00");
						this.m_LabelBankCostValue.Text = Convert.ToDouble(this.m_TPTextBoxBankCost.Text).ToString("0.00");
					}
					if(this.m_rdobtnCustomDutyRs.Visible == true  && this.m_rdobtnCustomDutyRs.Checked == true && this.m_TPTextBoxCustomDuty.Visible == true)
					{
						this.m_LabelCustomDutyValue.Text = Convert.ToDouble(m_TPTextBoxCustomDuty.Text).ToString("0.00");

					}
					if(this.m_rdobtnCustomDutyPercent.Visible == true  && this.m_rdobtnCustomDutyPercent.Checked == true && this.m_TPTextBoxCustomValuePercent.Visible == true)
					{
						this.m_LabelCustomDutyPercentValue.Text = Convert.ToDouble(this.m_TPTextBoxCustomValuePercent.Text).ToString("0.00");

					}

					// Fineness is copied as typed, with no numeric formatting.
					if(this.m_TPComboBoxFineness.Visible == true)
					{
						this.m_LabelFinenessValue.Text = this.m_TPComboBoxFineness.Text;
					}
					if(this.m_rdoBtnManualUSDINRValue.Checked == true)
					{
						m_dbManualUSDINRValue = Convert.ToDouble(m_TPTextBoxUSDINRValue.Text);
					}

					string strCustomDutyType="";
					if(this.m_TPComboBoxSymbol.Text == "GOLD")
					{
					
						
						
						if(this.m_rdobtnCustomDutyPercent.Checked == true)
							strCustomDutyType = "P";
						else
							strCustomDutyType = "R";

						// Gold packs six parts, fineness included. A label that was not refreshed
						// above keeps its earlier text, so the string could be
						// "1500.00-10.00-2.50-995-0.00-R".
						m_strGoldConstants = this.m_LabelCIFValue.Text + "-" + this.m_LabelCustomDutyValue.Text + "-" +
											this.m_LabelBankCostValue.Text + "-" + this.m_LabelFinenessValue.Text + "-" +
											
											this.m_LabelCustomDutyPercentValue.Text + "-" + strCustomDutyType;
						m_stFilterCriteria .m_strSpotGroup = m_strGoldConstants;
					
					}
					else if(this.m_TPComboBoxSymbol.Text == "SILVER")
					{

					
						if(this.m_rdobtnCustomDutyPercent.Checked == true)
							strCustomDutyType = "P";
						else
							strCustomDutyType = "R";
						// Silver leaves out fineness, giving five parts, and is written to
						// m_strGroupName rather than m_strSpotGroup.
						m_strSilverConstants = this.m_LabelCIFValue.Text + "-" + this.m_LabelCustomDutyValue.Text + "-" +
											this.m_LabelBankCostValue.Text + "-" +
											this.m_LabelCustomDutyPercentValue.Text + "-" + strCustomDutyType;
						m_stFilterCriteria.m_strGroupName = m_strSilverConstants;
					
					}


					// Editors are hidden only after success. Later calls then skip their checks
					// and label copies, and the labels keep the stored values. After an exception
					// the editors stay visible.
					m_TPTextBoxCIF.Visible = false;
					m_TPTextBoxCustomDuty.Visible = false;
					m_TPTextBoxBankCost.Visible = false;
					m_TPComboBoxFineness.Visible = false;
					m_TPTextBoxCustomValuePercent.Visible = false;
					return 0;
			}
			catch(Exception e)
			{
				CErrorLog.WriteLog(m_strFormName,"CheckforAllEditableFields()",e.Message,3);
				return -1;
			}
        

		}
		private void CFrmParityCalculator_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if(e.KeyCode == Keys.Return)
				{

					// If any of the five combo boxes is empty, Enter is ignored without a message.
					if(this.m_TPComboBoxSymbol.Text !="" && this.m_TPComboBoxBase.Text != "" && this.m_TPComboBoxFuture.Text != ""
						&& this.m_TPComboBoxBaseSymbol.Text != "" && this.m_TPComboBoxFutureSymbol.Text != "")
					{

						if(-1 == this.CheckforAllEditableFields())
						{
							return;
						}
						
						// The flag is set only after validation passes, just before the request
						// goes out.
						m_bIsNewRowAddition = true;
						
						this.SendRequestOnApplyOrEnter();
					}
				}
				else if(e.KeyCode == Keys.Escape)
				{
					this.Close();
				}
				else if((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
				{
					// Both the numeric keypad key and the main keyboard key trigger the zoom.
					this.m_btnZoomIn_Click(sender, e);
				}
				else if((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
				{
					this.m_btnZoomOut_Click(sender, e);
				}
			}
			catch(Exception exc)
			{
				CErrorLog.WriteLog(m_strFormName,"CFrmParityCalculator_KeyDown()",exc.Message,3);
			}
		}
	}
}
