/*
 * Declares, inside the delivery report form's partial class, the callback signatures and numeric
 * codes for report filter, frequency and value range. It holds no logic of its own.
 */
using System.Collections;
using System.Windows.Forms;

using TickerPlant_Common;
using FennoRel;
using Excel = Microsoft.Office.Interop.Excel;


namespace TickerPlant_UI
{
    public partial class CFrmEQDeliveryReport : frmUIBaseAsync
    {
        /// <summary>
        /// The key collection is passed by ref, so a handler can replace the list object itself,
        /// not only change its contents.
        /// </summary>
        public delegate void ApplyPortfolioProfile(CFrmEQDeliveryReport f_objFrmEQDeliveryReport, string f_strPortfolioName, ref ArrayList f_objKeyCollection);

        #region "Delivery Report Constants"
        /// <summary>
        /// Filter codes start at 1, so a default-initialized value of 0 matches no named member.
        /// </summary>
        public enum DeliveryReportFilter
        {
            DELIVERY_VS_TRADE_QTY = 1,
            CHANGE_IN_TRADE_QTY = 2,
            CHANGE_IN_DELIVERY_RATIO = 3
        }
        /// <summary>
        /// Frequency codes start at 0, so DAILY is the default value of this type.
        /// </summary>
        public enum DeliveryReportFrequency
        {
            DAILY = 0,
            WEEKLY = 1,
            MONTHLY = 2,
            QUARTERLY = 3
        }

        /// <summary>
        /// Range codes run from 1 to 19 without gaps, and 0 is not a member, so an unset value
        /// matches no named range.
        /// </summary>
        public enum DeliveryReportRange
        {
            ZERO_GR_EQ_TWENTY = 1,
            TWENTY_GR_EQ_FIFTY = 2,
            FIFTY_GR_EQ_SEVENTY_FIVE = 3,
            GR_THAN_SEVENTY_FIVE = 4,
            FIFTY_GR_EQ_HUNDRED = 5,
            HUNDRED_GR_EQ_THOUSAND = 6,
            GR_THAN_THOUSAND = 7,
            NEG_TWENTY_GR_EQ_ZERO = 8,
            NEG_FIFTY_GR_EQ_NEG_TWENTY = 9,
            LESS_THAN_EQUAL_NEG_FIFTY = 10,
            ZERO_GR_EQ_FIVE = 11,
            FIVE_GR_EQ_TEN = 12,
            TEN_GR_EQ_TWENTY = 13,
            GR_THAN_FIFTY = 14,
            NEG_FIVE_GR_EQ_ZERO = 15,
            NEG_TEN_GR_EQ_NEG_FIVE = 16,
            NEG_TWENTY_GR_EQ_NEG_TEN = 17,
            NEG_THIRTY_GR_EQ_NEG_TWENTY = 18,
            NEG_FIFTY_GR_EQ_NEG_THIRTY = 19
        }
        #endregion

        /// <summary>
        /// All three delegates share one shape, taking an ArrayList and returning nothing.
        /// </summary>
        public delegate void m_objGetGarnoTecNames(ArrayList f_ArrayListBSEEQIndexMaster);
        public delegate void m_objGetMCXSEIndexNames(ArrayList f_ArrayListMCXSEEQIndexMaster);
        public delegate void m_objGetNSEIndexNames(ArrayList f_ArrayListNSEEQIndexMaster);
    }
}
