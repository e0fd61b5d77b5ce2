/*
 * Converts a date to whole seconds since a start date, returning -1 when it cannot.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using TickerPlant_TPContributors;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmOptionChainReq : frmUIBaseAsync, IGeneralUIWindow
    {
        private int ConvertDateTimeToMsgTimeStamp(DateTime f_dtDateTime)
        {
            try
            {
                DateTime l_dtMsgTimeStampStart = new DateTime(1980, 1, 1, 0, 0, 0);
                // The start moves to 1970 only when the exchange combo shows this constant's text.
                if (this.m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_EXCHANGE)
                    l_dtMsgTimeStampStart = new DateTime(1970, 1, 1, 0, 0, 0);
                Int64 l_slMsgBSETimeStamp = 0;

                // Time of day is dropped; ticks divided by 10,000,000 give seconds, so 2 Jan 1980
                // from a 1980 start gives 86400.
                if (f_dtDateTime.Date < l_dtMsgTimeStampStart.Date)
                    return -1;
                else
                    l_slMsgBSETimeStamp = (f_dtDateTime.Date.Ticks - l_dtMsgTimeStampStart.Ticks) / 10000000;

                // Counts beyond Int32 range throw here and are logged below, returning -1.
                return Convert.ToInt32(l_slMsgBSETimeStamp);

            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CFrmOptionChainReq", //class name
                            "ConvertDateTimeToMsgTimeStamp()", //function name
                             e.Message, //error details
                             (short)ENUM_ERROR_LEVEL.LEVEL_ERROR); //level of error
                return -1;
            }

        }
    }
}
