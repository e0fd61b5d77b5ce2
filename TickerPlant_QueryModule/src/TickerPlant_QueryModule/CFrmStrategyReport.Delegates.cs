/*
 * Part of the strategy report form: two static fields shared by every instance, plus the delegate
 * signatures for portfolio profiles, chart parameters, link and unlink notices, strategy notices
 * and index-name lookups.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_MCX;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_NCDEX;

using TickerPlant_UI;
using FennoRel;

using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;

namespace TickerPlant_QueryModule
{
	public partial class CFrmStrategyReport : frmUIBaseAsync
	{
		/// <summary>
		/// Static, so one value is shared by every open report form rather than held per form.
		/// </summary>
		private static bool m_isStrategy = false;
		private static string m_strChartDataFreq = "";

		/// <summary>
		/// The key collection is passed by ref, so a handler can replace the list itself and not
		/// only change its contents.
		/// </summary>
		public delegate void ApplyPortfolioProfile(CFrmStrategyReport f_objStrategyReport, string f_strPortfolioName, string f_strInstrumentName, ref ArrayList f_objKeyCollection);

		public delegate void m_DelChartParameter(Form f_objFrm, Dictionary<string, Dictionary<string, string>> l_objArrChartParameter);

		public delegate void m_DelLinked(Form m_objForm);
		public delegate void m_DelUnlinked(Form m_objForm);
		public delegate void m_DelisStrategy(Form f_objFrm);

		#region Get the Index Names from Historical Database

		/// <summary>
		/// The series comes back through the ref string rather than as a return value.
		/// </summary>
		public delegate void m_objQRGetNSESeriesFromFTCode(int f_nFTCode, ref string f_strSeries);

		public delegate void m_objGetNSEIndexNames(ArrayList f_ArrayListNSEEQIndexMaster);

		public delegate void m_objGetGarnoTecNames(ArrayList f_ArrayListBSEEQIndexMaster);

		public delegate void m_objGetMCXSEIndexNames(ArrayList f_ArrayListMCXSEEQIndexMaster);

		#endregion
	}
}
