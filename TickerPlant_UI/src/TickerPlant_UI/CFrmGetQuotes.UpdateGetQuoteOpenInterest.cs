/*
 * Shows a new open interest in the quote list view and keeps its text; when both the new and
 * previous values are nonzero and differ, it also shows and keeps the change and percent change.
 */
#region NameSpaces
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Excel = Microsoft.Office.Interop.Excel;  
using TickerPlant_Global;
using TickerPlant_Common;

#endregion

namespace TickerPlant_UI
{
	public partial class CFrmGetQuotes : frmUIBaseAsync, IGeneralUIWindow
	{
        #region Fields
        private CFrmUIVisualSettings m_objVisualSettings;
        #endregion

		private short UpdateGetQuoteOpenInterest(long f_nOpenInterest, int f_nPrevOI)
		{			
			
			// A zero open interest leaves the list view and the stored strings unchanged.
			if(f_nOpenInterest != 0)
			{
				this.m_ListViewGetQuotes.Items["OI"].SubItems[1].Text = f_nOpenInterest.ToString();
				m_strOpenInterest = f_nOpenInterest.ToString();

				if(f_nPrevOI != 0)
				{
					long nChangeInOI = f_nOpenInterest - f_nPrevOI;
					if(nChangeInOI != 0)
					{
		
                        m_strChangeInOI = nChangeInOI.ToString();

                        // Multiplying by 1.0 forces floating-point division: 1200 against 1000
                        // gives 200 / 1000 * 100 = 20, shown as "20.00".
                        double l_dPCntChangeInOI = System.Math.Round(nChangeInOI * 1.0 / f_nPrevOI * 100, 2);
						m_strOIPercentChange = l_dPCntChangeInOI.ToString("0.00");
						
						this.m_ListViewGetQuotes.Items["Change in OI"].SubItems[1].Text  = m_strChangeInOI;
						this.m_ListViewGetQuotes.Items["OI %Change"].SubItems[1].Text = m_strOIPercentChange;
					}
				}
			}
			// Every path returns 0.
			return 0;
		}			
	}
}
