/*
 * Declares two delegate types nested in the form, fixing the signatures that any method assigned
 * to them must match.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmPrimaryIssuances : frmUIBaseAsync
    {
        /// <summary>
        /// The result returns through the ref string, which the caller must assign before invoking,
        /// since ref requires definite assignment.
        /// </summary>
        public delegate void GetFIMMDAChartTitle(String f_strSymbol, ref String f_strSymbolInfo);
        public delegate void OpenCorporateBondDetail(int f_nSegmentID, DataTable f_dtDataTable, ArrayList f_objArrLstValues);
    }
}
