/*
 * Declares the delegate types for preference, menu, workspace, toolbar, dated-column, EOD and
 * date-lookup callbacks, plus a private day numbering.
 */
#region USING DIRECTIVES

using System.Data;
using System.Windows.Forms;
using System.Collections;
using FennoRel;

#endregion

namespace TickerPlant_UI
{
	public partial class CFrmPreferences : System.Windows.Forms.Form
	{
		public delegate void m_objFrmPreferencesSettingProcess();
		public delegate void m_objProcessMenuItemWindow(bool f_bActive);
		public delegate void m_objLastWorkSpaceSave(bool f_bStatus);
		public delegate void m_objProcessToolBarPreferences(bool f_bStatus,string f_strToolBarTiltle);
		public delegate void m_objProcessToolBarProperties(bool f_bStatus,string l_strProperty);
		public delegate void m_objCallDatedColumn();
		/// <summary>
		/// The handler returns the toolbar's properties through the ref string.
		/// </summary>
		public delegate void m_objGetToolBarProperties(string f_strToolBarTiltle,ref string f_strProperties);
		/// <summary>
		/// The ref parameter lets the handler fill or replace the caller's toolbar list.
		/// </summary>
		public delegate void m_objGetToolBarSequence(ref ArrayList f_ArrayListToolBars);
		public delegate void m_objCallHistoricalEOD();
		public delegate DataSet    m_objGetTradingDates();
		public delegate DataSet    m_objGetFAOExpiryDates();
		private enum WeekDays
		{
			/// <summary>
			/// Numbering starts at 1, so each value is one above System.DayOfWeek: Saturday is 7
			/// here but 6 there.
			/// </summary>
			Sunday    = 1,
			Monday    = 2, 
			Tuesday   = 3,
			Wednesday = 4,
			Thursday  = 5,
			Friday    = 6,
			Saturday  = 7
		}
    }
}
