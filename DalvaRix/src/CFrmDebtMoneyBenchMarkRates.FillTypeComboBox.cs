/*
 * Rebuilds the frequency choices in m_TPComboBoxType from the text of m_ComboBoxCurrency, then
 * picks one. When CheckWorkSpaceLoad is set, a stored ReportType is restored; otherwise the first
 * entry is chosen.
 */
using System;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;

namespace DalvaRix
{
	public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
	{
		private void FillTypeComboBox()
		{
			m_TPComboBoxType.Items.Clear();
			
			// First pass: the four ZCYC curve entries get only Monthly, and every other entry gets
			// Daily and Monthly.
			if (m_ComboBoxCurrency.Text != "ZCYC-Curves-BANK-AN" && m_ComboBoxCurrency.Text != "ZCYC-Curves-CORP-AN" && m_ComboBoxCurrency.Text != "ZCYC-Curves-NBFC-AN" && m_ComboBoxCurrency.Text != "ZCYC-Curves-PSU&FI-AN")
			{
				m_TPComboBoxType.Items.Add("Daily");
				m_TPComboBoxType.Items.Add("Monthly");
			}
			else
			{
				m_TPComboBoxType.Items.Add("Monthly");
			}
			// This second pass replaces the first list for spread, Yield and ZCYC entries. Only
			// spreads get Daily, and all of them get Fortnightly and Monthly. For example,
			// "ZCYC-Curves-BANK-AN" ends up with Fortnightly, Monthly.
			if (m_ComboBoxCurrency.Text == "Spreads for bonds of Banks" || m_ComboBoxCurrency.Text == "Spreads for Corporates" || m_ComboBoxCurrency.Text == "Spreads for bonds of NBFCs" || m_ComboBoxCurrency.Text == "Spreads for bonds of PSUs & FIs" || m_ComboBoxCurrency.Text == "Yield-Curves-BANK-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-CORP-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-NBFC-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-PSU&FI-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-BANK-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-CORP-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-NBFC-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-PSU&FI-AN")
			{
				m_TPComboBoxType.Items.Clear();
				if (m_ComboBoxCurrency.Text == "Spreads for Corporates" || m_ComboBoxCurrency.Text == "Spreads for bonds of NBFCs" || m_ComboBoxCurrency.Text == "Spreads for bonds of PSUs & FIs" || m_ComboBoxCurrency.Text == "Spreads for bonds of Banks")
				{
					m_TPComboBoxType.Items.Add("Daily");
				}
				m_TPComboBoxType.Items.Add("Fortnightly");
				m_TPComboBoxType.Items.Add("Monthly");
			}

			if (CheckWorkSpaceLoad)
			{
				// "~" and the empty string count as no stored type, the same as null.
				if (ReportType != null && ReportType != "~" && ReportType != "")
				{
					if (m_ComboBoxCurrency.Text == "Spreads for Corporates" || m_ComboBoxCurrency.Text == "Spreads for bonds of NBFCs" || m_ComboBoxCurrency.Text == "Spreads for bonds of PSUs & FIs" || m_ComboBoxCurrency.Text == "Spreads for bonds of Banks")
					{
						m_TPComboBoxType.Text = ReportType;
					}
					else
					{
						// The compare ignores case, so a stored "daily" is also replaced by
						// Fortnightly for every non-spread entry.
						if (ReportType.ToUpper() != "Daily".ToUpper())
							m_TPComboBoxType.Text = ReportType;
						else
							m_TPComboBoxType.Text = "Fortnightly";
					}
				}
				else
				{
					m_TPComboBoxType.SelectedIndex = 0;
				}
			}
			else
			{
				// Every branch above adds at least one item, so index 0 always exists.
				m_TPComboBoxType.SelectedIndex = 0;
			}
		}
	}
}
