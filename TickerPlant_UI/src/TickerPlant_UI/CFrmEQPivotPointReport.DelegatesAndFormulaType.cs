/*
 * Declares the callback shapes the pivot point report form uses to apply a portfolio profile and
 * to receive lists of index names, plus the formula choices for pivot calculation.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmEQPivotPointReport : frmUIBaseAsync
    {
        #region Delegate Defined for Apply Profile
        /// <summary>
        /// The key collection is passed by ref, so a handler may replace the ArrayList itself and
        /// the caller then sees the new one.
        /// </summary>
        public delegate void ApplyPortfolioProfile(CFrmEQPivotPointReport f_objEQPivotPointReport, string f_strPortfolioName, ref ArrayList f_objKeyCollection);
        #endregion

        #region Predefined Delegate
        public delegate void m_objGetGarnoTecNames(ArrayList f_ArrayListBSEEQIndexMaster);
        public delegate void m_objGetMCXSEIndexNames(ArrayList f_ArrayListMCXSEEQIndexMaster);
        public delegate void m_objGetNSEIndexNames(ArrayList f_ArrayListNSEEQIndexMaster);
        #endregion

        #region Enum to Users Formula type selection
        /// <summary>
        /// Members start at 1, so a default or zero value matches none of them.
        /// </summary>
        public enum InfoFeedPivotPointFormulaType : int
        {
            HIGH_PLUS_LOW_PLUS_CLOSE_DIVIDE_BY_3 = 1,
            HIGH_PLUS_LOW_PLUS_CLOSE_PLUS_TODAY_OPEN_DIVIDE_BY_4 = 2,
            HIGH_PLUS_LOW_PLUS_TODAY_OPEN_DIVIDE_BY_3 = 3
        }
        #endregion
    }
}
