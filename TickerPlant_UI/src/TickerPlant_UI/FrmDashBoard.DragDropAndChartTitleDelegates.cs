/*
 * Declares two callback delegate types nested in the dashboard form.
 */
using System.Windows.Forms;

using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
	public partial class FrmDashBoard : frmUIBaseAsync
	{	
		#region DataMembers
		
		public delegate void m_DelProcessDashBoardOnDragDrop(Form f_objForm, string f_strKey, int f_nContractType);
		/// <summary>
		/// Symbol info is passed by ref, so the target can replace the caller's string.
		/// </summary>
		public delegate short m_objGetChartTitle(string f_strKey, ref string f_strSymbolInfo);
		#endregion
	}
}
