/*
 * Switches the form to its External Commercial Borrowings view by swapping the body panels,
 * showing the month-year header, applying one column profile to both grids and then handing off to
 * the default processing routine.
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
		//***************Start for RBI ECB******************//
		private void ProcessRBIECBReport()
		{
			try
			{
				this.m_PanelBody.SendToBack();
                m_PanelBody2.BringToFront();

				m_PanelIIPHeader.Visible = true;
				m_PanelHeaderGOI.Visible = false;
				m_PanelRBIMonthYearHeader.Visible = true;
				m_PanelRBIMonthYearHeader.BringToFront();
				m_TPComboBoxRBICurrencyRates.Location = new Point(44, 3);
				m_btnApplyForRBI.Location = new Point(385, 2);
				m_LabelCPITopNotes.Text = "";
				m_bShowDefault = false;

				// A new default profile is built only when no workspace was loaded; otherwise the
				// existing m_objColumnInfoDefaultRBI is reused as it stands.
				if (!base.CheckWorkSpaceLoad)
				{
					m_objColumnInfoDefaultRBI = new CUIColumnInfo();
					ReturnDefaultProfileForAllRBISubReports("External Commercial Borrowings", ref m_objColumnInfoDefaultRBI);
				}

				UpdateColumnProfileForRBIECBReport(m_objColumnInfoDefaultRBI, this.m_dgvGridViewTDLI.Name);
				UpdateColumnProfileForRBIECBReport(m_objColumnInfoDefaultRBI, this.m_dgvGridViewNSA.Name);
				  					
				// The index code is set before the processing call below runs.
				this.m_stFilterCriteria.m_nIndexCode = 11;
				 this.DefaultFormAndProcessOnRBIECBReport();
			}
			catch (Exception ex)
			{
				// Any exception is logged and not rethrown.
				CErrorLog.WriteLog(this.m_strFormName, "ProcessRBILAFRRRARReport()", ex.Message, (short)ErrorType.NotDefinedYet);
			}
		}
		//***************End for RBI ECB******************//		
    }
}
